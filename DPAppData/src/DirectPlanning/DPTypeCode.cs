namespace DirectPlanning
{
    /// <summary>
    /// Type de la valeur rendue par une formule programmable (METHODES_CALCUL.TYPE_RETOUR) : les
    /// types de System.TypeCode, plus la date seule, le monétaire, le texte de longueur fixe et
    /// l'horodatage des colonnes de base de données.
    /// </summary>
    public enum DPTypeCode
    {
        dBObject = 1,
        dBDBNull = 2,
        dBBoolean = 3,
        dBChar = 4,
        dBSByte = 5,
        dBByte = 6,
        dBInt16 = 7,
        dBUInt16 = 8,
        dBInt32 = 9,
        dBUInt32 = 10,
        dBInt64 = 11,
        dBUInt64 = 12,
        dBSingle = 13,
        dBDouble = 14,
        dBDecimal = 15,
        dBDateTime = 16,
        dBString = 18,
        dBDate = 20,
        dBCurrency = 21,
        dBStringFixedLength = 22,
        dBTimeStamp = 23,
    }
}
