using System.Collections;
using System.Collections.Generic;

namespace DirectPlanning.AppLayer
{
    /// <summary>Tâche courante du planning et gamme d'une tâche, que lisent la mise en évidence et le Gantt.</summary>
    public partial class ClaAppPlanning
    {
        /// <summary>Tâche sélectionnée seule dans le Gantt ; null sans sélection unique.</summary>
        public dsTache1.TACHERow Tache_Courante { get; private set; }

        public void Selectionner_Tache(dsTache1.TACHERow p_Tache)
        {
            Tache_Courante = p_Tache;
        }

        /// <summary>Sélectionne la tâche d'identifiant donné ; aucune si elle n'est pas dans le planning.</summary>
        public void Selectionner_Tache(long p_IdTache)
        {
            Tache_Courante = dsTache.TACHE.FindByID_TACHE(p_IdTache);
        }

        /// <summary>
        /// Ajoute à p_Gamme (clé : ID_TACHE, valeur : la ligne) les tâches de la gamme de p_Tache,
        /// c'est-à-dire celles qu'une suite de liens, dans un sens ou dans l'autre, relie à elle,
        /// p_Tache comprise quand elle a au moins un lien. Les tâches déjà présentes ne sont pas reprises.
        /// </summary>
        public void IndusTache_trouverGamme(dsTache1.TACHERow p_Tache, Hashtable p_Gamme)
        {
            if (p_Tache == null)
            {
                return;
            }

            var aVisiter = new Queue<long>();
            var vues = new HashSet<long> { p_Tache.ID_TACHE };
            aVisiter.Enqueue(p_Tache.ID_TACHE);
            while (aVisiter.Count > 0)
            {
                long idTache = aVisiter.Dequeue();
                var voisines = new List<long>();
                foreach (dsLien0.LIENRow lien in dsLien.LIEN.FindByID_TACHE_SOURCE(idTache))
                {
                    voisines.Add(lien.ID_TACHE_DESTINATION);
                }

                foreach (dsLien0.LIENRow lien in dsLien.LIEN.FindByID_TACHE_DESTINATION(idTache))
                {
                    voisines.Add(lien.ID_TACHE_SOURCE);
                }

                foreach (long idVoisine in voisines)
                {
                    dsTache1.TACHERow voisine = dsTache.TACHE.FindByID_TACHE(idVoisine);
                    if (voisine == null)
                    {
                        continue;
                    }

                    if (!p_Gamme.ContainsKey(idTache))
                    {
                        p_Gamme.Add(idTache, dsTache.TACHE.FindByID_TACHE(idTache));
                    }

                    if (!p_Gamme.ContainsKey(idVoisine))
                    {
                        p_Gamme.Add(idVoisine, voisine);
                    }

                    if (vues.Add(idVoisine))
                    {
                        aVisiter.Enqueue(idVoisine);
                    }
                }
            }
        }
    }
}
