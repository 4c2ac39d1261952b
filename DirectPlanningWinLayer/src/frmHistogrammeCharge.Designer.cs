namespace DirectPlanning.WinLayer;

[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class frmHistogrammeCharge : global::System.Windows.Forms.Form
{
    //Form remplace la méthode Dispose pour nettoyer la liste des composants.
    [global::System.Diagnostics.DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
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

    private global::System.ComponentModel.IContainer components;

    internal global::System.Windows.Forms.Label lbl_voletConstruction;
    internal global::System.Windows.Forms.Panel pan_construction;
    internal global::System.Windows.Forms.GroupBox grp_donneesAffichees;
    internal global::System.Windows.Forms.CheckBox chk_charge;
    internal global::System.Windows.Forms.Label lbl_valeur;
    internal global::System.Windows.Forms.CheckBox chk_afficheValeurCapacite;
    internal global::System.Windows.Forms.CheckBox chk_afficheValeurDispo;
    internal global::System.Windows.Forms.CheckBox chk_afficheValeurChargeAplanif;
    internal global::System.Windows.Forms.CheckBox chk_afficheValeurCharge;
    internal global::System.Windows.Forms.CheckBox chk_capacite;
    internal global::System.Windows.Forms.CheckBox chk_disponibilite;
    internal global::System.Windows.Forms.CheckBox chk_chargeAplanif;
    internal global::System.Windows.Forms.GroupBox gpr_echelle;
    internal global::System.Windows.Forms.RadioButton opt_mois;
    internal global::System.Windows.Forms.RadioButton opt_semaine;
    internal global::System.Windows.Forms.RadioButton opt_jour;
    internal global::System.Windows.Forms.DateTimePicker dat_fin;
    internal global::System.Windows.Forms.DateTimePicker dat_debut;
    internal global::System.Windows.Forms.FlowLayoutPanel pan_selection;
    internal global::System.Windows.Forms.Label lbl_voletSelection;
    private global::System.Windows.Forms.ToolStrip _ts_bar_bouton;
    internal global::System.Windows.Forms.ToolStripButton btn_imprimer;
    internal global::System.Windows.Forms.ToolStripButton btn_exportExcel;
    internal global::System.Windows.Forms.ToolStripButton btn_actualiser;
    internal global::System.Windows.Forms.Button btn_fermer;
    internal ctlRessourceTreeView trv_Ressource;
    internal global::System.Windows.Forms.Label lbl_au;
    internal global::System.Windows.Forms.Label lbl_du;
    internal global::System.Windows.Forms.CheckBox chk_diagrammeSection;
    internal global::System.Windows.Forms.CheckBox chk_diagrammeMachine;
    internal global::System.Drawing.Printing.PrintDocument PrintDocument1;
    internal global::System.Windows.Forms.ToolStripButton btn_Apercu;
    internal global::System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
    internal global::System.Windows.Forms.Panel pan_bas;
    internal global::System.Windows.Forms.Panel pan_gauche;
    internal global::System.Windows.Forms.FlowLayoutPanel flp_Graphique;
    internal global::System.Windows.Forms.ToolStripSplitButton btn_ts_Actions_Export;
}
