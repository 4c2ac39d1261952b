using System.Collections.Generic;

namespace DirectPlanning
{
    /// <summary>
    /// Les tâches modifiées qui attendent d'être répercutées sur les écrans, une entrée par tâche :
    /// une nouvelle modification d'une tâche déjà notée s'ajoute à la sienne.
    /// </summary>
    public class claCollectionModifTache : Dictionary<long, claModifTache>
    {
        public void Add(claModifTache p_Modif)
        {
            if (!TryGetValue(p_Modif.Id_Tache, out claModifTache w_Modif))
            {
                Add(p_Modif.Id_Tache, p_Modif);
                return;
            }
            w_Modif.Fusionner(p_Modif);
        }
    }

    public partial class claModifTache
    {
        /// <summary>
        /// Ajoute ce que p_Modif a changé ; une suppression l'emporte, et une tâche ajoutée reste
        /// ajoutée tant qu'elle n'est pas supprimée.
        /// </summary>
        internal void Fusionner(claModifTache p_Modif)
        {
            ModifDates |= p_Modif.ModifDates;
            ModifEtat |= p_Modif.ModifEtat;
            ModifAlerte |= p_Modif.ModifAlerte;
            ModifMarqueur |= p_Modif.ModifMarqueur;
            ModifProjection |= p_Modif.ModifProjection;
            ModifLignes |= p_Modif.ModifLignes;
            if (p_Modif.Action == eTypeActionModification.Supprimer || Action != eTypeActionModification.Ajout)
                Action = p_Modif.Action;
        }
    }
}
