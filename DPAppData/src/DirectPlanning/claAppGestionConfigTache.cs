using System;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Configuration des tâches : les dix zones paramétrables (nom et type de chaque zone), rangées
    /// dans le registre du planning (General, L_SOUSCHAPITRE_TACHES_CONFIGURABLES).
    /// </summary>
    public class claAppGestionConfigTache
    {
        private readonly ClaAppPlanning _oPlanning;
        private readonly string[] _tabLabels = new string[10];
        private readonly eNumTypeZone[] _tabTypes = new eNumTypeZone[10];

        public claAppGestionConfigTache(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oPlanning = p_oPlanning;
        }

        public bool EstCharger { get; private set; }

        /// <summary>Lit les noms et types des dix zones ; la configuration des tâches est unique (p_Code n'est pas lu).</summary>
        public bool Charger(string p_Code = "")
        {
            for (int i = 0; i < 10; i++)
            {
                _tabLabels[i] = Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1 + i)) ?? string.Empty;
                _tabTypes[i] = (eNumTypeZone)Convert.ToInt64(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE + i) ?? 0L);
            }
            EstCharger = true;
            return true;
        }

        /// <summary>La zone n (1 à 10) a un nom : elle est en usage.</summary>
        public bool Parametre_Actif(int p_intNumero) => Label_Parametre(p_intNumero).Trim().Length > 0;

        public string Label_Parametre(int p_intNumero) => _tabLabels[p_intNumero - 1] ?? string.Empty;

        /// <summary>Type de la zone n (1 à 10), tel qu'enregistré (il peut porter un numéro de fonction, voir claTypeParamComplexe).</summary>
        public eNumTypeZone Type_Parametre(int p_intNumero) => _tabTypes[p_intNumero - 1];
    }
}
