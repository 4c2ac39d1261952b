using CalreVo.Kernel;

namespace DirectPlanning
{
    /// <summary>Export automatique d'une liste paramétrable : quand, sous quel format, où et sous quel nom.</summary>
    public class claXMLListeParamExportAutomatique
    {
        public bool Activer { get; set; }
        public eModeExportAutomatique Mode { get; set; } = eModeExportAutomatique.Manuel;
        public eTypeExportFichier Type { get; set; }
        public int Nb_Jour_Conserver { get; set; }
        public bool Horodage { get; set; }
        public string Nom_Fichier { get; set; } = "";
        public string Repertoire { get; set; } = "";
    }
}
