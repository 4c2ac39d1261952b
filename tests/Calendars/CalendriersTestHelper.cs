/*
 * Builds an in-memory planning for the calendar tests and hands out the objects that read or
 * change it. Planning fills dsCalendrier with day types, their shift details, two week types and a
 * 2026 year for CAL1. It then fills dsRessource with group G and resource R1 on CAL1. Calendrier,
 * Controleur and Ressource all take that planning and work on its datasets, so what one of them
 * writes the others and the planning's Chrono can read.
 */
using System;
using DirectPlanning;
using DirectPlanning.AppLayer;

namespace Tests.Calendars
{
    /// <summary>
    /// Planning dont la ressource R1 a le calendrier CAL1 : en 2026, semaine annuelle S5 (lundi à vendredi,
    /// jour type JN : 8 h - 12 h avec une pause 10 h - 10 h 15, puis 13 h - 17 h). Le jour type NUIT va
    /// de 22 h à 6 h ; la semaine type REPOS n'a aucun jour ; JT_FERIE est le jour type des fériés.
    /// </summary>
    internal static class CalendriersTestHelper
    {
        /// <summary>
        /// Monday 5 January 2026, the first Monday of the year; ISO week 1 of 2026 starts on 29
        /// December 2025, so this Monday opens the year's second week.
        /// </summary>
        public static readonly DateTime Lundi = new DateTime(2026, 1, 5);

        public static ClaAppPlanning Planning()
        {
            var w_oPlanning = new ClaAppPlanning(new claBag(), false);
            var ds = w_oPlanning.dsCalendrier;
            // Every day type starts as Habituel in Jour; only JT_FERIE is switched to Ferie just
            // below, through a lookup that needs the row already added to the table.
            ds.JOUR_TYPE.Rows.Add(Jour("JN", true, true, false));
            ds.JOUR_TYPE.Rows.Add(Jour("NUIT", false, false, true));
            ds.JOUR_TYPE.Rows.Add(Jour("JT_FERIE", false, false, false));
            ds.JOUR_TYPE.FindByCOD_JOUR_TYPE("JT_FERIE").CATEGORIE_JOUR_TYPE = (short)eJourType.Ferie;
            // Hours are minutes from midnight: 480 = 8 h, 720 = 12 h, pause 600–615 = 10 h–10 h
            // 15, 780–1020 = 13 h–17 h, so JN holds 225 + 240 = 465 working minutes.
            ds.DETAIL_JOUR_TYPE.Rows.Add(Detail(ds, "JN", eFaction.Matin, 480, 720, 600, 615));
            ds.DETAIL_JOUR_TYPE.Rows.Add(Detail(ds, "JN", eFaction.ApresMidi, 780, 1020));
            // The night shift ends (360) before it starts (1320), which is how it runs past
            // midnight into the next day.
            ds.DETAIL_JOUR_TYPE.Rows.Add(Detail(ds, "NUIT", eFaction.Nuit, 1320, 360));
            ds.SEMAINE_TYPE.Rows.Add(Semaine(ds, "S5", "JN", 5));
            // REPOS gets no day slot filled, so no day of a week using it has a day type.
            ds.SEMAINE_TYPE.Rows.Add(Semaine(ds, "REPOS", "", 0));
            // Only 2026 gets an annual week type here; the tests give other calendars their years
            // through the controller.
            var w_Annee = ds.CALENDRIER_ANNEE.NewRow();
            w_Annee["COD_CALENDRIER"] = "CAL1";
            w_Annee["ANNEE"] = (short)2026;
            w_Annee["COD_SEMAINE_TYPE_ANNUELLE"] = "S5";
            ds.CALENDRIER_ANNEE.Rows.Add(w_Annee);

            // Group G must exist because Ressource puts every further resource into it.
            var w_Groupe = w_oPlanning.dsRessource.GROUPE_RESSOURCE.NewRow();
            w_Groupe["COD_GROUPE_RESSOURCE"] = "G";
            w_Groupe["LIB_GROUPE_RESSOURCE"] = "Atelier";
            w_oPlanning.dsRessource.GROUPE_RESSOURCE.Rows.Add(w_Groupe);
            var w_Ressource = w_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = "R1";
            w_Ressource["LIB_RESSOURCE"] = "Presse";
            w_Ressource["COD_GROUPE_RESSOURCE"] = "G";
            w_Ressource["COD_CALENDRIER"] = "CAL1";
            w_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
            return w_oPlanning;

            // Local function declared after the return; it captures ds from the enclosing method.
            System.Data.DataRow Jour(string p_strCode, bool p_blnMatin, bool p_blnApresMidi, bool p_blnNuit)
            {
                var w_Row = ds.JOUR_TYPE.NewRow();
                w_Row["COD_JOUR_TYPE"] = p_strCode;
                w_Row["LIB_JOUR_TYPE"] = p_strCode;
                w_Row["FLAG_FACTION_MATIN_ACTIVE"] = p_blnMatin;
                w_Row["FLAG_FACTION_APRESMIDI_ACTIVE"] = p_blnApresMidi;
                w_Row["FLAG_FACTION_NUIT_ACTIVE"] = p_blnNuit;
                w_Row["CATEGORIE_JOUR_TYPE"] = (short)eJourType.Habituel;
                return w_Row;
            }
        }

