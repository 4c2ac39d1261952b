using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning
{
    /// <summary>
    /// Zones d'un mode d'affichage évaluées sur une tâche : une zone de texte est une clé de zone
    /// (claZoneDonnee : « LIB_TACHE », « COD_ENTITE_1 », « PARAM_2_INFO_PROCESS_1 »...) ou un champ de
    /// la liste des champs (« QTE_PREVUE_TACHE », « DTE_PREVUE_MARQUEUR_3 »...) ; une zone de couleur
    /// est une clé claZoneDonnee dont la donnée porte une couleur.
    /// </summary>
    public partial class claAppGestionModeAffichage
    {
        private const string SEPARATEUR_ZONES = " ";

        /// <summary>Les données que lit une clé de zone ; les autres clés sont des champs de la liste des champs.</summary>
        private static readonly string[] s_DonneesZones = { "TACHE", "RESSOURCE", "GROUPE_RESSOURCE", "ENTITE", "ELEMENT_TECHNIQUE", "INFO_PROCESS", "UNITE_OEUVRE", "ACTIVITE_TACHE", "ACTIVITE", "OPERATION" };

        /// <summary>Texte de la zone p_strZone pour la tâche ; vide quand la zone ne donne rien.</summary>
        public string getTexte(claAppGestionTache p_oTache, string p_strZone)
        {
            if (p_oTache == null || !p_oTache.EstCharger || string.IsNullOrWhiteSpace(p_strZone) || p_strZone == "?")
                return string.Empty;
            dsTache1.TACHERow w_Tache = p_oTache.Enregistrement;
            var w_Zone = new claZoneDonnee(p_strZone);
            if (w_Zone.TypeDonnee == "METHODE_CALCUL")
                return f_Format(f_Execute_Methode(p_oTache, w_Zone, string.Empty));
            if (s_DonneesZones.Contains(w_Zone.TypeDonnee))
                return f_Texte_Zone(w_Tache, w_Zone);
            string[] w_Parties = p_strZone.Split('_');
            if (p_strZone.Contains("_MARQUEUR_"))
            {
                var w_Marqueur = _oPlanning.dsTache.TACHE_MARQUEUR.Rows.Find(new object[] { w_Tache.ID_TACHE, short.Parse(w_Parties[w_Parties.Length - 1]) });
                if (w_Marqueur == null)
                    return string.Empty;
                if (p_strZone.StartsWith("PARAM_"))
                    return Convert.ToString(w_Marqueur["DONNEE_PARAM_" + w_Parties[1]]);
                return f_Format(w_Marqueur[p_strZone.StartsWith("DTE_PREVUE_") ? "DATE_RECEPTION_PREVUE" : "DATE_RECEPTION_EFFECTIVE"]);
            }
            // Un champ de la tâche nommé avec le suffixe _TACHE : QTE_PREVUE_TACHE, DATE_FIN_PLUS_TARD_SAISIE_TACHE...
            string w_strColonne = p_strZone.EndsWith("_TACHE") ? p_strZone.Substring(0, p_strZone.Length - "_TACHE".Length) : p_strZone;
            return w_Tache.Table.Columns.Contains(w_strColonne) ? f_Format(w_Tache[w_strColonne]) : string.Empty;
        }

        /// <summary>Couleur de la zone p_strZone pour la tâche (un Color) ; Color.Empty quand la zone n'en donne pas.</summary>
        public object GetCouleur(claAppGestionTache p_oTache, string p_strZone)
        {
            if (p_oTache == null || !p_oTache.EstCharger || string.IsNullOrWhiteSpace(p_strZone))
                return Color.Empty;
            dsTache1.TACHERow w_Tache = p_oTache.Enregistrement;
            var w_Zone = new claZoneDonnee(p_strZone);
            if (w_Zone.TypeDonnee == "METHODE_CALCUL")
            {
                // Une couleur calculée noire ou transparente ne colore pas.
                var w_Calculee = f_Execute_Methode(p_oTache, w_Zone, null) as Color?;
                return w_Calculee == null || w_Calculee.Value.ToArgb() == 0 || w_Calculee.Value.ToArgb() == Color.Black.ToArgb() ? Color.Empty : w_Calculee.Value;
            }
            DataRow w_Row = f_Ligne_Donnee(w_Tache, w_Zone);
            if (w_Zone.Prefixe == "PARAM" || w_Zone.Prefixe == "DREF")
            {
                string w_strCode = f_Texte_Zone(w_Tache, new claZoneDonnee(claZoneDonnee.BuildUniqueKey("PARAM", w_Zone.TypeDonnee, w_Zone.NumDonnee, w_Zone.NumParam)));
                var w_Ref = f_DonneeRef(f_Type_Param(w_Tache, w_Zone), w_strCode);
                return w_Ref == null ? Color.Empty : Color.FromArgb(w_Ref.COULEUR);
            }
            if (w_Row == null || !w_Row.Table.Columns.Contains("COULEUR") || w_Row.IsNull("COULEUR"))
                return Color.Empty;
            return Color.FromArgb(Convert.ToInt32(w_Row["COULEUR"]));
        }

        /// <summary>
        /// Texte de la ligne p_NumLigne de la tâche dans le Gantt : ses zones A, B et C, séparées
        /// d'un blanc ; p_blnTicket ne garde que les zones qui donnent un texte.
        /// </summary>
        public string GetTexteLigne(int p_NumLigne, claAppGestionTache p_oTache, bool p_blnTicket)
        {
            IEnumerable<string> w_Textes = new[] { "A", "B", "C" }.Select(z => getTexte(p_oTache, f_Texte("ZONE_LAYER_" + p_NumLigne + "_" + z)));
            if (p_blnTicket)
                w_Textes = w_Textes.Where(t => t.Length > 0);
            return string.Join(SEPARATEUR_ZONES, w_Textes).Trim();
        }

        /// <summary>
        /// Couleur de la ligne p_NumLigne dans le Gantt : celle de sa zone quand elle est imposée,
        /// sinon celle de la tâche ; pour le ticket (p_blnTicket), une ligne sans couleur imposée
        /// n'en a pas (Color.Empty) et laisse voir le fond du ticket.
        /// </summary>
        public Color GetCouleurLigne(int p_NumLigne, claAppGestionTache p_oTache, bool p_blnTicket)
        {
            if (Convert.ToBoolean(Enregistrement["FLAG_IMPOSE_COULEUR_LAYER_" + p_NumLigne]))
                return (Color)GetCouleur(p_oTache, f_Texte("ZONE_COULEUR_LAYER_" + p_NumLigne));
            return p_blnTicket ? Color.Empty : GetCouleurTicket(p_oTache);
        }

        /// <summary>Couleur de la tâche dans le Gantt (zone ZONE_COULEUR_TACHE), blanche sans couleur.</summary>
        public Color GetCouleurTicket(claAppGestionTache p_oTache)
        {
            var w_Couleur = (Color)GetCouleur(p_oTache, f_Texte("ZONE_COULEUR_TACHE"));
            return w_Couleur.IsEmpty ? Color.White : w_Couleur;
        }

        /// <summary>Couleur de la tâche p_IdTache dans la navigation : sa zone propre si le mode le demande, sinon celle du Gantt.</summary>
        public Color GetCouleurTacheNavigation(long p_IdTache)
        {
            claAppGestionTache w_oTache = null;
            if (!claAppGestionTache.Factory(_oPlanning, p_IdTache, ref w_oTache, true))
                return Color.White;
            if (!Convert.ToBoolean(Enregistrement["FLAG_NAVIGATION_COULEUR_DIFFERENTE"]))
                return GetCouleurTicket(w_oTache);
            var w_Couleur = (Color)GetCouleur(w_oTache, f_Texte("ZONE_COULEUR_NAVIGATION"));
            return w_Couleur.IsEmpty ? Color.White : w_Couleur;
        }

        /// <summary>Texte de la tâche dans la navigation : sa zone propre si le mode le demande, sinon la première ligne du Gantt.</summary>
        public string GetTexteTacheNavigation(claAppGestionTache p_oTache)
        {
            return Convert.ToBoolean(Enregistrement["FLAG_NAVIGATION_TEXTE_DIFFERENT"]) ? getTexte(p_oTache, f_Texte("ZONE_TEXTE_NAVIGATION")) : GetTexteLigne(1, p_oTache, true);
        }

        /// <summary>Textes de la bulle d'une tâche : ses lignes du Gantt qui donnent un texte.</summary>
        public List<string> GetTextesToolTip(claAppGestionTache p_oTache)
        {
            return Enumerable.Range(1, Math.Min((int)Nombre_Ligne_Tache, 5)).Select(i => GetTexteLigne(i, p_oTache, true)).Where(t => t.Length > 0).ToList();
        }

        /// <summary>
        /// Valeur que la méthode de calcul n° NumDonnee de la zone donne pour la tâche et sa
        /// précédente, par le compilateur du planning ; null sans compilateur ou en erreur.
        /// </summary>
        private object f_Execute_Methode(claAppGestionTache p_oTache, claZoneDonnee p_Zone, object p_Defaut)
        {
            if (_oPlanning.Compilateur == null)
                return null;
            object w_Valeur = _oPlanning.Compilateur.ExecuteMethode(p_Zone.NumDonnee, new object[] { p_oTache, p_oTache.GetTachePrecedente(), p_Defaut });
            return _oPlanning.Compilateur.LastExecutionInError ? null : w_Valeur;
        }

        /// <summary>Texte d'une zone claZoneDonnee : code, libellé, identifiant, numéro de semaine, paramètre ou libellé de sa donnée de référence.</summary>
        private string f_Texte_Zone(dsTache1.TACHERow p_Tache, claZoneDonnee p_Zone)
        {
            if (p_Zone.TypeDonnee == "TACHE")
            {
                switch (p_Zone.Prefixe)
                {
                    case "ID":
                        return p_Tache.ID_TACHE.ToString();
                    case "ID_ERP":
                        return p_Tache.ID_TACHE_ERP ?? string.Empty;
                    case "LIB":
                        return p_Tache.LIB_TACHE ?? string.Empty;
                    case "EXT":
                        string[] w_Dates = { "DATE_DEBUT_PLUS_TOT_REELLE", "DATE_FIN_AU_PLUS_TARD_REELLE", "DATE_DEBUT_PLUS_TOT_SAISIE", "DATE_FIN_PLUS_TARD_SAISIE" };
                        if (p_Zone.NumDonnee < 1 || p_Zone.NumDonnee > w_Dates.Length || p_Tache.IsNull(w_Dates[p_Zone.NumDonnee - 1]))
                            return string.Empty;
                        return CultureInfo.CurrentCulture.Calendar.GetWeekOfYear((DateTime)p_Tache[w_Dates[p_Zone.NumDonnee - 1]], CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday).ToString();
                }
            }
            if (p_Zone.Prefixe == "PARAM" || p_Zone.Prefixe == "DREF")
            {
                DataRow w_Porteur = p_Zone.TypeDonnee == "TACHE" ? p_Tache
                    : p_Zone.TypeDonnee == "INFO_PROCESS" ? _oPlanning.dsTache.TACHE_INFO_PROCESS.FindByID_TACHENUM_INFO_PROCESS(p_Tache.ID_TACHE, (short)p_Zone.NumDonnee)
                    : f_Ligne_Donnee(p_Tache, p_Zone);
                string w_strCode = w_Porteur == null ? string.Empty : Convert.ToString(w_Porteur["DONNEE_PARAM_" + p_Zone.NumParam]);
                return p_Zone.Prefixe == "PARAM" ? w_strCode : f_Libelle_DonneeRef(f_Type_Param(p_Tache, p_Zone), w_strCode);
            }
            DataRow w_Row = f_Ligne_Donnee(p_Tache, p_Zone);
            if (w_Row == null)
                return p_Zone.Prefixe == "COD" ? f_Code(p_Tache, p_Zone) : string.Empty;
            string w_strTable = w_Row.Table.TableName;
            string w_strColonne = (p_Zone.Prefixe == "LIB" ? "LIB_" : "COD_") + w_strTable;
            return w_Row.Table.Columns.Contains(w_strColonne) ? Convert.ToString(w_Row[w_strColonne]) : string.Empty;
        }

        /// <summary>Code que la tâche porte pour la donnée de la zone (ressource, section, entité N°, élément technique N°, opération, unité d'œuvre).</summary>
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
                case "ACTIVITE_TACHE":
                case "ACTIVITE":
                case "OPERATION":
                    return p_Tache.COD_ACTIVITE ?? string.Empty;
                case "UNITE_OEUVRE":
                    var w_Ressource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_Tache.COD_RESSOURCE);
                    return w_Ressource == null ? string.Empty : Convert.ToString(w_Ressource["COD_UNITE_OEUVRE"]);
                default:
                    return string.Empty;
            }
        }

        /// <summary>Ligne de la donnée que la zone désigne pour la tâche ; null sans elle.</summary>
        private DataRow f_Ligne_Donnee(dsTache1.TACHERow p_Tache, claZoneDonnee p_Zone)
        {
            string w_strCode = f_Code(p_Tache, p_Zone);
            if (w_strCode.Length == 0)
                return null;
            switch (p_Zone.TypeDonnee)
            {
                case "RESSOURCE":
                    return _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_strCode);
                case "GROUPE_RESSOURCE":
                    return _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(w_strCode);
                case "ENTITE":
                    return _oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE((short)p_Zone.NumDonnee, w_strCode);
                case "ELEMENT_TECHNIQUE":
                    return _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUECOD_ELEMENT_TECHNIQUE((short)p_Zone.NumDonnee, w_strCode);
                case "UNITE_OEUVRE":
                    return _oPlanning.dsUniteOeuvre.UNITE_OEUVRE.FindByCOD_UNITE_OEUVRE(w_strCode);
                default:
                    return _oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(w_strCode);
            }
        }

        /// <summary>Type configuré de la zone paramétrable que la clé désigne (tâche, ressource, entité ou information process).</summary>
        private long f_Type_Param(dsTache1.TACHERow p_Tache, claZoneDonnee p_Zone)
        {
            switch (p_Zone.TypeDonnee)
            {
                case "TACHE":
                    object w_Type = _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE + (p_Zone.NumParam - 1));
                    return w_Type == null ? 0 : Convert.ToInt64(w_Type);
                case "RESSOURCE":
                    return (long)new claAppGestionConfigRessource(_oBag, _oPlanning).Type_Parametre(p_Zone.NumParam);
                case "ENTITE":
                    var w_Entite = _oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE((short)p_Zone.NumDonnee);
                    return w_Entite == null ? 0 : w_Entite.get_TYPE_PARAM(p_Zone.NumParam);
                case "INFO_PROCESS":
                    var w_Info = _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.FindByNUM_INFO_PROCESS((short)p_Zone.NumDonnee);
                    return w_Info == null ? 0 : w_Info.get_TYPE_PARAM(p_Zone.NumParam);
                default:
                    return 0;
            }
        }

        /// <summary>La donnée de référence du code p_strCode dans la liste de la zone de type p_intType ; null hors liste ou sans elle.</summary>
        private dsDonneesReference.DONNEE_REFRow f_DonneeRef(long p_intType, string p_strCode)
        {
            if (string.IsNullOrWhiteSpace(p_strCode) || !claDataZoneParametrable.EstListe(claDataZoneParametrable.GetTypeZone(p_intType)))
                return null;
            return _oPlanning.dsDonneesReference.DONNEE_REF.FindByNUM_DONNEE_REFCOD_DONNEE_REF((short)claDataZoneParametrable.GetNumDonnee(p_intType), p_strCode);
        }

        private string f_Libelle_DonneeRef(long p_intType, string p_strCode)
        {
            return f_DonneeRef(p_intType, p_strCode)?.LIB_DONNEE_REF ?? string.Empty;
        }

        /// <summary>Valeur affichée : date courte (avec l'heure si elle en a une), nombre sans zéros inutiles, texte.</summary>
        private static string f_Format(object p_Valeur)
        {
            switch (p_Valeur)
            {
                case null:
                case DBNull _:
                    return string.Empty;
                case DateTime w_dte:
                    return w_dte.TimeOfDay == TimeSpan.Zero ? w_dte.ToShortDateString() : w_dte.ToShortDateString() + " " + w_dte.ToShortTimeString();
                case double w_dbl:
                    return w_dbl.ToString("0.###");
                case decimal w_dec:
                    return w_dec.ToString("0.###");
                default:
                    return Convert.ToString(p_Valeur);
            }
        }
    }
}
