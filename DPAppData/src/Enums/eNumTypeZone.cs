/*
 * Zone types numbered 0 to 23 without gaps, with Ent as the zero value.
 */
namespace DirectPlanning
{
    public enum eNumTypeZone
    {
        Ent = 0,
        TypeD_Materiel = 1,
        emTZ_MethodeExternePath = 2,
        CHOIX_LISTE_SIMPLE = 3,
        PERSO_COULEUR = 4,
        Param_Couleur_ARGB = 5,
        TZ_LIST = 6,
        SrcTypeApplicationExterne = 7,
        TY_PICK_USER = 8,
        enuFonction = 9,
        METHODECALCUL = 10,
        /// <summary>
        /// etzDatePicker and etzNullableDatePicker are separate members, at 11 and 12.
        /// </summary>
        etzDatePicker = 11,
        etzNullableDatePicker = 12,
        Combo = 13,
        /// <summary>
        /// DEFAUT is 14, not zero, so a field left unset reads as Ent.
        /// </summary>
        DEFAUT = 14,
        FonctionParametrable = 15,
        Formule = 16,
        LISTE_DONNEE_REF = 17,
        MapResPreOptZone = 18,
        PARAM = 19,
        PickerCodeLibEntite = 20,
        PickerCodeRessource = 21,
        TYPE_ZONE_DONNEE_REFERENCE = 22,
        ThousandSeparatedInteger = 23,
    }
}
