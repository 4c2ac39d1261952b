using System;
using System.Data;
using System.Linq;
using CalreVo.Kernel;

namespace DirectPlanning
{
    /// <summary>
    /// Modification du calendrier chargé (ou en création), écrite directement dans dsCalendrier :
    /// semaine type annuelle d'une année, semaine type hebdomadaire d'une semaine, jours imposés
    /// d'une semaine (jour type, horaire exceptionnel ou jour férié JT_FERIE, rangés dans la semaine
    /// exceptionnelle propre au calendrier), copie d'une semaine, d'un jour ou d'une année depuis un
    /// autre calendrier. Rien ne s'écrit en lecture seule.
    /// </summary>
    public partial class claAppGestionCalendrier
    {
        /// <summary>Code du jour type des jours fériés.</summary>
        public const string JOUR_FERIE = "JT_FERIE";

        private bool f_Modifiable => EstCharger && !Lecture_Seule;

        /// <summary>Semaine type annuelle de l'année p_Annee ; vide quand le calendrier n'a pas l'année.</summary>
        public string Semaine_Annuelle(int p_Annee)
        {
            DataRow w_Row = EstCharger ? Donnees.CALENDRIER_ANNEE.Rows.Find(new object[] { CodeCalendrier, (short)p_Annee }) : null;
            return w_Row == null ? string.Empty : Convert.ToString(w_Row["COD_SEMAINE_TYPE_ANNUELLE"]);
        }

        /// <summary>Donne à l'année p_Annee la semaine type annuelle p_strCode (qui doit exister), en créant l'année au besoin.</summary>
        public bool Definit_Semaine_Annuelle(int p_Annee, string p_strCode)
        {
            if (!f_Modifiable || Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(p_strCode ?? string.Empty) == null)
                return false;
            var w_Row = (dsCalendrier.CALENDRIER_ANNEERow)Donnees.CALENDRIER_ANNEE.Rows.Find(new object[] { CodeCalendrier, (short)p_Annee });
            if (w_Row == null)
            {
                w_Row = (dsCalendrier.CALENDRIER_ANNEERow)Donnees.CALENDRIER_ANNEE.NewRow();
                w_Row.COD_CALENDRIER = CodeCalendrier;
                w_Row.ANNEE = (short)p_Annee;
                w_Row.COD_SEMAINE_TYPE_ANNUELLE = p_strCode;
                Donnees.CALENDRIER_ANNEE.Rows.Add(w_Row);
            }
            else
                w_Row.COD_SEMAINE_TYPE_ANNUELLE = p_strCode;
            return true;
        }

        /// <summary>Supprime l'année p_Annee du calendrier avec toutes ses semaines (et leurs semaines exceptionnelles).</summary>
        public bool Supprime_Annee(int p_Annee)
        {
            DataRow w_Row = f_Modifiable ? Donnees.CALENDRIER_ANNEE.Rows.Find(new object[] { CodeCalendrier, (short)p_Annee }) : null;
            if (w_Row == null)
                return false;
            foreach (DateTime w_dteLundi in Lundis(p_Annee))
            {
                var w_Semaine = f_Semaine(w_dteLundi);
                if (w_Semaine != null)
                    f_Supprime_Semaine(w_Semaine);
            }
            w_Row.Delete();
            return true;
        }

        /// <summary>Lundis des semaines de l'année de calendrier p_Annee (de sa semaine 1 à celle de l'année suivante).</summary>
        public static System.Collections.Generic.IEnumerable<DateTime> Lundis(int p_Annee)
        {
            DateTime w_dteFin = DateTimeTools.GetFirstDayOfFirstWeek(p_Annee + 1);
            for (DateTime w_dte = DateTimeTools.GetFirstDayOfFirstWeek(p_Annee); w_dte < w_dteFin; w_dte = w_dte.AddDays(7))
                yield return w_dte;
        }

        /// <summary>Semaine type hebdomadaire active de la semaine de p_dteJour ; vide sans elle.</summary>
        public string Semaine_Hebdo(DateTime p_dteJour)
        {
            var w_Semaine = EstCharger ? f_Semaine(p_dteJour) : null;
            return w_Semaine != null && w_Semaine.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE ? w_Semaine.COD_SEMAINE_TYPE_HEBDO : string.Empty;
        }

        /// <summary>Semaine exceptionnelle active de la semaine de p_dteJour ; vide sans elle.</summary>
        public string Semaine_Exceptionnelle(DateTime p_dteJour)
        {
            var w_Semaine = EstCharger ? f_Semaine(p_dteJour) : null;
            return w_Semaine != null && w_Semaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE ? w_Semaine.COD_SEMAINE_EXCEPTIONNELLE : string.Empty;
        }

