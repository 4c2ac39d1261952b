/*
 * Twenty constraints numbered 0 to 19. Xgantt_Tache_Debut is zero, so an unset field reads as that
 * member.
 */
namespace DirectPlanning
{
    public enum eTypeContrainte
    {
        Xgantt_Tache_Debut = 0,
        /// <summary>
        /// DebutAuPlusTot (1) and DEBUT_AU_PLUS_TOT_GAMME (10) are distinct members, as are
        /// DATEBUTMINI (2) and DATE_DEBUT_PLUS_TOT (6).
        /// </summary>
        DebutAuPlusTot = 1,
        DATEBUTMINI = 2,
        P = 3,
        ManuelDebut = 4,
        ManuelFin = 5,
        DATE_DEBUT_PLUS_TOT = 6,
        DATE_DEBUT_PLUS_TOT_GAMME = 7,
        DATE_FIN_PLUS_TARD = 8,
        DATE_FIN_PLUS_TARD_GAMME = 9,
        DEBUT_AU_PLUS_TOT_GAMME = 10,
        FIN_AU_PLUS_TARD = 11,
        FIN_AU_PLUS_TARD_GAMME = 12,
        FermeteDebut = 13,
        FermeteFin = 14,
        PlusTardQueReelFin = 15,
        PlusTardQueSuccesseur = 16,
        PlusTotQueMarqueur = 17,
        PlusTotQuePredecesseur = 18,
        PlusTotQueReel = 19,
    }
}
