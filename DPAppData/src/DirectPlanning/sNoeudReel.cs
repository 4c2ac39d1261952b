using System.Collections.Generic;

namespace DirectPlanning
{
    /// <summary>
    /// Noeud de la gamme réelle d'une tâche : la tâche, son état, et les noeuds qui la précèdent
    /// (Entrant) et la suivent (Sortant) par les liens du planning, avec la durée de chaque lien
    /// par tâche voisine (Durees).
    /// </summary>
    public class sNoeudReel
    {
        public long lngIdentifiant;
        public bool Commencer;
        public bool Terminer;
        public bool Verrouiller;
        public List<sNoeudReel> Entrant = new List<sNoeudReel>();
        public List<sNoeudReel> Sortant = new List<sNoeudReel>();

        /// <summary>Durée (minutes) du lien avec chaque tâche voisine (suivante ou précédente), par son identifiant.</summary>
        public Dictionary<long, int> Durees = new Dictionary<long, int>();
    }
}
