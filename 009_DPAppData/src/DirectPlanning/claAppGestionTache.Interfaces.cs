using System.Collections.Generic;
using System.Drawing;

namespace DirectPlanning
{
    public partial class claAppGestionTache
    {
        /// <summary>Code de l'élément technique N°p_NumElement de la tâche (COD_ELEMENT_TECHNIQUE_n).</summary>
        public string get_Code_Element_Technique(int p_NumElement)
        {
            return Enregistrement.get_COD_ELEMENT_TECHNIQUE(p_NumElement);
        }

        /// <summary>Libellé de l'élément technique N°p_NumElement de la tâche ; vide s'il n'est pas dans la liste des éléments.</summary>
        public string get_Libelle_Element_Technique(int p_NumElement)
        {
            dsElementTechnique0.ELEMENT_TECHNIQUERow w_Row = f_Element_Technique(p_NumElement);
            return w_Row == null ? string.Empty : w_Row.LIB_ELEMENT_TECHNIQUE;
        }

        /// <summary>Couleur de l'élément technique N°p_NumElement de la tâche ; Color.Empty s'il n'est pas dans la liste des éléments.</summary>
        public Color GetCouleurElement_Technique(int p_NumElement)
        {
            dsElementTechnique0.ELEMENT_TECHNIQUERow w_Row = f_Element_Technique(p_NumElement);
            return w_Row == null ? Color.Empty : Color.FromArgb(w_Row.COULEUR);
        }

        private dsElementTechnique0.ELEMENT_TECHNIQUERow f_Element_Technique(int p_NumElement)
        {
            string w_Code = get_Code_Element_Technique(p_NumElement);
            return string.IsNullOrEmpty(w_Code) ? null : _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE((short)p_NumElement, w_Code);
        }
            /// <summary>
        /// Gamme réelle de la tâche : toutes les tâches reliées à elle par les liens du planning, de
        /// proche en proche dans les deux sens, chacune avec ses noeuds entrants et sortants ; la
        /// tâche elle-même en premier.
        /// </summary>
        public List<sNoeudReel> GammeReel
        {
            get
            {
                Dictionary<long, sNoeudReel> w_Noeuds = new Dictionary<long, sNoeudReel>();
                List<sNoeudReel> w_Liste = new List<sNoeudReel>();
                Queue<sNoeudReel> w_AVoir = new Queue<sNoeudReel>();
                f_Noeud(w_Noeuds, w_Liste, Enregistrement.ID_TACHE, w_AVoir);
                while (w_AVoir.Count > 0)
                {
                    sNoeudReel w_Noeud = w_AVoir.Dequeue();
                    foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.FindByID_TACHE_SOURCE(w_Noeud.lngIdentifiant))
                    {
                        sNoeudReel w_Suivant = f_Noeud(w_Noeuds, w_Liste, w_Lien.ID_TACHE_DESTINATION, w_AVoir);
                        w_Noeud.Sortant.Add(w_Suivant);
                        w_Suivant.Entrant.Add(w_Noeud);
                    }

                    // Les prédécesseurs sont seulement mis à voir : leur lien vers ce noeud est posé quand ils sont vus.
                    foreach (dsLien0.LIENRow w_Lien in _oPlanning.dsLien.LIEN.FindByID_TACHE_DESTINATION(w_Noeud.lngIdentifiant))
                        f_Noeud(w_Noeuds, w_Liste, w_Lien.ID_TACHE_SOURCE, w_AVoir);
                }
                return w_Liste;
            }
        }

        // Noeud de la tâche p_IdTache, créé et mis à voir (avec ses prédécesseurs) à sa première rencontre.
        private sNoeudReel f_Noeud(Dictionary<long, sNoeudReel> p_Noeuds, List<sNoeudReel> p_Liste, long p_IdTache, Queue<sNoeudReel> p_AVoir)
        {
            if (p_Noeuds.TryGetValue(p_IdTache, out sNoeudReel w_Noeud))
                return w_Noeud;
            dsTache1.TACHERow w_Row = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache);
            w_Noeud = new sNoeudReel { lngIdentifiant = p_IdTache };
            if (w_Row != null)
            {
                w_Noeud.Commencer = w_Row.FLAG_TACHE_COMMENCEE;
                w_Noeud.Terminer = w_Row.FLAG_TACHE_TERMINEE;
                w_Noeud.Verrouiller = w_Row.FLAG_TACHE_VERROUILLEE;
            }
            p_Noeuds.Add(p_IdTache, w_Noeud);
            p_Liste.Add(w_Noeud);
            p_AVoir.Enqueue(w_Noeud);
            return w_Noeud;
        }
    }
}
