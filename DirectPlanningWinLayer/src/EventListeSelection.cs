/*
 * Event arguments carrying a list of long identifiers to a selection event's handlers.
 */
using System;
using System.Collections.Generic;

namespace DirectPlanning.WinLayer
{
    public class EventListeSelection : EventArgs
    {
        public List<long> Liste {get;set;}
        public EventListeSelection(List<long> p_Liste)
        { 
            Liste =p_Liste;
        }
    }
}
