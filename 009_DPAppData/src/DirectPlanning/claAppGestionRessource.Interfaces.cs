using System.Drawing;

namespace DirectPlanning
{
    public partial class claAppGestionRessource
    {
        private claAppGestionCalendrier _oCalendrier;

        public string Code_Ressource => Enregistrement.COD_RESSOURCE;

        public string Libelle => Enregistrement.LIB_RESSOURCE;

        public Color Couleur => Color.FromArgb(Enregistrement.COULEUR);

        /// <summary>Code de la section (groupe de ressources) de la ressource.</summary>
        public string Code_Section => Enregistrement.COD_GROUPE_RESSOURCE;

        public string Libelle_Section => _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(Code_Section ?? string.Empty)?.LIB_GROUPE_RESSOURCE ?? string.Empty;

        public string Code_Unite_Oeuvre_A_Produire => Enregistrement.COD_UNITE_OEUVRE;

        public string Code_Unite_Oeuvre_Operatoire => Enregistrement["COD_UNITE_OEUVRE_OPE"] as string;

        public string Code_Unite_Oeuvre_Cadence => Enregistrement["COD_UNITE_OEUVRE_CAD"] as string;

        public string Libelle_Unite_Oeuvre_Production => f_Libelle_Unite(Code_Unite_Oeuvre_A_Produire);

        public string Libelle_Unite_Oeuvre_Operatoire => f_Libelle_Unite(Code_Unite_Oeuvre_Operatoire);

        public string Libelle_Unite_Oeuvre_Cadence => f_Libelle_Unite(Code_Unite_Oeuvre_Cadence);

        /// <summary>Valeur de la zone paramétrable N°p_intNumero de la ressource.</summary>
        public object get_Donnee_Param(int p_intNumero) => Enregistrement.get_DONNEE_PARAM(p_intNumero);

        /// <summary>
        /// L'information process N°p_NumInfoProcess est active sur la ressource : le modèle ne restreint
        /// pas une information process à certaines ressources, elle l'est dès qu'elle est configurée.
        /// </summary>
        public bool Est_Information_Process_Active_Sur_Ressource(short p_NumInfoProcess)
        {
            return EstCharger && _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows.Find(p_NumInfoProcess) != null;
        }

        /// <summary>Calendrier de la ressource (COD_CALENDRIER), rechargé à chaque lecture ; non chargé s'il n'existe pas.</summary>
        public claAppGestionCalendrier Calendrier
        {
            get
            {
                if (_oCalendrier == null)
                {
                    _oCalendrier = new claAppGestionCalendrier(_oBag, _oPlanning) { Lecture_Seule = Lecture_Seule };
                }

                if (!EstCharger || !_oCalendrier.Charger(Enregistrement.COD_CALENDRIER))
                {
                    _oCalendrier.Decharger();
                }

                return _oCalendrier;
            }
        }

        private string f_Libelle_Unite(string p_Code)
        {
            return _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.FindByCOD_UNITE_OEUVRE(p_Code ?? string.Empty)?.LIB_UNITE_OEUVRE ?? string.Empty;
        }
    }
}
