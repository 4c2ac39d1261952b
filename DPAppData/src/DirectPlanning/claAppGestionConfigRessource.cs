using System;
using System.Data;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Configuration des ressources : les dix zones paramétrables (nom et type de chaque zone),
    /// rangées dans le registre du planning (General, SC_General_ZonesDefaut).
    /// </summary>
    public class claAppGestionConfigRessource : claAppGestionRoot
    {
        public claAppGestionConfigRessource(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
        }

        protected override DataTable Table => _oPlanning.dsSysRegistre.SYS_REGISTRE;

        /// <summary>Nom de la zone n (1 à 10) ; le texte vide pour une zone sans nom.</summary>
        public string Label_Parametre(int p_intNumero)
        {
            return Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut,
                eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1 + p_intNumero - 1));
        }

        /// <summary>Type de la zone n (1 à 10), tel qu'enregistré (il peut porter un numéro de fonction, voir claTypeParamComplexe).</summary>
        public eNumTypeZone Type_Parametre(int p_intNumero)
        {
            object w_Valeur = _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut,
                eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1 + p_intNumero - 1);
            return (eNumTypeZone)Convert.ToInt64(w_Valeur ?? 0L);
        }
    }
}
