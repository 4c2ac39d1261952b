namespace DirectPlanning
{
    public enum eTypeReport
    {
        _Date_ = 0,
        Rp_Heure = 1,
        Type_Semaines = 2,
        Type_Jours = 3,
        Ressource = 4,
        _Decalage_ = 5,
        Aucun = 6,
        Nombre = 7,
        Type_Immediat = 8,
        _DateCalendrier_ = 9,
        _DecalageOuvres_ = 10,
        DebutPlusTot = 11,
        NB_MOIS = 12,
        Ouvre = 13,
        Rp_Duplication = 14,
        eRPT_Debut = 15,
    }
}
