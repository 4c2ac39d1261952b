using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>Gestion d'une entité de groupement (table ENTITE de dsEntite0, clé NUM_ENTITE et COD_ENTITE).</summary>
    public partial class claAppGestionEntite : claAppGestionRoot
    {
        private claAppGestionConfigEntite _oConfiguration;

        public claAppGestionEntite(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsEntite.ENTITE;

        public new dsEntite0.ENTITERow Enregistrement => (dsEntite0.ENTITERow)base.Enregistrement;

        public bool Charger(int p_NumEntite, string p_CodeEntite)
        {
            return Charger_Cle(p_NumEntite, p_CodeEntite);
        }

        /// <summary>Charge l'entité (numéro, code) dans p_Entite, créée si besoin ; faux si elle n'existe pas.</summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, int p_NumEntite, string p_CodeEntite, ref claAppGestionEntite p_Entite, bool p_blnLectureSeule = false)
        {
            if (p_Entite == null)
            {
                p_Entite = new claAppGestionEntite(p_oPlanning.Bag, p_oPlanning);
            }

            p_Entite.Lecture_Seule = p_blnLectureSeule;
            return !string.IsNullOrEmpty(p_CodeEntite) && p_Entite.Charger(p_NumEntite, p_CodeEntite);
        }

        public int Numero => Enregistrement.NUM_ENTITE;

        public string Code => Enregistrement.COD_ENTITE;

        public string Libelle => Enregistrement.LIB_ENTITE;

        /// <summary>Configuration du numéro d'entité chargée ; non chargée si ce numéro n'est pas configuré.</summary>
        public claAppGestionConfigEntite getConfiguration()
        {
            if (_oConfiguration == null)
            {
                _oConfiguration = new claAppGestionConfigEntite(_oBag, _oPlanning);
            }

            if (!EstCharger || !_oConfiguration.Charger(Numero))
            {
                _oConfiguration.Decharger();
            }

            return _oConfiguration;
        }

        /// <summary>Valeur de la zone paramétrable N°p_intNumero, lue selon son type configuré.</summary>
        public object get_Parametre(int p_intNumero)
        {
            claAppGestionConfigEntite w_Config = getConfiguration();
            long w_Type = w_Config.EstCharger ? w_Config.Enregistrement.get_TYPE_PARAM(p_intNumero) : (long)eNumTypeZone.DEFAUT;
            return claDataZoneParametrable.Valeur(w_Type, Enregistrement.get_DONNEE_PARAM(p_intNumero));
        }

        /// <summary>Entité N°p_intNum liée à celle-ci (COD_ENTITE_LIEE_n), chargée dans une nouvelle instance ; non chargée sans lien.</summary>
        public claAppGestionEntite get_Entite_Liee(int p_intNum)
        {
            claAppGestionEntite w_Entite = null;
            Factory(_oPlanning, p_intNum, Enregistrement.get_COD_ENTITE_LIEE(p_intNum), ref w_Entite, Lecture_Seule);
            return w_Entite;
        }
    }
}
