using System;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Passage du détail de tâche à une autre tâche (navigation dans la gamme ou sur la ressource), ou
    /// tâche du détail modifiée : la tâche désignée, la destination demandée, et si le passage est annulé.
    /// </summary>
    public class DeplacementEventArgs : EventArgs
    {
        public readonly eDeplacementType _eType;
        public readonly eDeplacementDestination _eDestination;
        public readonly long _lngIdTache;
        public readonly bool _blnAnnuler;

        public DeplacementEventArgs(eDeplacementType p_eType, eDeplacementDestination p_eDestination, long p_lngIdTache, bool p_blnAnnuler)
        {
            _eType = p_eType;
            _eDestination = p_eDestination;
            _lngIdTache = p_lngIdTache;
            _blnAnnuler = p_blnAnnuler;
        }
    }

    /// <summary>Le détail de tâche est passé à la tâche e._lngIdTache.</summary>
    public delegate void DeplacementEventHandler(object sender, DeplacementEventArgs e);

    /// <summary>La tâche e._lngIdTache du détail a été modifiée et enregistrée.</summary>
    public delegate void Deplacement_Tache_ModifieeEventHandler(object sender, DeplacementEventArgs e);
}
