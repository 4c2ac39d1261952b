using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Calendrier d'une ressource (code COD_CALENDRIER) : pour chaque année, la semaine type annuelle
    /// (CALENDRIER_ANNEE) ; pour une semaine donnée (CALENDRIER_SEMAINE, par son lundi), une semaine type
    /// hebdomadaire et une semaine exceptionnelle qui la remplacent. Les semaines suivent la norme ISO :
    /// elles commencent le lundi, et la semaine 1 d'une année est celle de son premier jeudi.
    /// </summary>
    public partial class claAppGestionCalendrier
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;

        public claAppGestionCalendrier(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            Annees = new claAnnees(this);
            Semaines = new claSemaines(this);
        }

        public string CodeCalendrier { get; private set; }

        public bool EstCharger => CodeCalendrier != null;

        /// <summary>Chargé pour consultation : ni ses années ni ses semaines ne sont modifiées.</summary>
        public bool Lecture_Seule { get; set; }

        public claAnnees Annees { get; }

        public claSemaines Semaines { get; }

        internal dsCalendrier Donnees => _oPlanning.dsCalendrier;

        /// <summary>Libellé de la ressource dont c'est le calendrier ; le code du calendrier sinon.</summary>
        public string Libelle
        {
            get
            {
                foreach (dsRessource0.RESSOURCERow w_Row in _oPlanning.dsRessource.RESSOURCE.Select())
                    if (w_Row.COD_CALENDRIER == CodeCalendrier)
                        return w_Row.LIB_RESSOURCE;
                return CodeCalendrier;
            }
        }

        /// <summary>Charge le calendrier p_Code ; faux quand il n'a aucune année.</summary>
        public bool Charger(object p_Code)
        {
            Decharger();
            string w_strCode = Convert.ToString(p_Code);
            if (string.IsNullOrEmpty(w_strCode) || Donnees.CALENDRIER_ANNEE.Select(f_Filtre(w_strCode)).Length == 0)
                return false;
            CodeCalendrier = w_strCode;
            return true;
        }

        /// <summary>Nouveau calendrier de code p_strCode, sans année : il existe une fois une année enregistrée.</summary>
        public bool Ajouter(string p_strCode)
        {
            Decharger();
            if (Lecture_Seule || string.IsNullOrEmpty(p_strCode) || Donnees.CALENDRIER_ANNEE.Select(f_Filtre(p_strCode)).Length > 0)
                return false;
            CodeCalendrier = p_strCode;
            return true;
        }

        /// <summary>Prépare l'année du calendrier de p_dteJour (Annees.Enregistrement), écrite par Enregistrer.</summary>
        public bool AjouteAnnee(DateTime p_dteJour)
        {
            return Annees.Ajouter(CodeCalendrier, GetCalendarYear(p_dteJour));
        }

        public void Decharger()
        {
            CodeCalendrier = null;
            Annees.Decharger();
            Semaines.Decharger();
        }

        /// <summary>Chaque année doit avoir une semaine type annuelle existante (p_NumChamp = l'année fautive).</summary>
        public bool Valider(ref int p_NumChamp)
        {
            if (Annees.Enregistrement != null && Annees.Enregistrement.SEMAINE_TYPERow == null)
            {
                p_NumChamp = Annees.Enregistrement.ANNEE;
                return false;
            }
            foreach (dsCalendrier.CALENDRIER_ANNEERow w_Row in Annees.Enregistrements)
            {
                if (w_Row.SEMAINE_TYPERow == null)
                {
                    p_NumChamp = w_Row.ANNEE;
                    return false;
                }
            }
            return true;
        }

        /// <summary>Ecrit dans les tables l'année et la semaine en cours de création.</summary>
        public bool Enregistrer()
        {
            if (!EstCharger || Lecture_Seule)
                return false;
            return Annees.Enregistrer() && Semaines.Enregistrer();
        }

        /// <summary>Lundi de la semaine de p_dteJour.</summary>
        public DateTime Get1stDayOfWeek(DateTime p_dteJour)
        {
            return DateTimeTools.GetFirstDayOfWeek(p_dteJour);
        }

        /// <summary>Lundi de la semaine 1 de l'année p_Annee (la semaine de son premier jeudi).</summary>
        public DateTime Get1stDayOfYear(short p_Annee)
        {
            return DateTimeTools.GetFirstDayOfFirstWeek(p_Annee);
        }

        /// <summary>Année du calendrier de p_dteJour : celle du jeudi de sa semaine.</summary>
        public int GetCalendarYear(DateTime p_dteJour)
        {
            return Get1stDayOfWeek(p_dteJour).AddDays(3).Year;
        }

        /// <summary>Numéro de semaine de p_dteJour et l'année à laquelle cette semaine appartient.</summary>
        public void GetWeekOfYear(DateTime p_dteJour, ref short p_Semaine, ref short p_Annee)
        {
            p_Annee = (short)GetCalendarYear(p_dteJour);
            p_Semaine = (short)DateTimeTools.GetWeekOfYear(p_dteJour);
        }

        /// <summary>
        /// Code du jour type de p_dteJour : le jour de la semaine exceptionnelle quand il y est actif, sinon
        /// celui de la semaine type hebdomadaire active, sinon celui de la semaine type annuelle. Vide
        /// quand aucune ne le définit (jour non travaillé). Les semaines types lues sont gardées dans
        /// p_tabSemaine, par code, pour les appels suivants.
        /// </summary>
        public string getJourType(DateTime p_dteJour, SortedList<string, claAppGestionSemaine> p_tabSemaine)
        {
            int w_intJour = DateTimeTools.GetDayOfWeek(p_dteJour);
            if (Semaines.Find(p_dteJour))
            {
                dsCalendrier.CALENDRIER_SEMAINERow w_Semaine = Semaines.Enregistrement;
                if (w_Semaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE && f_Jour(p_tabSemaine, w_Semaine.COD_SEMAINE_EXCEPTIONNELLE, w_intJour, out string w_strCode))
                    return w_strCode;
                if (w_Semaine.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE)
                    return f_Jour(p_tabSemaine, w_Semaine.COD_SEMAINE_TYPE_HEBDO, w_intJour, out w_strCode) ? w_strCode : string.Empty;
            }
            if (Annees.SetAnneeCourante(GetCalendarYear(p_dteJour)))
                return f_Jour(p_tabSemaine, Annees.Enregistrement.COD_SEMAINE_TYPE_ANNUELLE, w_intJour, out string w_strCodeAnnuel) ? w_strCodeAnnuel : string.Empty;
            return string.Empty;
        }

        /// <summary>
        /// Calendriers qui emploient la semaine type p_strCodeSemaine à partir de p_dteDebut : comme
        /// semaine annuelle d'une année, hebdomadaire ou exceptionnelle d'une semaine. Les lundis des
        /// semaines concernées sont ajoutés à p_lstDates, par calendrier.
        /// </summary>
        public static List<string> GetListeCalendriersEmploiSemaine(string p_strCodeSemaine, ClaAppPlanning p_oPlanning, DateTime p_dteDebut, Dictionary<string, List<DateTime>> p_lstDates)
        {
            List<string> w_lstCalendriers = new List<string>();
            DateTime w_dteDebut = DateTimeTools.GetFirstDayOfWeek(p_dteDebut);
            foreach (dsCalendrier.CALENDRIER_ANNEERow w_Annee in p_oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select())
            {
                if (w_Annee.COD_SEMAINE_TYPE_ANNUELLE != p_strCodeSemaine)
                    continue;
                DateTime w_dteFin = DateTimeTools.GetFirstDayOfFirstWeek(w_Annee.ANNEE + 1);
                for (DateTime w_dte = DateTimeTools.GetFirstDayOfFirstWeek(w_Annee.ANNEE); w_dte < w_dteFin; w_dte = w_dte.AddDays(7))
                    if (w_dte >= w_dteDebut)
                        f_Ajouter_Emploi(w_Annee.COD_CALENDRIER, w_dte, w_lstCalendriers, p_lstDates);
            }
            foreach (dsCalendrier.CALENDRIER_SEMAINERow w_Semaine in p_oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select())
            {
                bool w_blnEmploi = (w_Semaine.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE && w_Semaine.COD_SEMAINE_TYPE_HEBDO == p_strCodeSemaine)
                    || (w_Semaine.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE && w_Semaine.COD_SEMAINE_EXCEPTIONNELLE == p_strCodeSemaine);
                if (w_blnEmploi && w_Semaine.DATE_DEBUT_SEMAINE >= w_dteDebut)
                    f_Ajouter_Emploi(w_Semaine.COD_CALENDRIER, w_Semaine.DATE_DEBUT_SEMAINE, w_lstCalendriers, p_lstDates);
            }
            return w_lstCalendriers;
        }

        private static void f_Ajouter_Emploi(string p_strCalendrier, DateTime p_dteSemaine, List<string> p_lstCalendriers, Dictionary<string, List<DateTime>> p_lstDates)
        {
            if (!p_lstCalendriers.Contains(p_strCalendrier))
                p_lstCalendriers.Add(p_strCalendrier);
            if (!p_lstDates.TryGetValue(p_strCalendrier, out List<DateTime> w_lstDates))
            {
                w_lstDates = new List<DateTime>();
                p_lstDates.Add(p_strCalendrier, w_lstDates);
            }
            if (!w_lstDates.Contains(p_dteSemaine))
                w_lstDates.Add(p_dteSemaine);
        }

        private bool f_Jour(SortedList<string, claAppGestionSemaine> p_tabSemaine, string p_strCodeSemaine, int p_intJour, out string p_strCodeJour)
        {
            p_strCodeJour = string.Empty;
            if (string.IsNullOrEmpty(p_strCodeSemaine))
                return false;
            if (!p_tabSemaine.TryGetValue(p_strCodeSemaine, out claAppGestionSemaine w_oSemaine))
            {
                w_oSemaine = new claAppGestionSemaine(_oBag, _oPlanning) { Lecture_Seule = true, Active_Evenement_Message = false };
                w_oSemaine.Charger(p_strCodeSemaine);
                p_tabSemaine.Add(p_strCodeSemaine, w_oSemaine);
            }
            if (!w_oSemaine.EstCharger)
                return false;
            bool w_blnHoraire = false;
            return w_oSemaine.Est_Jour_Definit(p_intJour, ref p_strCodeJour, ref w_blnHoraire);
        }

        internal string f_Filtre(string p_strCode)
        {
            return "COD_CALENDRIER = '" + p_strCode.Replace("'", "''") + "'";
        }

        internal claAppGestionSemaine f_Nouvelle_Semaine()
        {
            return new claAppGestionSemaine(_oBag, _oPlanning) { Lecture_Seule = Lecture_Seule };
        }

        /// <summary>Années du calendrier ; Enregistrement est l'année courante.</summary>
        public class claAnnees
        {
            private readonly claAppGestionCalendrier _oCalendrier;

            internal claAnnees(claAppGestionCalendrier p_oCalendrier)
            {
                _oCalendrier = p_oCalendrier;
            }

            public dsCalendrier.CALENDRIER_ANNEERow Enregistrement { get; private set; }

            /// <summary>Années du calendrier, dans l'ordre.</summary>
            public dsCalendrier.CALENDRIER_ANNEERow[] Enregistrements =>
                _oCalendrier.Donnees.CALENDRIER_ANNEE.Select(_oCalendrier.f_Filtre(_oCalendrier.CodeCalendrier), "ANNEE").Cast<dsCalendrier.CALENDRIER_ANNEERow>().ToArray();

            /// <summary>Rend l'année p_Annee courante ; faux quand le calendrier ne l'a pas.</summary>
            public bool SetAnneeCourante(int p_Annee)
            {
                if (Enregistrement != null && Enregistrement.RowState == DataRowState.Detached && Enregistrement.ANNEE == p_Annee)
                    return true;
                Enregistrement = (dsCalendrier.CALENDRIER_ANNEERow)_oCalendrier.Donnees.CALENDRIER_ANNEE.Rows.Find(new object[] { _oCalendrier.CodeCalendrier, (short)p_Annee });
                return Enregistrement != null;
            }

            /// <summary>Prépare l'année p_Annee du calendrier p_strCode, écrite par Enregistrer.</summary>
            public bool Ajouter(string p_strCode, int p_Annee)
            {
                if (_oCalendrier.Lecture_Seule || _oCalendrier.Donnees.CALENDRIER_ANNEE.Rows.Find(new object[] { p_strCode, (short)p_Annee }) != null)
                    return false;
                Enregistrement = _oCalendrier.Donnees.CALENDRIER_ANNEE.NewRow() as dsCalendrier.CALENDRIER_ANNEERow;
                Enregistrement.COD_CALENDRIER = p_strCode;
                Enregistrement.ANNEE = (short)p_Annee;
                return true;
            }

            /// <summary>L'année courante doit avoir une semaine type annuelle existante (p_NumChamp = 1).</summary>
            public bool Valider(ref int p_NumChamp)
            {
                if (Enregistrement != null && Enregistrement.SEMAINE_TYPERow == null)
                {
                    p_NumChamp = 1;
                    return false;
                }
                return true;
            }

            internal bool Enregistrer()
            {
                if (Enregistrement != null && Enregistrement.RowState == DataRowState.Detached)
                    _oCalendrier.Donnees.CALENDRIER_ANNEE.Rows.Add(Enregistrement);
                return true;
            }

            public bool Supprimer()
            {
                if (Enregistrement == null || _oCalendrier.Lecture_Seule)
                    return false;
                if (Enregistrement.RowState != DataRowState.Detached)
                    Enregistrement.Delete();
                Enregistrement = null;
                return true;
            }

            internal void Decharger()
            {
                Enregistrement = null;
            }
        }

        /// <summary>Semaines du calendrier qui ont une semaine type hebdomadaire ou exceptionnelle ; Enregistrement est la semaine courante.</summary>
        public class claSemaines
        {
            private readonly claAppGestionCalendrier _oCalendrier;

            internal claSemaines(claAppGestionCalendrier p_oCalendrier)
            {
                _oCalendrier = p_oCalendrier;
            }

            public dsCalendrier.CALENDRIER_SEMAINERow Enregistrement { get; private set; }

            /// <summary>Vrai quand le calendrier est chargé : ses semaines peuvent être lues.</summary>
            public bool EstCharger => _oCalendrier.EstCharger;

            /// <summary>Rend courante la semaine de p_dteJour ; faux quand le calendrier n'a rien pour elle.</summary>
            public bool Find(DateTime p_dteJour)
            {
                DateTime w_dteLundi = _oCalendrier.Get1stDayOfWeek(p_dteJour);
                if (Enregistrement != null && Enregistrement.RowState == DataRowState.Detached && Enregistrement.DATE_DEBUT_SEMAINE == w_dteLundi)
                    return true;
                Enregistrement = (dsCalendrier.CALENDRIER_SEMAINERow)_oCalendrier.Donnees.CALENDRIER_SEMAINE.Rows.Find(new object[] { _oCalendrier.CodeCalendrier, w_dteLundi });
                return Enregistrement != null;
            }

            /// <summary>Prépare la semaine de p_dteJour du calendrier p_strCode, sans semaine type, écrite par Enregistrer.</summary>
            public bool Ajouter(string p_strCode, DateTime p_dteJour)
            {
                DateTime w_dteLundi = _oCalendrier.Get1stDayOfWeek(p_dteJour);
                if (_oCalendrier.Lecture_Seule || _oCalendrier.Donnees.CALENDRIER_SEMAINE.Rows.Find(new object[] { p_strCode, w_dteLundi }) != null)
                    return false;
                Enregistrement = _oCalendrier.Donnees.CALENDRIER_SEMAINE.NewRow() as dsCalendrier.CALENDRIER_SEMAINERow;
                Enregistrement.COD_CALENDRIER = p_strCode;
                Enregistrement.DATE_DEBUT_SEMAINE = w_dteLundi;
                return true;
            }

            /// <summary>Une semaine type active doit exister : hebdomadaire (p_NumChamp = 1), exceptionnelle (2).</summary>
            public bool Valider(ref int p_NumChamp)
            {
                if (Enregistrement == null)
                    return true;
                dsCalendrier.SEMAINE_TYPEDataTable w_Types = _oCalendrier.Donnees.SEMAINE_TYPE;
                if (Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE && w_Types.FindByCOD_SEMAINE_TYPE(Enregistrement.COD_SEMAINE_TYPE_HEBDO) == null)
                {
                    p_NumChamp = 1;
                    return false;
                }
                if (Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE && w_Types.FindByCOD_SEMAINE_TYPE(Enregistrement.COD_SEMAINE_EXCEPTIONNELLE) == null)
                {
                    p_NumChamp = 2;
                    return false;
                }
                return true;
            }

            public bool Enregistrer()
            {
                if (Enregistrement == null || _oCalendrier.Lecture_Seule)
                    return Enregistrement == null;
                if (Enregistrement.RowState == DataRowState.Detached)
                    _oCalendrier.Donnees.CALENDRIER_SEMAINE.Rows.Add(Enregistrement);
                return true;
            }

            /// <summary>Supprime la semaine courante et sa semaine exceptionnelle.</summary>
            public bool Supprimer()
            {
                if (Enregistrement == null || _oCalendrier.Lecture_Seule)
                    return false;
                Supprimer_Exceptionnelle();
                if (Enregistrement.RowState != DataRowState.Detached)
                    Enregistrement.Delete();
                Enregistrement = null;
                return true;
            }

            /// <summary>Jour p_intJour (1 = lundi) de la semaine exceptionnelle : jour type (p_blnJour) ou horaire spécifique p_strCodeJour ; vide : non défini.</summary>
            public void Definit_Jour(int p_intJour, bool p_blnJour, string p_strCodeJour)
            {
                claAppGestionSemaine w_oSemaine = f_Exceptionnelle();
                if (w_oSemaine != null)
                    w_oSemaine.Definit_Jour(p_intJour, p_blnJour, p_strCodeJour);
            }

            /// <summary>
            /// Vrai quand le jour p_intJour (1 = lundi) est actif et a un jour type dans la semaine
            /// hebdomadaire de la semaine courante (p_blnHebdo) ou dans sa semaine exceptionnelle.
            /// </summary>
            public bool Est_Jour_Definit(int p_intJour, ref string p_strCodeJour, ref bool p_blnHoraireExceptionnel, bool p_blnHebdo)
            {
                claAppGestionSemaine w_oSemaine = p_blnHebdo ? f_Hebdo() : f_Exceptionnelle();
                return w_oSemaine != null && w_oSemaine.Est_Jour_Definit(p_intJour, ref p_strCodeJour, ref p_blnHoraireExceptionnel);
            }

            private claAppGestionSemaine f_Hebdo()
            {
                if (Enregistrement == null || string.IsNullOrEmpty(Enregistrement.COD_SEMAINE_TYPE_HEBDO))
                    return null;
                claAppGestionSemaine w_oSemaine = _oCalendrier.f_Nouvelle_Semaine();
                w_oSemaine.Active_Evenement_Message = false;
                return w_oSemaine.Charger(Enregistrement.COD_SEMAINE_TYPE_HEBDO) ? w_oSemaine : null;
            }

            /// <summary>Vrai quand la semaine courante n'a pas de semaine exceptionnelle, ou aucun jour actif dans celle-ci.</summary>
            public bool Exceptionnelle_Est_Vide()
            {
                claAppGestionSemaine w_oSemaine = f_Exceptionnelle();
                return w_oSemaine == null || w_oSemaine.Est_Vide();
            }

            /// <summary>Vrai quand la semaine courante n'a ni semaine hebdomadaire active ni jour exceptionnel.</summary>
            public bool Est_Vide()
            {
                return Enregistrement == null || (!Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE && Exceptionnelle_Est_Vide());
            }

            /// <summary>Retire de la semaine courante sa semaine exceptionnelle, supprimée de SEMAINE_TYPE.</summary>
            public void Supprimer_Exceptionnelle()
            {
                if (Enregistrement == null || _oCalendrier.Lecture_Seule)
                    return;
                claAppGestionSemaine w_oSemaine = f_Exceptionnelle();
                if (w_oSemaine != null)
                    w_oSemaine.Supprimer();
                Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = string.Empty;
                Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = false;
            }

            private claAppGestionSemaine f_Exceptionnelle()
            {
                if (Enregistrement == null || string.IsNullOrEmpty(Enregistrement.COD_SEMAINE_EXCEPTIONNELLE))
                    return null;
                claAppGestionSemaine w_oSemaine = _oCalendrier.f_Nouvelle_Semaine();
                w_oSemaine.Active_Evenement_Message = false;
                return w_oSemaine.Charger(Enregistrement.COD_SEMAINE_EXCEPTIONNELLE) ? w_oSemaine : null;
            }

            public void Decharger()
            {
                Enregistrement = null;
            }
        }
    }
}
