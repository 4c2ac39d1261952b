using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Moteur d'une liste paramétrable de tâches (recherche, liste, localisateur, export
    /// automatique) : la liste des champs qu'elle peut montrer (dsListeConfig), la lecture des
    /// tâches retenues par ses restrictions, ses filtres (expressions de DataTable) et son tri, et
    /// l'écriture du fichier d'export qu'elle nomme.
    /// </summary>
    public partial class claAppListeParamTache
    {
        /// <summary>Champs que la lecture donne toujours.</summary>
        private static readonly string[] s_ChampsTechniques = { "ID_TACHE", "COD_RESSOURCE", "FLAG_TACHE_A_PLANIFIER" };

        /// <summary>
        /// Libellés des colonnes des tâches : les textes que le programme leur donne ailleurs (code dans les textes de
        /// la fenêtre principale, jeu 0 ; sans code, celui de la bibliothèque de script). Une colonne absente n'est pas offerte.
        /// </summary>
        private static readonly Dictionary<string, (string Code, string Texte)> s_LibellesTache = new Dictionary<string, (string Code, string Texte)>
        {
            ["ID_TACHE"] = ("_#0331", "N° de la tâche"),
            ["ID_TACHE_ERP"] = ("_#1748", "Identifiant ERP de la tâche"),
            ["LIB_TACHE"] = ("_#1329", "Descriptif de la tâche"),
            ["MEMO_TACHE"] = ("_#1378", "Notes"),
            ["COD_ACTIVITE"] = ("_#1743", "Code opération"),
            ["COD_RESSOURCE"] = ("_#1741", "Code machine"),
            ["COD_GROUPE_RESSOURCE"] = ("_#0197", "Code section"),
            ["SUP_COD_CALENDRIER"] = ("_#0810", "Calendrier"),
            ["DATE_DEBUT_TACHE"] = ("_#0644", "Début"),
            ["DATE_FIN_TACHE"] = ("_#0645", "Fin"),
            ["DATE_DEBUT_TACHE_DECLAREE"] = ("_#3498", "Date de début réelle de la tâche"),
            ["DATE_FIN_TACHE_DECLAREE"] = ("_#3950", "Date de fin réelle de la tâche"),
            ["DATE_DEBUT_PLUS_TOT_CALCULEE"] = (null, "Date de début au plus tôt imposée par les tâches en amont"),
            ["DATE_DEBUT_PLUS_TOT_SAISIE"] = ("_#1750", "Date de début au plus tôt imposée"),
            ["DATE_DEBUT_PLUS_TOT_REELLE"] = ("_#3279", "Date de début au plus tôt réelle"),
            ["DATE_FIN_PLUS_TARD_CALCULEE"] = (null, "Date de fin au plus tard imposée par les tâches en aval"),
            ["DATE_FIN_PLUS_TARD_SAISIE"] = ("_#1751", "Date de fin au plus tard imposée"),
            ["DATE_FIN_AU_PLUS_TARD_REELLE"] = ("_#3280", "Date de fin au plus tard réelle"),
            ["DEGRE_AVANCEMENT"] = ("_#1796", "Etat d'avancement"),
            ["QTE_PREVUE"] = ("_#1343", "Quantité prévue"),
            ["QTE_REALISEE"] = ("_#1351", "Quantité réalisée"),
            ["QTE_NON_CONFORME"] = (null, "Quantité non conforme"),
            ["DUREE_TACHE_PLANIFIEE"] = ("_#0650", "Durée"),
            ["DUREE_PASSAGE_PREVUE"] = ("_#1346", "Passage prévu"),
            ["DUREE_PASSAGE_PLANIFIEE"] = ("_#1583", "Durée de passage"),
            ["DUREE_PASSAGE_REALISEE"] = ("_#1356", "Passage réalisé"),
            ["DUREE_REGLAGE_PREVUE"] = (null, "Durée de réglage prévue de la tâche"),
            ["DUREE_REGLAGE_PLANIFIEE"] = ("_#1582", "Durée de réglage"),
            ["DUREE_REGLAGE_REALISEE"] = ("_#1354", "Réglage réalisé"),
            ["DUREE_ARRETS_REALISEE"] = (null, "Durée des arrêts de passage réalisés"),
            ["DUREE_ARRETS_REGLAGE_REALISEE"] = (null, "Durée des arrêts de réglage réalisés"),
            ["FLAG_TACHE_A_PLANIFIER"] = ("_#1331", "Tâche à planifier"),
            ["FLAG_TACHE_COMMENCEE"] = ("_#3342", "Tâche commencée"),
            ["FLAG_TACHE_TERMINEE"] = ("_#1373", "Tâche terminée"),
            ["FLAG_TACHE_VERROUILLEE"] = ("_#1332", "Tâche verrouillée"),
            ["FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE"] = ("_#1388", "Temps de réglage imposé"),
            ["FLAG_IMPOSE_DUREE_PASSAGE_PREVUE"] = (null, "Indique si la durée de passage prévue est imposée"),
            ["FLAG_REGLAGE_REALISE_TERMINE"] = ("_#1355", "Réglage terminé"),
            ["LIB_ALERTE_MANUELLE"] = ("_#1749", "Libellé Alerte manuelle"),
            ["LIB_ALERTE_COMMENTAIRE"] = ("_#0509", "Commentaires"),
            ["NB_UO_PRODUIRE_PAR_UO_OPERATOIRE"] = (null, "Nombre d'unités à produire par unité opératoire"),
            ["NB_UO_CADENCE_PAR_UO_OPERATOIRE"] = (null, "Nombre d'unité d'oeuvre de cadence par unité opératoire"),
        };

        /// <summary>Colonnes d'une liste neuve, dans leur ordre.</summary>
        private static readonly string[] s_ChampsDefaut = { "LIB_TACHE", "LIB_RESSOURCE", "DATE_DEBUT_TACHE", "DATE_FIN_TACHE" };

        public event VSProcessingStepEventHandler ProcessingStep;

        public dsListeConfig dsListeConfig { get; } = new dsListeConfig();

        /// <summary>Filtres (expressions de DataTable sur les champs de la liste) joints par ET ; vides : aucun.</summary>
        public string Filtre_Primaire { get; set; } = string.Empty;
        public string Filtre_Secondaire { get; set; } = string.Empty;

        public claXMLListeParamTacheOptions Options { get; set; } = new claXMLListeParamTacheOptions();

        /// <summary>Réglages de la liste lue par Liste_Charger_Dataset et écrite par Exporter.</summary>
        public claXMLListeParamTache Origine { get; set; } = new claXMLListeParamTache();

        public string Nom_Liste { get; set; } = string.Empty;

        public bool Flag_Inclure_Non_Planifie { get; set; } = true;

        /// <summary>Ressources retenues ; vide : toutes.</summary>
        public List<string> Liste_Ressources { get; set; } = new List<string>();

        /// <summary>Sections retenues ; vide : toutes.</summary>
        public List<string> Liste_Groupes_Ressource { get; set; } = new List<string>();

        /// <summary>Tâches retenues ; vide : toutes.</summary>
        public List<long> Liste_Taches { get; set; } = new List<long>();

        /// <summary>Fenêtre des tâches planifiées retenues : celles qui la touchent.</summary>
        public DateTime Restriction_Date_Debut { get; set; } = DateTime.MinValue;
        public DateTime Restriction_Date_Fin { get; set; } = DateTime.MaxValue;

        /// <summary>Tâches lues par Liste_Charger_Dataset, dans l'ordre du tri de la liste.</summary>
        public DataTable Table_Liste { get; private set; } = new DataTable("dt_liste");

        /// <summary>
        /// Remplit la liste des champs : ceux des tâches, ceux de leur ressource, section et opération, et ceux des entités configurées.
        /// Relue, elle garde les coches, places, largeurs et filtres que la fenêtre qui la montre y a mis.
        /// </summary>
        public void Initialiser()
        {
            var w_Etats = dsListeConfig.dtListeChamp.Select().ToDictionary(r => (string)r["FieldName"], r => (r["Checked"], r["Order"], r["Width"], r["FilterText"]));
            dsListeConfig.Clear();
            f_Ajouter_Groupe("TACHE", Texte("Tâche"));
            f_Ajouter_Groupe("RESSOURCE", Texte("Ressource"));
            foreach (DataColumn w_Col in _oPlanning.dsTache.TACHE.Columns)
            {
                string w_strLibelle = f_Libelle_Colonne_Tache(w_Col.ColumnName);
                if (w_strLibelle != null)
                    f_Ajouter_Champ("TACHE", w_Col.ColumnName, w_strLibelle, w_Col.DataType, string.Empty, 0);
            }
            f_Ajouter_Champ("RESSOURCE", "LIB_RESSOURCE", Texte("Libellé de la ressource"), typeof(string), "RESSOURCE", 0);
            f_Ajouter_Champ("RESSOURCE", "NUM_ORDRE_RESSOURCE", Texte("Ordre de la ressource"), typeof(short), string.Empty, 0);
            f_Ajouter_Champ("RESSOURCE", "LIB_GROUPE_RESSOURCE", Texte("Libellé de la section"), typeof(string), "GROUPE_RESSOURCE", 0);
            f_Ajouter_Champ("TACHE", "LIB_ACTIVITE", Texte("Libellé de l'opération"), typeof(string), "ACTIVITE", 0);
            foreach (dsConfigEntite0.CONFIG_ENTITERow w_Entite in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Select(string.Empty, "NUM_ENTITE", DataViewRowState.CurrentRows))
                f_Ajouter_Champ("TACHE", "LIB_ENTITE_" + w_Entite.NUM_ENTITE, w_Entite.LABEL_LIB_ENTITE, typeof(string), "ENTITE", w_Entite.NUM_ENTITE);
            foreach (dsListeConfig.dtListeChampRow w_Row in dsListeConfig.dtListeChamp)
                if (w_Etats.TryGetValue(w_Row.FieldName, out var w_Etat))
                    (w_Row["Checked"], w_Row["Order"], w_Row["Width"], w_Row["FilterText"]) = w_Etat;
        }

        /// <summary>Libellé d'une colonne des tâches dans la liste des champs ; null pour une zone ou une entité non configurée, ou une colonne sans libellé.</summary>
        internal string f_Libelle_Colonne_Tache(string p_strColonne)
        {
            int w_Num = int.TryParse(p_strColonne.Substring(p_strColonne.LastIndexOf('_') + 1), out int w_n) ? w_n : 0;
            if (p_strColonne.StartsWith("DONNEE_PARAM_"))
            {
                object w_Nom = _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1 + (w_Num - 1));
                return string.IsNullOrWhiteSpace(w_Nom as string) ? null : (string)w_Nom;
            }
            if (p_strColonne.StartsWith("COD_ENTITE_"))
                return _oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE((short)w_Num)?.LABEL_COD_ENTITE;
            if (p_strColonne.StartsWith("COD_ELEMENT_TECHNIQUE_"))
                return _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Find((short)w_Num)?["LABEL_COD_ELEMENT_TECHNIQUE"] as string;
            return s_LibellesTache.TryGetValue(p_strColonne, out (string Code, string Texte) w_Libelle) ? _oBag.Local.GetText(0, w_Libelle.Code, w_Libelle.Texte).Trim(' ', ':') : null;
        }

        private void f_Ajouter_Groupe(string p_strGroupe, string p_strLibelle)
        {
            var w_Row = (dsListeConfig.dtListeGroupeRow)dsListeConfig.dtListeGroupe.NewRow();
            w_Row.GroupName = p_strGroupe;
            w_Row.LongName = p_strLibelle;
            w_Row["Position"] = (short)dsListeConfig.dtListeGroupe.Rows.Count;
            dsListeConfig.dtListeGroupe.Rows.Add(w_Row);
        }

        private void f_Ajouter_Champ(string p_strGroupe, string p_FieldName, string p_strLibelle, Type p_Type, string p_JoinTable, int p_NumDonnee)
        {
            var w_Row = (dsListeConfig.dtListeChampRow)dsListeConfig.dtListeChamp.NewRow();
            w_Row.FieldName = p_FieldName;
            w_Row.LongName = p_strLibelle;
            w_Row.HeaderText = p_strLibelle;
            w_Row["GroupName"] = p_strGroupe;
            w_Row.JoinTable = p_JoinTable;
            w_Row.NumDonnee = (short)p_NumDonnee;
            if (p_JoinTable.Length > 0)
            {
                w_Row.CodColumn = p_JoinTable == "ENTITE" ? "COD_ENTITE_" + p_NumDonnee : "COD_" + p_JoinTable;
                w_Row.JoinCodColumn = "COD_" + p_JoinTable;
                w_Row.JoinDataColumn = "LIB_" + p_JoinTable;
                w_Row.PickerEnabled = true;
            }
            w_Row.id_Style = (short)f_Style(p_Type);
            w_Row.GridEnabled = true;
            w_Row.FilterEnabled = true;
            w_Row.Visible = true;
            w_Row.Width = (short)(p_Type == typeof(string) ? 120 : 80);
            w_Row.DecimalDigits = (short)(p_Type == typeof(double) || p_Type == typeof(decimal) ? 2 : 0);
            w_Row.Order = -1;
            w_Row["PickerPosition"] = (short)dsListeConfig.dtListeChamp.Rows.Count;
            w_Row["Planning_Industrie"] = true;
            w_Row["Planning_Projet"] = true;
            w_Row["Planning_Service"] = true;
            dsListeConfig.dtListeChamp.Rows.Add(w_Row);
        }

        private static eSchemaStyleChampListe f_Style(Type p_Type)
        {
            if (p_Type == typeof(DateTime))
                return eSchemaStyleChampListe.DATETIME_ONLY;
            if (p_Type == typeof(bool))
                return eSchemaStyleChampListe.BOOLEAN_ONLY;
            if (p_Type == typeof(double) || p_Type == typeof(decimal))
                return eSchemaStyleChampListe.FLOAT_ONLY;
            if (p_Type == typeof(short) || p_Type == typeof(int) || p_Type == typeof(long))
                return eSchemaStyleChampListe.INTEGER_ONLY;
            return eSchemaStyleChampListe.Schema_Style_Texte_Gauche;
        }

        /// <summary>Liste neuve : les colonnes par défaut.</summary>
        public claXMLListeParamTache Get_New_ListeParam()
        {
            var w_oXML = new claXMLListeParamTache();
            foreach (string w_Champ in s_ChampsDefaut)
            {
                dsListeConfig.dtListeChampRow w_Row = dsListeConfig.dtListeChamp.FindByFieldName(w_Champ);
                if (w_Row != null)
                    f_Ajouter_Champ_New_ListeParam(w_oXML, w_Champ, w_Row.Width);
            }
            return w_oXML;
        }

        /// <summary>Ajoute la colonne p_FieldName, de largeur p_Width, après les colonnes de la liste.</summary>
        public void f_Ajouter_Champ_New_ListeParam(claXMLListeParamTache p_oXML, string p_FieldName, int p_Width)
        {
            p_oXML.Tableau_Champs.Add(new claXMLListeParamChamp { FieldName = p_FieldName, Width = p_Width, Position = p_oXML.Tableau_Champs.Count });
        }

        /// <summary>
        /// Remplace la première table de p_ds par les tâches retenues (restrictions de ressources,
        /// de tâches, de dates et d'options), une colonne par champ coché ou obligatoire, puis ne
        /// garde que les lignes qui passent les filtres primaire et secondaire.
        /// </summary>
        public void Fill_Liste(DataSet p_ds, dsListeConfig.dtListeChampDataTable p_dtChamps, eDemandeRequeteSQL p_Demande)
        {
            DataTable w_dt = p_ds.Tables[0];
            w_dt.Clear();
            w_dt.PrimaryKey = null;
            w_dt.Columns.Clear();
            f_Ajouter_Colonnes(w_dt, p_dtChamps);
            w_dt.PrimaryKey = new[] { w_dt.Columns["ID_TACHE"] };

            foreach (dsTache1.TACHERow w_Tache in _oPlanning.dsTache.TACHE.Select(string.Empty, "ID_TACHE", DataViewRowState.CurrentRows))
            {
                if (!f_Retenue(w_Tache))
                    continue;
                DataRow w_Ligne = w_dt.NewRow();
                f_Remplir(w_Ligne, w_Tache);
                w_dt.Rows.Add(w_Ligne);
            }

            string w_strFiltre = f_Filtre();
            if (w_strFiltre.Length > 0)
            {
                var w_Gardees = new HashSet<DataRow>(f_Selectionner(w_dt, w_strFiltre));
                foreach (DataRow w_Ligne in w_dt.Rows.Cast<DataRow>().Where(r => !w_Gardees.Contains(r)).ToList())
                    w_dt.Rows.Remove(w_Ligne);
            }
            w_dt.AcceptChanges();
        }

        /// <summary>
        /// Filtres joints par ET, ce qu'y écrit la recherche (zones de filtre en syntaxe SQL Server) lu par DataTable : les dates
        /// CONVERT(datetime,'yyyyMMdd',112) ou 'yyyy-MM-dd HH:mm:ss.fff',121) comme #MM/dd/yyyy ...#, LEN(RTRIM(x)) comme LEN(TRIM(x)) ;
        /// year([col]) et month([col]) sont lus par f_Selectionner.
        /// </summary>
        private string f_Filtre()
        {
            string w_strFiltre = string.Join(" AND ", new[] { Filtre_Primaire, Filtre_Secondaire }.Where(f => !string.IsNullOrWhiteSpace(f)).Select(f => "(" + f + ")"));
            return Regex.Replace(w_strFiltre.Replace("LEN(RTRIM(", "LEN(TRIM("), @"CONVERT\(datetime,'(\d{4})-?(\d\d)-?(\d\d)([^']*)',1(12|21)\)", "#$2/$3/$1$4#");
        }

        /// <summary>
        /// Lignes de p_dt qui passent le filtre p_strFiltre (f_Filtre) ; year([col]) et month([col]), que DataTable ne connaît pas,
        /// y lisent une colonne [year(col)] ou [month(col)] ajoutée le temps de la sélection, remplie de l'année ou du mois de la date col.
        /// </summary>
        private static DataRow[] f_Selectionner(DataTable p_dt, string p_strFiltre)
        {
            var w_Provisoires = new List<DataColumn>();
            string w_strFiltre = Regex.Replace(p_strFiltre, @"\b(year|month)\(\[([^\]]+)\]\)", w_Partie =>
            {
                string w_Nom = w_Partie.Groups[1].Value + "(" + w_Partie.Groups[2].Value + ")";
                if (!p_dt.Columns.Contains(w_Nom))
                {
                    DataColumn w_Col = p_dt.Columns.Add(w_Nom, typeof(int));
                    w_Provisoires.Add(w_Col);
                    foreach (DataRow w_Ligne in p_dt.Rows)
                        if (w_Ligne[w_Partie.Groups[2].Value] is DateTime w_Date)
                            w_Ligne[w_Col] = w_Partie.Groups[1].Value == "year" ? w_Date.Year : w_Date.Month;
                }
                return "[" + w_Nom + "]";
            });
            try
            {
                return p_dt.Select(w_strFiltre);
            }
            finally
            {
                foreach (DataColumn w_Col in w_Provisoires)
                    p_dt.Columns.Remove(w_Col);
            }
        }

        /// <summary>Colonnes de la liste ajoutées à p_dt : les champs techniques, puis chaque champ coché ou obligatoire (trié, filtré) de p_dtChamps, du type de sa colonne.</summary>
        private void f_Ajouter_Colonnes(DataTable p_dt, dsListeConfig.dtListeChampDataTable p_dtChamps)
        {
            List<string> w_Champs = s_ChampsTechniques.ToList();
            foreach (dsListeConfig.dtListeChampRow w_Row in p_dtChamps)
                if ((w_Row.Checked || w_Row.Required) && !w_Champs.Contains(w_Row.FieldName))
                    w_Champs.Add(w_Row.FieldName);
            foreach (string w_Champ in w_Champs)
                p_dt.Columns.Add(w_Champ, f_Type_Champ(w_Champ));
        }

        private Type f_Type_Champ(string p_Champ)
        {
            DataColumn w_Source = _oPlanning.dsTache.TACHE.Columns[p_Champ];
            if (w_Source != null)
                return w_Source.DataType;
            return p_Champ == "NUM_ORDRE_RESSOURCE" ? typeof(short) : typeof(string);
        }

        /// <summary>Vrai quand la tâche passe les restrictions de la liste (sans ses filtres).</summary>
        private bool f_Retenue(dsTache1.TACHERow p_Tache)
        {
            if (Liste_Taches.Count > 0 && !Liste_Taches.Contains(p_Tache.ID_TACHE))
                return false;
            if (Liste_Ressources.Count > 0 && !Liste_Ressources.Contains(p_Tache.COD_RESSOURCE))
                return false;
            if (Liste_Groupes_Ressource.Count > 0 && !Liste_Groupes_Ressource.Contains(Convert.ToString(p_Tache["COD_GROUPE_RESSOURCE"])))
                return false;
            if (p_Tache.FLAG_TACHE_TERMINEE && !Options.Inclure_Termine)
                return false;
            if (Options.Uniq_Verrouille && !p_Tache.FLAG_TACHE_VERROUILLEE)
                return false;
            if (Options.Uniq_AControler && !Convert.ToBoolean(p_Tache["SUP_A_CONTROLER"]))
                return false;
            if (p_Tache.FLAG_TACHE_A_PLANIFIER)
                return Flag_Inclure_Non_Planifie;
            if (Options.Uniq_Tache_Commencant_Periode)
                return p_Tache.DATE_DEBUT_TACHE >= Restriction_Date_Debut && p_Tache.DATE_DEBUT_TACHE < Restriction_Date_Fin;
            return p_Tache.DATE_FIN_TACHE >= Restriction_Date_Debut && p_Tache.DATE_DEBUT_TACHE < Restriction_Date_Fin;
        }

        /// <summary>Valeurs des champs de la ligne pour la tâche : ses colonnes, et celles de sa ressource, section, opération et entités.</summary>
        private void f_Remplir(DataRow p_Ligne, dsTache1.TACHERow p_Tache)
        {
            DataRow w_Ressource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(p_Tache.COD_RESSOURCE);
            foreach (DataColumn w_Col in p_Ligne.Table.Columns)
            {
                string w_Champ = w_Col.ColumnName;
                object w_Valeur;
                if (p_Tache.Table.Columns.Contains(w_Champ))
                    w_Valeur = p_Tache[w_Champ];
                else if (w_Champ == "LIB_RESSOURCE")
                    w_Valeur = w_Ressource?["LIB_RESSOURCE"];
                else if (w_Champ == "NUM_ORDRE_RESSOURCE")
                    w_Valeur = w_Ressource?["ORDRE"];
                else if (w_Champ == "LIB_GROUPE_RESSOURCE")
                    w_Valeur = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE.FindByCOD_GROUPE_RESSOURCE(Convert.ToString(p_Tache["COD_GROUPE_RESSOURCE"]))?["LIB_GROUPE_RESSOURCE"];
                else if (w_Champ == "LIB_ACTIVITE")
                    w_Valeur = _oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(p_Tache.COD_ACTIVITE)?.LIB_ACTIVITE;
                else if (w_Champ.StartsWith("LIB_ENTITE_"))
                {
                    short w_Num = short.Parse(w_Champ.Substring("LIB_ENTITE_".Length));
                    w_Valeur = _oPlanning.dsEntite.ENTITE.FindByNUM_ENTITECOD_ENTITE(w_Num, p_Tache.get_COD_ENTITE(w_Num))?.LIB_ENTITE;
                }
                else
                    w_Valeur = null;
                p_Ligne[w_Col] = w_Valeur ?? DBNull.Value;
            }
        }

        /// <summary>Relit dans la ligne de la liste les valeurs de sa tâche (modifiée depuis la lecture).</summary>
        public void Refresh_Datarow_Liste(DataRow p_Ligne)
        {
            dsTache1.TACHERow w_Tache = _oPlanning.dsTache.TACHE.FindByID_TACHE(Convert.ToInt64(p_Ligne["ID_TACHE"]));
            if (w_Tache != null)
                f_Remplir(p_Ligne, w_Tache);
        }

        /// <summary>Vrai quand la tâche p_IdTache, hors de la liste lue, y entre désormais (restrictions et filtres).</summary>
        public bool ControleTacheDansListe(long p_IdTache)
        {
            dsTache1.TACHERow w_Tache = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache);
            if (w_Tache == null || w_Tache.RowState == DataRowState.Deleted || !f_Retenue(w_Tache))
                return false;
            string w_strFiltre = f_Filtre();
            if (w_strFiltre.Length == 0)
                return true;
            // Les colonnes que Fill_Liste donne à la liste, lue par la fenêtre (Table_Liste n'a alors aucune colonne) ou par Liste_Charger_Dataset.
            var w_dt = new DataTable();
            f_Ajouter_Colonnes(w_dt, dsListeConfig.dtListeChamp);
            DataRow w_Ligne = w_dt.NewRow();
            f_Remplir(w_Ligne, w_Tache);
            w_dt.Rows.Add(w_Ligne);
            return f_Selectionner(w_dt, w_strFiltre).Length == 1;
        }

        /// <summary>Codes et libellés que le filtre d'un champ joint propose : ressources, sections, opérations, valeurs de l'entité p_NumDonnee.</summary>
        public void Fill_Picker_CodeLibelle(string p_JoinTable, int p_NumDonnee, ref DataSet p_ds, ref string p_Tri)
        {
            DataTable w_Source;
            switch (p_JoinTable)
            {
                case "RESSOURCE":
                    w_Source = _oPlanning.dsRessource.RESSOURCE;
                    break;
                case "GROUPE_RESSOURCE":
                    w_Source = _oPlanning.dsGroupeRessource.GROUPE_RESSOURCE;
                    break;
                case "ACTIVITE":
                    w_Source = _oPlanning.dsActivite.ACTIVITE;
                    break;
                case "ENTITE":
                    w_Source = _oPlanning.dsEntite.ENTITE;
                    break;
                default:
                    p_ds = null;
                    return;
            }
            DataTable w_dt = w_Source.Clone();
            w_dt.TableName = p_JoinTable;
            string w_strFiltre = p_JoinTable == "ENTITE" ? "NUM_ENTITE = " + p_NumDonnee : string.Empty;
            foreach (DataRow w_Row in w_Source.Select(w_strFiltre, string.Empty, DataViewRowState.CurrentRows))
                w_dt.ImportRow(w_Row);
            p_ds = new DataSet();
            p_ds.Tables.Add(w_dt);
            p_Tri = "COD_" + p_JoinTable;
        }

        /// <summary>
        /// Lit la liste Origine : ses colonnes, ses restrictions de ressources et de dates, ses
        /// options, ses filtres (texte de filtre de chaque champ) et son tri. Faux quand un filtre
        /// ne se lit pas (message dans MessageRefus). p_ChargerListeVide : la liste lue est vide.
        /// </summary>
        public bool Liste_Charger_Dataset(bool p_ChargerListeVide)
        {
            if (dsListeConfig.dtListeChamp.Rows.Count == 0)
                Initialiser();
            dsListeConfig.dtListeChampDataTable w_dtChamps = dsListeConfig.dtListeChamp;
            foreach (dsListeConfig.dtListeChampRow w_Row in w_dtChamps)
            {
                w_Row.Checked = false;
            }
            w_dtChamps.ClearRequired();
            foreach (claXMLListeParamChamp w_Champ in Origine.Tableau_Champs)
            {
                dsListeConfig.dtListeChampRow w_Row = w_dtChamps.FindByFieldName(w_Champ.FieldName);
                if (w_Row == null)
                    continue;
                w_Row.Checked = true;
                if (w_Champ.Width > 0)
                    w_Row.Width = (short)w_Champ.Width;
            }
            foreach (claXMLListeParamTri w_Tri in Origine.Tableau_Tri)
                w_dtChamps.RequireField(w_Tri.FieldName);

            Options = Origine.Options;
            Flag_Inclure_Non_Planifie = Options.Inclure_Non_Planifie;
            Liste_Ressources = new List<string>(Origine.Liste_Ressources);
            f_Calculer_Periode(Origine.Restriction);
            Filtre_Primaire = p_ChargerListeVide ? " 1=2 " : string.Empty;
            Filtre_Secondaire = string.Empty;
            foreach (claXMLListeParamFiltre w_Filtre in Origine.Tableau_Filtres.Where(f => !string.IsNullOrWhiteSpace(f.FilterText)))
            {
                dsListeConfig.dtListeChampRow w_Row = w_dtChamps.FindByFieldName(w_Filtre.FieldName);
                if (w_Row == null)
                    continue;
                w_Row.Required = true;
                string w_strFiltre = f_Construire_Filtre(w_Filtre.FieldName, w_Filtre.FilterText);
                if (w_strFiltre == null)
                {
                    MessageRefus = Texte("Le filtre « %1 » du champ %2 ne se lit pas.", w_Filtre.FilterText, w_Row.LongName);
                    return false;
                }
                Filtre_Secondaire = string.IsNullOrEmpty(Filtre_Secondaire) ? w_strFiltre : Filtre_Secondaire + " AND " + w_strFiltre;
            }

            var w_ds = new DataSet();
            w_ds.Tables.Add(new DataTable("dt_liste"));
            Fill_Liste(w_ds, w_dtChamps, eDemandeRequeteSQL.Min);
            DataView w_Vue = w_ds.Tables[0].DefaultView;
            w_Vue.Sort = string.Join(", ", Origine.Tableau_Tri.Where(t => w_ds.Tables[0].Columns.Contains(t.FieldName)).OrderBy(t => t.Index)
                .Select(t => "[" + t.FieldName + "]" + (t.Ascending ? " ASC" : " DESC")));
            Table_Liste = w_Vue.ToTable("dt_liste");
            MessageRefus = string.Empty;
            return true;
        }

        /// <summary>Expression de DataTable du texte de filtre p_strTexte sur le champ (syntaxe des zones de filtre) ; null s'il ne se lit pas.</summary>
        private string f_Construire_Filtre(string p_FieldName, string p_strTexte)
        {
            Type w_Type = f_Type_Champ(p_FieldName);
            using (var w_Zone = new VSFilterTextBox
            {
                Engine = eFilterTextBoxEngine.Dataset,
                ColumnName = p_FieldName,
                DefaultOperatorIsEqual = true,
                ColumnType = w_Type == typeof(DateTime) ? eFilterTextBoxColumnType.DateTime
                    : w_Type == typeof(bool) ? eFilterTextBoxColumnType.Boolean
                    : w_Type == typeof(double) || w_Type == typeof(decimal) ? eFilterTextBoxColumnType.Decimal
                    : w_Type == typeof(string) ? eFilterTextBoxColumnType.String : eFilterTextBoxColumnType.Integer,
                BoxText = p_strTexte,
            })
            {
                return w_Zone.BuildFilter() ? w_Zone.Filter : null;
            }
        }

        /// <summary>Fenêtre de dates des restrictions temporelles, à une date fixe ou à un nombre de jours, semaines ou mois de la date du planning.</summary>
        private void f_Calculer_Periode(claXMLListeParamTacheRestriction p_oRestriction)
        {
            DateTime w_Maintenant = _oPlanning.SysRegistre.GetDateNow();
            Restriction_Date_Debut = DateTime.MinValue;
            Restriction_Date_Fin = DateTime.MaxValue;
            if (p_oRestriction.Flag_Active_Filtre_Temporel_Avant)
            {
                if (p_oRestriction.Date_Filtre_Temporel_Avant > DateTime.MinValue)
                    Restriction_Date_Debut = p_oRestriction.Date_Filtre_Temporel_Avant;
                else
                {
                    // Types 1 à 3 : jours, semaines, mois avant la date du planning ; 4 à 6 : après.
                    int w_Type = p_oRestriction.Type_Periode_Avant;
                    int w_Nb = w_Type >= 4 ? p_oRestriction.Nb_Periode_Avant : -p_oRestriction.Nb_Periode_Avant;
                    Restriction_Date_Debut = f_Decaler(w_Maintenant, (w_Type - 1) % 3 + 1, w_Nb);
                }
            }
            if (p_oRestriction.Flag_Active_Filtre_Temporel_Apres)
            {
                if (p_oRestriction.Date_Filtre_Temporel_Apres > DateTime.MinValue)
                    Restriction_Date_Fin = p_oRestriction.Date_Filtre_Temporel_Apres.AddSeconds(1);
                else
                    Restriction_Date_Fin = f_Decaler(w_Maintenant, p_oRestriction.Type_Periode_Apres, p_oRestriction.Nb_Periode_Apres + 1);
            }
        }

        /// <summary>Début du jour (p_Unite 1), de la semaine (2) ou du mois (3) de p_Date, décalé de p_Nb unités.</summary>
        private static DateTime f_Decaler(DateTime p_Date, int p_Unite, int p_Nb)
        {
            switch (p_Unite)
            {
                case 2:
                    return DateTimeTools.GetFirstDayOfWeek(p_Date).Date.AddDays(7 * p_Nb);
                case 3:
                    return DateTimeTools.GetFirstDayOfMonth(p_Date).Date.AddMonths(p_Nb);
                default:
                    return p_Date.Date.AddDays(p_Nb);
            }
        }

        /// <summary>
        /// Ecrit la liste lue (Table_Liste) dans le fichier que son export automatique nomme :
        /// dossier, nom (celui de la liste s'il est vide, horodaté si demandé), format. Un export
        /// automatique (p_Mode Automatique) ne se fait que si la liste le demande. Les fichiers
        /// horodatés plus vieux que le nombre de jours à conserver sont effacés.
        /// </summary>
        public bool Exporter(eModeExportAutomatique p_Mode)
        {
            claXMLListeParamExportAutomatique w_oExport = Origine.ExportAutomatique;
            if (p_Mode == eModeExportAutomatique.Automatique && !(w_oExport.Activer && w_oExport.Mode == eModeExportAutomatique.Automatique))
                return false;
            string w_strNom = FileTools.Convert_String_to_FileName(string.IsNullOrWhiteSpace(w_oExport.Nom_Fichier) ? Nom_Liste : w_oExport.Nom_Fichier);
            if (w_oExport.Horodage)
                w_strNom += "_" + DateTimeTools.NowToFileNameString();
            string w_strChemin = Path.Combine(w_oExport.Repertoire, w_strNom + "." + claEnumAcces.GetAttribut_Source(w_oExport.Type));
            try
            {
                Directory.CreateDirectory(w_oExport.Repertoire);
                using (var w_Grille = new VSDataGridView { AutoGenerateColumns = false, BindingContext = new BindingContext() })
                {
                    w_Grille.ProcessingStep += (s, e) => ProcessingStep?.Invoke(this, e);
                    foreach (claXMLListeParamChamp w_Champ in Origine.Tableau_Champs.OrderBy(c => c.Position))
                    {
                        dsListeConfig.dtListeChampRow w_Row = dsListeConfig.dtListeChamp.FindByFieldName(w_Champ.FieldName);
                        if (w_Row != null && Table_Liste.Columns.Contains(w_Champ.FieldName))
                            w_Grille.AddColumn(w_Row.HeaderText, w_Champ.FieldName, f_Type_Colonne(Table_Liste.Columns[w_Champ.FieldName].DataType));
                    }
                    w_Grille.Datasource = Table_Liste;
                    bool w_blnOk;
                    switch (w_oExport.Type)
                    {
                        case eTypeExportFichier.Excel:
                        case eTypeExportFichier.XLSX:
                            w_blnOk = w_Grille.ExportOpenXML(w_strChemin);
                            break;
                        case eTypeExportFichier.CsvEN:
                            w_blnOk = w_Grille.ExportCSV(w_strChemin, ",");
                            break;
                        case eTypeExportFichier.CSV_Separateur_Tabulation:
                            w_blnOk = w_Grille.ExportCSV(w_strChemin, "\t");
                            break;
                        case eTypeExportFichier.CsvASCII:
                            w_blnOk = w_Grille.ExportCSV(w_strChemin, "|");
                            break;
                        default:
                            w_blnOk = w_Grille.ExportCSV(w_strChemin, ";");
                            break;
                    }
                    if (!w_blnOk)
                        return false;
                }
            }
            catch (Exception w_Ex) when (w_Ex is IOException || w_Ex is UnauthorizedAccessException || w_Ex is ArgumentException)
            {
                MessageRefus = w_Ex.Message;
                return false;
            }
            if (w_oExport.Horodage && w_oExport.Nb_Jour_Conserver > 0)
            {
                DateTime w_Limite = DateTime.Now.AddDays(-w_oExport.Nb_Jour_Conserver);
                string w_strPrefixe = FileTools.Convert_String_to_FileName(string.IsNullOrWhiteSpace(w_oExport.Nom_Fichier) ? Nom_Liste : w_oExport.Nom_Fichier) + "_";
                foreach (string w_Fichier in Directory.GetFiles(w_oExport.Repertoire, w_strPrefixe + "*." + claEnumAcces.GetAttribut_Source(w_oExport.Type)))
                    if (File.GetLastWriteTime(w_Fichier) < w_Limite)
                        File.Delete(w_Fichier);
            }
            return true;
        }

        private static eTextBoxColumnType f_Type_Colonne(Type p_Type)
        {
            if (p_Type == typeof(DateTime))
                return eTextBoxColumnType.DateTime;
            if (p_Type == typeof(bool))
                return eTextBoxColumnType.Boolean;
            if (p_Type == typeof(double) || p_Type == typeof(decimal))
                return eTextBoxColumnType.Decimal;
            if (p_Type == typeof(string))
                return eTextBoxColumnType.String;
            return eTextBoxColumnType.Integer;
        }

        private string Texte(string p_strDefaut, params string[] p_Args) => _oBag.Local.GetText(ID_RES, null, p_strDefaut, p_Args);
    }
}
