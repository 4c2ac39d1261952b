using System;

namespace DirectPlanning
{
    /// <summary>Etiquette d'une colonne de la vue des calendriers : le calendrier, sa ressource et sa semaine type annuelle.</summary>
    public struct sTagCalendrier
    {
        public string strCodeCal;
        public string strCodeRes;
        public string strCodeSem;
    }

    /// <summary>
    /// Une semaine copiée (son lundi, dans un calendrier) ; pour un jour copié, son numéro dans la
    /// semaine (1 = lundi).
    /// </summary>
    public struct sCopieSemaine
    {
        public DateTime dteDateSemaine;
        public string strCodeCalendrier;
        public short shtNumJour;
    }
}
