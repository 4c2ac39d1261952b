using System.Collections.Generic;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// Réglages d'une liste paramétrable de tâches, gardés sérialisés en XML (claXmlStream) dans la
    /// colonne SERIALIZE de LISTE_PARAMETRABLE : colonnes, filtres, tris, ressources, options,
    /// restrictions temporelles, impression, fenêtre et export automatique.
    /// </summary>
    public class claXMLListeParamTache
    {
        public List<claXMLListeParamChamp> Tableau_Champs { get; set; } = new List<claXMLListeParamChamp>();
        public List<claXMLListeParamFiltre> Tableau_Filtres { get; set; } = new List<claXMLListeParamFiltre>();
        public List<claXMLListeParamTri> Tableau_Tri { get; set; } = new List<claXMLListeParamTri>();
        public List<string> Liste_Ressources { get; set; } = new List<string>();
        public claXMLListeParamTacheOptions Options { get; set; } = new claXMLListeParamTacheOptions();
        public claXMLListeParamTacheRestriction Restriction { get; set; } = new claXMLListeParamTacheRestriction();
        public claXMLListeParamExportAutomatique ExportAutomatique { get; set; } = new claXMLListeParamExportAutomatique();
        public claXMLListeParamFenetre Fenetre { get; set; } = new claXMLListeParamFenetre();
        public claXMLListeParamImpression Impression { get; set; } = new claXMLListeParamImpression();

        /// <summary>Options nommées libres (cases et dates du localisateur...), sérialisées avec la liste.</summary>
        public List<claXMLListeParamOption> Tableau_Options { get; set; } = new List<claXMLListeParamOption>();

        /// <summary>Valeur de l'option nommée ; null si elle n'a jamais été donnée.</summary>
        public object get_Option(string p_Nom)
        {
            return Tableau_Options.FirstOrDefault(o => o.Nom == p_Nom)?.Valeur;
        }

        public void set_Option(string p_Nom, object p_Valeur)
        {
            claXMLListeParamOption w_Option = Tableau_Options.FirstOrDefault(o => o.Nom == p_Nom);
            if (w_Option == null)
                Tableau_Options.Add(new claXMLListeParamOption { Nom = p_Nom, Valeur = p_Valeur });
            else
                w_Option.Valeur = p_Valeur;
        }
    }
}
