/*
 * Lists quick-criterion keys. Several of them carry claEnumAcces attributes that attach a
 * criterion type from eTypesCriteresRapides, a source column, a filter text and colour or
 * data-selection sources, all fixed at compile time. The values have gaps: nothing takes 5 or 9,
 * and two members sit at 44 and 113.
 */
namespace DirectPlanning
{
    public enum eCleCriteresRapides
    {
        Cle_Statut = 0,
        [claEnumAcces.Special(9), claEnumAcces.Bouton, claEnumAcces.TypeCritere(eTypesCriteresRapides.Alerts)]
        Special = 1,
        ChVue_CModeAff = 2,
        ChVue_Filtrer = 3,
        ChVue_Trier = 4,
        // The criteria relative to the current task also extend a selection (« Etendre la sélection »).
        [claEnumAcces.ListeSelection]
        [claEnumAcces.TypeCritere(eTypesCriteresRapides.Sectioning), claEnumAcces.Source("COD_RESSOURCE"), claEnumAcces.Recherche("COD_RESSOURCE = '%1' AND DATE_DEBUT_TACHE >= '%2'")]
        [claEnumAcces.CouleurDS(typeof(dsRessource0), "RESSOURCE", "COD_RESSOURCE = '%1'"), claEnumAcces.DataSelect(typeof(dsRessource0), "RESSOURCE", "", "", "", "")]
        CrVi_DenutionRessourceMemeApres = 44,
        CrVi_DenutionRessourceMememe = 6,
        Groupe_Projet = 7,
        [claEnumAcces.Special(4), claEnumAcces.Bouton, claEnumAcces.TypeCritere(eTypesCriteresRapides.ConfiguratedSearch)]
        ImportModification = 8,
        [claEnumAcces.Special(1), claEnumAcces.Bouton, claEnumAcces.TypeCritere(eTypesCriteresRapides.ConfiguratedSearch)]
        [claEnumAcces.Description("Les tâches de la recherche courante"), claEnumAcces.CodeLocalisation("_#2553")]
        NumerotationRessourceMemeApres = 113,
        /// <summary>
        /// Resource differs from CrVi_DenutionRessourceMemeApres only in its Recherche text, which
        /// lacks the DATE_DEBUT_TACHE &gt;= '%2' condition, and in having a Description and a
        /// CodeLocalisation.
        /// </summary>
        [claEnumAcces.ListeSelection]
        [claEnumAcces.TypeCritere(eTypesCriteresRapides.Sectioning), claEnumAcces.Source("COD_RESSOURCE"), claEnumAcces.Recherche("COD_RESSOURCE = '%1'")]
        [claEnumAcces.CouleurDS(typeof(dsRessource0), "RESSOURCE", "COD_RESSOURCE = '%1'"), claEnumAcces.DataSelect(typeof(dsRessource0), "RESSOURCE", "", "", "", "")]
        [claEnumAcces.Description("Même ressource"), claEnumAcces.CodeLocalisation("_#2551")]
        Resource = 10,
        /// <summary>
        /// Unlike the other button criteria, this one has no Special number. It has only a
        /// Recherche filter on SUP_A_CONTROLER.
        /// </summary>
        [claEnumAcces.Bouton, claEnumAcces.TypeCritere(eTypesCriteresRapides.ConfiguratedSearch), claEnumAcces.Recherche("SUP_A_CONTROLER = 1")]
        SupprimeARelancer = 11,
    }
}
