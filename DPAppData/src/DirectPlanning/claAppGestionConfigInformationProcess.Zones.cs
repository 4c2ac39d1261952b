using System.Data;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    public partial class claAppGestionConfigInformationProcess
    {
        /// <summary>Charge la configuration de l'information process de numéro donné dans p_Config, créée si besoin ; faux si elle n'existe pas.</summary>
        public static bool Factory(ClaAppPlanning p_oPlanning, int p_NumInfoProcess, ref claAppGestionConfigInformationProcess p_Config, bool p_blnLectureSeule = false)
        {
            if (p_Config == null)
                p_Config = new claAppGestionConfigInformationProcess(p_oPlanning.Bag, p_oPlanning);
            p_Config.Lecture_Seule = p_blnLectureSeule;
            return p_Config.Charger(p_NumInfoProcess);
        }

        /// <summary>Nouvelle information process, numérotée après la plus grande existante.</summary>
        public bool Ajouter()
        {
            if (!Ajouter(null))
                return false;
            var w_Numeros = Table.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows).Cast<dsConfigInfoProcess.CONFIG_INFO_PROCESSRow>().Select(r => (int)r.NUM_INFO_PROCESS);
            Enregistrement.NUM_INFO_PROCESS = (short)(w_Numeros.DefaultIfEmpty(0).Max() + 1);
            return true;
        }

        /// <summary>Le numéro peut changer tant qu'aucune tâche ne porte cette information process.</summary>
        public bool EstNumeroModifiable()
        {
            return !_oPlanning.dsTache.TACHE_INFO_PROCESS.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows)
                .Cast<dsTache1.TACHE_INFO_PROCESSRow>().Any(r => r.NUM_INFO_PROCESS == Enregistrement.NUM_INFO_PROCESS);
        }

        /// <summary>
        /// Contrôle la saisie : numéro positif et libre (p_FocusSurBoite = 1), libellé saisi
        /// (p_FocusSurBoite = 2). Faux avec le message dans Dernier_Message quand un contrôle échoue.
        /// </summary>
        public bool InputsValidation(int p_ID, string p_LibAff, ref int p_FocusSurBoite)
        {
            if (p_ID <= 0 || p_ID > short.MaxValue)
            {
                p_FocusSurBoite = 1;
                return Refuser(Texte("Le numéro de %1 doit être compris entre 1 et %2.", NomElement, short.MaxValue.ToString()));
            }
            DataRow w_Existant = Table.Rows.Find((short)p_ID);
            if (w_Existant != null && !ReferenceEquals(w_Existant, Enregistrement))
            {
                p_FocusSurBoite = 1;
                return Refuser(Texte("Le numéro « %1 » existe déjà.", p_ID.ToString()));
            }
            if (string.IsNullOrWhiteSpace(p_LibAff))
            {
                p_FocusSurBoite = 2;
                return Refuser(Texte("Le libellé de %1 doit être saisi.", NomElement));
            }
            return true;
        }

        /// <summary>Vide la zone p_NumZone sur chaque tâche qui porte cette information process.</summary>
        public void RAZ_ZoneParametrable_Donnees(int p_NumZone)
        {
            foreach (dsTache1.TACHE_INFO_PROCESSRow w_Row in _oPlanning.dsTache.TACHE_INFO_PROCESS.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
                if (w_Row.NUM_INFO_PROCESS == Enregistrement.NUM_INFO_PROCESS)
                    w_Row.set_DONNEE_PARAM(p_NumZone, string.Empty);
        }

        /// <summary>Type de la zone n (1 à 10), sans le numéro qu'il peut porter au-dessus.</summary>
        public eNumTypeZone get_Type_Parametre(short p_intNumero)
        {
            return claDataZoneParametrable.GetTypeZone(Enregistrement.get_TYPE_PARAM(p_intNumero));
        }

        /// <summary>Nom de la zone n (1 à 10).</summary>
        public string get_Libelle_Param(short p_intNumero)
        {
            return Enregistrement.get_LABEL_PARAM(p_intNumero);
        }
    }
}
