using System;

namespace DirectPlanning
{
    /// <summary>Données et règles d'une tâche, lues et écrites sur la ligne TACHE chargée.</summary>
    public partial class claAppGestionTache
    {
        public long Identifiant => Enregistrement.ID_TACHE;

        /// <summary>Durée de passage prévue, en minutes.</summary>
        public int Duree_Passage_Prevue
        {
            get => (int)Math.Round(Enregistrement.DUREE_PASSAGE_PREVUE);
            set => Enregistrement.DUREE_PASSAGE_PREVUE = value;
        }

        /// <summary>Durée de réglage prévue, en minutes.</summary>
        public int Duree_Reglage_Prevue
        {
            get => (int)Math.Round(Enregistrement.DUREE_REGLAGE_PREVUE);
            set => Enregistrement.DUREE_REGLAGE_PREVUE = value;
        }
    }
}
