using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalreVo.Kernel;

namespace DirectPlanning.AppLayer
{
    /// <summary>
    /// Liste des tâches d'un groupe de ressources pour l'écran de planification d'une ressource
    /// (frmOrdonnancerRessource) : les champs qu'elle peut montrer (dsListeConfig), la liste par
    /// défaut, et la lecture des tâches retenues dans la table de la grille.
    /// </summary>
    public class claAppListeParamOrdonnancerRessource
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;

        /// <summary>Champs que l'écran montre toujours, figés en tête des deux grilles.</summary>
        private static readonly string[] s_ChampsPermanents =
        {
            "DATE_DEBUT_TACHE_NS", "DATE_DEBUT_TACHE", "DATE_FIN_TACHE", "LIB_FIN_TACHE",
            "FLAG_TACHE_VERROUILLEE", "FLAG_TACHE_TERMINEE", "FLAG_FILTRE",
        };

        /// <summary>Champs que la lecture donne toujours : l'écran s'en sert pour filtrer et mettre à jour.</summary>
        private static readonly string[] s_ChampsTechniques =
        {
            "ID_TACHE", "COD_RESSOURCE", "FLAG_TACHE_A_PLANIFIER", "DUREE_TACHE_PLANIFIEE",
        };

        /// <summary>Colonnes d'une liste neuve, dans leur ordre.</summary>
        private static readonly string[] s_ChampsDefaut = { "LIB_TACHE", "DUREE_TACHE_PLANIFIEE", "COD_ACTIVITE", "QTE_PREVUE", "LIB_AVANCEMENT_TACHE" };

