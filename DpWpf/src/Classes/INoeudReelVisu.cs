/*
 * Describes one task node of a routing graph for display: dates, texts, progress and state flags,
 * plus its neighbouring nodes in Entrant and Sortant. GammeView draws one link line for each
 * Sortant entry when both ends have a tile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DpWpf.Classes
{
    /// <summary>
    /// A task of a routing (gamme) as the routing view lays it out; implemented by the WinLayer's
    /// NoeudReelVisu.
    /// </summary>
    public interface INoeudReelVisu
    {
        short Avancement { get; set; }
        Color? Couleur { get; set; }
        int Duree_Tache { get; set; }
        string Texte_Ligne1 { get; set; }
        string Texte_Ligne2 { get; set; }
        bool Commencer { get; set; }
        DateTime DteDateDebut { get; set; }
        DateTime DteDateFin { get; set; }
        int Duree_Lien { get; set; }
        /// <summary>
        /// Durees maps a long task identifier to an int duration, the same types that AddDureeLien
        /// takes and GetDureeLien returns.
        /// </summary>
        Dictionary<long, int> Durees { get; set; }
        List<INoeudReelVisu> Entrant { get; set; }
        List<INoeudReelVisu> Sortant { get; set; }
        long lngIdentifiant { get; set; }
        long lngIdOrigine { get; set; }
        bool Terminer { get; set; }
        bool Verrouiller { get; set; }
        List<string> TooltipContent { get; set; }
        int NumSudivision { get; set; }
        bool Planifier { get; set; }

        void AddDureeLien(long p_idTache, int p_Duree);
        void AddEntrant(INoeudReelVisu p_Noeud);
        void AddSortant(INoeudReelVisu p_Noeud);
        int GetDureeLien(long p_idTache);
        INoeudReelVisu Clone();
        void CloneListe(INoeudReelVisu p_noeudSource, List<INoeudReelVisu> p_gamme);
    }
}
