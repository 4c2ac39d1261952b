using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmDetailListeParametrable : frmDetailRoot
    {
        // We have to keep a reference to this object
        // because it is an event handler for the form
        // It supplies the content for each page to
        // be printed on the form
        private claWinPrint _Win_Print;
        private claAppListeParamTache _oListeParam;

        private DirectPlanning.ePorteeRessource _Portee_Forcee;
        private claZoneDonnee _ZoneDonnee_Forcee;

        private dsListeConfig.dtListeChampDataTable _dt_ChampRef;
        private System.Data.DataView _dv_ChampSelect;
        private dsListeConfig.dtListeGroupeDataTable _dt_Groupe;

        private dsListeParametrable.LISTE_PARAMETRABLERow _RowModif;

        /// <summary>
        /// L'affichage actif est l'affichage dont on souhaite afficher le planning. A utilisé pour pré-sélectionner les ressources
        /// </summary>
        /// <remarks></remarks>
        private claGanttAffichage _oAffichageActif;
        private ArrayList _list_Rest_Affichage_Groupe;
        private ArrayList _list_Rest_Affichage_Ressource;

        // Permet de supprimer le radio button Non_planifier des résultats uniquement lors de l'appel par la fenetre de simulation 
        private bool _blnMasquerAPlanifier = false;

        /// <summary>
        /// Contient la version originale du XML chargé en XML
        /// </summary>
        /// <remarks></remarks>
        private claXMLListeParamTache _oXML_Origine;

        private eTypeExportFichier _Id_TypeExport;
        private int _Id_Tableur;

        #region Resultat
        private System.Data.DataSet _ds_Liste;
        private System.Data.DataView _dv_Liste;
        private bool _Flag_ModeRecherche;
        private bool _Flag_ModeConsultation;
        private bool _Flag_RecalculerListe;
        private bool _Flag_DatasetListeCharge;
        private bool _Flag_MettreEnEvidence;
        private bool _Flag_Filtrer;
        private bool _Flag_Landscape;
        private System.Drawing.Printing.PaperSize _papersize;
        private System.Drawing.Printing.Margins _margins;
        private bool _Flag_ZoneDonnee_Existait_En_Filtre;
        private FormWindowState _Last_WindowState;
        private int _Last_Left;
        private int _Last_Top;
        private string _strNomListe;

        /// <summary>
        /// Mémorise la cellule cliquée de la liste pour les opérations sur les tâches de la grille
        /// </summary>
        /// <remarks></remarks>
        private CalreVo.Controls.VSCellPositionEventArgs _CellClick;
        #endregion
        private const int _ctMaxFiltres = 9;

        private bool _blnFermetureFormulaire;
        private string _strTriCol;

        #region Dispose
        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        internal System.Drawing.Printing.PrintDocument PrintDocument1;
        internal System.Windows.Forms.ToolStrip ts_Actions;
        internal System.Windows.Forms.ToolStripButton btn_ts_Actions_Enregistrer;
        internal System.Windows.Forms.ToolStripSeparator ts_Actions_Sep_Enregistrer;
        internal System.Windows.Forms.ToolStripButton btn_ts_Actions_Apercu;
        internal System.Windows.Forms.ToolStripButton btn_ts_Actions_Imprimer;
        internal System.Windows.Forms.ToolStripSeparator ts_Actions_Sep2;
        internal System.Windows.Forms.MenuStrip mnu_Main;
        internal System.Windows.Forms.ToolStripMenuItem mnut_Fichier;
        internal System.Windows.Forms.ToolStripMenuItem mnu_Enregistrer;
        internal System.Windows.Forms.ToolStripSeparator mnu_Sep2;
        internal System.Windows.Forms.ToolStripMenuItem mnu_ExportTableur;
        internal System.Windows.Forms.ToolStripSeparator mnu_Sep3;
        internal System.Windows.Forms.ToolStripMenuItem mnu_ConfigImpression;
        internal System.Windows.Forms.ToolStripMenuItem mnu_Apercu;
        internal System.Windows.Forms.ToolStripMenuItem mnu_Imprimer;
        internal System.Windows.Forms.ToolStripSeparator mnu_Sep1;
        internal System.Windows.Forms.ToolStripMenuItem mnu_Quitter;
        internal System.Windows.Forms.ToolStripMenuItem mnut_Liste;
        internal System.Windows.Forms.ToolStripMenuItem mnu_ListeAfficher;

        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.Panel pan_Nom_Liste;
        internal System.Windows.Forms.TabPage ong_Resultat;
        internal CalreVo.Controls.VSDataGrid gri_Liste;
        internal CalreVo.Controls.VSDataGridSumBar grs_Liste;
        internal CalreVo.Controls.VSDataGridFilterBar grf_Liste;
        internal System.Windows.Forms.TabPage ong_Options;
        internal System.Windows.Forms.GroupBox box_Impression;
        internal System.Windows.Forms.CheckBox chk_ReportSumPrinted;
        internal System.Windows.Forms.CheckBox chk_BreakSumPrinted;
        internal System.Windows.Forms.CheckBox chk_PageBreak;
        internal System.Windows.Forms.GroupBox box_Tri;
        internal System.Windows.Forms.Label lbl_Puis_1;
        internal CalreVo.Controls.VSLine VsLine4;
        internal System.Windows.Forms.Label lbl_Puis_0;
        internal CalreVo.Controls.VSLine VsLine3;
        internal System.Windows.Forms.Label lbl_Trier;
        internal System.Windows.Forms.Panel pan_SortSens2;
        internal System.Windows.Forms.RadioButton rad_SortDesc2;
        internal System.Windows.Forms.RadioButton rad_SortAsc2;
        internal System.Windows.Forms.Panel pan_SortSens1;
        internal System.Windows.Forms.RadioButton rad_SortDesc1;
        internal System.Windows.Forms.RadioButton rad_SortAsc1;
        internal CalreVo.Controls.VSLine VsLine2;
        internal System.Windows.Forms.Panel pan_SortSens0;
        internal System.Windows.Forms.RadioButton rad_SortDesc0;
        internal System.Windows.Forms.RadioButton rad_SortAsc0;
        internal System.Windows.Forms.TabPage ong_CriteresAvances;
        internal System.Windows.Forms.Button btn_SelectionAvancee;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre0;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre9;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre8;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre7;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre6;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre5;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre4;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre3;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre2;
        internal CalreVo.Controls.VSFilterTextBox txt_Filtre1;
        internal System.Windows.Forms.TabPage ong_Criteres;
        internal System.Windows.Forms.GroupBox grp_Options;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alerte_RisqueRetard;
        internal System.Windows.Forms.CheckBox chk_Uniq_Verrouille;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alerte;
        internal System.Windows.Forms.CheckBox chk_Inclure_NonPlanifie;
        internal System.Windows.Forms.TabControl ongr_Liste;
        internal System.Windows.Forms.GroupBox grp_Rest_Apres;
        internal System.Windows.Forms.ComboBox cbo_Rest_Apres_Periode;
        internal CalreVo.Controls.VSTextBox txt_Rest_Apres_Periode;
        internal CalreVo.Controls.VSDateTimeBox dat_Rest_Apres;
        internal System.Windows.Forms.RadioButton rad_Rest_Apres_Periode;
        internal System.Windows.Forms.RadioButton rad_Rest_Apres_Date;
        internal System.Windows.Forms.GroupBox grp_Rest_Avant;
        internal System.Windows.Forms.ComboBox cbo_Rest_Avant_Periode;
        internal CalreVo.Controls.VSTextBox txt_Rest_Avant_Periode;
        internal CalreVo.Controls.VSDateTimeBox dat_Rest_Avant;
        internal System.Windows.Forms.RadioButton rad_Rest_Avant_Periode;
        internal System.Windows.Forms.RadioButton rad_Rest_Avant_Date;

        internal System.Windows.Forms.CheckBox chk_Inclure_Termine;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alerte_Manuelle;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alerte_Utilisateur;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alerte_Retard;
        internal CalreVo.Controls.VSLine lin_Voir_uniquement;
        internal CalreVo.Controls.VSLine lin_Options;
        internal System.Windows.Forms.CheckBox chk_Rest_Apres;
        internal System.Windows.Forms.CheckBox chk_Rest_Avant;
        internal CalreVo.Controls.VSTextBox txt_PageBreak;
        internal CalreVo.Controls.VSTextBox txt_Sort0;
        internal CalreVo.Controls.VSTextBox txt_Sort1;
        internal CalreVo.Controls.VSTextBox txt_Sort2;
        internal System.Windows.Forms.GroupBox grp_Ressource;
        internal ctlRessourceTreeView tvw_Ressources;
        internal System.Windows.Forms.Label lbl_Rest_Avant_Affichage;
        internal System.Windows.Forms.Label lbl_Rest_Ressource_Affichage;
        internal System.Windows.Forms.Label lbl_Rest_Apres_Affichage;
        internal System.Windows.Forms.Panel pan_Boutons_Resultat;
        internal System.Windows.Forms.Label lbl_Compteur;
        internal System.Windows.Forms.Button btn_MettreEnEvidence;
        internal System.Windows.Forms.Button btn_Filtrer;
        internal System.Windows.Forms.Button btn_Modifier;
        internal System.Windows.Forms.ContextMenuStrip popr_Tache;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Detail;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Marqueurs;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_1;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_2;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_3;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_4;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_5;
        internal System.Windows.Forms.ToolStripSeparator pop_Tache_Marqueurs_sep_vertical;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_6;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_7;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_8;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_9;
        internal System.Windows.Forms.ToolStripMenuItem Pop_Tache_Marqueur_10;
        internal System.Windows.Forms.ToolStripSeparator pop_Tache_sep_Planifier;

        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Planifier_Liste;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Planifier;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Non_Planifier;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Terminer_Liste;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Terminer;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Non_Commencer;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Verrouiller_Liste;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Verrouiller;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Non_Verrouiller;
        internal System.Windows.Forms.ToolStripSeparator pop_Tache_Sep_2;

        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Deplacer_Vers_Machine_Compatible;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_24h00;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_48h00;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_1_Semaine;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_2_Semaines;
        internal System.Windows.Forms.ToolStripSeparator pop_Tache_Reporter_Sep_1;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_Date;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Heures;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Jours;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Reporter_Plusieurs_Semaines;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_24h00;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_48h00;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_1_Semaine;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_2_Semaines;
        internal System.Windows.Forms.ToolStripSeparator pop_Tache_Dupliquer_Sep_1;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_Date;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Heures;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Jours;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_Plusieurs_Semaines;
        internal System.Windows.Forms.ToolStripSeparator pop_Tache_sep_Supprimer;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Supprimer;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Diviser;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alerte_Marqueur;
        internal System.Windows.Forms.FlowLayoutPanel flp_Alerte;
        internal CalreVo.Controls.VSTextBox txt_Nom_liste;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Dupliquer_Endroit;
        internal System.Windows.Forms.CheckBox chk_Uniq_AControler;
        internal System.Windows.Forms.CheckBox chk_Uniq_Import;
        internal System.Windows.Forms.Label lbl_asterix;
        internal System.Windows.Forms.ToolStripButton btn_ts_Actions_Calculer;
        internal System.Windows.Forms.ToolStripSplitButton btn_ts_Actions_Export;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alertes_Erreurs_Incoherence;
        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alertes_Notification_Incoherence;
        internal System.Windows.Forms.CheckBox chk_Uniq_Alertes_Notification_Process;
        internal System.Windows.Forms.CheckBox chk_Rest_Ressource;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Alertes;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Alertes_Acquitter;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Alertes_AcquitterPerm;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Alertes_Reactiver;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Centrer;
        internal System.Windows.Forms.ToolStripSeparator pop_Tache_sep_Detail;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Filtrer;
        internal System.Windows.Forms.ToolStripSeparator pop_Tache_sep_Centrer;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Commencer;
        internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_SelectionPlanning;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_SelectionnerTout;
        internal System.Windows.Forms.ToolStripSeparator ToolStripMenuItem2;
        internal CalreVo.Controls.VSComboBox cbo_Groupe;
        internal System.Windows.Forms.CheckBox chk_Uniq_Debut_Tache;
        internal CalreVo.Controls.VSComboBox cbo_Export_Type;
        internal CalreVo.Controls.VSTextBox txt_Export_Nb_jours;
        internal CalreVo.Controls.VSCheckBox chk_Export_Horodatage;
        internal CalreVo.Controls.VSTextBox txt_Export_NomFichier;
        internal CalreVo.Controls.VSTextBox txt_Export_Repertoire;
        internal CalreVo.Controls.VSComboBox cbo_Export_Mode;
        internal System.Windows.Forms.TabPage ong_Export;
        internal CalreVo.Controls.VSCheckBox chk_Change_Nom;
        internal CalreVo.Controls.VSCheckBox chk_Export_Active;
        internal System.Windows.Forms.GroupBox grp_Export;
        internal System.Windows.Forms.ToolStripButton btn_ts_Action_Export_Auto;
        internal System.Windows.Forms.ToolStripMenuItem pop_Tache_Fractionner;
    }
}
