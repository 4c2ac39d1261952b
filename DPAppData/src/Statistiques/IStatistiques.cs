using System;
using System.Collections.Generic;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Une vue des résultats du calcul des besoins (frmStatistique en propose une par classe) :
    /// initialisée sur une période et une sélection de besoins, puis lancée ; la fenêtre principale
    /// la ferme avec elle.
    /// </summary>
    public interface IStatistiques
    {
        delegate void MsgEventEventHandler(object Sender, claMsgEvent Message);

        /// <summary>Message que la vue demande à son appelant d'afficher ; la réponse revient dans le message.</summary>
        event MsgEventEventHandler MsgEvent;

        string NomClasse { get; }

        bool Initialiser(claBag p_oBag, ClaAppPlanning p_oPlanning, DateTime p_dteDateDeb, DateTime p_dteDateFin, eTypeInterval p_eInterval, List<claAppGestionBesoin> p_lstSelectionBesoins);

        void Run(object p_frmParent);

        void Close();
    }
}
