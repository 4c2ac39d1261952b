/*
 * Declares the designer half of a partial user control that implements IDetailTacheBase. It holds
 * the child controls as fields, along with private state flags and references. Its Dispose
 * override releases the components container before handing off to the base UserControl cleanup.
 */
using System.Diagnostics;
using System.Windows.Forms;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer;

[DesignerGenerated()]
public partial class ctlDetailTacheQuantiteIndustrie : UserControl, IDetailTacheBase
{

    //UserControl remplace le Dispose pour nettoyer la liste des composants.
    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        // The finally block makes base.Dispose run even if disposing the container throws, so the
        // control's own handle and its children are still released.
        try
        {
            // Managed components are released only on an explicit Dispose call (disposing true),
            // not during finalization, when they may already have been collected. The null check
            // covers a control whose container was never created.
            if (disposing && components is not null)
            {
                components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    //Requis par le Concepteur de composants
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The child controls are internal rather than private, so any code in the same assembly can
    /// reach them directly, not only this class.
    /// </summary>
    internal TableLayoutPanel TableLayoutPanel3;
    internal Panel pnl_Quantite_Droite;
    internal VSUniteTextBox tps_Visu_Total_Prevu;
    internal VSUniteTextBox tps_Cadence_Prevu;
    internal VSUniteTextBox tps_Visu_Passage_Prevu;
    internal VSUniteTextBox tps_Visu_Reglage_Prevu;
    internal VSUniteTextBox val_Quantite_Prevue;
    internal Panel pnl_Quantite_Top_Gauche;
    internal Label lbl_Quantite_Top_Gauche;
    internal VSUniteTextBox tps_Arret_Passage_Realise;
    internal VSCheckBox chk_Reglage_Realise_Termine;
    internal VSUniteTextBox tps_Visu_Total_Realise;
    internal VSUniteTextBox tps_Cadence_Realise;
    internal VSUniteTextBox tps_Passage_Realise;
    internal VSUniteTextBox tps_Reglage_Realise;
    internal VSUniteTextBox val_Quantite_Realise;
    internal Panel pnl_Quantite_Gauche;
    internal VSUniteTextBox tps_Visu_Total_Planifie;
    internal VSUniteTextBox tps_Visu_Passage_Planifie;
    internal VSUniteTextBox tps_Visu_Reglage_Planifie;
    internal RadioButton rdo_Planifier_2;
    internal RadioButton rdo_Planifier_1;
    internal Label lbl_Planifier;
    internal Panel pnl_Quantite_Top_Droite;
    internal Label lbl_Quantite_Top_Droite;
    internal VSCheckBox chk_Terminer;
    internal VSCheckBox chk_Commencer;
    internal Label lbl_Colonne_Cadence;
    internal Label lbl_Colonne_Quantite;
    internal Label lbl_Colonne_Total;
    internal Label lbl_Colonne_Passage;
    internal Label lbl_Colonne_Reglage;
    internal Panel pnl_Visu_Temps;
    internal VSUniteTextBox tps_Total_Realise;
    internal VSUniteTextBox tps_Arret_Reglage_Realise;
    internal VSUniteTextBox tps_Pauses;
    internal Panel pnl_Commentaire;
    internal VSUniteTextBox tps_Visu_Reglage_Realise;
    internal VSUniteTextBox tps_Visu_Passage_Realise;
    internal VSUniteTextBox val_Visu_Quantite_Realise;
    internal VSUniteTextBox val_Visu_Quantite_Prevue;
    internal RadioButton rdo_Duree;
    internal RadioButton rdo_Aucune;
    internal Label lbl_Type_Saisie;
    internal VSDateTimeBox dte_Visu_Fin_Initiale;
    internal VSDateTimeBox dte_Visu_Debut_Initiale;
    internal VSDateTimeBox dte_Debut_Reelle;
    internal VSUniteTextBox val_Quantite_Non_Conforme;
    internal RadioButton rdo_Fin;
    internal VSDateTimeBox dte_Fin_Reelle;
    internal ctlBarreProgression prg_Realiser;
    internal VSUniteTextBox val_Quantite_Conforme;
    internal VSCustomTabControl tab_Commentaires;
    internal VSCustomTabPage TabPage1;
    internal VSRichTextBox txt_Commentaire;
    internal Button btn_Recherche_Date;
    internal Label lbl_Alerter;
    internal VSCheckBox chk_Acquitter;
    internal VSCheckBox chk_Alerter;
    internal Label lbl_Realiser;
    internal Label lbl_Pourcentage_de_la_cadence_prevue;
    internal VSUniteTextBox tps_Visu_Passage_Restant;
    internal VSUniteTextBox val_Visu_Quantite_Restant;
    internal VSUniteTextBox tps_Visu_Total_Restant;
    internal RadioButton rdo_Pointage;
    internal VSLine VsLinRestant;
    internal Label lbl_Restant;
    internal Panel pnl_Visu_Pointage;
    internal Label lbl_Pointage;
    internal VSDateTimeBox dte_Pointage;
    internal VSCheckBox chk_Saisie_Temps;
    internal Label lbl_Avert;

    /// <summary>
    /// Private state follows. The flags are plain bools that start false, the object references
    /// start null, and none of them is touched by the Dispose logic here.
    /// </summary>
    private bool _blnActionEnCours;
    private bool _blnBlockActualisation;
    private claBag _obag;
    private ClaAppPlanning _oPlanning;
    private claAppGestionTache _oClasseGestion;
    private bool _blnPrgDown;
    /// <summary>
    /// The explicit false gives the same value the field would get by default.
    /// </summary>
    private bool _blnAlertePresente = false;
    private frmPopUpMessage _pop;
    /// <summary>
    /// The field initializer creates this ToolTip with each control instance, before the
    /// constructor body runs. Because it is not added to components, the container's Dispose does
    /// not reach it.
    /// </summary>
    private ToolTip _ToolTip = new();
    /// <summary>
    /// Starts at zero, the same as the int default, until some other code assigns it.
    /// </summary>
    private int _intMethodeSaisie_Chargement = 0;
    private claAppGestionModeAffichage _oClaModeAffichage;
    /// <summary>
    /// Until assigned, this enum field holds the eModeSaisie value whose underlying number is zero,
    /// whether or not a member is named for it.
    /// </summary>
    private eModeSaisie _ModeSaisie;
}