        /// <summary>
        /// Donne à la semaine de p_dteJour la semaine type hebdomadaire p_strCode (qui doit exister) ;
        /// un code vide la retire (la semaine sans rien d'autre disparaît).
        /// </summary>
        public bool Definit_Semaine_Hebdo(DateTime p_dteJour, string p_strCode)
        {
            if (!f_Modifiable)
                return false;
            if (string.IsNullOrEmpty(p_strCode))
            {
                var w_Existante = f_Semaine(p_dteJour);
                if (w_Existante != null)
                {
                    w_Existante.COD_SEMAINE_TYPE_HEBDO = string.Empty;
                    w_Existante.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = false;
                    f_Nettoie_Semaine(w_Existante);
                }
                return true;
            }
            if (Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(p_strCode) == null)
                return false;
            var w_Semaine = f_Semaine(p_dteJour, true);
            w_Semaine.COD_SEMAINE_TYPE_HEBDO = p_strCode;
            w_Semaine.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = true;
            return true;
        }

        /// <summary>Semaine type qui donne ses jours à la semaine de p_dteJour hors jours imposés : l'hebdomadaire active, sinon l'annuelle.</summary>
        public string Semaine_Courante(DateTime p_dteJour)
        {
            string w_strHebdo = Semaine_Hebdo(p_dteJour);
            return w_strHebdo.Length > 0 ? w_strHebdo : Semaine_Annuelle(GetCalendarYear(p_dteJour));
        }

