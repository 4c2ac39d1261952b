using System;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailModeAffichage
    {
        private claZoneDonnee Combos_NewZone_Entite(int p_Num_Entite, string p_Label)
        {
            return new claZoneDonnee("COD", "ENTITE", p_Num_Entite, 0, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Entite_Param(int p_Num_Entite, int p_Num_Param, string p_Label)
        {
            return new claZoneDonnee("PARAM", "ENTITE", p_Num_Entite, p_Num_Param, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Element_Technique(int p_Num_Element, string p_Label)
        {
            return new claZoneDonnee("COD", "ELEMENT_TECHNIQUE", p_Num_Element, 0, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Groupe_Ressource(int p_Num, string p_Label)
        {
            return new claZoneDonnee("COD", "GROUPE_RESSOURCE", p_Num, 0, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Ressource(int p_Num, string p_Label)
        {
            return new claZoneDonnee("COD", "RESSOURCE", p_Num, 0, p_Label);
        }

        private claZoneDonnee Combos_NewZone_Ressource_Param(int p_Num, int p_Num_Param, string p_Label)
        {
            return new claZoneDonnee("PARAM", "RESSOURCE", p_Num, p_Num_Param, p_Label);
        }

        /// <summary>Unité d'œuvre de la machine de la tâche, sous son nom quand p_Label est vide.</summary>
        private claZoneDonnee Combos_NewZone_UniteOeuvre(int p_Num, string p_Label)
        {
            return new claZoneDonnee("COD", "UNITE_OEUVRE", p_Num, 0, string.IsNullOrEmpty(p_Label) ? _oLocal.GetText(Asy.Id_Res, "_#1382", "Unité d'œuvre") : p_Label);
        }

        /// <summary>Opération de la tâche, sous son nom quand p_Label est vide.</summary>
        private claZoneDonnee Combos_NewZone_Operation(int p_Num, string p_Label)
        {
            return new claZoneDonnee("COD", "OPERATION", p_Num, 0, string.IsNullOrEmpty(p_Label) ? _oLocal.GetText(Asy.Id_Res, "_#1328", "Opération") : p_Label);
        }

        /// <summary>Un nouveau mode part des échelles de temps par défaut.</summary>
        private void f_Initialiser_Coefficients()
        {
            btn_Echelle_Defaut_Click(this, EventArgs.Empty);
        }
    }
}
