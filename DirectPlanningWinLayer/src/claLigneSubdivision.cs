namespace DirectPlanning.WinLayer
{
    /// <summary>Ligne d'une vue de subdivision : une tâche de la subdivision, sa machine, ses quantités et durées, son statut.</summary>
    public class claLigneSubdivision
    {
        public long IDTache { get; set; }

        public string Machine { get; set; } = string.Empty;

        /// <summary>Faux pour une tâche à planifier (sans place sur sa machine).</summary>
        public bool Planifier { get; set; }

        /// <summary>Durée de passage prévue, en minutes.</summary>
        public int Duree { get; set; }

        public long Quantite { get; set; }

        public long QuantiteRealisee { get; set; }

        /// <summary>Durée de passage réalisée, en minutes.</summary>
        public int DureeRealisee { get; set; }

        public eStatutTache Statut { get; set; }

        /// <summary>La tâche est retenue pour la subdivision (ligne cochée).</summary>
        public bool LigneActive { get; set; }
    }
}