        /// <summary>Charge le calendrier CAL1 du planning.</summary>
        public static claAppGestionCalendrier Calendrier(ClaAppPlanning p_oPlanning)
        {
            // Always loads CAL1, whatever other calendars the planning holds.
            var w_oCal = new claAppGestionCalendrier(p_oPlanning.Bag, p_oPlanning);
            w_oCal.Charger("CAL1");
            return w_oCal;
        }

        /// <summary>Contrôleur des vues de calendriers qui écrit dans le planning.</summary>
        public static claControleurCalendriers Controleur(ClaAppPlanning p_oPlanning)
        {
            // With Lecture_Seule true the set_ methods return false and write nothing, as the
            // read-only test checks, so it is set to false here.
            return new claControleurCalendriers(p_oPlanning.Bag, p_oPlanning) { Lecture_Seule = false };
        }

        /// <summary>Ajoute au groupe G la ressource p_strCode, de calendrier p_strCalendrier.</summary>
        public static void Ressource(ClaAppPlanning p_oPlanning, string p_strCode, string p_strCalendrier)
        {
            var w_Ressource = p_oPlanning.dsRessource.RESSOURCE.NewRow();
            w_Ressource["COD_RESSOURCE"] = p_strCode;
            w_Ressource["LIB_RESSOURCE"] = "Ressource " + p_strCode;
            w_Ressource["COD_GROUPE_RESSOURCE"] = "G";
            w_Ressource["COD_CALENDRIER"] = p_strCalendrier;
            p_oPlanning.dsRessource.RESSOURCE.Rows.Add(w_Ressource);
        }

        /// <summary>
        /// A pause is flagged active only when its end is after its start, so the default 0–0
        /// leaves it off.
        /// </summary>
        private static System.Data.DataRow Detail(dsCalendrier ds, string p_strJour, eFaction p_Faction, int p_intDebut, int p_intFin, int p_intDebutPause = 0, int p_intFinPause = 0)
        {
            var w_Row = ds.DETAIL_JOUR_TYPE.NewRow();
            w_Row["COD_JOUR_TYPE"] = p_strJour;
            w_Row["FACTION"] = (byte)p_Faction;
            w_Row["HEURE_DEBUT_FACTION"] = p_intDebut;
            w_Row["HEURE_FIN_FACTION"] = p_intFin;
            w_Row["FLAG_PAUSE_1_ACTIVE"] = p_intFinPause > p_intDebutPause;
            w_Row["HEURE_DEBUT_PAUSE_1"] = p_intDebutPause;
            w_Row["HEURE_FIN_PAUSE_1"] = p_intFinPause;
            return w_Row;
        }

        /// <summary>
        /// Fills slots J1 up to Jp_intNbJours with one day type and marks them active; higher slots
        /// stay unset, so S5 with 5 covers Monday to Friday.
        /// </summary>
        private static System.Data.DataRow Semaine(dsCalendrier ds, string p_strCode, string p_strJour, int p_intNbJours)
        {
            var w_Row = ds.SEMAINE_TYPE.NewRow();
            w_Row["COD_SEMAINE_TYPE"] = p_strCode;
            w_Row["LIB_SEMAINE_TYPE"] = "Semaine " + p_strCode;
            w_Row["CATEGORIE_SEMAINE_TYPE"] = claAppGestionSemaine.CATEGORIE_STANDARD;
            for (int i = 1; i <= p_intNbJours; i++)
            {
                w_Row["J" + i + "_COD_JOUR_TYPE"] = p_strJour;
                w_Row["FLAG_J" + i + "_JOUR_TYPE_ACTIF"] = true;
            }
            return w_Row;
        }
    }
}
