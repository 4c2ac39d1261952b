using System;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Semaine type (table SEMAINE_TYPE de dsCalendrier) : un jour type par jour de la semaine (J1 =
    /// lundi ... J7 = dimanche), chacun actif ou non. Les semaines exceptionnelles d'un calendrier sont
    /// des semaines types propres à une semaine de ce calendrier.
    /// </summary>
    public class claAppGestionSemaine : claAppGestionRoot
    {
        /// <summary>Catégorie des semaines types que l'utilisateur choisit dans les listes.</summary>
        public const short CATEGORIE_STANDARD = 1;

        /// <summary>Catégorie des semaines exceptionnelles, propres à une semaine d'un calendrier.</summary>
        public const short CATEGORIE_EXCEPTIONNELLE = 2;

        public claAppGestionSemaine(claBag p_oBag, AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        public new dsCalendrier.SEMAINE_TYPERow Enregistrement => (dsCalendrier.SEMAINE_TYPERow)base.Enregistrement;

        protected override DataTable Table => _oPlanning.dsCalendrier.SEMAINE_TYPE;
        protected override string NomChampLibelle => "LIB_SEMAINE_TYPE";
        protected override string NomChampCouleur => "COULEUR";
        protected override string NomElement => Texte("la semaine type");

        public string Code_Semaine_Type => Enregistrement.COD_SEMAINE_TYPE;

        /// <summary>
        /// Code de la semaine type propre à la semaine du p_dteSemaine du calendrier p_strCodeCalendrier :
        /// « code-AAAA-MM-JJ-ST », le lundi de la semaine (la forme que lit l'écran des cas d'emploi).
        /// </summary>
        public string GetCodeSemaine(eSemaineType p_Type, string p_strCodeCalendrier, DateTime p_dteSemaine)
        {
            return p_strCodeCalendrier + "-" + CalreVo.Kernel.DateTimeTools.GetFirstDayOfWeek(p_dteSemaine).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) + "-ST";
        }

        public string Libelle_Semaine_Type { get => Enregistrement.LIB_SEMAINE_TYPE; set => Enregistrement.LIB_SEMAINE_TYPE = value; }

        /// <summary>Couleur de la semaine type, en ARGB.</summary>
        public int Couleur { get => Enregistrement.COULEUR; set => Enregistrement.COULEUR = value; }

        /// <summary>Années des calendriers dont c'est la semaine type annuelle.</summary>
        public dsCalendrier.CALENDRIER_ANNEERow[] getListeCalendrierAnneeEmploi()
        {
            return _oPlanning.dsCalendrier.CALENDRIER_ANNEE.Select(f_Filtre("COD_SEMAINE_TYPE_ANNUELLE"), "COD_CALENDRIER, ANNEE").Cast<dsCalendrier.CALENDRIER_ANNEERow>().ToArray();
        }

        /// <summary>Semaines des calendriers qui la nomment comme semaine type hebdomadaire (active ou non).</summary>
        public dsCalendrier.CALENDRIER_SEMAINERow[] getListeCalendrierEmploi()
        {
            return _oPlanning.dsCalendrier.CALENDRIER_SEMAINE.Select(f_Filtre("COD_SEMAINE_TYPE_HEBDO"), "COD_CALENDRIER, DATE_DEBUT_SEMAINE").Cast<dsCalendrier.CALENDRIER_SEMAINERow>().ToArray();
        }

        private string f_Filtre(string p_strColonne)
        {
            return p_strColonne + " = '" + Code_Semaine_Type.Replace("'", "''") + "'";
        }

        /// <summary>Une nouvelle semaine type sans code en reçoit un libre (« ST_ » et un numéro) ; sans catégorie, elle est standard.</summary>
        protected override void Initialiser_Nouveau(DataRow p_Row)
        {
            base.Initialiser_Nouveau(p_Row);
            if (Convert.ToString(p_Row["COD_SEMAINE_TYPE"]).Length == 0)
            {
                int w_intNumero = 1;
                while (Table.Rows.Find("ST_" + w_intNumero.ToString("000")) != null)
                    w_intNumero++;
                p_Row["COD_SEMAINE_TYPE"] = "ST_" + w_intNumero.ToString("000");
            }
            if (Convert.ToInt16(p_Row["CATEGORIE_SEMAINE_TYPE"]) == 0)
                p_Row["CATEGORIE_SEMAINE_TYPE"] = CATEGORIE_STANDARD;
        }

        /// <summary>Nouvelle semaine type de code p_strCode, sans jour défini.</summary>
        public bool Ajouter(string p_strCode, eSemaineType p_Type)
        {
            if (!Ajouter(p_strCode))
                return false;
            Enregistrement.LIB_SEMAINE_TYPE = p_strCode;
            Enregistrement.CATEGORIE_SEMAINE_TYPE = p_Type == eSemaineType.Standard ? CATEGORIE_STANDARD : CATEGORIE_EXCEPTIONNELLE;
            return true;
        }

        /// <summary>
        /// Vrai quand le jour p_intJour (1 = lundi) est actif et a un jour type : son code dans
        /// p_strCodeJour, et dans p_blnHoraireExceptionnel si ce jour a un horaire exceptionnel.
        /// </summary>
        public bool Est_Jour_Definit(int p_intJour, ref string p_strCodeJour, ref bool p_blnHoraireExceptionnel)
        {
            p_strCodeJour = Convert.ToString(Enregistrement["J" + p_intJour + "_COD_JOUR_TYPE"]);
            p_blnHoraireExceptionnel = (bool)Enregistrement["FLAG_J" + p_intJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"];
            return (bool)Enregistrement["FLAG_J" + p_intJour + "_JOUR_TYPE_ACTIF"] && p_strCodeJour.Length > 0;
        }

        /// <summary>Libellé du jour type du jour p_intJour (1 = lundi) quand il est actif ; vide sinon.</summary>
        public string getLibelleJourType(int p_intJour)
        {
            string w_strCode = null;
            bool w_blnHoraire = false;
            return Est_Jour_Definit(p_intJour, ref w_strCode, ref w_blnHoraire) ? _oPlanning.dsCalendrier.JOUR_TYPE.FindByCOD_JOUR_TYPE(w_strCode)?.LIB_JOUR_TYPE ?? string.Empty : string.Empty;
        }

        /// <summary>
        /// Donne au jour p_intJour (1 = lundi) le jour type p_strCodeJour : un jour type (p_blnJour) ou
        /// un horaire spécifique (sinon). Un code vide rend le jour non défini.
        /// </summary>
        public void Definit_Jour(int p_intJour, bool p_blnJour, string p_strCodeJour)
        {
            bool w_blnActif = !string.IsNullOrEmpty(p_strCodeJour);
            Enregistrement["FLAG_J" + p_intJour + "_JOUR_TYPE_ACTIF"] = w_blnActif;
            Enregistrement["J" + p_intJour + "_COD_JOUR_TYPE"] = w_blnActif ? p_strCodeJour : string.Empty;
            Enregistrement["FLAG_J" + p_intJour + "_HORAIRE_EXCEPTIONNEL_ACTIF"] = w_blnActif && !p_blnJour;
        }

        /// <summary>Vrai quand aucun jour de la semaine n'est actif.</summary>
        public bool Est_Vide()
        {
            string w_strCode = null;
            bool w_blnHoraire = false;
            for (int i = 1; i <= 7; i++)
                if (Est_Jour_Definit(i, ref w_strCode, ref w_blnHoraire))
                    return false;
            return true;
        }

        /// <summary>Code, libellé, puis chaque jour actif qui doit désigner un jour type existant (p_NumChamp = 2 + n° du jour).</summary>
        public override bool Valider(ref int p_NumChamp)
        {
            if (!base.Valider(ref p_NumChamp))
                return false;
            if (!EstCharger)
                return true;
            string w_strCode = null;
            bool w_blnHoraire = false;
            for (int i = 1; i <= 7; i++)
            {
                if (Est_Jour_Definit(i, ref w_strCode, ref w_blnHoraire) && _oPlanning.dsCalendrier.JOUR_TYPE.FindByCOD_JOUR_TYPE(w_strCode) == null)
                {
                    p_NumChamp = 2 + i;
                    return Refuser(Texte("Le jour type « %1 » n'existe pas.", w_strCode));
                }
            }
            return true;
        }
    }
}
