using System;
using CalreVo.Kernel;

namespace DirectPlanning.AppLayer
{
    public partial class ClaAppPlanning : claAppRoot
    {
        public delegate void GetCompilateurEventHandler(ClaAppPlanning sender, EventArgs e);

        /// <summary>Demandé à l'ouverture : le programme y donne au planning son compilateur de formules.</summary>
        public event GetCompilateurEventHandler GetCompilateur;

        private claAppGestionMethodesCalculCollection _oMethodesCalcul;

        public claAppGestionMethodesCalculCollection MethodesCalculPlanning => _oMethodesCalcul ?? (_oMethodesCalcul = new claAppGestionMethodesCalculCollection(_oBag, this));

        /// <summary>Date du dernier enregistrement du planning (à défaut, de sa création) : la sauvegarde automatique horaire part d'elle.</summary>
        public DateTime DateDerniereSauvegarde { get; private set; } = DateTime.Now;

        /// <summary>Vrai une fois signalé que le répertoire d'import n'existe pas : le message n'est montré qu'une fois.</summary>
        public bool ErreurDossierImport { get; set; }

        private claAppGestionPluginCollection _oPlugins;

        /// <summary>Les plug-ins du planning (table PLUGIN), dans leur ordre.</summary>
        public claAppGestionPluginCollection Collection_Plugins => _oPlugins ?? (_oPlugins = new claAppGestionPluginCollection(_oBag, this));

        /// <summary>Compilateur des formules programmables du planning ; ses erreurs sont dans Errors.</summary>
        public claCompilateur Compilateur { get; set; }

        /// <summary>Demande le compilateur au programme et compile les formules actives du planning.</summary>
        public void Charger_Compilateur()
        {
            GetCompilateur?.Invoke(this, EventArgs.Empty);
            Compilateur?.Compile();
        }

        /// <summary>Charge la tâche p_IdTache du planning dans p_Tache (créée si besoin) ; faux si elle n'existe pas.</summary>
        public bool Factory_Tache(long p_IdTache, ref claAppGestionTache p_Tache, bool p_blnRecharger)
        {
            return claAppGestionTache.Factory(this, p_IdTache, ref p_Tache, p_blnRecharger);
        }
    }
}
