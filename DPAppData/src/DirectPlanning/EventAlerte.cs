using System;

namespace DirectPlanning
{
    /// <summary>
    /// Argument des évènements d'alerte d'une tâche : le numéro de l'alerte touchée, et vrai
    /// quand elle est acquittée ou posée, faux quand elle est réactivée.
    /// </summary>
    public class EventAlerte : EventArgs
    {
        public EventAlerte(eNumero_Alerte p_NumAlerte, bool p_blnAcquitter)
        {
            NumAlerte = p_NumAlerte;
            Acquitter = p_blnAcquitter;
        }

        public eNumero_Alerte NumAlerte { get; }

        public bool Acquitter { get; }
    }
}
