namespace DirectPlanning
{
    /// <summary>
    /// Un élément des listes d'un contrôle de sélection (ctlListeSelection) : ses valeurs lues par le
    /// nom du champ que le contrôle affiche (code, libellé, groupement).
    /// </summary>
    public interface ISelectionListe
    {
        object this[string p_strChamp] { get; }
    }
}
