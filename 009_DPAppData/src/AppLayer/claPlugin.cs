using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Plug-ins du planning : les DLL d'un répertoire dont les classes implémentent l'interface des
    /// plug-ins (donnée par la classe dérivée, qui connaît Interfaces.dll). Chaque plug-in trouvé est
    /// instancié, gardé par son GUID et inscrit dans la table PLUGIN du planning.
    /// </summary>
    public abstract class claPlugin
    {
        protected claBag _oBag;
        protected ClaAppPlanning _oPlanning;
        protected Dictionary<string, object> _colPlugins = new Dictionary<string, object>();

        protected claPlugin(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        /// <summary>Interface que les classes d'un plug-in implémentent.</summary>
        public abstract Type getInterface();

        /// <summary>Type de la liste de tâches que Get_Liste_Taches rend aux plug-ins.</summary>
        public abstract Type getTypelisteTache();

        /// <summary>Tâches du planning, sous la forme que les plug-ins reçoivent.</summary>
        public abstract IEnumerable<object> Get_Liste_Taches();

        /// <summary>Répertoire des DLL du dernier chargement.</summary>
        public string RepertoireDLL { get; private set; }

        /// <summary>Nombre de DLL du répertoire qui n'ont pas pu être lues au dernier chargement.</summary>
        public int Nb_Dll_Erreur { get; private set; }

        /// <summary>Une ligne par DLL en erreur : son nom et la raison.</summary>
        public string Message_Erreur { get; private set; } = string.Empty;

        /// <summary>
        /// Charge les plug-ins des DLL de p_Repertoire (aucun si le répertoire n'existe pas). Une DLL qui
        /// ne se charge pas, ou dont un plug-in ne s'instancie pas, compte une erreur et le chargement
        /// continue avec les suivantes.
        /// </summary>
        public void Charger_Plugins(string p_Repertoire)
        {
            _colPlugins.Clear();
            RepertoireDLL = p_Repertoire;
            Nb_Dll_Erreur = 0;
            Message_Erreur = string.Empty;
            if (!Directory.Exists(p_Repertoire))
                return;

            foreach (string w_Fichier in Directory.GetFiles(p_Repertoire, "*.dll").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                try
                {
                    Type[] w_Types = Assembly.LoadFrom(w_Fichier).GetTypes()
                        .Where(t => t.IsClass && !t.IsAbstract && getInterface().IsAssignableFrom(t)).ToArray();
                    foreach (Type w_Type in w_Types)
                        f_Ajouter(Activator.CreateInstance(w_Type));
                }
                catch (Exception ex)
                {
                    Nb_Dll_Erreur++;
                    Message_Erreur += Path.GetFileName(w_Fichier) + " : " + (ex.InnerException ?? ex).Message + Environment.NewLine;
                }
            }
        }

        // Garde l'instance par son GUID et inscrit le plug-in dans la table PLUGIN (un nouveau plug-in
        // est rangé en dernier, inactif jusqu'à ce que l'utilisateur l'active).
        private void f_Ajouter(object p_Instance)
        {
            string w_GUID = (string)f_Propriete(p_Instance, "GUID");
            _colPlugins[w_GUID] = p_Instance;

            dsPlugin.PLUGINDataTable w_Table = _oPlanning.dsPlugin.PLUGIN;
            DataRow w_Row = w_Table.FindByGUID(w_GUID);
            if (w_Row == null)
            {
                w_Row = w_Table.NewRow();
                w_Row["GUID"] = w_GUID;
                object w_Max = w_Table.Compute("MAX(ORDRE)", string.Empty);
                w_Row["ORDRE"] = (short)(w_Max is DBNull ? 1 : Convert.ToInt32(w_Max) + 1);
                w_Table.Rows.Add(w_Row);
            }

            w_Row["LIB_PLUGIN"] = f_Propriete(p_Instance, "Libelle");
            w_Row["VERSION"] = f_Propriete(p_Instance, "Version");
        }

        private object f_Propriete(object p_Instance, string p_Nom)
        {
            return getInterface().GetProperty(p_Nom).GetValue(p_Instance, null);
        }
    }
}
