using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DirectPlanning
{
    public partial class claAppGestionConfigInformationProcess
    {
        /// <summary>Vrai après un Supprimer qui a effacé les valeurs de tâches : le planning est à redessiner.</summary>
        public bool Actualise_Planning { get; private set; }

        /// <summary>Ce que la suppression efface : les tâches qui portent des valeurs de cette information process, une ligne chacune ; vide sans elles.</summary>
        public string Controle_Suppression_Non_bloquant()
        {
            var w_Lignes = new List<string>();
            foreach (DataRow w_Row in f_Valeurs_Taches())
            {
                dsTache1.TACHERow w_Tache = _oPlanning.dsTache.TACHE.FindByID_TACHE((long)w_Row["ID_TACHE"]);
                w_Lignes.Add(Texte("Tâche %1 %2", w_Row["ID_TACHE"].ToString(), w_Tache?.LIB_TACHE ?? string.Empty).TrimEnd());
            }
            return string.Join(Environment.NewLine, w_Lignes);
        }

        /// <summary>Supprime l'information process et les valeurs que les tâches en portent.</summary>
        public override bool Supprimer()
        {
            if (!EstCharger || !f_Modifiable())
                return false;
            List<DataRow> w_Valeurs = f_Valeurs_Taches().ToList();
            foreach (DataRow w_Row in w_Valeurs)
                w_Row.Delete();
            Actualise_Planning |= w_Valeurs.Count > 0;
            return base.Supprimer();
        }

        private IEnumerable<DataRow> f_Valeurs_Taches()
        {
            return _oPlanning.dsTache.TACHE_INFO_PROCESS.Select("NUM_INFO_PROCESS = " + Enregistrement.NUM_INFO_PROCESS, "ID_TACHE", DataViewRowState.CurrentRows);
        }
    }
}
