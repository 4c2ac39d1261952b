using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// classe des arguments lévés par l'Event de clic dans la zone draggable du ctlSchemaTache2
    /// </summary>
    public class ctlSchemaTacheClicEventArgs : EventArgs
    {
        private eSchemaTableZone _Zone;
        private int _NumMarqueur = -1;

        /// <summary>
        /// Zone and marker number are fixed at construction; the properties are read-only, so every
        /// handler of the same click sees the same values.
        /// </summary>
        public ctlSchemaTacheClicEventArgs(eSchemaTableZone Zone, int NumMarqueur)
        {
            _Zone = Zone;
            _NumMarqueur = NumMarqueur;
        }

        public eSchemaTableZone Zone
        {
            get
            {
                return _Zone;
            }
        }

        public int NumMarqueur
        {
            get
            {
                return _NumMarqueur;
            }
        }

    }

    /// <summary>
    /// Gestionnaire de l'Event de clic du ctlSchemaTache
    /// </summary>
    public delegate void ctlSchemaTacheClicEventHandler(object sender, ctlSchemaTacheClicEventArgs e);
}
