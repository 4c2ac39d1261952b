/*
 * Plain holder for one context-menu entry on a task: identifier, header text, delegate to run and
 * icon bitmap; the parameterless constructor leaves every field at its default.
 */
using System;
using System.Drawing;

namespace DpWpf.Core
{
    public class TackContextualMenuParams
    {
        public int Identifiant;
        public string Header;
        public TaskDelegate Action;
        public Bitmap Icon;

        public TackContextualMenuParams() { }
        public TackContextualMenuParams(int Id, string header, TaskDelegate action, Bitmap icon)
        { 
            this.Identifiant = Id;
            this.Header = header;
            this.Action = action;
            this.Icon = icon;
        }
    }
}
