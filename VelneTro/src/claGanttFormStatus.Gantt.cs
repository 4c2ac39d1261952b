using System;
using System.Data;
using System.Linq;
using DirectPlanning;
using DirectPlanning.AppLayer;

namespace VelneTro
{
    /// <summary>
    /// Ce que l'écran Gantt montre en plus du mode d'affichage actif : échelle, options d'affichage,
    /// mode du pointeur, mise en évidence et filtre, dates du planning. Changer de mode reprend les
    /// réglages du nouveau mode.
    /// </summary>
    public partial class claGanttFormStatus : IDisposable
    {
        /// <summary>Numéro (1 minutes à 5 mois) de l'échelle de temps active.</summary>
        public int Num_Echelle_Temps { get; set; } = 3;

        /// <summary>Les temps non travaillés sont condensés sur l'échelle.</summary>
        public bool Echelle_Condensee { get; set; }

        /// <summary>Largeur d'une unité de chacune des 5 échelles, selon le mode actif.</summary>
        public int[] Echelle_TabTaille { get; private set; } = new int[5];

        /// <summary>Les tâches à planifier sont masquées.</summary>
        public bool AffichageExclusionAPlanifier { get; set; }

        /// <summary>Les alertes sont montrées (si le mode les montre aussi).</summary>
        public bool AffichageAlerte { get; set; } = true;

        /// <summary>Seuls les liens directs de la tâche courante sont montrés.</summary>
        public bool AffichageLiensDirects { get; set; }

        /// <summary>La vue générale (WorldView) est ouverte.</summary>
        public bool AffichageVueGlobale { get; set; }

        public eModeInteraction Mode_Interaction { get; set; } = eModeInteraction.ModePointeur;

        /// <summary>Une mise en évidence est appliquée.</summary>
        public bool MiseEvidence { get; set; }

        /// <summary>Le Gantt ne montre que les tâches mises en évidence.</summary>
        public bool Filtrer { get; set; }

        /// <summary>Dates de début et de fin de l'échelle de temps du Gantt.</summary>
        public DateTime DateDebutPlanning { get; set; }

        public DateTime DateFinPlanning { get; set; }

        /// <summary>
        /// Rend actif le mode d'affichage de clé p_Cle (son identifiant, ou une clé qui finit par
        /// lui) et en reprend l'échelle, les options et l'horizon ; vrai quand le mode actif change.
        /// </summary>
        public bool Changer_Affichage(object p_Cle)
        {
            claGanttAffichage w_Affichage = new claGanttAffichage(_oPlanning, Convert.ToString(p_Cle));
            dsModeAffichage0.MODE_AFFICHAGERow w_Row = w_Affichage.Enregistrement;
            if (w_Row == null)
                return false;
            bool w_blnChange = AffichageActif == null || AffichageActif.Id_Mode_Affichage != w_Affichage.Id_Mode_Affichage;
            AffichageActif = w_Affichage;
            Num_Echelle_Temps = w_Row.NUM_ECHELLE_TEMPS >= 1 && w_Row.NUM_ECHELLE_TEMPS <= 5 ? w_Row.NUM_ECHELLE_TEMPS : 3;
            Echelle_Condensee = w_Row.FLAG_ECHELLE_TEMPS_CONDENSEE;
            Echelle_TabTaille = f_Largeurs_Echelles(w_Row);
            AffichageExclusionAPlanifier = w_Row.FLAG_ACTIVE_EXCLUSION_A_PLANIFIER;
            AffichageLiensDirects = w_Row.FLAG_AFFICHE_LIENS_DIRECTS_SEULEMENT;
            f_Calculer_Dates_Planning();
            return w_blnChange;
        }

        /// <summary>
        /// Largeur d'unité de chaque échelle : celle que le mode garde (COEFF_ECHELLE_n) ; pour un
        /// mode qui ne l'a pas encore (jamais enregistré par son écran), celle que l'écran en tire :
        /// la première échelle divisée par les rapports de zoom des suivantes (360 puis 8640 fois la
        /// première, sur 6).
        /// </summary>
        private static int[] f_Largeurs_Echelles(dsModeAffichage0.MODE_AFFICHAGERow p_Row)
        {
            double w_dblZoom1 = p_Row.COEFF_ECHELLE_1 > 0 ? p_Row.COEFF_ECHELLE_1 : 22;
            double w_dblRapports = 1;
            int[] w_tab = new int[5];
            for (int i = 1; i <= 5; i++)
            {
                if (i > 1)
                    w_dblRapports *= Math.Max(1, (int)(short)p_Row["RAPPORT_ZOOM_ECHELLE_" + i]);
                double w_dblCalcul = i == 1 ? w_dblZoom1 : (i == 2 ? 360 : 8640) * w_dblZoom1 / 6.0 / w_dblRapports;
                short w_shtMode = (short)p_Row["COEFF_ECHELLE_" + i];
                w_tab[i - 1] = w_shtMode > 0 ? w_shtMode : (int)Math.Round(w_dblCalcul);
            }
            return w_tab;
        }

        // L'horizon du mode quand il en a un ; sinon des tâches (et du jour) à un mois près.
        private void f_Calculer_Dates_Planning()
        {
            DateTime w_dteMaintenant = _oPlanning.SysRegistre.GetDateNow();
            DateTime w_dteDebut = w_dteMaintenant, w_dteFin = w_dteMaintenant;
            foreach (dsTache1.TACHERow w_Row in _oPlanning.dsTache.TACHE.Select("", "", DataViewRowState.CurrentRows))
            {
                if (w_Row.DATE_DEBUT_TACHE > DateTime.MinValue && w_Row.DATE_DEBUT_TACHE < w_dteDebut)
                    w_dteDebut = w_Row.DATE_DEBUT_TACHE;
                if (w_Row.DATE_FIN_TACHE > w_dteFin)
                    w_dteFin = w_Row.DATE_FIN_TACHE;
            }
            DateDebutPlanning = AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_AVANT ? AffichageActif.DateDebutHorizon : w_dteDebut.Date.AddMonths(-1);
            DateFinPlanning = AffichageActif.Enregistrement.FLAG_ACTIVE_FILTRE_TEMPOREL_APRES ? AffichageActif.DateFinHorizon : w_dteFin.Date.AddMonths(1);
        }

        /// <summary>Oublie le mode d'affichage actif.</summary>
        public void Dispose()
        {
            AffichageActif = null;
        }
    }
}