        /// <summary>Jour type que la semaine courante (hebdomadaire ou annuelle) donne à p_dteJour ; vide pour un jour non travaillé.</summary>
        public string Jour_Herite(DateTime p_dteJour, out bool p_blnHoraire)
        {
            p_blnHoraire = false;
            DataRow w_Row = Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(Semaine_Courante(p_dteJour));
            int w_intJour = DateTimeTools.GetDayOfWeek(p_dteJour);
            if (w_Row == null || !(bool)w_Row["FLAG_J" + w_intJour + "_JOUR_TYPE_ACTIF"])
                return string.Empty;
            p_blnHoraire = (bool)w_Row["FLAG_J" + w_intJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"];
            return Convert.ToString(w_Row["J" + w_intJour + "_COD_JOUR_TYPE"]);
        }

        /// <summary>Jour imposé à p_dteJour par la semaine exceptionnelle ; vide sans lui. p_blnHoraire : c'est un horaire exceptionnel.</summary>
        public string Jour_Impose(DateTime p_dteJour, out bool p_blnHoraire)
        {
            p_blnHoraire = false;
            DataRow w_Row = Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(Semaine_Exceptionnelle(p_dteJour));
            int w_intJour = DateTimeTools.GetDayOfWeek(p_dteJour);
            if (w_Row == null || !(bool)w_Row["FLAG_J" + w_intJour + "_JOUR_TYPE_ACTIF"])
                return string.Empty;
            p_blnHoraire = (bool)w_Row["FLAG_J" + w_intJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"];
            return Convert.ToString(w_Row["J" + w_intJour + "_COD_JOUR_TYPE"]);
        }

        /// <summary>
        /// Impose à p_dteJour le jour type p_strCode (qui doit exister), horaire exceptionnel avec
        /// p_blnHoraire, dans la semaine exceptionnelle du calendrier, créée au besoin. Un code vide
        /// retire le jour imposé ; une semaine exceptionnelle vidée est supprimée.
        /// </summary>
        public bool Definit_Jour_Impose(DateTime p_dteJour, string p_strCode, bool p_blnHoraire)
        {
            if (!f_Modifiable)
                return false;
            int w_intJour = DateTimeTools.GetDayOfWeek(p_dteJour);
            if (string.IsNullOrEmpty(p_strCode))
            {
                var w_Existante = f_Semaine(p_dteJour);
                DataRow w_Exceptionnelle = w_Existante == null ? null : Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(w_Existante.COD_SEMAINE_EXCEPTIONNELLE);
                if (w_Exceptionnelle != null)
                {
                    f_Jour(w_Exceptionnelle, w_intJour, false, string.Empty, false);
                    f_Nettoie_Semaine(w_Existante);
                }
                return true;
            }
            if (Donnees.JOUR_TYPE.FindByCOD_JOUR_TYPE(p_strCode) == null)
                return false;
            var w_Semaine = f_Semaine(p_dteJour, true);
            DataRow w_Row = Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(w_Semaine.COD_SEMAINE_EXCEPTIONNELLE);
            if (w_Row == null)
            {
                claAppGestionSemaine w_oSemaine = new claAppGestionSemaine(_oBag, _oPlanning) { Active_Evenement_Message = false };
                string w_strCode = w_oSemaine.GetCodeSemaine(eSemaineType.Exceptionnelle, CodeCalendrier, p_dteJour);
                w_Row = Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(w_strCode);
                if (w_Row == null)
                {
                    w_oSemaine.Ajouter(w_strCode, eSemaineType.Exceptionnelle);
                    w_oSemaine.Enregistrer();
                    w_Row = w_oSemaine.Enregistrement;
                }
                w_Semaine.COD_SEMAINE_EXCEPTIONNELLE = w_strCode;
            }
            w_Semaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
            f_Jour(w_Row, w_intJour, true, p_strCode, p_blnHoraire);
            return true;
        }

        /// <summary>
        /// Reprend dans la semaine de p_dteDestination ce que p_oSource a pour la semaine de
        /// p_dteSource, selon p_Options : semaine type hebdomadaire, jours imposés (jours types et
        /// horaires), jours fériés. Ce que la source n'a pas est retiré de la destination.
        /// </summary>
        public bool Copier_Semaine(claAppGestionCalendrier p_oSource, DateTime p_dteSource, DateTime p_dteDestination, sOptionsCopie p_Options)
        {
            if (!f_Modifiable || p_oSource == null || !p_oSource.EstCharger)
                return false;
            DateTime w_dteSource = Get1stDayOfWeek(p_dteSource);
            DateTime w_dteDestination = Get1stDayOfWeek(p_dteDestination);
            if (p_oSource.CodeCalendrier == CodeCalendrier && w_dteSource == w_dteDestination)
                return false;
            if (p_Options.blnSemaineHebdo)
                Definit_Semaine_Hebdo(w_dteDestination, p_oSource.Semaine_Hebdo(w_dteSource));
            for (int i = 0; i < 7; i++)
                Copier_Jour(p_oSource, w_dteSource.AddDays(i), w_dteDestination.AddDays(i), p_Options);
            return true;
        }

        /// <summary>Reprend à p_dteDestination le jour imposé que p_oSource a à p_dteSource, selon p_Options (jours imposés, jours fériés).</summary>
        public bool Copier_Jour(claAppGestionCalendrier p_oSource, DateTime p_dteSource, DateTime p_dteDestination, sOptionsCopie p_Options)
        {
            if (!f_Modifiable || p_oSource == null || !p_oSource.EstCharger)
                return false;
            string w_strSource = p_oSource.Jour_Impose(p_dteSource, out bool w_blnHoraire);
            string w_strDestination = Jour_Impose(p_dteDestination, out bool w_blnHoraireDestination);
            bool w_blnFerieSource = w_strSource == JOUR_FERIE;
            bool w_blnFerieDestination = w_strDestination == JOUR_FERIE;
            // Un jour de la destination qui n'est pas de l'espèce copiée reste ce qu'il est.
            bool w_blnCopie = w_blnFerieSource ? p_Options.blnJoursFeries : p_Options.blnJoursExceptionnels;
            bool w_blnRemplace = w_blnFerieDestination ? p_Options.blnJoursFeries : p_Options.blnJoursExceptionnels;
            if (w_strSource.Length > 0 && w_blnCopie && (w_strDestination.Length == 0 || w_blnRemplace))
                return Definit_Jour_Impose(p_dteDestination, w_strSource, w_blnHoraire);
            if (w_strSource.Length == 0 && w_strDestination.Length > 0 && w_blnRemplace)
                return Definit_Jour_Impose(p_dteDestination, string.Empty, false);
            return true;
        }

        /// <summary>
        /// Reprend dans l'année p_Annee du calendrier celle de p_oSource : sa semaine type annuelle
        /// (p_Options.blnSemaineAnnuelle) et chacune de ses semaines (Copier_Semaine).
        /// </summary>
        public bool Copier_Annee(claAppGestionCalendrier p_oSource, int p_Annee, sOptionsCopie p_Options)
        {
            if (!f_Modifiable || p_oSource == null || !p_oSource.EstCharger || p_oSource.CodeCalendrier == CodeCalendrier)
                return false;
            string w_strAnnuelle = p_oSource.Semaine_Annuelle(p_Annee);
            if (w_strAnnuelle.Length == 0)
                return false;
            if ((p_Options.blnSemaineAnnuelle || Semaine_Annuelle(p_Annee).Length == 0) && !Definit_Semaine_Annuelle(p_Annee, w_strAnnuelle))
                return false;
            foreach (DateTime w_dteLundi in Lundis(p_Annee))
                Copier_Semaine(p_oSource, w_dteLundi, w_dteLundi, p_Options);
            return true;
        }

        /// <summary>Retire de la semaine de p_dteJour ce que p_Options désigne : semaine hebdomadaire, jours imposés, jours fériés.</summary>
        public bool Efface_Semaine(DateTime p_dteJour, sOptionsCopie p_Options)
        {
            if (!f_Modifiable)
                return false;
            DateTime w_dteLundi = Get1stDayOfWeek(p_dteJour);
            if (p_Options.blnSemaineHebdo)
                Definit_Semaine_Hebdo(w_dteLundi, string.Empty);
            for (int i = 0; i < 7; i++)
                Efface_Jour(w_dteLundi.AddDays(i), p_Options);
            return true;
        }

        /// <summary>Retire le jour imposé de p_dteJour quand p_Options désigne son espèce (jour férié ou jour imposé).</summary>
        public bool Efface_Jour(DateTime p_dteJour, sOptionsCopie p_Options)
        {
            if (!f_Modifiable)
                return false;
            string w_strJour = Jour_Impose(p_dteJour, out bool w_blnHoraire);
            if (w_strJour.Length > 0 && (w_strJour == JOUR_FERIE ? p_Options.blnJoursFeries : p_Options.blnJoursExceptionnels))
                return Definit_Jour_Impose(p_dteJour, string.Empty, false);
            return true;
        }

        // Semaine (CALENDRIER_SEMAINE) du calendrier contenant p_dteJour, créée avec p_blnCreer.
        private dsCalendrier.CALENDRIER_SEMAINERow f_Semaine(DateTime p_dteJour, bool p_blnCreer = false)
        {
            DateTime w_dteLundi = Get1stDayOfWeek(p_dteJour);
            var w_Row = (dsCalendrier.CALENDRIER_SEMAINERow)Donnees.CALENDRIER_SEMAINE.Rows.Find(new object[] { CodeCalendrier, w_dteLundi });
            if (w_Row == null && p_blnCreer)
            {
                w_Row = (dsCalendrier.CALENDRIER_SEMAINERow)Donnees.CALENDRIER_SEMAINE.NewRow();
                w_Row.COD_CALENDRIER = CodeCalendrier;
                w_Row.DATE_DEBUT_SEMAINE = w_dteLundi;
                Donnees.CALENDRIER_SEMAINE.Rows.Add(w_Row);
            }
            return w_Row;
        }

        private static void f_Jour(DataRow p_Semaine, int p_intJour, bool p_blnActif, string p_strCode, bool p_blnHoraire)
        {
            p_Semaine["FLAG_J" + p_intJour + "_JOUR_TYPE_ACTIF"] = p_blnActif;
            p_Semaine["J" + p_intJour + "_COD_JOUR_TYPE"] = p_strCode;
            p_Semaine["FLAG_J" + p_intJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"] = p_blnHoraire;
        }

        // Une semaine exceptionnelle sans jour est supprimée ; une semaine sans semaine hebdomadaire ni exceptionnelle aussi.
        private void f_Nettoie_Semaine(dsCalendrier.CALENDRIER_SEMAINERow p_Semaine)
        {
            DataRow w_Exceptionnelle = Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(p_Semaine.COD_SEMAINE_EXCEPTIONNELLE);
            if (w_Exceptionnelle != null && Enumerable.Range(1, 7).All(i => !(bool)w_Exceptionnelle["FLAG_J" + i + "_JOUR_TYPE_ACTIF"]))
            {
                w_Exceptionnelle.Delete();
                p_Semaine.COD_SEMAINE_EXCEPTIONNELLE = string.Empty;
                p_Semaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = false;
            }
            if (!p_Semaine.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE && !p_Semaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE && p_Semaine.COD_SEMAINE_EXCEPTIONNELLE.Length == 0)
                p_Semaine.Delete();
        }

        private void f_Supprime_Semaine(dsCalendrier.CALENDRIER_SEMAINERow p_Semaine)
        {
            DataRow w_Exceptionnelle = Donnees.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(p_Semaine.COD_SEMAINE_EXCEPTIONNELLE);
            w_Exceptionnelle?.Delete();
            p_Semaine.Delete();
        }
    }
}
