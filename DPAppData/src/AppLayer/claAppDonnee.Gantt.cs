using System;
using System.Data;
using System.Globalization;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Lecture, pour une tâche, des zones de données qu'un mode d'affichage nomme : une clé de zone
    /// (claZoneDonnee, « LIB_RESSOURCE », « RESSOURCE_1 » sans préfixe : son code), qui est le nom d'une
    /// colonne de la tâche quand elle en a une (« COD_ENTITE_3 »).
    /// Le préfixe dit ce qui est lu de la donnée : COD son code, LIB son libellé, ORDRE son ordre,
    /// PARAM un de ses paramètres, DREF le libellé de la donnée de référence de ce paramètre.
    /// </summary>
    public partial class claAppDonnee
    {
        /// <summary>Marque des lignes de report (tâches à planifier) ajoutée au code d'une projection.</summary>
        private const string MARQUE_REPORT = " [*]";

        /// <summary>La valeur de la zone p_strCle pour la tâche p_Tache, en texte ; vide quand la tâche ou la donnée manque.</summary>
        public string GetDonnee_ByCleDonnee(dsTache1.TACHERow p_Tache, string p_strCle)
        {
            if (p_Tache == null || string.IsNullOrEmpty(p_strCle))
                return string.Empty;
            if (p_Tache.Table.Columns.Contains(p_strCle))
                return Convert.ToString(p_Tache[p_strCle], CultureInfo.CurrentCulture);
            claZoneDonnee w_Zone = new claZoneDonnee(p_strCle);
            string w_strCode = f_Code(p_Tache, w_Zone);
            DataRow w_Row = f_Ligne(w_Zone, w_strCode);
            switch (w_Zone.Prefixe)
            {
                case "COD":
                    return w_strCode;
                case "LIB":
                    return w_Row != null ? Convert.ToString(w_Row[f_Colonne("LIB_", w_Zone)]) : string.Empty;
                case "ORDRE":
                    return w_Row != null && w_Row.Table.Columns.Contains("ORDRE") ? Convert.ToString(w_Row["ORDRE"], CultureInfo.InvariantCulture) : string.Empty;
                case "PARAM":
                    return f_Param(p_Tache, w_Zone, w_Row);
                case "DREF":
                    {
                        string w_strCodeRef = f_Param(p_Tache, w_Zone, w_Row);
                        long w_lngType = f_Type_Param(w_Zone);
                        if (string.IsNullOrEmpty(w_strCodeRef) || claDataZoneParametrable.GetTypeZone(w_lngType) != eNumTypeZone.LISTE_DONNEE_REF)
                            return w_strCodeRef;
                        var w_Ref = _oPlanning.dsDonneesReference.DONNEE_REF.FindByNUM_DONNEE_REFCOD_DONNEE_REF((short)claDataZoneParametrable.GetNumDonnee(w_lngType), w_strCodeRef);
                        return w_Ref != null ? w_Ref.LIB_DONNEE_REF : w_strCodeRef;
                    }
                default:
                    return w_strCode;
            }
        }

        /// <summary>La couleur (ARGB) de la donnée de la zone p_strCle pour la tâche ; -99999999 quand elle n'en a pas.</summary>
        public int GetCouleur_ByCleDonnee(dsTache1.TACHERow p_Tache, string p_strCle)
        {
            const int AUCUNE = -99999999;
            if (p_Tache == null || string.IsNullOrEmpty(p_strCle))
                return AUCUNE;
            claZoneDonnee w_Zone = new claZoneDonnee(p_strCle);
            DataRow w_Row = f_Ligne(w_Zone, f_Code(p_Tache, w_Zone));
            if (w_Zone.Prefixe == "PARAM" || w_Zone.Prefixe == "DREF")
            {
                long w_lngType = f_Type_Param(w_Zone);
                string w_strCodeRef = f_Param(p_Tache, w_Zone, w_Row);
                if (claDataZoneParametrable.GetTypeZone(w_lngType) != eNumTypeZone.LISTE_DONNEE_REF || string.IsNullOrEmpty(w_strCodeRef))
                    return AUCUNE;
                w_Row = _oPlanning.dsDonneesReference.DONNEE_REF.FindByNUM_DONNEE_REFCOD_DONNEE_REF((short)claDataZoneParametrable.GetNumDonnee(w_lngType), w_strCodeRef);
            }
            return w_Row != null && w_Row.Table.Columns.Contains("COULEUR") && !(w_Row["COULEUR"] is DBNull) ? Convert.ToInt32(w_Row["COULEUR"]) : AUCUNE;
        }

        /// <summary>Le nom de la donnée d'une zone : « Ressource », « Section », le libellé d'une famille d'entités...</summary>
        public string GetLabel_ByCleDonnee(string p_strCle)
        {
            claZoneDonnee w_Zone = new claZoneDonnee(p_strCle);
            switch (w_Zone.TypeDonnee)
            {
                case "RESSOURCE":
                    return _oBag.Local.GetText(0, "_#0199", "Ressource");
                case "GROUPE_RESSOURCE":
                    return _oBag.Local.GetText(0, "_#0196", "Section");
                case "ENTITE":
                    return _oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE((short)w_Zone.NumDonnee)?.LABEL_ENTITE ?? string.Empty;
                case "ELEMENT_TECHNIQUE":
                    return _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUE((short)w_Zone.NumDonnee)?.LABEL_ELEMENT_TECHNIQUE ?? string.Empty;
                case "UNITE_OEUVRE":
                    return _oBag.Local.GetText(0, "_#1382", "Unité d'œuvre");
                case "ACTIVITE":
                case "OPERATION":
                    return _oBag.Local.GetText(0, "_#1328", "Opération");
                default:
                    return w_Zone.TypeDonnee;
            }
        }

        /// <summary>Le code de la donnée d'un groupe ou d'une ligne du Gantt, sa clé sans la marque des lignes de report.</summary>
        public string GetCode_ByZone(claZoneDonnee p_Zone, string p_strCle)
        {
            string w_strCode = p_strCle ?? string.Empty;
            return w_strCode.EndsWith(MARQUE_REPORT) ? w_strCode.Substring(0, w_strCode.Length - MARQUE_REPORT.Length) : w_strCode;
        }

        public dsGroupeRessource0.GROUPE_RESSOURCERow GetGroupeRessource_ByZone(claZoneDonnee p_Zone, string p_strCle)
        {
            return _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(GetCode_ByZone(p_Zone, p_strCle));
        }

        public dsEntite0.ENTITERow GetEntite_ByZone(claZoneDonnee p_Zone, string p_strCle)
        {
            return _oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short)p_Zone.NumDonnee, GetCode_ByZone(p_Zone, p_strCle));
        }

        public dsElementTechnique0.ELEMENT_TECHNIQUERow GetElementTechnique_ByZone(claZoneDonnee p_Zone, string p_strCle)
        {
            return _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE((short)p_Zone.NumDonnee, GetCode_ByZone(p_Zone, p_strCle));
        }

        /// <summary>Oublie les données lues : les suivantes sont relues dans leurs tables.</summary>
        public void ResetListes()
        {
            _lstLignes.Clear();
        }

        // Code de la donnée de la zone pour la tâche.
        private string f_Code(dsTache1.TACHERow p_Tache, claZoneDonnee p_Zone)
        {
            switch (p_Zone.TypeDonnee)
            {
                case "RESSOURCE":
                    return p_Tache.COD_RESSOURCE ?? string.Empty;
                case "GROUPE_RESSOURCE":
                    return p_Tache.COD_GROUPE_RESSOURCE ?? string.Empty;
                case "ENTITE":
                    return p_Tache.get_COD_ENTITE(p_Zone.NumDonnee) ?? string.Empty;
                case "ELEMENT_TECHNIQUE":
                    return p_Tache.get_COD_ELEMENT_TECHNIQUE(p_Zone.NumDonnee) ?? string.Empty;
                case "ACTIVITE":
                case "OPERATION":
                    return p_Tache.COD_ACTIVITE ?? string.Empty;
                case "UNITE_OEUVRE":
                    return _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_Tache.COD_RESSOURCE ?? string.Empty)?.COD_UNITE_OEUVRE ?? string.Empty;
                case "TACHE":
                    return Convert.ToString(p_Tache.ID_TACHE, CultureInfo.InvariantCulture);
                default:
                    return string.Empty;
            }
        }

        // Lignes des données déjà lues, par type, numéro et code.
        private readonly System.Collections.Generic.Dictionary<string, DataRow> _lstLignes = new System.Collections.Generic.Dictionary<string, DataRow>();

        // Ligne de la donnée de la zone dont le code est p_strCode ; null pour une donnée sans table.
        private DataRow f_Ligne(claZoneDonnee p_Zone, string p_strCode)
        {
            string w_strCle = p_Zone.TypeDonnee + "|" + p_Zone.NumDonnee + "|" + p_strCode;
            if (!_lstLignes.TryGetValue(w_strCle, out DataRow w_Row) || w_Row == null || w_Row.RowState == DataRowState.Deleted || w_Row.RowState == DataRowState.Detached)
                _lstLignes[w_strCle] = w_Row = f_Lire_Ligne(p_Zone, p_strCode);
            return w_Row;
        }

        private DataRow f_Lire_Ligne(claZoneDonnee p_Zone, string p_strCode)
        {
            switch (p_Zone.TypeDonnee)
            {
                case "RESSOURCE":
                    return _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_strCode);
                case "GROUPE_RESSOURCE":
                    return _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(p_strCode);
                case "ENTITE":
                    return _oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short)p_Zone.NumDonnee, p_strCode);
                case "ELEMENT_TECHNIQUE":
                    return _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE((short)p_Zone.NumDonnee, p_strCode);
                case "ACTIVITE":
                case "OPERATION":
                    return _oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(p_strCode);
                case "UNITE_OEUVRE":
                    return _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.FindByCOD_UNITE_OEUVRE(p_strCode);
                default:
                    return null;
            }
        }

        private static string f_Colonne(string p_strPrefixe, claZoneDonnee p_Zone)
        {
            return p_strPrefixe + (p_Zone.TypeDonnee == "OPERATION" ? "ACTIVITE" : p_Zone.TypeDonnee);
        }

        // Paramètre NumParam de la donnée (de la tâche pour TACHE).
        private string f_Param(dsTache1.TACHERow p_Tache, claZoneDonnee p_Zone, DataRow p_Row)
        {
            if (p_Zone.TypeDonnee == "TACHE")
                return p_Tache.get_DONNEE_PARAM(p_Zone.NumParam) ?? string.Empty;
            string w_strColonne = "DONNEE_PARAM_" + p_Zone.NumParam.ToString(CultureInfo.InvariantCulture);
            return p_Row != null && p_Row.Table.Columns.Contains(w_strColonne) ? Convert.ToString(p_Row[w_strColonne]) : string.Empty;
        }

        // Type du paramètre NumParam de la donnée de la zone, tel que sa configuration le donne.
        private long f_Type_Param(claZoneDonnee p_Zone)
        {
            string w_strColonne = "TYPE_PARAM_" + p_Zone.NumParam.ToString(CultureInfo.InvariantCulture);
            DataRow w_Config = null;
            switch (p_Zone.TypeDonnee)
            {
                case "ENTITE":
                    w_Config = _oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE((short)p_Zone.NumDonnee);
                    break;
                case "RESSOURCE":
                    return Convert.ToInt64(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, (eCleSysRegistre_Ressource)(16 + p_Zone.NumParam - 1)) ?? 0);
            }
            return w_Config != null && w_Config.Table.Columns.Contains(w_strColonne) && !(w_Config[w_strColonne] is DBNull) ? Convert.ToInt64(w_Config[w_strColonne]) : 0;
        }
    }
}
