/*
 * Holds the planning's DataSets as properties of the partial ClaAppPlanning class, one instance
 * each, created empty when the object is built.
 */
namespace DirectPlanning.AppLayer
{
    /// <summary>Les DataSets du planning, tels que les écrans et les fichiers de planning les lisent.</summary>
    public partial class ClaAppPlanning
    {
        /// <summary>
        /// Settable DataSets can be replaced wholesale, and code that kept a reference to the old
        /// instance keeps reading it, not the new one.
        /// </summary>
        public dsTache1 dsTache { get; set; } = new dsTache1();
        public dsLien0 dsLien { get; set; } = new dsLien0();
        public dsRessource0 dsRessource { get; set; } = new dsRessource0();
        public dsGroupeRessource0 dsGroupeRessource { get; set; } = new dsGroupeRessource0();
        public dsActivite0 dsActivite { get; set; } = new dsActivite0();
        public dsActiviteRessource0 dsActiviteRessource { get; set; } = new dsActiviteRessource0();
        public dsActiviteRessourceCadence0 dsActiviteRessourceCadence { get; set; } = new dsActiviteRessourceCadence0();
        public dsActiviteRessourceReglage0 dsActiviteRessourceReglage { get; set; } = new dsActiviteRessourceReglage0();
        public dsUniteOeuvre dsUniteOeuvre { get; set; } = new dsUniteOeuvre();
        public dsCalendrier dsCalendrier { get; set; } = new dsCalendrier();
        public dsEntite0 dsEntite { get; set; } = new dsEntite0();
        public dsConfigEntite0 dsConfigEntite { get; set; } = new dsConfigEntite0();
        public dsElementTechnique0 dsElementTechnique { get; set; } = new dsElementTechnique0();
        public dsConfigElementTechnique dsConfigElementTechnique { get; set; } = new dsConfigElementTechnique();
        public dsConfigInfoProcess dsConfigInfoProcess { get; set; } = new dsConfigInfoProcess();
        public dsConfigMarqueur0 dsConfigMarqueur { get; set; } = new dsConfigMarqueur0();
        public dsDonneesReference dsDonneesReference { get; set; } = new dsDonneesReference();
        public dsModeAffichage0 dsModeAffichage { get; set; } = new dsModeAffichage0();
        public dsModeAffichageRessource0 dsModeAffichageRessource { get; set; } = new dsModeAffichageRessource0();
        public dsListeParametrable dsListeParametrable { get; set; } = new dsListeParametrable();
        public dsMethodesCalcul dsMethodesCalcul { get; set; } = new dsMethodesCalcul();
        public dsRessourceSecondaire dsRessourceSecondaire { get; set; } = new dsRessourceSecondaire();
        public dsPlugin dsPlugin { get; set; } = new dsPlugin();
        public dsSysUser dsSysUser { get; set; } = new dsSysUser();
        /// <summary>
        /// dsSysRegistre is get-only: it is created once with the object and can only be filled or
        /// cleared, never replaced.
        /// </summary>
        public dsSysRegistre dsSysRegistre { get; } = new dsSysRegistre();

        /// <summary>Tampons du copier-coller de tâches et de liens : vides à l'ouverture, jamais écrits dans un fichier.</summary>
        [DatasetVideAttibut]
        public dsTache1 dsCopieTache { get; } = new dsTache1();

        /// <summary>
        /// Typed as dsLien0, so copied links have the same tables and columns as dsLien.
        /// </summary>
        [DatasetVideAttibut]
        public dsLien0 dsCopieLien { get; } = new dsLien0();
    }
}
