using System;

namespace DirectPlanning
{
    /// <summary>Plage horaire de disponibilité d'une ressource secondaire, de DateDebut (comprise) à DateFin (exclue).</summary>
    public class PlagesRSDisponibilite
    {
        public DateTime DateDebut { get; set; }
        public DateTime DateFin { get; set; }
    }
}
