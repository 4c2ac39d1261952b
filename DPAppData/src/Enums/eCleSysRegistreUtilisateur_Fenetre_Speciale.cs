/*
 * Declares 27 keys numbered 0 to 26 in declaration order. Related keys are not grouped by number:
 * the kLOCALISATEUR_ members sit at 13, 18, 19, 20, 25 and 26.
 */
namespace DirectPlanning
{
    public enum eCleSysRegistreUtilisateur_Fenetre_Speciale
    {
        Position_Y = 0,
        Position_X = 1,
        Hauteur = 2,
        Largeur = 3,
        CouranteAgrandiePositionY = 4,
        CouranteAgrandieHauteur = 5,
        CouranteAgrandieLargeur = 6,
        /// <summary>
        /// Height, Top, Width and Left are keys separate from Hauteur, Position_Y, Largeur and
        /// Position_X, and each has its own number.
        /// </summary>
        Height = 7,
        Top = 8,
        Width = 9,
        CouranteAgrandiePositionX = 10,
        Left = 11,
        XML_gammecourante = 12,
        kLOCALISATEUR_POSITION_V = 13,
        Basculement_Fenetre = 14,
        BoolRevenirFenetreGammeCouranteAuDemarrage = 15,
        Localiseur_XML = 16,
        Option_Bordure = 17,
        kLOCALISATEUR_DIM_H = 18,
        kLOCALISATEUR_DIM_V = 19,
        kLOCALISATEUR_POSITION_H = 20,
        HeightMini = 21,
        LeftMini = 22,
        TopMini = 23,
        WidthMini = 24,
        kLOCALISATEUR_POSITION_H_TIME = 25,
        kLOCALISATEUR_POSITION_V_TIME = 26,
    }
}
