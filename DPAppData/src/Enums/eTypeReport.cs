namespace DirectPlanning
{
    public enum eTypeReport
    {
        _Date_ = 6,
        Rp_Heure = 1,
        Type_Semaines = 2,
        Type_Jours = 3,
        Ressource = 4,
        _Decalage_ = 5,
        // Sans valeur de report, frmMain demande la valeur de tout type autre que 0 (Action_DupliquerReporter_Taches).
        Aucun = 0,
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
