using System;
using System.Data;

namespace DirectPlanning
{
    /// <summary>
    /// Horaire d'une faction d'un jour type (table DETAIL_JOUR_TYPE de dsCalendrier) : début et fin de la
    /// faction et de ses quatre pauses, rangés en minutes depuis minuit et lus ici en TimeSpan.
    /// </summary>
    public class claAppGestionDetailJour : claAppGestionRoot
    {
        public claAppGestionDetailJour(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsCalendrier.DETAIL_JOUR_TYPERow Enregistrement => (dsCalendrier.DETAIL_JOUR_TYPERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsCalendrier.DETAIL_JOUR_TYPE;

        /// <summary>Charge la faction p_Faction du jour type p_strCodeJour.</summary>
        public bool Charger(string p_strCodeJour, eFaction p_Faction)
        {
            return Charger_Cle(p_strCodeJour, (byte)p_Faction);
        }

        /// <summary>Faction de l'horaire chargé.</summary>
        public eFaction FACTION => (eFaction)Enregistrement.FACTION;

        public TimeSpan DP_HEURE_DEBUT_FACTION { get => f_Lire("HEURE_DEBUT_FACTION"); set => f_Ecrire("HEURE_DEBUT_FACTION", value); }
        public TimeSpan DP_HEURE_FIN_FACTION { get => f_Lire("HEURE_FIN_FACTION"); set => f_Ecrire("HEURE_FIN_FACTION", value); }
        public TimeSpan DP_HEURE_DEBUT_PAUSE_1 { get => f_Lire("HEURE_DEBUT_PAUSE_1"); set => f_Ecrire("HEURE_DEBUT_PAUSE_1", value); }
        public TimeSpan DP_HEURE_FIN_PAUSE_1 { get => f_Lire("HEURE_FIN_PAUSE_1"); set => f_Ecrire("HEURE_FIN_PAUSE_1", value); }
        public TimeSpan DP_HEURE_DEBUT_PAUSE_2 { get => f_Lire("HEURE_DEBUT_PAUSE_2"); set => f_Ecrire("HEURE_DEBUT_PAUSE_2", value); }
        public TimeSpan DP_HEURE_FIN_PAUSE_2 { get => f_Lire("HEURE_FIN_PAUSE_2"); set => f_Ecrire("HEURE_FIN_PAUSE_2", value); }
        public TimeSpan DP_HEURE_DEBUT_PAUSE_3 { get => f_Lire("HEURE_DEBUT_PAUSE_3"); set => f_Ecrire("HEURE_DEBUT_PAUSE_3", value); }
        public TimeSpan DP_HEURE_FIN_PAUSE_3 { get => f_Lire("HEURE_FIN_PAUSE_3"); set => f_Ecrire("HEURE_FIN_PAUSE_3", value); }
        public TimeSpan DP_HEURE_DEBUT_PAUSE_4 { get => f_Lire("HEURE_DEBUT_PAUSE_4"); set => f_Ecrire("HEURE_DEBUT_PAUSE_4", value); }
        public TimeSpan DP_HEURE_FIN_PAUSE_4 { get => f_Lire("HEURE_FIN_PAUSE_4"); set => f_Ecrire("HEURE_FIN_PAUSE_4", value); }

        public bool FLAG_PAUSE_1_ACTIVE => Enregistrement.FLAG_PAUSE_1_ACTIVE;
        public bool FLAG_PAUSE_2_ACTIVE => Enregistrement.FLAG_PAUSE_2_ACTIVE;
        public bool FLAG_PAUSE_3_ACTIVE => Enregistrement.FLAG_PAUSE_3_ACTIVE;
        public bool FLAG_PAUSE_4_ACTIVE => Enregistrement.FLAG_PAUSE_4_ACTIVE;

        /// <summary>Désactive les quatre pauses de la faction et remet leurs heures à zéro.</summary>
        public void EffacePauses()
        {
            for (int i = 1; i <= 4; i++)
            {
                Enregistrement["FLAG_PAUSE_" + i + "_ACTIVE"] = false;
                Enregistrement["HEURE_DEBUT_PAUSE_" + i] = 0;
                Enregistrement["HEURE_FIN_PAUSE_" + i] = 0;
            }
        }

        /// <summary>
        /// Intervalles de la faction dans sa journée (minutes depuis minuit) : la faction travaillée, puis
        /// ses pauses actives. Une fin qui n'est pas après le début passe au lendemain (faction de nuit) ;
        /// une pause qui commence avant la faction est alors prise le lendemain.
        /// </summary>
        public void Ajouter_Intervalles(claAppCollectionIntervalCalendrier p_oJour)
        {
            int w_intDebut = Enregistrement.HEURE_DEBUT_FACTION;
            int w_intFin = f_Apres(Enregistrement.HEURE_FIN_FACTION, w_intDebut, true);
            p_oJour.AddInterval(new claAppIntervalCalendrier(true, w_intDebut, w_intFin));
            for (int i = 1; i <= 4; i++)
            {
                if (!(bool)Enregistrement["FLAG_PAUSE_" + i + "_ACTIVE"])
                    continue;
                int w_intDebutPause = f_Apres((int)Enregistrement["HEURE_DEBUT_PAUSE_" + i], w_intDebut, false);
                int w_intFinPause = f_Apres((int)Enregistrement["HEURE_FIN_PAUSE_" + i], w_intDebutPause, true);
                p_oJour.AddInterval(new claAppIntervalCalendrier(false, w_intDebutPause, w_intFinPause, true));
            }
        }

        // p_intMinutes, passé au lendemain quand il tombe avant p_intReference (ou dessus, si p_blnStrict).
        private static int f_Apres(int p_intMinutes, int p_intReference, bool p_blnStrict)
        {
            if (p_intMinutes < p_intReference || (p_blnStrict && p_intMinutes == p_intReference))
                return p_intMinutes + 1440;
            return p_intMinutes;
        }

        private TimeSpan f_Lire(string p_strColonne)
        {
            return TimeSpan.FromMinutes((int)Enregistrement[p_strColonne]);
        }

        private void f_Ecrire(string p_strColonne, TimeSpan p_Valeur)
        {
            Enregistrement[p_strColonne] = (int)p_Valeur.TotalMinutes;
        }
    }
}
