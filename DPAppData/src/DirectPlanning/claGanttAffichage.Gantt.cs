using System;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public partial class claGanttAffichage
    {
        /// <summary>Donnée dont les valeurs font les groupes (sections) du Gantt.</summary>
        public claZoneDonnee ZoneGroupement => new claZoneDonnee(Enregistrement.ZONE_GROUPEMENT);

        /// <summary>Donnée dont les valeurs font les lignes (projections) du Gantt.</summary>
        public claZoneDonnee ZoneProjection => new claZoneDonnee(Enregistrement.ZONE_PROJECTION);

        /// <summary>Les tâches à planifier sont masquées.</summary>
        public bool Exclusion_Taches_A_Planifier => Enregistrement.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER;

        /// <summary>
        /// Ce que le mode restreint : 0 rien, 1 les sections (il en liste), 2 les ressources (il en
        /// liste ; leurs sections suivent).
        /// </summary>
        public int Type_Restriction
        {
            get
            {
                if (GetRessourcesVisible().Length > 0)
                    return 2;
                return GetSectionsVisible().Length > 0 ? 1 : 0;
            }
        }

        /// <summary>
        /// Début de l'horizon montré : la date du filtre temporel, ou tant de jours, semaines ou mois
        /// (TYPE_PERIODE_AVANT 1, 2, 3) avant le jour, la semaine ou le mois courant ; sans filtre,
        /// la date nulle du Gantt.
        /// </summary>
        public DateTime DateDebutHorizon
        {
            get
            {
                var w_Row = Enregistrement;
                if (!w_Row.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT)
                    return claGlobalInfo.XGANTT_DATE_NULLE;
                if (!w_Row.IsDATE_FILTRE_TEMPOREL_AVANTNull())
                    return w_Row.DATE_FILTRE_TEMPOREL_AVANT;
                return f_Periode(w_Row.TYPE_PERIODE_AVANT, -w_Row.NB_PERIODE_AVANT);
            }
        }

        /// <summary>Fin de l'horizon montré, de même après le jour, la semaine ou le mois courant (TYPE_PERIODE_APRES) ; sans filtre, la date maximale du Gantt.</summary>
        public DateTime DateFinHorizon
        {
            get
            {
                var w_Row = Enregistrement;
                if (!w_Row.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES)
                    return claGlobalInfo.XGANTT_DATE_MAX;
                if (!w_Row.IsDATE_FILTRE_TEMPOREL_APRESNull())
                    return w_Row.DATE_FILTRE_TEMPOREL_APRES;
                // La période courante comptée entière : sa fin est le début de la suivante.
                return f_Periode(w_Row.TYPE_PERIODE_APRES, w_Row.NB_PERIODE_APRES + 1);
            }
        }

        // Début du jour, de la semaine (lundi) ou du mois courant, décalé de p_intNombre périodes.
        private DateTime f_Periode(short p_Type, int p_intNombre)
        {
            DateTime w_dteJour = _oPlanning.SysRegistre.GetDateNow().Date;
            switch (p_Type)
            {
                case 2:
                    return w_dteJour.AddDays(-(((int)w_dteJour.DayOfWeek + 6) % 7)).AddDays(7 * p_intNombre);
                case 3:
                    return new DateTime(w_dteJour.Year, w_dteJour.Month, 1).AddMonths(p_intNombre);
                default:
                    return w_dteJour.AddDays(p_intNombre);
            }
        }

        /// <summary>La méthode de calcul p_Id donne une couleur que le mode montre (tâche, couches, ticket, navigation).</summary>
        public bool UtiliseMethodeCalculCouleur(long p_Id)
        {
            var w_Row = Enregistrement;
            return f_Utilise(p_Id, new[] { "ZONE_COULEUR_TACHE", "ZONE_COULEUR_NAVIGATION", "ZONE_COULEUR_FOND_TICKET_DETAIL_TACHE" }
                .Concat(Enumerable.Range(1, 5).Select(i => "ZONE_COULEUR_LAYER_" + i))
                .Concat(Enumerable.Range(1, 5).Select(i => "ZONE_COULEUR_" + i + "_TICKET_DETAIL_TACHE")).Select(c => w_Row[c] as string));
        }

        /// <summary>La méthode de calcul p_Id donne un libellé que le mode montre (lignes des tâches, ticket, navigation).</summary>
        public bool UtiliseMethodeCalculLibelle(long p_Id)
        {
            var w_Row = Enregistrement;
            return f_Utilise(p_Id, new[] { "ZONE_TEXTE_NAVIGATION" }
                .Concat(Enumerable.Range(1, 5).SelectMany(i => new[] { "A", "B", "C" }.Select(z => "ZONE_LAYER_" + i + "_" + z)))
                .Concat(Enumerable.Range(1, 5).Select(i => "ZONE_LIBELLE_" + i + "_TICKET_DETAIL_TACHE")).Select(c => w_Row[c] as string));
        }

        private static bool f_Utilise(long p_Id, System.Collections.Generic.IEnumerable<string> p_Zones)
        {
            return p_Zones.Where(z => !string.IsNullOrEmpty(z)).Select(z => new claZoneDonnee(z))
                .Any(z => z.TypeDonnee == "METHODE_CALCUL" && z.NumDonnee == p_Id);
        }
    }
}
