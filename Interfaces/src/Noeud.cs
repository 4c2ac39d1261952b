/*
 * Wraps a node of the causal planning graph, exposing its task identifier, its started, finished
 * and locked flags, and its outgoing and incoming neighbours. EstValide always returns true here,
 * so every property reads straight from the wrapped sNoeudReel. Its fallback branches (-1, false,
 * empty list) are never taken. Neighbour lists are rebuilt on each read as fresh Noeud wrappers
 * around the wrapped node's Sortant and Entrant collections.
 */
using Calrevo.Controls;
using DirectPlanning;
using System.Collections.Generic;

namespace Interfaces
{

    /// <summary>
    /// Objet permettant géré un noeud dans le causal planing
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE)]
    public class Noeud : IDirectPlanningObjects
    {
        #region Attributs Privés
        /// <summary>
        /// The only state; every property reads it directly.
        /// </summary>
        private sNoeudReel _oNoeud; //Noeud
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe Noeud
        /// </summary>
        public Noeud()
        {
            _oNoeud = null;
        }

        /// <summary>
        /// Constructeur par copie de la classe Noeud
        /// </summary>
        /// <param name="p_Noeud">Noeud</param>
        public Noeud(sNoeudReel p_Noeud)
        {
            // The node is stored as given, with no copy and no check.
            _oNoeud = p_Noeud;
        }
        #endregion

        #region Propriétés Publique
        /// <summary>
        /// Propriété qui determine si le noeud est valide
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        public bool EstValide
        {
            get
            {
                // Constant true, unlike the other wrappers, so callers cannot use it to detect an
                // empty node.
                return true;
            }
        }
        /// <summary>
        /// ID tache
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        public long ID_Tache
        {
            get
            {
                if (EstValide == false)
                {
                    return -1;
                }
                else
                {
                    // The task identifier is the node's lngIdentifiant.
                    return _oNoeud.lngIdentifiant;
                }
            }
        }
        /// <summary>
        /// La tâche est commencée
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        public bool Est_Commencee
        {
            get
            {
                if (EstValide == false)
                {
                    return false;
                }
                else
                {
                    return _oNoeud.Commencer;
                }
            }
        }
        /// <summary>
        /// La tâche est terminée
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        public bool Est_Terminee
        {
            get
            {
                if (EstValide == false)
                {
                    return false;
                }
                else
                {
                    return _oNoeud.Terminer;
                }
            }
        }
        /// <summary>
        /// Le noeud est verrouillé
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        public bool Est_Verrouillee
        {
            get
            {
                if (EstValide == false)
                {
                    return false;
                }
                else
                {
                    return _oNoeud.Verrouiller;
                }
            }
        }
        /// <summary>
        /// Obtient la liste des noeuds sortants
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptArrayAttr(eVSScriptSerializable.vssAll)]
        public List<Noeud> Liens_Sortants
        {
            get
            {
                // A new list is built on every read, so adding to or removing from it never
                // changes the graph.
                List<Noeud> objListNoeud = new List<Noeud>();
                if (EstValide == false)
                {
                    return objListNoeud;
                }
                else
                {
                    // Each outgoing node gets its own new wrapper, so reading the property twice
                    // gives distinct Noeud objects for the same node.
                    foreach(sNoeudReel objNoeudEntrant in _oNoeud.Sortant)
                    {
                        objListNoeud.Add(new Noeud(objNoeudEntrant));
                    }
                    return objListNoeud;
                }
            }
        }
        /// <summary>
        /// Obtient la liste des noeuds entrants
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptArrayAttr(eVSScriptSerializable.vssAll)]
        public List<Noeud> Liens_Entrants
        {
            get
            {
                // Built the same way as Liens_Sortants, but from the Entrant collection.
                List<Noeud> objListNoeud = new List<Noeud>();
                if (EstValide == false)
                {
                    return objListNoeud;
                }
                else
                {
                    // Order follows the enumeration of Entrant; no sorting or de-duplication is
                    // done.
                    foreach (sNoeudReel objNoeudEntrant in _oNoeud.Entrant)
                    {
                        objListNoeud.Add(new Noeud(objNoeudEntrant));
                    }
                    return objListNoeud;
                }
            }
        }
        #endregion

    }
}
