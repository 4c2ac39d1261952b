using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Les plug-ins du planning, dans leur ordre (PLUGIN.ORDRE), chacun chargé sur sa ligne ; un
    /// plug-in garde le même objet tant que sa ligne est dans la table, et avec lui son état
    /// d'activation et le résultat de sa dernière exécution.
    /// </summary>
    public class claAppGestionPluginCollection : IEnumerable<claAppGestionPlugin>
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        private readonly Dictionary<string, claAppGestionPlugin> _dicPlugins = new Dictionary<string, claAppGestionPlugin>();

        public event claAppGestionRoot.Message_CourtEventHandler Message_Court;

        public claAppGestionPluginCollection(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        private claAppGestionPlugin f_Plugin(dsPlugin.PLUGINRow p_Row)
        {
            if (_dicPlugins.TryGetValue(p_Row.GUID, out claAppGestionPlugin w_Plugin) && ReferenceEquals(w_Plugin.Enregistrement, p_Row))
                return w_Plugin;
            w_Plugin = new claAppGestionPlugin(_oBag, _oPlanning);
            w_Plugin.Charger(p_Row.GUID);
            _dicPlugins[p_Row.GUID] = w_Plugin;
            return w_Plugin;
        }

        public IEnumerator<claAppGestionPlugin> GetEnumerator()
        {
            dsPlugin.PLUGINDataTable w_Table = _oPlanning.dsPlugin.PLUGIN;
            List<claAppGestionPlugin> w_Liste = new List<claAppGestionPlugin>();
            foreach (dsPlugin.PLUGINRow w_Row in w_Table.Select(string.Empty, w_Table.ORDREColumn.ColumnName))
                w_Liste.Add(f_Plugin(w_Row));
            return w_Liste.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>Le plug-in de ce GUID ; null si le planning ne l'a pas.</summary>
        public claAppGestionPlugin FindByGUID(string p_GUID)
        {
            dsPlugin.PLUGINRow w_Row = p_GUID == null ? null : _oPlanning.dsPlugin.PLUGIN.FindByGUID(p_GUID);
            return w_Row == null ? null : f_Plugin(w_Row);
        }

        /// <summary>
        /// Exécute le plug-in de ce GUID sur les tâches du planning s'il est chargé ; le résultat est
        /// noté sur le plug-in, et un échec (ou le message du plug-in) passe par Message_Court.
        /// </summary>
        public bool Lancer_Traitement(string p_GUID)
        {
            claAppGestionPlugin w_Plugin = FindByGUID(p_GUID);
            if (w_Plugin == null)
                return false;
            w_Plugin.Raffraichir_Statut_Activation();
            if (w_Plugin.StatutActivation != eStatutActivationPlugin.InstanceReussi)
            {
                f_Message(_oBag.Local.GetText(1, null, "Le plugin '%1' n'est pas chargé.", w_Plugin.Libelle), w_Plugin.Libelle, MessageBoxIcon.Exclamation);
                return false;
            }
            try
            {
                _oPlanning.Plugins.Demarrer_Traitement(p_GUID);
            }
            catch (Exception ex)
            {
                w_Plugin.Noter_Execution(false, ex.Message);
                f_Message(_oBag.Local.GetText(1, null, "L'exécution du plugin '%1' a échoué : %2", w_Plugin.Libelle, ex.Message), w_Plugin.Libelle, MessageBoxIcon.Stop);
                return false;
            }
            string w_strMessage = Convert.ToString(_oPlanning.Plugins.Lire(p_GUID, "Message"));
            w_Plugin.Noter_Execution(true, w_strMessage);
            if (!string.IsNullOrEmpty(w_strMessage))
                f_Message(w_strMessage, w_Plugin.Libelle, MessageBoxIcon.Information);
            return true;
        }

        private void f_Message(string p_strMessage, string p_strTitre, MessageBoxIcon p_Icon)
        {
            Message_Court?.Invoke(p_strMessage, p_strTitre, MessageBoxButtons.OK, p_Icon, new AppGestionArg());
        }
    }
}
