using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Contrôleur des vues de calendriers (vue générale des ressources, vue d'un calendrier,
    /// jours fériés, traitement par lot). Il tient la grille d'une année (DataSource, table
    /// « Calendriers » : une ligne par semaine), passe chaque modification à la couche des
    /// calendriers (claAppGestionCalendrier), garde les calendriers, semaines types et dates
    /// modifiés pour l'actualisation du planning, et garde ce qui est copié en attendant d'être
    /// collé. Vue générale : deux colonnes par ressource, « code_SEM » (code de la semaine type)
    /// et « code » (son libellé). Vue d'un calendrier (Calendrier_Unique) : la semaine type
    /// hebdomadaire (Sem_Hebdo, Lib_Sem_Hebdo) puis, par jour, J{n}_LIB et J{n} (code du jour type)
    /// et J{n}_TYP (S : hérité de la semaine type, I : imposé, F : férié ; H en plus pour un
    /// horaire exceptionnel).
    /// </summary>
    public class claControleurCalendriers : IDisposable
    {
        /// <summary>Calendrier de l'échelle des temps condensée.</summary>
        public const string CALENDRIER_ECHELLE = "BaseCalendar";

        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private DataSet _dsSource = new DataSet("Calendriers");
        private List<string> _lstFiltreMachines;
        private DateTime? _dteFiltreDebut;
        private DateTime? _dteFiltreFin;
        private bool _blnSemainesDifferentes;

        public claControleurCalendriers(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            _dsSource.Tables.Add("Calendriers");
        }

        /// <summary>Aucune modification n'est écrite en lecture seule.</summary>
        public bool Lecture_Seule { get; set; }

        /// <summary>Vue d'un seul calendrier (Code_Calendrier_Unique) plutôt que de toutes les ressources.</summary>
        public bool Calendrier_Unique { get; set; }

        public string Code_Calendrier_Unique { get; set; } = string.Empty;

        /// <summary>Vue du calendrier de l'échelle des temps condensée (BaseCalendar).</summary>
        public bool EchelleDeTemps { get; set; }

        /// <summary>Données de la grille : la table « Calendriers » de l'année chargée.</summary>
        public DataSet DataSource => _dsSource;

        public List<string> ListeSemainesModifiees { get; } = new List<string>();

        public List<string> ListeCalendrierModifies { get; } = new List<string>();

        /// <summary>Lundis des semaines modifiées, par calendrier.</summary>
        public Dictionary<string, List<DateTime>> ListeDatesCalendrierModifies { get; } = new Dictionary<string, List<DateTime>>();

        /// <summary>Ce qui a été copié : cellules (semaines ou jours), lignes (dates) ou colonne (calendrier).</summary>
        public eDataGridViewTypeSelection CurrentCopyType { get; private set; } = eDataGridViewTypeSelection.Aucun;

        public List<sCopieSemaine> CurrentCopyWeeks { get; } = new List<sCopieSemaine>();

        public List<sCopieSemaine> CurrentCopyDays { get; } = new List<sCopieSemaine>();

        public List<DateTime> CurrentCopyDates { get; } = new List<DateTime>();

        /// <summary>Calendrier copié (colonne) ou de la dernière semaine copiée.</summary>
        public string CurrentCopyCalendar { get; private set; } = string.Empty;

        /// <summary>Repart d'une grille vide et d'une copie vide ; la vue de l'échelle des temps prend son calendrier.</summary>
        public void Initialiser()
        {
            if (EchelleDeTemps && Calendrier_Unique)
                Code_Calendrier_Unique = CALENDRIER_ECHELLE;
            Code_Calendrier_Unique = Code_Calendrier_Unique ?? string.Empty;
            _dsSource.Tables.Clear();
            // La grille se lie à la table « Calendriers » avant son premier chargement.
            _dsSource.Tables.Add("Calendriers");
            Efface_Copie_EnCours();
        }

        public void Dispose()
        {
            _dsSource.Dispose();
            Efface_Copie_EnCours();
        }

        #region Filtres et grille

        /// <summary>Ressources montrées (null : toutes).</summary>
        public void SetfiltreMachines(List<string> p_lstRessources)
        {
            _lstFiltreMachines = p_lstRessources == null ? null : new List<string>(p_lstRessources);
        }

        /// <summary>Semaines montrées : celles qui touchent [p_dteDebut, p_dteFin] ; avec p_blnDifferentes, celles qui ont une semaine hebdomadaire ou des jours imposés.</summary>
        public void SetfiltreDate(DateTime? p_dteDebut, DateTime? p_dteFin, bool p_blnDifferentes)
        {
            _dteFiltreDebut = p_dteDebut;
            _dteFiltreFin = p_dteFin;
            _blnSemainesDifferentes = p_blnDifferentes;
        }

        /// <summary>Vrai quand le filtre des ressources écarte la ressource p_strCodeRessource.</summary>
        public bool RessourceFiltrer(string p_strCodeRessource)
        {
            return _lstFiltreMachines != null && !_lstFiltreMachines.Contains(p_strCodeRessource);
        }

        /// <summary>Remplit la table « Calendriers » des semaines de l'année p_Annee que les filtres gardent.</summary>
        public bool Charger(int p_Annee)
        {
            if (p_Annee < 1 || p_Annee > 9998)
                return false;
            // Une table neuve : la grille, liée de nouveau après le chargement, relit ses colonnes.
            _dsSource.Tables.Clear();
            DataTable w_Table = _dsSource.Tables.Add("Calendriers");
            w_Table.Columns.Add("Date", typeof(DateTime));
            w_Table.Columns.Add("Num_Sem", typeof(int));
            w_Table.Columns.Add("Du", typeof(string));
            w_Table.Columns.Add("Au", typeof(string));
            List<string> w_lstCalendriers = new List<string>();
            if (Calendrier_Unique)
            {
                w_Table.Columns.Add("Sem_Hebdo", typeof(string));
                w_Table.Columns.Add("Lib_Sem_Hebdo", typeof(string));
                for (int i = 1; i <= 7; i++)
                {
                    w_Table.Columns.Add("J" + i + "_LIB", typeof(string));
                    w_Table.Columns.Add("J" + i, typeof(string));
                    w_Table.Columns.Add("J" + i + "_TYP", typeof(string));
                }
                w_lstCalendriers.Add(Code_Calendrier_Unique);
            }
            else
            {
                foreach (dsRessource0.RESSOURCERow w_Ressource in f_Ressources())
                {
                    w_Table.Columns.Add(w_Ressource.COD_RESSOURCE + "_SEM", typeof(string));
                    w_Table.Columns.Add(w_Ressource.COD_RESSOURCE, typeof(string));
                    w_lstCalendriers.Add(w_Ressource.COD_CALENDRIER);
                }
            }

            foreach (DateTime w_dteLundi in claAppGestionCalendrier.Lundis(p_Annee))
            {
                if (_dteFiltreDebut.HasValue && w_dteLundi.AddDays(7) <= _dteFiltreDebut.Value.Date)
                    continue;
                if (_dteFiltreFin.HasValue && w_dteLundi > _dteFiltreFin.Value)
                    continue;
                if (_blnSemainesDifferentes && !w_lstCalendriers.Any(c => f_Semaine_Differente(c, w_dteLundi)))
                    continue;
                DataRow w_Row = w_Table.NewRow();
                w_Row["Date"] = w_dteLundi;
                w_Row["Num_Sem"] = DateTimeTools.GetWeekOfYear(w_dteLundi);
                w_Row["Du"] = w_dteLundi.ToString("dd/MM/yyyy");
                w_Row["Au"] = w_dteLundi.AddDays(6).ToString("dd/MM/yyyy");
                if (Calendrier_Unique)
                    f_Remplir_Semaine(w_Row, Code_Calendrier_Unique, w_dteLundi);
                else
                {
                    foreach (dsRessource0.RESSOURCERow w_Ressource in f_Ressources())
                    {
                        string w_strLibelle = string.Empty, w_strCode = string.Empty;
                        get_Semaine_Calendrier(w_Ressource.COD_CALENDRIER, p_Annee, w_dteLundi, ref w_strLibelle, ref w_strCode);
                        w_Row[w_Ressource.COD_RESSOURCE + "_SEM"] = w_strCode;
                        w_Row[w_Ressource.COD_RESSOURCE] = w_strLibelle;
                    }
                }
                w_Table.Rows.Add(w_Row);
            }
            w_Table.AcceptChanges();
            return true;
        }

        private IEnumerable<dsRessource0.RESSOURCERow> f_Ressources()
        {
            return _oPlanning.dsRessource.RESSOURCE.Select("", "ORDRE", DataViewRowState.CurrentRows).Cast<dsRessource0.RESSOURCERow>().Where(r => !RessourceFiltrer(r.COD_RESSOURCE));
        }

        // Semaine hebdomadaire autre que l'annuelle, ou jours imposés.
        private bool f_Semaine_Differente(string p_strCodeCalendrier, DateTime p_dteLundi)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, true);
            if (w_oCal == null)
                return false;
            string w_strHebdo = w_oCal.Semaine_Hebdo(p_dteLundi);
            return (w_strHebdo.Length > 0 && w_strHebdo != w_oCal.Semaine_Annuelle(w_oCal.GetCalendarYear(p_dteLundi))) || w_oCal.Semaine_Exceptionnelle(p_dteLundi).Length > 0;
        }

        // Semaine hebdomadaire et jours (jour type, libellé, origine) d'une ligne de la vue d'un calendrier.
        private void f_Remplir_Semaine(DataRow p_Row, string p_strCodeCalendrier, DateTime p_dteLundi)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, true);
            string w_strHebdo = w_oCal?.Semaine_Hebdo(p_dteLundi) ?? string.Empty;
            p_Row["Sem_Hebdo"] = w_strHebdo;
            p_Row["Lib_Sem_Hebdo"] = get_Libelle_Semaine(w_strHebdo);
            for (int i = 1; i <= 7; i++)
            {
                string w_strCode = string.Empty, w_strHoraire = string.Empty, w_strType = string.Empty;
                get_Jour_Calendrier(p_strCodeCalendrier, p_dteLundi.AddDays(i - 1), ref w_strCode, ref w_strHoraire, ref w_strType);
                p_Row["J" + i + "_LIB"] = get_Libelle_Jour(w_strCode);
                p_Row["J" + i] = w_strCode;
                p_Row["J" + i + "_TYP"] = w_strType;
            }
        }

        /// <summary>Semaines types standard (celles offertes au choix), par code.</summary>
        public dsCalendrier.SEMAINE_TYPERow[] getListeSemaineType()
        {
            return _oPlanning.dsCalendrier.SEMAINE_TYPE.Select("CATEGORIE_SEMAINE_TYPE = " + claAppGestionSemaine.CATEGORIE_STANDARD, "COD_SEMAINE_TYPE").Cast<dsCalendrier.SEMAINE_TYPERow>().ToArray();
        }

        /// <summary>Jours types habituels et fériés (pas les horaires propres à un jour), dans leur ordre.</summary>
        public dsCalendrier.JOUR_TYPERow[] getListeJourType()
        {
            return _oPlanning.dsCalendrier.JOUR_TYPE.Select("CATEGORIE_JOUR_TYPE IN (" + (short)eJourType.Habituel + ", " + (short)eJourType.Ferie + ")", "ORDRE").Cast<dsCalendrier.JOUR_TYPERow>().ToArray();
        }

        /// <summary>Pastille de 16 pixels de la couleur ARGB p_intCouleur (opaque).</summary>
        public Image f_Create_Image(int p_intCouleur)
        {
            Bitmap w_Image = new Bitmap(16, 16);
            using (Graphics w_Graphique = Graphics.FromImage(w_Image))
            using (SolidBrush w_Pinceau = new SolidBrush(Color.FromArgb(255, Color.FromArgb(p_intCouleur))))
            {
                w_Graphique.FillRectangle(w_Pinceau, 0, 0, 16, 16);
                w_Graphique.DrawRectangle(Pens.Gray, 0, 0, 15, 15);
            }
            return w_Image;
        }

        #endregion

        #region Lectures

        public string getCodeSemaineAnnuelle(string p_strCodeCalendrier, int p_Annee)
        {
            return f_Calendrier(p_strCodeCalendrier, true)?.Semaine_Annuelle(p_Annee) ?? string.Empty;
        }

        public string getLibSemaineAnnuelle(string p_strCodeCalendrier, int p_Annee)
        {
            return get_Libelle_Semaine(getCodeSemaineAnnuelle(p_strCodeCalendrier, p_Annee));
        }

        /// <summary>Vrai quand le calendrier a l'année p_Annee, qui peut donc être supprimée.</summary>
        public bool Supprimer_Annee_Possible(string p_strCodeCalendrier, int p_Annee)
        {
            return getCodeSemaineAnnuelle(p_strCodeCalendrier, p_Annee).Length > 0;
        }

        public string get_Libelle_Semaine(string p_strCodeSemaine)
        {
            return _oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(p_strCodeSemaine ?? string.Empty)?.LIB_SEMAINE_TYPE ?? string.Empty;
        }

        public string get_Libelle_Jour(string p_strCodeJour)
        {
            return _oPlanning.dsCalendrier.JOUR_TYPE.FindByCOD_JOUR_TYPE(p_strCodeJour ?? string.Empty)?.LIB_JOUR_TYPE ?? string.Empty;
        }

        /// <summary>Semaine type p_strCode chargée en lecture seule ; null quand elle n'existe pas.</summary>
        public claAppGestionSemaine getSemaineType(string p_strCode)
        {
            claAppGestionSemaine w_oSemaine = new claAppGestionSemaine(_oBag, _oPlanning) { Lecture_Seule = true, Active_Evenement_Message = false };
            return !string.IsNullOrEmpty(p_strCode) && w_oSemaine.Charger(p_strCode) ? w_oSemaine : null;
        }

        /// <summary>Jour type p_strCode chargé en lecture seule ; null quand il n'existe pas.</summary>
        public claAppGestionJour getJourType(string p_strCode)
        {
            claAppGestionJour w_oJour = new claAppGestionJour(_oBag, _oPlanning) { Lecture_Seule = true, Active_Evenement_Message = false };
            return !string.IsNullOrEmpty(p_strCode) && w_oJour.Charger(p_strCode) ? w_oJour : null;
        }

        /// <summary>Semaine type hebdomadaire active de la semaine de p_dteSemaine ; null sans elle.</summary>
        public claAppGestionSemaine getSemaineHebdo(string p_strCodeCalendrier, DateTime p_dteSemaine)
        {
            return getSemaineType(f_Calendrier(p_strCodeCalendrier, true)?.Semaine_Hebdo(p_dteSemaine));
        }

        /// <summary>Semaine type hebdomadaire active (p_strHebdo) et semaine exceptionnelle active (p_strExceptionnelle) de la semaine de p_dteSemaine.</summary>
        public void getStatutSemaine(string p_strCodeCalendrier, DateTime p_dteSemaine, ref string p_strHebdo, ref string p_strExceptionnelle)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, true);
            p_strHebdo = w_oCal?.Semaine_Hebdo(p_dteSemaine) ?? string.Empty;
            p_strExceptionnelle = w_oCal?.Semaine_Exceptionnelle(p_dteSemaine) ?? string.Empty;
        }

        /// <summary>Semaine type de la semaine de p_dteSemaine : l'hebdomadaire active, sinon l'annuelle de p_Annee ; son code et son libellé.</summary>
        public void get_Semaine_Calendrier(string p_strCodeCalendrier, int p_Annee, DateTime p_dteSemaine, ref string p_strLibelle, ref string p_strCode)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, true);
            p_strCode = w_oCal == null ? string.Empty : w_oCal.Semaine_Hebdo(p_dteSemaine);
            if (p_strCode.Length == 0 && w_oCal != null)
                p_strCode = w_oCal.Semaine_Annuelle(p_Annee);
            p_strLibelle = get_Libelle_Semaine(p_strCode);
        }

        /// <summary>
        /// Jour type de p_dteJour (p_strCode), ses horaires (« 08:00 - 12:00 / ... », p_strHoraire)
        /// et son origine (p_strType : S hérité, I imposé, F férié, suivi de H pour un horaire
        /// exceptionnel ; vide pour un jour sans jour type).
        /// </summary>
        public void get_Jour_Calendrier(string p_strCodeCalendrier, DateTime p_dteJour, ref string p_strCode, ref string p_strHoraire, ref string p_strType)
        {
            p_strCode = string.Empty;
            p_strHoraire = string.Empty;
            p_strType = string.Empty;
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, true);
            if (w_oCal == null)
                return;
            bool w_blnHoraire;
            p_strCode = w_oCal.Jour_Impose(p_dteJour, out w_blnHoraire);
            if (p_strCode.Length > 0)
                p_strType = p_strCode == claAppGestionCalendrier.JOUR_FERIE ? "F" : "I";
            else
            {
                p_strCode = w_oCal.Jour_Herite(p_dteJour, out w_blnHoraire);
                p_strType = p_strCode.Length > 0 ? "S" : string.Empty;
            }
            if (w_blnHoraire && p_strType.Length > 0)
                p_strType += "H";
            claAppGestionJour w_oJour = getJourType(p_strCode);
            if (w_oJour != null)
                p_strHoraire = string.Join(" / ", new[] { eFaction.Jour, eFaction.Matin, eFaction.ApresMidi, eFaction.Nuit }.Select(w_oJour.GetPlageHoraire).Where(h => h.Length > 0));
        }

        /// <summary>Jour p_intJour (1 = lundi) de la semaine de p_dteSemaine : code du jour type, libellé et origine (voir l'autre forme).</summary>
        public void get_Jour_Calendrier(string p_strCodeCalendrier, int p_Annee, DateTime p_dteSemaine, int p_intJour, ref string p_strCode, ref string p_strLibelle, ref string p_strType)
        {
            string w_strHoraire = string.Empty;
            get_Jour_Calendrier(p_strCodeCalendrier, DateTimeTools.GetFirstDayOfWeek(p_dteSemaine).AddDays(p_intJour - 1), ref p_strCode, ref w_strHoraire, ref p_strType);
            p_strLibelle = get_Libelle_Jour(p_strCode);
        }

        public string get_Code_Ressource_Calendrier(string p_strCodeCalendrier)
        {
            return f_Ressource_Calendrier(p_strCodeCalendrier)?.COD_RESSOURCE ?? string.Empty;
        }

        public string get_Lib_Ressource_Calendrier(string p_strCodeCalendrier)
        {
            return f_Ressource_Calendrier(p_strCodeCalendrier)?.LIB_RESSOURCE ?? string.Empty;
        }

        public string get_Calendrier_Ressource(string p_strCodeRessource)
        {
            return _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_strCodeRessource ?? string.Empty)?.COD_CALENDRIER ?? string.Empty;
        }

        public string getLibRessource(string p_strCodeRessource)
        {
            return _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_strCodeRessource ?? string.Empty)?.LIB_RESSOURCE ?? string.Empty;
        }

        private dsRessource0.RESSOURCERow f_Ressource_Calendrier(string p_strCodeCalendrier)
        {
            return _oPlanning.dsRessource.RESSOURCE.Select("", "ORDRE", DataViewRowState.CurrentRows).Cast<dsRessource0.RESSOURCERow>().FirstOrDefault(r => r.COD_CALENDRIER == p_strCodeCalendrier);
        }

        #endregion

        #region Modifications

        /// <summary>Semaine type annuelle p_strCodeSemaine pour l'année p_Annee du calendrier (créée au besoin).</summary>
        public bool set_Semaine_Annuelle(string p_strCodeCalendrier, int p_Annee, string p_strCodeSemaine)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, false);
            if (w_oCal == null || !w_oCal.Definit_Semaine_Annuelle(p_Annee, p_strCodeSemaine))
                return false;
            f_Modifie(p_strCodeCalendrier, claAppGestionCalendrier.Lundis(p_Annee).ToArray());
            return true;
        }

        /// <summary>Supprime l'année p_Annee du calendrier, avec ses semaines et jours spécifiques.</summary>
        public bool Efface_Semaine_Annuelle(string p_strCodeCalendrier, int p_Annee)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, false);
            if (w_oCal == null || !w_oCal.Supprime_Annee(p_Annee))
                return false;
            f_Modifie(p_strCodeCalendrier, claAppGestionCalendrier.Lundis(p_Annee).ToArray());
            return true;
        }

        /// <summary>Semaine type hebdomadaire p_strCodeSemaine pour la semaine de p_dteSemaine ; vide : retirée.</summary>
        public bool set_Semaine_Hebdomadaire(string p_strCodeCalendrier, DateTime p_dteSemaine, string p_strCodeSemaine)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, false);
            if (w_oCal == null || !w_oCal.Definit_Semaine_Hebdo(p_dteSemaine, p_strCodeSemaine))
                return false;
            f_Modifie(p_strCodeCalendrier, p_dteSemaine);
            return true;
        }

        public bool Efface_Semaine_Hebdomadaire(string p_strCodeCalendrier, DateTime p_dteSemaine)
        {
            return set_Semaine_Hebdomadaire(p_strCodeCalendrier, p_dteSemaine, string.Empty);
        }

        /// <summary>
        /// Impose le jour type p_strCodeJour au jour p_intJour (1 = lundi) de la semaine de
        /// p_dteSemaine ; un code vide retire le jour imposé. Sans p_blnChangeLiens, un jour lié à
        /// son horaire exceptionnel le garde. Avec p_blnChangeCalendriers, un jour type égal à celui
        /// que donne la semaine type n'est pas imposé (le jour reprend celui de la semaine type).
        /// </summary>
        public bool set_Jour_Type(string p_strCodeCalendrier, DateTime p_dteSemaine, int p_intJour, string p_strCodeJour, bool p_blnChangeLiens, bool p_blnChangeCalendriers)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, false);
            if (w_oCal == null || p_intJour < 1 || p_intJour > 7)
                return false;
            DateTime w_dteJour = DateTimeTools.GetFirstDayOfWeek(p_dteSemaine).AddDays(p_intJour - 1);
            w_oCal.Jour_Impose(w_dteJour, out bool w_blnHoraire);
            if (w_blnHoraire && !p_blnChangeLiens)
                return true;
            if (p_blnChangeCalendriers && p_strCodeJour == w_oCal.Jour_Herite(w_dteJour, out _))
                p_strCodeJour = string.Empty;
            if (!w_oCal.Definit_Jour_Impose(w_dteJour, p_strCodeJour, false))
                return false;
            f_Modifie(p_strCodeCalendrier, w_dteJour);
            return true;
        }

        /// <summary>Horaire exceptionnel p_strCodeJour (un jour type d'horaires) au jour p_intJour de la semaine de p_dteSemaine ; vide : retiré.</summary>
        public bool set_Horaire_Type(string p_strCodeCalendrier, DateTime p_dteSemaine, int p_intJour, string p_strCodeJour)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, false);
            if (w_oCal == null || p_intJour < 1 || p_intJour > 7)
                return false;
            DateTime w_dteJour = DateTimeTools.GetFirstDayOfWeek(p_dteSemaine).AddDays(p_intJour - 1);
            if (!w_oCal.Definit_Jour_Impose(w_dteJour, p_strCodeJour, !string.IsNullOrEmpty(p_strCodeJour)))
                return false;
            f_Modifie(p_strCodeCalendrier, w_dteJour);
            return true;
        }

        /// <summary>Fait de p_dteJour un jour férié du calendrier (JT_FERIE), ou retire le jour férié qu'il est.</summary>
        public bool set_Ferie(string p_strCodeCalendrier, DateTime p_dteJour, bool p_blnFerie)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, false);
            if (w_oCal == null)
                return false;
            if (!p_blnFerie && w_oCal.Jour_Impose(p_dteJour, out _) != claAppGestionCalendrier.JOUR_FERIE)
                return true;
            if (!w_oCal.Definit_Jour_Impose(p_dteJour, p_blnFerie ? claAppGestionCalendrier.JOUR_FERIE : string.Empty, false))
                return false;
            f_Modifie(p_strCodeCalendrier, p_dteJour);
            return true;
        }

        /// <summary>Retire de la semaine de p_dteSemaine ce que p_Options désigne (semaine hebdomadaire, jours imposés, fériés).</summary>
        public bool Efface_Contenu(string p_strCodeCalendrier, DateTime p_dteSemaine, sOptionsCopie p_Options)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, false);
            if (w_oCal == null || !w_oCal.Efface_Semaine(p_dteSemaine, p_Options))
                return false;
            f_Modifie(p_strCodeCalendrier, p_dteSemaine);
            return true;
        }

        /// <summary>Retire le jour imposé du jour p_intJour de la semaine de p_dteSemaine, selon p_Options.</summary>
        public bool Efface_Contenu(string p_strCodeCalendrier, DateTime p_dteSemaine, int p_intJour, sOptionsCopie p_Options)
        {
            claAppGestionCalendrier w_oCal = f_Calendrier(p_strCodeCalendrier, false);
            DateTime w_dteJour = DateTimeTools.GetFirstDayOfWeek(p_dteSemaine).AddDays(p_intJour - 1);
            if (w_oCal == null || !w_oCal.Efface_Jour(w_dteJour, p_Options))
                return false;
            f_Modifie(p_strCodeCalendrier, w_dteJour);
            return true;
        }

        #endregion

        #region Copier / coller

        /// <summary>Oublie ce qui a été copié.</summary>
        public void Efface_Copie_EnCours()
        {
            CurrentCopyType = eDataGridViewTypeSelection.Aucun;
            CurrentCopyWeeks.Clear();
            CurrentCopyDays.Clear();
            CurrentCopyDates.Clear();
            CurrentCopyCalendar = string.Empty;
        }

        /// <summary>Commence une copie de semaines : des cellules de la vue générale, des lignes de la vue d'un calendrier.</summary>
        public bool Debute_Semaines()
        {
            Efface_Copie_EnCours();
            CurrentCopyType = Calendrier_Unique ? eDataGridViewTypeSelection.Ligne : eDataGridViewTypeSelection.Cellule;
            return true;
        }

        public void Add_Copie_Semaines(sCopieSemaine p_Semaine)
        {
            p_Semaine.dteDateSemaine = DateTimeTools.GetFirstDayOfWeek(p_Semaine.dteDateSemaine);
            CurrentCopyWeeks.Add(p_Semaine);
            CurrentCopyCalendar = p_Semaine.strCodeCalendrier;
        }

        /// <summary>Commence une copie de jours (cellules de la vue d'un calendrier).</summary>
        public bool Debute_Copie_Jours()
        {
            Efface_Copie_EnCours();
            CurrentCopyType = eDataGridViewTypeSelection.Cellule;
            return true;
        }

        public void Add_Copie_Jour(sCopieSemaine p_Jour)
        {
            CurrentCopyDays.Add(p_Jour);
            CurrentCopyCalendar = p_Jour.strCodeCalendrier;
        }

        /// <summary>Commence une copie de lignes (les semaines de toutes les ressources montrées).</summary>
        public bool Debute_Copie_Dates()
        {
            Efface_Copie_EnCours();
            CurrentCopyType = eDataGridViewTypeSelection.Ligne;
            return true;
        }

        public void Add_Copie_Dates(DateTime p_dteSemaine)
        {
            CurrentCopyDates.Add(DateTimeTools.GetFirstDayOfWeek(p_dteSemaine));
        }

        /// <summary>Copie le calendrier entier (colonne) p_strCodeCalendrier.</summary>
        public void Copie_Calendrier(string p_strCodeCalendrier)
        {
            Efface_Copie_EnCours();
            CurrentCopyType = eDataGridViewTypeSelection.Colonne;
            CurrentCopyCalendar = p_strCodeCalendrier ?? string.Empty;
        }

        /// <summary>Reprend dans la semaine p_dteDestination du calendrier p_strCodeDestination la semaine p_dteSource de p_strCodeSource, selon p_Options.</summary>
        public bool Copie_Semaines(string p_strCodeSource, DateTime p_dteSource, string p_strCodeDestination, DateTime p_dteDestination, sOptionsCopie p_Options)
        {
            claAppGestionCalendrier w_oDestination = f_Calendrier(p_strCodeDestination, false);
            if (w_oDestination == null || !w_oDestination.Copier_Semaine(f_Calendrier(p_strCodeSource, true), p_dteSource, p_dteDestination, p_Options))
                return false;
            f_Modifie(p_strCodeDestination, p_dteDestination);
            return true;
        }

        /// <summary>Reprend au jour p_intJourDestination de la semaine p_dteDestination le jour p_intJourSource de la semaine p_dteSource, selon p_Options.</summary>
        public bool Copie_Jour(string p_strCodeSource, DateTime p_dteSource, int p_intJourSource, string p_strCodeDestination, DateTime p_dteDestination, int p_intJourDestination, sOptionsCopie p_Options)
        {
            claAppGestionCalendrier w_oDestination = f_Calendrier(p_strCodeDestination, false);
            DateTime w_dteSource = DateTimeTools.GetFirstDayOfWeek(p_dteSource).AddDays(p_intJourSource - 1);
            DateTime w_dteDestination = DateTimeTools.GetFirstDayOfWeek(p_dteDestination).AddDays(p_intJourDestination - 1);
            if (w_oDestination == null || (p_strCodeSource == p_strCodeDestination && w_dteSource == w_dteDestination)
                || !w_oDestination.Copier_Jour(f_Calendrier(p_strCodeSource, true), w_dteSource, w_dteDestination, p_Options))
                return false;
            f_Modifie(p_strCodeDestination, w_dteDestination);
            return true;
        }

        /// <summary>Reprend la semaine p_dteSource à la semaine p_dteDestination dans chaque calendrier de la vue (le calendrier seul, ou ceux des ressources montrées).</summary>
        public bool Copie_Dates(DateTime p_dteSource, DateTime p_dteDestination, sOptionsCopie p_Options)
        {
            bool w_blnCopie = false;
            IEnumerable<string> w_lstCalendriers = Calendrier_Unique ? new[] { Code_Calendrier_Unique } : f_Ressources().Select(r => r.COD_CALENDRIER).Distinct();
            foreach (string w_strCalendrier in w_lstCalendriers)
                w_blnCopie |= Copie_Semaines(w_strCalendrier, p_dteSource, w_strCalendrier, p_dteDestination, p_Options);
            return w_blnCopie;
        }

        /// <summary>Reprend dans l'année p_Annee du calendrier p_strCodeCalendrier celle du calendrier copié (tout).</summary>
        public bool Coller_Calendrier(string p_strCodeCalendrier, int p_Annee)
        {
            sOptionsCopie w_Options = default;
            w_Options.Defaut();
            return Coller_Calendrier(p_strCodeCalendrier, p_Annee, w_Options);
        }

        /// <summary>Reprend dans l'année p_Annee du calendrier p_strCodeCalendrier celle du calendrier copié, selon p_Options.</summary>
        public bool Coller_Calendrier(string p_strCodeCalendrier, int p_Annee, sOptionsCopie p_Options)
        {
            claAppGestionCalendrier w_oDestination = f_Calendrier(p_strCodeCalendrier, false);
            if (w_oDestination == null || !w_oDestination.Copier_Annee(f_Calendrier(CurrentCopyCalendar, true), p_Annee, p_Options))
                return false;
            f_Modifie(p_strCodeCalendrier, claAppGestionCalendrier.Lundis(p_Annee).ToArray());
            return true;
        }

        #endregion

        // Calendrier p_strCode : en lecture (p_blnLecture), chargé seulement s'il a une année ;
        // pour l'écrire, créé quand il n'en a pas encore (hors lecture seule).
        private claAppGestionCalendrier f_Calendrier(string p_strCode, bool p_blnLecture)
        {
            if (string.IsNullOrEmpty(p_strCode) || (!p_blnLecture && Lecture_Seule))
                return null;
            claAppGestionCalendrier w_oCal = new claAppGestionCalendrier(_oBag, _oPlanning) { Lecture_Seule = p_blnLecture };
            if (w_oCal.Charger(p_strCode) || (!p_blnLecture && w_oCal.Ajouter(p_strCode)))
                return w_oCal;
            return null;
        }

        // Garde le calendrier et les semaines modifiés ; le temps travaillé est recalculé.
        private void f_Modifie(string p_strCodeCalendrier, params DateTime[] p_dteJours)
        {
            if (!ListeCalendrierModifies.Contains(p_strCodeCalendrier))
                ListeCalendrierModifies.Add(p_strCodeCalendrier);
            if (!ListeDatesCalendrierModifies.TryGetValue(p_strCodeCalendrier, out List<DateTime> w_lstDates))
                ListeDatesCalendrierModifies.Add(p_strCodeCalendrier, w_lstDates = new List<DateTime>());
            foreach (DateTime w_dteJour in p_dteJours)
            {
                DateTime w_dteLundi = DateTimeTools.GetFirstDayOfWeek(w_dteJour);
                if (!w_lstDates.Contains(w_dteLundi))
                    w_lstDates.Add(w_dteLundi);
            }
            _oPlanning.Reinitialise_Calendriers();
        }
    }
}