        public claAppListeParamOrdonnancerRessource(claBag p_oBag, ref ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        public string Code_Groupe_Ressource { get; private set; } = string.Empty;
        public dsListeConfig dsListeConfig { get; } = new dsListeConfig();
        public List<string> Liste_Groupes_Ressource { get; } = new List<string>();
        public List<claXMLListeParamChamp> Liste_Champs_Perm { get; } = new List<claXMLListeParamChamp>();

        /// <summary>Filtres ajoutés à la lecture (expressions de DataTable.Select), vides : aucun.</summary>
        public string Filtre_Primaire { get; set; } = string.Empty;
        public string Filtre_Secondaire { get; set; } = string.Empty;

        /// <summary>Fenêtre des tâches planifiées retenues, sur leur date de début.</summary>
        public DateTime Restriction_Date_Debut { get; set; } = DateTime.MinValue;
        public DateTime Restriction_Date_Fin { get; set; } = DateTime.MaxValue;

        public claXMLListeParamTacheOptions Options { get; set; } = new claXMLListeParamTacheOptions();

        /// <summary>Vrai : les tâches à planifier sont lues quelle que soit leur date.</summary>
        public bool Flag_Inclure_Non_Planifie { get; set; } = true;

        /// <summary>Remplit la liste des champs pour le groupe : ceux de la table des tâches et les champs calculés de l'écran.</summary>
        public void Initialiser(string p_Code_Groupe_Ressource)
        {
            Code_Groupe_Ressource = p_Code_Groupe_Ressource ?? string.Empty;
            dsListeConfig.Clear();
            Liste_Champs_Perm.Clear();

            dsListeConfig.dtListeGroupeRow w_Groupe = (dsListeConfig.dtListeGroupeRow)dsListeConfig.dtListeGroupe.NewRow();
            w_Groupe.GroupName = _oPlanning.dsTache.TACHE.TableName;
            w_Groupe.LongName = _oBag.Local.GetText(1, null, "Tâche");
            dsListeConfig.dtListeGroupe.Rows.Add(w_Groupe);

            // Les libellés des listes paramétrables ; une colonne qu'elles n'offrent pas ne l'est pas ici.
            claAppListeParamTache w_oListeTache = new claAppListeParamTache(_oBag, _oPlanning);
            foreach (DataColumn w_Col in _oPlanning.dsTache.TACHE.Columns)
                if (w_oListeTache.f_Libelle_Colonne_Tache(w_Col.ColumnName) is string w_strLibelle)
                    Ajouter_Champ(w_Col.ColumnName, w_strLibelle, w_Col.DataType);
            // Les champs calculés : les textes de leurs colonnes dans frmOrdonnancerRessource et frm_gamme_courante.
            Ajouter_Champ("DATE_DEBUT_TACHE_NS", _oBag.Local.GetText(0, "_#0083", "Sem"), typeof(int));
            Ajouter_Champ("LIB_FIN_TACHE", _oBag.Local.GetText(0, "_#0645", "Fin"), typeof(string));
            Ajouter_Champ("LIB_AVANCEMENT_TACHE", _oBag.Local.GetText(0, "_#1677", "Statut"), typeof(string));
            Ajouter_Champ("FLAG_FILTRE", string.Empty, typeof(bool));

            foreach (string w_Champ in s_ChampsPermanents)
            {
                dsListeConfig.dtListeChampRow w_Row = dsListeConfig.dtListeChamp.FindByFieldName(w_Champ);
                w_Row.GridEnabled = false;
                Liste_Champs_Perm.Add(new claXMLListeParamChamp { FieldName = w_Champ, Width = w_Row.Width });
            }
        }

        private void Ajouter_Champ(string p_FieldName, string p_strLibelle, Type p_Type)
        {
            dsListeConfig.dtListeChampRow w_Row = (dsListeConfig.dtListeChampRow)dsListeConfig.dtListeChamp.NewRow();
            w_Row.FieldName = p_FieldName;
            w_Row.LongName = p_strLibelle;
            w_Row.HeaderText = p_strLibelle;
            w_Row["GroupName"] = _oPlanning.dsTache.TACHE.TableName;
            w_Row.GridEnabled = true;
            w_Row.Visible = true;
            w_Row.Width = (short)(p_Type == typeof(string) ? 120 : 70);
            w_Row.DecimalDigits = (short)(p_Type == typeof(double) ? 2 : 0);
            w_Row.Order = -1;
            w_Row["Planning_Industrie"] = true;
            w_Row["Planning_Projet"] = true;
            w_Row["Planning_Service"] = true;
            dsListeConfig.dtListeChamp.Rows.Add(w_Row);
        }

        /// <summary>Liste neuve : les colonnes par défaut, sans colorisation.</summary>
        public claXMLListeParamOrdonnancerRessource Get_New_ListeParam()
        {
            claXMLListeParamOrdonnancerRessource w_oXML = new claXMLListeParamOrdonnancerRessource();
            int w_Position = 0;
            foreach (string w_Champ in s_ChampsDefaut)
            {
                dsListeConfig.dtListeChampRow w_Row = dsListeConfig.dtListeChamp.FindByFieldName(w_Champ);
                if (w_Row != null)
                    w_oXML.Tableau_Champs.Add(new claXMLListeParamChamp { FieldName = w_Champ, Width = w_Row.Width, Position = w_Position++ });
            }
            return w_oXML;
        }

        /// <summary>Numéro de la semaine de la date (semaine du lundi, la première contient le 4 janvier).</summary>
        public int Calcul_Num_Semaine(DateTime p_Date)
        {
            return DateTimeTools.GetWeekOfYear(p_Date);
        }

        /// <summary>
        /// Remplace la première table de p_ds par les tâches des ressources des groupes de la liste,
        /// une colonne par champ coché, obligatoire, permanent ou technique : les tâches planifiées
        /// qui commencent dans la fenêtre, et les tâches à planifier si elles sont incluses.
        /// </summary>
        public void Fill_Liste(DataSet p_ds, dsListeConfig.dtListeChampDataTable p_dtChamps)
        {
            DataTable w_dt = p_ds.Tables[0];
            w_dt.Clear();
            w_dt.Columns.Clear();
            w_dt.PrimaryKey = null;

            dsTache1.TACHEDataTable w_Taches = _oPlanning.dsTache.TACHE;
            List<string> w_Champs = s_ChampsTechniques.Concat(s_ChampsPermanents).ToList();
            foreach (dsListeConfig.dtListeChampRow w_Row in p_dtChamps)
                if ((w_Row.Checked || w_Row.Required) && !w_Champs.Contains(w_Row.FieldName))
                    w_Champs.Add(w_Row.FieldName);
            foreach (string w_Champ in w_Champs)
            {
                DataColumn w_Source = w_Taches.Columns[w_Champ];
                w_dt.Columns.Add(w_Champ, w_Source != null ? w_Source.DataType : w_Champ == "DATE_DEBUT_TACHE_NS" ? typeof(int) : w_Champ == "FLAG_FILTRE" ? typeof(bool) : typeof(string));
            }
            w_dt.PrimaryKey = new[] { w_dt.Columns["ID_TACHE"] };

            List<string> w_Ressources = _oPlanning.dsRessource.RESSOURCE.Rows.Cast<DataRow>()
                .Where(r => Liste_Groupes_Ressource.Contains(Convert.ToString(r["COD_GROUPE_RESSOURCE"])))
                .Select(r => Convert.ToString(r["COD_RESSOURCE"])).ToList();

            string w_Filtre = string.Join(" AND ", new[] { Filtre_Primaire, Filtre_Secondaire }.Where(f => !string.IsNullOrWhiteSpace(f)).Select(f => "(" + f + ")"));
            foreach (dsTache1.TACHERow w_Tache in w_Taches.Select(w_Filtre, w_Taches.DATE_DEBUT_TACHEColumn.ColumnName))
            {
                if (!w_Ressources.Contains(w_Tache.COD_RESSOURCE))
                    continue;
                if (w_Tache.FLAG_TACHE_A_PLANIFIER ? !Flag_Inclure_Non_Planifie
                    : w_Tache.DATE_DEBUT_TACHE < Restriction_Date_Debut || w_Tache.DATE_DEBUT_TACHE > Restriction_Date_Fin)
                    continue;

                DataRow w_Ligne = w_dt.NewRow();
                foreach (DataColumn w_Col in w_dt.Columns)
                    if (w_Taches.Columns.Contains(w_Col.ColumnName))
                        w_Ligne[w_Col] = w_Tache[w_Col.ColumnName];
                w_Ligne["DATE_DEBUT_TACHE_NS"] = Calcul_Num_Semaine(w_Tache.DATE_DEBUT_TACHE);
                w_Ligne["FLAG_FILTRE"] = false;
                claAppGestionTache w_oTache = null;
                if (claAppGestionTache.Factory(_oPlanning, w_Tache.ID_TACHE, ref w_oTache, true))
                {
                    w_Ligne["LIB_FIN_TACHE"] = w_oTache.GetLibelleFinTache();
                    if (w_dt.Columns.Contains("LIB_AVANCEMENT_TACHE"))
                        w_Ligne["LIB_AVANCEMENT_TACHE"] = w_oTache.Libelle_Etat_Avancement();
                }
                w_dt.Rows.Add(w_Ligne);
            }
        }
    }
}
