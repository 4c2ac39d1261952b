namespace DirectPlanning.WinLayer;

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;

[DesignerGenerated]
internal partial class frmOrdonnancerRessource : Form
{
    private bool _blnChangementDisplay;
    private bool _blnChamps;
    private bool _blnChargementGrilleEnCours;
    private bool _blnChargementRessourceEnCours;
    private bool _blnDeplacement_Initier;
    private bool _blnEstModifie;
    private bool _blnFirstResize;
    private bool _blnFormulaireSuspendu;
    private bool _blnSelectionEnCours;
    private bool _blnSuspendSelection;
    private bool _Btn_Escape_clic;
    private bool _Btn_OK_clic;
    private bool _SaisieEnregistree;
    private sDataGridViewCellCoordinate _cellMenu;
    private claZoneDonnee _claDonnee;
    private System.ComponentModel.IContainer components;
    private DateTime _dteLimite_Ressource1;
    private DateTime _dteLimite_Ressource2;
    private DataSet _ds_Liste;
    private dsListeConfig.dtListeChampDataTable _dt_ChampRef;
    private dsListeConfig.dtListeGroupeDataTable _dt_Groupe;
    private DataView _dv_ChampSelect;
    private DataView _dv_Liste1;
    private DataView _dv_Liste2;

    private Bitmap _imgToolStrip;

    /// <summary>
    ///     Context locale
    /// </summary>
    private claBag _oBag;

    /// <summary>
    ///     Contrôleur du formulaire
    /// </summary>
    private claControleurOrdonnancement _oControleur;

    private claControleurDeplacement _octrlDeplacement;

    /// <summary>
    ///     Reference pour les traductions
    /// </summary>
    private ClaLocalisation _oLocal;

    /// <summary>
    ///     Param du Controle
    /// </summary>
    private claAppListeParamOrdonnancerRessource _oListeParam;

    private claXMLListeParamOrdonnancerRessource _oXML_Origine;

    /// <summary>
    ///     Reference du planning en cours
    /// </summary>
    private ClaAppPlanning _oPlanning;

    /// <summary>
    ///     Référence sur le contrôle contenant la liste
    /// </summary>
    private frmListeRoot _frmListeParent;

    private int _intChamp_Colorisation;

    /// <summary>
    ///     Fenetre est chargée coté visible
    /// </summary>
    private bool _FormulaireCharge;

    private eModeSaisie _ModeSaisie;

    private FormWindowState _Last_WindowState;
    private int _Last_Left;
    private int _Last_Top;

    private Color _ctColorAlt1;
    private Color _ctColorAlt2;
    private Color _ctColorFiltre;

    private int _ctColumnCouleur;
    private int _ctColumnImage;
    private int _ctColumnJour;
    private int _ctColumnSemaineDebut;
    private const int _ctDisplayOrderFrozen = 9;
    private const short _idGrid_Planifier = 1;
    private const short _idGrid_A_Planifier = 2;
    private List<long> _lstListeSelectionGrille1;
    private List<long> _lstListeSelectionGrille2;
    private string _strChamp_Colorisation;
    private string _strCodeRessourceGrille1;
    private string _strCodeRessourceGrille2;
    private ToolTip _toolTip;
    internal VSDataGridView gri_Liste1;
    internal VSDataGridView gri_Liste2;
    internal ctlFlowPanelBoutons barre_Ressources_1;
    internal ctlFlowPanelBoutons barre_Ressources_2;
    internal VsCodeLibellePicker ctl_Section;
    internal VSDateTimeBox dat_Depuis;
    internal VSDataGridViewFilterBar grf_Liste;

    /// <summary>
    ///     Bouton Escape de la fenetre
    /// </summary>
    protected internal Button btn_Annuler;

    /// <summary>
    ///     Bouton OK de la fenetre
    /// </summary>
    protected internal Button btn_OK;
    internal ToolStripButton btn_ts_ActualiseGantt;

    internal ToolStripButton btn_ts_Copier_Config;

    internal ToolStripButton btn_ts_Options;
    internal Button btn_Affiche_Aplanifier;
    internal Button btn_Coller_Selection_Tache_Precedente;
    internal Button btn_Deplacer_Selection_Planifier;
    internal Button btn_Deplacer_Selection_APlanifier;
    internal Button btn_Descendre_Selection;
    internal Button btn_Monter_Selection;
    internal Button btn_Regrouper_Selection;
    internal ToolStripButton btn_ts_Annuler;

    internal ToolStripButton btn_ts_Refaire;

    internal ToolStripButton btn_ts_Afficher_Aplanifier;
    internal ToolStripButton btn_ts_Actualiser;
    internal Label lbl_Machines;
    internal Panel pan_Boutons_1;
    internal Panel pan_Boutons_2;
    protected internal Panel pan_Bas;
    internal Panel pan_Milieu;
    internal Panel pan_Ressource_1;
    internal Panel pan_Ressource_2;
    internal PictureBox picCouleur;
    internal SplitContainer SplitContainer1;
    internal ToolStripSeparator ToolStripSeparator1;

    /// <summary>
    ///     Menu ToolStrip d'actions
    /// </summary>
    internal ToolStrip ts_Actions;

    internal ToolStripButton ts_AllerDateJour;

    /// <summary>
    ///     Panel du haut contenant le ToolStrip d'actions
    /// </summary>
    internal Panel pan_Haut;

    internal Calrevo.Controls.VSScriptEditor SE;

    /// <summary>
    ///     Methode DESIGNER, ne pas modifier le code dans l'editeur
    /// </summary>
    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components != null) components.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }
}
