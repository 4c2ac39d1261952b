namespace DirectPlanning
{
    public abstract partial class claAppGestionRoot
    {
        /// <summary>Valeurs de l'enregistrement au chargement (ou au dernier Enregistrer), colonne par colonne.</summary>
        public object[] Tableau_Sauvegarde => _ValeursInitiales;
    }
}
