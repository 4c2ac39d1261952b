namespace DirectPlanning
{
    public enum eSousChapitreSysRegistre_Information
    {
        Base = 0,
        Information_Base = 1,
        eSCH_I_Base = 2,
        Add_Info_1 = 3,
        Sous_Chapitre_Information_Base = 4,
        eSys_InformationBase = 5,
    }
}
