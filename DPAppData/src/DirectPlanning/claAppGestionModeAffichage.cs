using System;
using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Mode d'affichage (table MODE_AFFICHAGE de dsModeAffichage0) vu du ticket d'une tâche : nombre de
    /// lignes, marqueurs verticaux, fond et zones de texte et de couleur de chaque ligne.
    /// </summary>
    public partial class claAppGestionModeAffichage : claAppGestionRoot
    {
        public claAppGestionModeAffichage(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsModeAffichage.MODE_AFFICHAGE;

        protected override string NomElement => Texte("le mode d'affichage");

        public new dsModeAffichage0.MODE_AFFICHAGERow Enregistrement => (dsModeAffichage0.MODE_AFFICHAGERow)base.Enregistrement;

        /// <summary>Nombre de lignes de texte du ticket d'une tâche.</summary>
        public short Nombre_Ligne_Tache => Enregistrement.NB_LIGNE_PAR_TACHE;

        public bool Affiche_Ticket_Detail_Tache => Enregistrement.FLAG_AFFICHE_TICKET_DETAIL_TACHE;

        /// <summary>Vrai quand le fond du ticket prend la couleur de sa zone plutôt que celle de la tâche.</summary>
        public bool Change_Couleur_Fond_Ticket => Enregistrement.FLAG_COULEUR_TICKET_DETAIL_TACHE;

        public bool Active_Couleur_Degradee => Enregistrement.FLAG_ACTIVE_COULEUR_DEGRADEE;

        /// <summary>Zone qui donne la couleur du fond du ticket.</summary>
        public string ZONE_COULEUR_FOND_TICKET => f_Texte("ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE");

        /// <summary>Vrai quand un des marqueurs 6 à 10, ceux de la colonne à droite du ticket, est affiché.</summary>
        public bool Affiche_Marqueur_Verticaux()
        {
            return Enumerable.Range(6, 5).Any(i => Convert.ToBoolean(Enregistrement["FLAG_AFFICHE_MARQUEUR_" + i]));
        }

        /// <summary>Vrai quand la ligne p_NumLigne du ticket reprend celle de la tâche dans le Gantt.</summary>
        public bool get_Ligne_Identique(int p_NumLigne) => Convert.ToBoolean(Enregistrement["FLAG_LIGNE_" + p_NumLigne + "_IDENTIQUE"]);

        /// <summary>Vrai quand la ligne p_NumLigne du ticket a sa propre zone de couleur.</summary>
        public bool get_Change_Couleur_Ligne_Ticket(int p_NumLigne) => Convert.ToBoolean(Enregistrement["FLAG_IMPOSE_COULEUR_" + p_NumLigne + "_DETAIL_TACHE"]);

        public string get_Zone_Couleur_Ligne(int p_NumLigne) => f_Texte("ZONE_COULEUR_" + p_NumLigne + "_TICKET_DETAIL_TACHE");

        public string get_Zone_Libelle_Ligne(int p_NumLigne) => f_Texte("ZONE_LIBELLE_" + p_NumLigne + "_TICKET_DETAIL_TACHE");

        private string f_Texte(string p_Colonne) => Enregistrement.IsNull(p_Colonne) ? string.Empty : (string)Enregistrement[p_Colonne];
    }
}
