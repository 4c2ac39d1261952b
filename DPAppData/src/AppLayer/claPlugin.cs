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
            _colTypes.Clear();
            _colFichiers.Clear();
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
                        f_Ajouter(Activator.CreateInstance(w_Type), w_Type, Path.GetFileName(w_Fichier));
                }
                catch (Exception ex)
                {
                    Nb_Dll_Erreur++;
                    Message_Erreur += Path.GetFileName(w_Fichier) + " : " + (ex.InnerException ?? ex).Message + Environment.NewLine;
                }
            }
        }

        // Garde l'instance, sa classe et son fichier par son GUID et inscrit le plug-in dans la table
        // PLUGIN (un nouveau plug-in est rangé en dernier, inactif jusqu'à ce que l'utilisateur
        // l'active) ; un plug-in actif est initialisé avec sa configuration.
        private void f_Ajouter(object p_Instance, Type p_Type, string p_strFichier)
        {
            string w_GUID = (string)f_Propriete(p_Instance, "GUID");
            _colPlugins[w_GUID] = p_Instance;
            _colTypes[w_GUID] = p_Type;
            _colFichiers[w_GUID] = p_strFichier;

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

            claAppGestionPlugin w_oPlugin = _oPlanning.Collection_Plugins.FindByGUID(w_GUID);
            if (w_oPlugin.Actif)
                f_Initialiser(w_oPlugin, p_Instance);
            else
                w_oPlugin.Raffraichir_Statut_Activation();
        }

        private readonly Dictionary<string, Type> _colTypes = new Dictionary<string, Type>();
        private readonly Dictionary<string, string> _colFichiers = new Dictionary<string, string>();

        /// <summary>Instance chargée du plug-in de ce GUID ; null s'il n'est pas chargé.</summary>
        public object Instance(string p_GUID)
        {
            return _colPlugins != null && p_GUID != null && _colPlugins.TryGetValue(p_GUID, out object w_Instance) ? w_Instance : null;
        }

        /// <summary>Valeur de la propriété p_Nom de l'interface des plug-ins sur l'instance de ce GUID ; null sans instance.</summary>
        public object Lire(string p_GUID, string p_Nom)
        {
            object w_Instance = Instance(p_GUID);
            return w_Instance == null ? null : f_Propriete(w_Instance, p_Nom);
        }

        /// <summary>Nom du fichier (DLL) d'où le plug-in de ce GUID a été chargé ; vide s'il n'a pas été trouvé.</summary>
        public string Nom_Fichier(string p_GUID)
        {
            return p_GUID != null && _colFichiers.TryGetValue(p_GUID, out string w_Fichier) ? w_Fichier : string.Empty;
        }

        /// <summary>Vrai quand la DLL du plug-in est dans le répertoire des plug-ins.</summary>
        public bool Fichier_Existe(ref claAppGestionPlugin p_oPlugin)
        {
            string w_Fichier = Nom_Fichier(p_oPlugin.GUID);
            return w_Fichier.Length > 0 && RepertoireDLL != null && File.Exists(Path.Combine(RepertoireDLL, w_Fichier));
        }

        /// <summary>
        /// Crée une nouvelle instance du plug-in (de la classe trouvée au chargement) et l'initialise
        /// avec sa configuration ; l'échec est noté sur le plug-in (EnErreurInitialisation, message).
        /// </summary>
        public void Recharger_Instance_Plugin(claAppGestionPlugin p_oPlugin)
        {
            Clear_Instance(p_oPlugin.GUID);
            if (!_colTypes.TryGetValue(p_oPlugin.GUID, out Type w_Type))
            {
                p_oPlugin.EnErreurInitialisation = true;
                p_oPlugin.Message_Erreur_Activation = _oBag.Local.GetText(1, null, "Le fichier du plugin est introuvable dans le répertoire '%1'.", RepertoireDLL);
                p_oPlugin.Raffraichir_Statut_Activation();
                return;
            }
            object w_Instance;
            try
            {
                w_Instance = Activator.CreateInstance(w_Type);
            }
            catch (Exception ex)
            {
                p_oPlugin.EnErreurInitialisation = true;
                p_oPlugin.Message_Erreur_Activation = (ex.InnerException ?? ex).Message;
                p_oPlugin.Raffraichir_Statut_Activation();
                return;
            }
            _colPlugins[p_oPlugin.GUID] = w_Instance;
            f_Initialiser(p_oPlugin, w_Instance);
        }

        /// <summary>Oublie l'instance du plug-in de ce GUID (sa classe reste connue pour la recharger).</summary>
        public void Clear_Instance(string p_GUID)
        {
            _colPlugins?.Remove(p_GUID);
        }

        private void f_Initialiser(claAppGestionPlugin p_oPlugin, object p_Instance)
        {
            p_oPlugin.EnErreurInitialisation = false;
            p_oPlugin.Message_Erreur_Activation = string.Empty;
            try
            {
                getInterface().GetMethod("Initialiser").Invoke(p_Instance, new object[] { p_oPlugin.Config });
            }
            catch (TargetInvocationException ex)
            {
                p_oPlugin.EnErreurInitialisation = true;
                p_oPlugin.Message_Erreur_Activation = (ex.InnerException ?? ex).Message;
            }
            p_oPlugin.Raffraichir_Statut_Activation();
        }

        /// <summary>
        /// Passe les tâches du planning à Demarrer_Traitement du plug-in de ce GUID ; l'exception du
        /// plug-in remonte à l'appelant.
        /// </summary>
        public void Demarrer_Traitement(string p_GUID)
        {
            try
            {
                getInterface().GetMethod("Demarrer_Traitement").Invoke(Instance(p_GUID), new object[] { Get_Liste_Taches() });
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                throw ex.InnerException;
            }
        }

        private object f_Propriete(object p_Instance, string p_Nom)
        {
            return getInterface().GetProperty(p_Nom).GetValue(p_Instance, null);
        }
    }
}
