/*
 * Builds new Hashtables of loaded objects from the current rows of dsRessourceSecondaire on each
 * read. One is keyed by resource identifier and the other by a (need, resource) tuple. Rows whose
 * loading fails are skipped, and rows deleted in the DataSet are left out by the CurrentRows
 * filter.
 */
using System;
using System.Collections;
using System.Data;

namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning
    {
        /// <summary>Les ressources secondaires du planning, chacune chargée, par identifiant.</summary>
        public Hashtable Collection_Ressources_Secondaires
        {
            get
            {
                var w_colRessources = new Hashtable();
                // Each read creates new objects, so callers never share instances between two
                // reads. A row whose Factory call returns false is left out, and a later row with
                // the same Identifiant replaces the earlier entry.
                foreach (DataRow w_Row in dsRessourceSecondaire.Ressource_Secondaire.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
                {
                    claAppGestionRessourceSecondaire w_Ressource = null;
                    if (claAppGestionRessourceSecondaire.Factory(this, (int)w_Row["ID_RS"], ref w_Ressource, false))
                        w_colRessources[w_Ressource.Identifiant] = w_Ressource;
                }
                return w_colRessources;
            }
        }

        /// <summary>Les ressources secondaires affectées aux besoins, chaque couple chargé, par (besoin, ressource).</summary>
        public Hashtable Collection_Besoins_Ressources_Secondaires
        {
            get
            {
                var w_colCouples = new Hashtable();
                foreach (DataRow w_Row in dsRessourceSecondaire.Besoin_Ressource_Secondaire.Select(string.Empty, string.Empty, DataViewRowState.CurrentRows))
                {
                    var w_Couple = new claAppGestionBesoinRessourceSecondaire(_oBag, this);
                    // Tuple.Create compares by value, so a lookup with a new tuple holding the
                    // same two ids finds the couple.
                    if (w_Couple.Charger((int)w_Row["ID_BESOIN"], (int)w_Row["ID_RS"]))
                        w_colCouples[Tuple.Create(w_Couple.Identifiant_Besoin, w_Couple.Identifiant_Ressource_Secondaire)] = w_Couple;
                }
                return w_colCouples;
            }
        }
    }
}
