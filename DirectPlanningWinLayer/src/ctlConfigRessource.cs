/*
 * Edits the resource settings: default names of a resource (a machine in an eOrdonnancement
 * planning) and its family, the ten configurable zones, and the automatic colour flags.
 * Controle_Initialiser and Controle_Localiser set the title and labels. Controle_Charger then
 * hands the planning to each zone control, adapts panels and labels to the planning type, and
 * loads every value from the planning's SysRegistre. Controle_Valider requires both names.
 * Controle_Sauvegarder runs the text boxes' Validated handlers, rewrites resource rows for zones
 * that were emptied or changed type, then stores all values. Each name box keeps a baseline, so
 * its derived identifier and designation are regenerated only when the name really changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO.Compression;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CommunityToolkit.Mvvm.Input;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
  /// <summary>
  /// Settings panel for default resource or machine naming, the ten configurable zones and
  /// automatic colour assignment, stored in the USER chapter of the planning's SysRegistre.
  /// </summary>
  [DesignerGenerated]
  public class ctlConfigRessource : ctlConfigBase
  {
    private IContainer components;
    internal Panel pnl_Nom_Ressource;
    internal VSTextBox txt_Nom_Ressource;
    internal Panel pnl_Complement;
    internal ctlZoneParametrable Zp_10;
    internal ctlZoneParametrable Zp_9;
    internal ctlZoneParametrable Zp_8;
    internal ctlZoneParametrable Zp_7;
    internal ctlZoneParametrable Zp_6;
    internal ctlZoneParametrable Zp_5;
    internal ctlZoneParametrable Zp_4;
    internal ctlZoneParametrable Zp_3;
    internal ctlZoneParametrable Zp_2;
    internal ctlZoneParametrable Zp_1;
    internal VSTextBox txt_Designation_Ressource;
    internal VSTextBox txt_Identifiant_Ressource;
    internal VSCheckBox chk_Couleur_Auto_Ressource;
    internal Panel Panel2;
    internal Panel pnl_Top;
    internal VSLine ln_Machines;
    internal Panel Panel1;
    internal VSLine ln_Famille;
    internal VSLine VsLine1;
    internal Panel pnl_Couleurs_Unite_Ope;
    internal VSCheckBox chk_Operation;
    internal VSLine ln_Operation;
    internal VSCheckBox chk_Unite_Oeuvre;
    internal VSLine ln_Unite_Oeuvre;
    internal Panel pnl_Famille;
    internal VSTextBox txt_Designation_Famille;
    internal VSTextBox txt_Identifiant_Famille;
    internal VSTextBox txt_Nom_Famille;
    internal Panel pnl_Famille_Couleur;
    internal VSCheckBox chk_Couleur_Auto_Famille;
    /// <summary>
    /// Upper-cased, trimmed resource name last seen as accepted. Set by Controle_Charger and by
    /// f_Controle_Nom_Modifier. It is compared against new input to decide whether the identifier
    /// and designation defaults are rebuilt.
    /// </summary>
    private string _strNomCourant;
    /// <summary>
    /// Family-name counterpart of _strNomCourant, used by f_Controle_Famille_Modifier.
    /// </summary>
    private string _strFamilleCourant;
    /// <summary>
    /// Chapter, sub-chapter and key of the registry entry holding the extra-column flags. This
    /// class only assigns the key, in Controle_Charger. While the chapter or sub-chapter is null,
    /// reading returns an empty array and saving writes nothing.
    /// </summary>
    protected Enum _eChapitreSauvegarde;
    protected Enum _eSousChapitreSauvegarde;
    protected Enum _eCleSauvegarde;
    /// <summary>
    /// Column flags loaded by Controle_Charger. Reset_Colonne_Registre replaces them when a zone
    /// gains or loses a name.
    /// </summary>
    private bool[] _tabColonneSup;

    /// <summary>
    /// Disposes the component container only on an explicit dispose, not during finalisation, then
    /// lets the base release the rest.
    /// </summary>
    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires the Validated handlers of the six name, identifier and
    /// designation boxes. The top-docked panels are added in reverse. WinForms docks the last-added
    /// control first, so they stack from top to bottom as pnl_Top, Panel1, Panel2, pnl_Famille,
    /// pnl_Famille_Couleur, pnl_Couleurs_Unite_Ope. That matches their Location values 0, 29, 110,
    /// 423, 502 and 525. The zones keep the names "Zp_1" to "Zp_10" inside Panel2, which
    /// Controle_Sauvegarder relies on.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
      this.pnl_Nom_Ressource = new Panel();
      this.txt_Designation_Ressource = new VSTextBox();
      this.txt_Designation_Ressource.Validated += new EventHandler(this.txt_Designation_Ressource_Validated);
      this.txt_Identifiant_Ressource = new VSTextBox();
      this.txt_Identifiant_Ressource.Validated += new EventHandler(this.txt_Identifiant_Ressource_Validated);
      this.txt_Nom_Ressource = new VSTextBox();
      this.txt_Nom_Ressource.Validated += new EventHandler(this.txt_Nom_Ressource_Validated);
      this.pnl_Complement = new Panel();
      this.chk_Couleur_Auto_Ressource = new VSCheckBox();
      this.Zp_10 = new ctlZoneParametrable();
      this.Zp_9 = new ctlZoneParametrable();
      this.Zp_8 = new ctlZoneParametrable();
      this.Zp_7 = new ctlZoneParametrable();
      this.Zp_6 = new ctlZoneParametrable();
      this.Zp_5 = new ctlZoneParametrable();
      this.Zp_4 = new ctlZoneParametrable();
      this.Zp_3 = new ctlZoneParametrable();
      this.Zp_2 = new ctlZoneParametrable();
      this.Zp_1 = new ctlZoneParametrable();
      this.Panel2 = new Panel();
      this.ln_Famille = new VSLine();
      this.pnl_Top = new Panel();
      this.ln_Machines = new VSLine();
      this.Panel1 = new Panel();
      this.VsLine1 = new VSLine();
      this.pnl_Couleurs_Unite_Ope = new Panel();
      this.chk_Operation = new VSCheckBox();
      this.ln_Operation = new VSLine();
      this.chk_Unite_Oeuvre = new VSCheckBox();
      this.ln_Unite_Oeuvre = new VSLine();
      this.pnl_Famille = new Panel();
      this.txt_Designation_Famille = new VSTextBox();
      this.txt_Designation_Famille.Validated += new EventHandler(this.txt_Designation_Famille_Validated);
      this.txt_Identifiant_Famille = new VSTextBox();
      this.txt_Identifiant_Famille.Validated += new EventHandler(this.txt_Identifiant_Famille_Validated);
      this.txt_Nom_Famille = new VSTextBox();
      this.txt_Nom_Famille.Validated += new EventHandler(this.txt_Nom_Famille_Validated);
      this.pnl_Famille_Couleur = new Panel();
      this.chk_Couleur_Auto_Famille = new VSCheckBox();
      this.Panel2.SuspendLayout();
      this.pnl_Top.SuspendLayout();
      this.Panel1.SuspendLayout();
      this.pnl_Couleurs_Unite_Ope.SuspendLayout();
      this.pnl_Famille.SuspendLayout();
      this.pnl_Famille_Couleur.SuspendLayout();
      this.SuspendLayout();
      this.pnl_Nom_Ressource.Dock = DockStyle.Top;
      this.pnl_Nom_Ressource.Location = new Point(0, 21);
      this.pnl_Nom_Ressource.Name = "pnl_Nom_Ressource";
      this.pnl_Nom_Ressource.Size = new Size(640, 87);
      this.pnl_Nom_Ressource.TabIndex = 12;
      this.txt_Designation_Ressource.Autoscaling = true;
      this.txt_Designation_Ressource.BoxWidth = 200;
      this.txt_Designation_Ressource.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txt_Designation_Ressource.LabelText = "Désignation de la ressource";
      this.txt_Designation_Ressource.Location = new Point(3, 54);
      this.txt_Designation_Ressource.MaxLength = 100;
      this.txt_Designation_Ressource.Name = "txt_Designation_Ressource";
      this.txt_Designation_Ressource.ShowTooltipOnText = true;
      this.txt_Designation_Ressource.Size = new Size(405, 20);
      this.txt_Designation_Ressource.TabIndex = 2;
      this.txt_Designation_Ressource.ToolTipLButton = "";
      this.txt_Designation_Ressource.ToolTipRButton = "";
      this.txt_Designation_Ressource.ToolTipRButton2 = "";
      this.txt_Identifiant_Ressource.Autoscaling = true;
      this.txt_Identifiant_Ressource.BoxWidth = 200;
      this.txt_Identifiant_Ressource.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txt_Identifiant_Ressource.LabelText = "Identifiant unique de la ressource";
      this.txt_Identifiant_Ressource.Location = new Point(4, 29);
      this.txt_Identifiant_Ressource.MaxLength = 100;
      this.txt_Identifiant_Ressource.Name = "txt_Identifiant_Ressource";
      this.txt_Identifiant_Ressource.ShowTooltipOnText = true;
      this.txt_Identifiant_Ressource.Size = new Size(404, 20);
      this.txt_Identifiant_Ressource.TabIndex = 1;
      this.txt_Identifiant_Ressource.ToolTipLButton = "";
      this.txt_Identifiant_Ressource.ToolTipRButton = "";
      this.txt_Identifiant_Ressource.ToolTipRButton2 = "";
      this.txt_Nom_Ressource.Autoscaling = true;
      this.txt_Nom_Ressource.BoxWidth = 200;
      this.txt_Nom_Ressource.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txt_Nom_Ressource.LabelText = "Nommer la ressource";
      this.txt_Nom_Ressource.Location = new Point(4, 4);
      this.txt_Nom_Ressource.MaxLength = 100;
      this.txt_Nom_Ressource.Name = "txt_Nom_Ressource";
      this.txt_Nom_Ressource.ShowTooltipOnText = true;
      this.txt_Nom_Ressource.Size = new Size(404, 20);
      this.txt_Nom_Ressource.TabIndex = 0;
      this.txt_Nom_Ressource.ToolTipLButton = "";
      this.txt_Nom_Ressource.ToolTipRButton = "";
      this.txt_Nom_Ressource.ToolTipRButton2 = "";
      this.pnl_Complement.Dock = DockStyle.Fill;
      this.pnl_Complement.Location = new Point(0, 87);
      this.pnl_Complement.Name = "pnl_Complement";
      this.pnl_Complement.Size = new Size(640, 493);
      this.pnl_Complement.TabIndex = 13;
      this.chk_Couleur_Auto_Ressource.Check_FlatStyle = FlatStyle.System;
      this.chk_Couleur_Auto_Ressource.Check_Position = ContentAlignment.MiddleCenter;
      this.chk_Couleur_Auto_Ressource.ImageList = null;
      this.chk_Couleur_Auto_Ressource.LabelAutoSize = false;
      this.chk_Couleur_Auto_Ressource.LabelText = "Attribuer automatiquement une couleur à chaque création de ressource";
      this.chk_Couleur_Auto_Ressource.Location = new Point(4, 266);
      this.chk_Couleur_Auto_Ressource.Name = "chk_Couleur_Auto_Ressource";
      this.chk_Couleur_Auto_Ressource.Size = new Size(536, 20);
      this.chk_Couleur_Auto_Ressource.TabIndex = 22;
      this.Zp_10.ComboBoxWidth = 200;
      this.Zp_10.ComboWidth = 250;
      this.Zp_10.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_10.LabelTypeDeZone = "de Type";
      this.Zp_10.Location = new Point(4, 235);
      this.Zp_10.Maxlength = 100;
      this.Zp_10.Name = "Zp_10";
      this.Zp_10.Numero_Donnee = (short) 0;
      this.Zp_10.Numero_Zone = (short) 10;
      this.Zp_10.Planning = null;
      this.Zp_10.ReadOnly = false;
      this.Zp_10.Size = new Size(673, 25);
      this.Zp_10.TabIndex = 21;
      this.Zp_10.TextBoxWidth = 200;
      this.Zp_10.TextWidth = 400;
      this.Zp_10.Valeur_Initiale = null;
      this.Zp_9.ComboBoxWidth = 200;
      this.Zp_9.ComboWidth = 250;
      this.Zp_9.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_9.LabelTypeDeZone = "de Type";
      this.Zp_9.Location = new Point(4, 209);
      this.Zp_9.Maxlength = 100;
      this.Zp_9.Name = "Zp_9";
      this.Zp_9.Numero_Donnee = (short) 0;
      this.Zp_9.Numero_Zone = (short) 9;
      this.Zp_9.Planning = null;
      this.Zp_9.ReadOnly = false;
      this.Zp_9.Size = new Size(676, 24);
      this.Zp_9.TabIndex = 20;
      this.Zp_9.TextBoxWidth = 200;
      this.Zp_9.TextWidth = 400;
      this.Zp_9.Valeur_Initiale = null;
      this.Zp_8.ComboBoxWidth = 200;
      this.Zp_8.ComboWidth = 250;
      this.Zp_8.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_8.LabelTypeDeZone = "de Type";
      this.Zp_8.Location = new Point(4, 183);
      this.Zp_8.Maxlength = 100;
      this.Zp_8.Name = "Zp_8";
      this.Zp_8.Numero_Donnee = (short) 0;
      this.Zp_8.Numero_Zone = (short) 8;
      this.Zp_8.Planning = null;
      this.Zp_8.ReadOnly = false;
      this.Zp_8.Size = new Size(673, 24);
      this.Zp_8.TabIndex = 19;
      this.Zp_8.TextBoxWidth = 200;
      this.Zp_8.TextWidth = 400;
      this.Zp_8.Valeur_Initiale = null;
      this.Zp_7.ComboBoxWidth = 200;
      this.Zp_7.ComboWidth = 250;
      this.Zp_7.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_7.LabelTypeDeZone = "de Type";
      this.Zp_7.Location = new Point(4, 157);
      this.Zp_7.Maxlength = 100;
      this.Zp_7.Name = "Zp_7";
      this.Zp_7.Numero_Donnee = (short) 0;
      this.Zp_7.Numero_Zone = (short) 7;
      this.Zp_7.Planning = null;
      this.Zp_7.ReadOnly = false;
      this.Zp_7.Size = new Size(673, 24);
      this.Zp_7.TabIndex = 18;
      this.Zp_7.TextBoxWidth = 200;
      this.Zp_7.TextWidth = 400;
      this.Zp_7.Valeur_Initiale = null;
      this.Zp_6.ComboBoxWidth = 200;
      this.Zp_6.ComboWidth = 250;
      this.Zp_6.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_6.LabelTypeDeZone = "de Type";
      this.Zp_6.Location = new Point(4, 131);
      this.Zp_6.Maxlength = 100;
      this.Zp_6.Name = "Zp_6";
      this.Zp_6.Numero_Donnee = (short) 0;
      this.Zp_6.Numero_Zone = (short) 6;
      this.Zp_6.Planning = null;
      this.Zp_6.ReadOnly = false;
      this.Zp_6.Size = new Size(673, 24);
      this.Zp_6.TabIndex = 17;
      this.Zp_6.TextBoxWidth = 200;
      this.Zp_6.TextWidth = 400;
      this.Zp_6.Valeur_Initiale = null;
      this.Zp_5.ComboBoxWidth = 200;
      this.Zp_5.ComboWidth = 250;
      this.Zp_5.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_5.LabelTypeDeZone = "de Type";
      this.Zp_5.Location = new Point(4, 105);
      this.Zp_5.Maxlength = 100;
      this.Zp_5.Name = "Zp_5";
      this.Zp_5.Numero_Donnee = (short) 0;
      this.Zp_5.Numero_Zone = (short) 5;
      this.Zp_5.Planning = null;
      this.Zp_5.ReadOnly = false;
      this.Zp_5.Size = new Size(673, 24);
      this.Zp_5.TabIndex = 16;
      this.Zp_5.TextBoxWidth = 200;
      this.Zp_5.TextWidth = 400;
      this.Zp_5.Valeur_Initiale = null;
      this.Zp_4.ComboBoxWidth = 200;
      this.Zp_4.ComboWidth = 250;
      this.Zp_4.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_4.LabelTypeDeZone = "de Type";
      this.Zp_4.Location = new Point(4, 79);
      this.Zp_4.Maxlength = 100;
      this.Zp_4.Name = "Zp_4";
      this.Zp_4.Numero_Donnee = (short) 0;
      this.Zp_4.Numero_Zone = (short) 4;
      this.Zp_4.Planning = null;
      this.Zp_4.ReadOnly = false;
      this.Zp_4.Size = new Size(673, 25);
      this.Zp_4.TabIndex = 15;
      this.Zp_4.TextBoxWidth = 200;
      this.Zp_4.TextWidth = 400;
      this.Zp_4.Valeur_Initiale = null;
      this.Zp_3.ComboBoxWidth = 200;
      this.Zp_3.ComboWidth = 250;
      this.Zp_3.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_3.LabelTypeDeZone = "de Type";
      this.Zp_3.Location = new Point(4, 53);
      this.Zp_3.Maxlength = 100;
      this.Zp_3.Name = "Zp_3";
      this.Zp_3.Numero_Donnee = (short) 0;
      this.Zp_3.Numero_Zone = (short) 3;
      this.Zp_3.Planning = null;
      this.Zp_3.ReadOnly = false;
      this.Zp_3.Size = new Size(673, 24);
      this.Zp_3.TabIndex = 14;
      this.Zp_3.TextBoxWidth = 200;
      this.Zp_3.TextWidth = 400;
      this.Zp_3.Valeur_Initiale = null;
      this.Zp_2.ComboBoxWidth = 200;
      this.Zp_2.ComboWidth = 250;
      this.Zp_2.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_2.LabelTypeDeZone = "de Type";
      this.Zp_2.Location = new Point(4, 27);
      this.Zp_2.Maxlength = 100;
      this.Zp_2.Name = "Zp_2";
      this.Zp_2.Numero_Donnee = (short) 0;
      this.Zp_2.Numero_Zone = (short) 2;
      this.Zp_2.Planning = null;
      this.Zp_2.ReadOnly = false;
      this.Zp_2.Size = new Size(673, 24);
      this.Zp_2.TabIndex = 13;
      this.Zp_2.TextBoxWidth = 200;
      this.Zp_2.TextWidth = 400;
      this.Zp_2.Valeur_Initiale = null;
      this.Zp_1.ComboBoxWidth = 200;
      this.Zp_1.ComboWidth = 250;
      this.Zp_1.Element_Attache = eTypeElementSource.ZONE_RESSOURCE;
      this.Zp_1.LabelTypeDeZone = "de Type";
      this.Zp_1.Location = new Point(4, 1);
      this.Zp_1.Maxlength = 100;
      this.Zp_1.Name = "Zp_1";
      this.Zp_1.Numero_Donnee = (short) 0;
      this.Zp_1.Numero_Zone = (short) 1;
      this.Zp_1.Planning = null;
      this.Zp_1.ReadOnly = false;
      this.Zp_1.Size = new Size(676, 24);
      this.Zp_1.TabIndex = 12;
      this.Zp_1.TextBoxWidth = 200;
      this.Zp_1.TextWidth = 400;
      this.Zp_1.Valeur_Initiale = null;
      this.Panel2.AutoSize = true;
      this.Panel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.Panel2.Controls.Add(this.ln_Famille);
      this.Panel2.Controls.Add(this.chk_Couleur_Auto_Ressource);
      this.Panel2.Controls.Add(this.Zp_10);
      this.Panel2.Controls.Add(this.Zp_9);
      this.Panel2.Controls.Add(this.Zp_8);
      this.Panel2.Controls.Add(this.Zp_7);
      this.Panel2.Controls.Add(this.Zp_6);
      this.Panel2.Controls.Add(this.Zp_5);
      this.Panel2.Controls.Add(this.Zp_4);
      this.Panel2.Controls.Add(this.Zp_3);
      this.Panel2.Controls.Add(this.Zp_2);
      this.Panel2.Controls.Add(this.Zp_1);
      this.Panel2.Dock = DockStyle.Top;
      this.Panel2.Location = new Point(0, 110);
      this.Panel2.Name = "pnlLisere";
      this.Panel2.Size = new Size(690, 313);
      this.Panel2.TabIndex = 13;
      this.ln_Famille.ForeColor = Color.CornflowerBlue;
      this.ln_Famille.Location = new Point(3, 291);
      this.ln_Famille.Name = "ln_Famille";
      this.ln_Famille.Size = new Size(663, 19);
      this.ln_Famille.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
      this.ln_Famille.TabIndex = 29;
      this.ln_Famille.TabStop = false;
      this.ln_Famille.Text = "Propriété de la famille de ressource";
      this.pnl_Top.Controls.Add(this.ln_Machines);
      this.pnl_Top.Dock = DockStyle.Top;
      this.pnl_Top.Location = new Point(0, 0);
      this.pnl_Top.Name = "pnl_Top";
      this.pnl_Top.Size = new Size(690, 29);
      this.pnl_Top.TabIndex = 30;
      this.ln_Machines.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      this.ln_Machines.ForeColor = Color.CornflowerBlue;
      this.ln_Machines.Location = new Point(4, 6);
      this.ln_Machines.Name = "ln_Machines";
      this.ln_Machines.Size = new Size(672, 21);
      this.ln_Machines.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
      this.ln_Machines.TabIndex = 2;
      this.ln_Machines.TabStop = false;
      this.ln_Machines.Text = "Propriété de la ressource";
      this.Panel1.Controls.Add(this.txt_Designation_Ressource);
      this.Panel1.Controls.Add(this.txt_Identifiant_Ressource);
      this.Panel1.Controls.Add(this.txt_Nom_Ressource);
      this.Panel1.Dock = DockStyle.Top;
      this.Panel1.Location = new Point(0, 29);
      this.Panel1.Name = "Panel1";
      this.Panel1.Size = new Size(690, 81);
      this.Panel1.TabIndex = 12;
      this.VsLine1.ForeColor = Color.CornflowerBlue;
      this.VsLine1.Location = new Point(3, 285);
      this.VsLine1.Name = "VsLine1";
      this.VsLine1.Size = new Size(623, 24);
      this.VsLine1.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
      this.VsLine1.TabIndex = 29;
      this.VsLine1.TabStop = false;
      this.VsLine1.Text = "Propriété de la famille de ressource";
      this.pnl_Couleurs_Unite_Ope.Controls.Add(this.chk_Operation);
      this.pnl_Couleurs_Unite_Ope.Controls.Add(this.ln_Operation);
      this.pnl_Couleurs_Unite_Ope.Controls.Add(this.chk_Unite_Oeuvre);
      this.pnl_Couleurs_Unite_Ope.Controls.Add(this.ln_Unite_Oeuvre);
      this.pnl_Couleurs_Unite_Ope.Dock = DockStyle.Top;
      this.pnl_Couleurs_Unite_Ope.Location = new Point(0, 525);
      this.pnl_Couleurs_Unite_Ope.Name = "pnl_Couleurs_Unite_Ope";
      this.pnl_Couleurs_Unite_Ope.Size = new Size(690, 98);
      this.pnl_Couleurs_Unite_Ope.TabIndex = 31;
      this.chk_Operation.Check_FlatStyle = FlatStyle.System;
      this.chk_Operation.Check_Position = ContentAlignment.MiddleCenter;
      this.chk_Operation.ImageList = null;
      this.chk_Operation.LabelAutoSize = false;
      this.chk_Operation.LabelText = "Attribuer automatiquement une couleur à chaque création d'une opération";
      this.chk_Operation.Location = new Point(2, 74);
      this.chk_Operation.Name = "chk_Operation";
      this.chk_Operation.Size = new Size(621, 20);
      this.chk_Operation.TabIndex = 7;
      this.ln_Operation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.ln_Operation.ForeColor = Color.CornflowerBlue;
      this.ln_Operation.Location = new Point(3, 54);
      this.ln_Operation.Name = "ln_Operation";
      this.ln_Operation.Size = new Size(671, 18);
      this.ln_Operation.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
      this.ln_Operation.TabIndex = 6;
      this.ln_Operation.TabStop = false;
      this.ln_Operation.Text = "Opération";
      this.chk_Unite_Oeuvre.Check_FlatStyle = FlatStyle.System;
      this.chk_Unite_Oeuvre.Check_Position = ContentAlignment.MiddleCenter;
      this.chk_Unite_Oeuvre.ImageList = null;
      this.chk_Unite_Oeuvre.LabelAutoSize = false;
      this.chk_Unite_Oeuvre.LabelText =
        "Attribuer automatiquement une couleur à chaque création d'une unité d'œuvre          ";
      this.chk_Unite_Oeuvre.Location = new Point(3, 28);
      this.chk_Unite_Oeuvre.Name = "chk_Unite_Oeuvre";
      this.chk_Unite_Oeuvre.Size = new Size(621, 20);
      this.chk_Unite_Oeuvre.TabIndex = 5;
      this.ln_Unite_Oeuvre.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      this.ln_Unite_Oeuvre.ForeColor = Color.CornflowerBlue;
      this.ln_Unite_Oeuvre.Location = new Point(3, 6);
      this.ln_Unite_Oeuvre.Name = "ln_Unite_Oeuvre";
      this.ln_Unite_Oeuvre.Size = new Size(671, 18);
      this.ln_Unite_Oeuvre.Style = VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
      this.ln_Unite_Oeuvre.TabIndex = 4;
      this.ln_Unite_Oeuvre.TabStop = false;
      this.ln_Unite_Oeuvre.Text = "Unité d'œuvre";
      this.pnl_Famille.Controls.Add(this.txt_Designation_Famille);
      this.pnl_Famille.Controls.Add(this.txt_Identifiant_Famille);
      this.pnl_Famille.Controls.Add(this.txt_Nom_Famille);
      this.pnl_Famille.Dock = DockStyle.Top;
      this.pnl_Famille.Location = new Point(0, 423);
      this.pnl_Famille.Name = "pnl_Famille";
      this.pnl_Famille.Size = new Size(690, 79);
      this.pnl_Famille.TabIndex = 32;
      this.txt_Designation_Famille.Autoscaling = true;
      this.txt_Designation_Famille.BoxWidth = 200;
      this.txt_Designation_Famille.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txt_Designation_Famille.LabelText = "Désignation de la famille";
      this.txt_Designation_Famille.Location = new Point(3, 55);
      this.txt_Designation_Famille.MaxLength = 100;
      this.txt_Designation_Famille.Name = "txt_Designation_Famille";
      this.txt_Designation_Famille.ShowTooltipOnText = true;
      this.txt_Designation_Famille.Size = new Size(405, 20);
      this.txt_Designation_Famille.TabIndex = 30;
      this.txt_Designation_Famille.ToolTipLButton = "";
      this.txt_Designation_Famille.ToolTipRButton = "";
      this.txt_Designation_Famille.ToolTipRButton2 = "";
      this.txt_Identifiant_Famille.Autoscaling = true;
      this.txt_Identifiant_Famille.BoxWidth = 200;
      this.txt_Identifiant_Famille.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txt_Identifiant_Famille.LabelText = "Identifiant unique de la famille";
      this.txt_Identifiant_Famille.Location = new Point(4, 29);
      this.txt_Identifiant_Famille.MaxLength = 100;
      this.txt_Identifiant_Famille.Name = "txt_Identifiant_Famille";
      this.txt_Identifiant_Famille.ShowTooltipOnText = true;
      this.txt_Identifiant_Famille.Size = new Size(404, 20);
      this.txt_Identifiant_Famille.TabIndex = 29;
      this.txt_Identifiant_Famille.ToolTipLButton = "";
      this.txt_Identifiant_Famille.ToolTipRButton = "";
      this.txt_Identifiant_Famille.ToolTipRButton2 = "";
      this.txt_Nom_Famille.Autoscaling = true;
      this.txt_Nom_Famille.BoxWidth = 200;
      this.txt_Nom_Famille.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txt_Nom_Famille.LabelText = "Nommer la famille de ressource";
      this.txt_Nom_Famille.Location = new Point(4, 4);
      this.txt_Nom_Famille.MaxLength = 100;
      this.txt_Nom_Famille.Name = "txt_Nom_Famille";
      this.txt_Nom_Famille.ShowTooltipOnText = true;
      this.txt_Nom_Famille.Size = new Size(404, 20);
      this.txt_Nom_Famille.TabIndex = 28;
      this.txt_Nom_Famille.ToolTipLButton = "";
      this.txt_Nom_Famille.ToolTipRButton = "";
      this.txt_Nom_Famille.ToolTipRButton2 = "";
      this.pnl_Famille_Couleur.Controls.Add(this.chk_Couleur_Auto_Famille);
      this.pnl_Famille_Couleur.Dock = DockStyle.Top;
      this.pnl_Famille_Couleur.Location = new Point(0, 502);
      this.pnl_Famille_Couleur.Name = "pnl_Famille_Couleur";
      this.pnl_Famille_Couleur.Size = new Size(690, 23);
      this.pnl_Famille_Couleur.TabIndex = 30;
      this.chk_Couleur_Auto_Famille.Check_FlatStyle = FlatStyle.System;
      this.chk_Couleur_Auto_Famille.Check_Position = ContentAlignment.MiddleCenter;
      this.chk_Couleur_Auto_Famille.ImageList = null;
      this.chk_Couleur_Auto_Famille.LabelAutoSize = false;
      this.chk_Couleur_Auto_Famille.LabelText = "Attribuer automatiquement une couleur à chaque création de famille de ressource";
      this.chk_Couleur_Auto_Famille.Location = new Point(3, 3);
      this.chk_Couleur_Auto_Famille.Name = "chk_Couleur_Auto_Famille";
      this.chk_Couleur_Auto_Famille.Size = new Size(497, 20);
      this.chk_Couleur_Auto_Famille.TabIndex = 30;
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.Controls.Add(this.pnl_Couleurs_Unite_Ope);
      this.Controls.Add(this.pnl_Famille_Couleur);
      this.Controls.Add(this.pnl_Famille);
      this.Controls.Add(this.Panel2);
      this.Controls.Add(this.Panel1);
      this.Controls.Add(this.pnl_Top);
      this.MinimumSize = new Size(690, 630);
      this.Name = nameof (ctlConfigRessource);
      this.Size = new Size(690, 630);
      this.Panel2.ResumeLayout(false);
      this.pnl_Top.ResumeLayout(false);
      this.Panel1.ResumeLayout(false);
      this.pnl_Couleurs_Unite_Ope.ResumeLayout(false);
      this.pnl_Famille.ResumeLayout(false);
      this.pnl_Famille_Couleur.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Builds only the controls. No bag is given to the base here.
    /// </summary>
    public ctlConfigRessource()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// The bag goes to ctlConfigBase before the controls are built. The localising and loading
    /// methods later read it through this.Bag.
    /// </summary>
    public ctlConfigRessource(claBag p_obag)
      : base(p_obag)
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Starts with the resource title. Controle_Charger switches to the machine title for machine
    /// plannings.
    /// </summary>
    public override void Controle_Initialiser()
    {
      // The base runs first so the title and localisation code set below are not overwritten by
      // it.
      base.Controle_Initialiser();
      // Localisation code and title stay in step. Controle_Charger switches both together for
      // machine plannings.
      this._strCode_Localisation = "_#2853";
      this._strTitre = this.Bag.Local.GetText(Asy.Id_Res, "_#2853", "Configuration des ressources");
    }

    protected override void Controle_Localiser()
    {
      // Zone labels are built from each control's Numero_Zone, set to 1 to 10 in
      // InitializeComponent. Renumbering a zone there changes its label.
      base.Controle_Localiser();
      // Each zone's number is the %1 argument, e.g. zone 3 gets "Zone configurable 3" with the
      // default text.
      this.Zp_1.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_1.Numero_Zone.ToString());
      // Same text key for every zone. Only the %1 argument differs.
      this.Zp_2.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_2.Numero_Zone.ToString());
      this.Zp_3.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_3.Numero_Zone.ToString());
      this.Zp_4.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_4.Numero_Zone.ToString());
      this.Zp_5.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_5.Numero_Zone.ToString());
      this.Zp_6.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_6.Numero_Zone.ToString());
      this.Zp_7.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_7.Numero_Zone.ToString());
      this.Zp_8.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_8.Numero_Zone.ToString());
      this.Zp_9.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_9.Numero_Zone.ToString());
      this.Zp_10.LabelNomZone = this.Bag.Local.GetText(Asy.Id_Res, "_#1194", "Zone configurable %1", this.Zp_10.Numero_Zone.ToString());
      // These two labels are localised for every planning type, although their panel is hidden
      // outside machine plannings.
      this.chk_Operation.LabelText = this.Bag.Local.GetText(Asy.Id_Res, "_#2928",
        "Attribuer automatiquement une couleur à chaque création d'une opération");
      // The default text here has no trailing spaces, unlike the label set in InitializeComponent,
      // so the localised text replaces that padded label.
      this.chk_Unite_Oeuvre.LabelText = this.Bag.Local.GetText(Asy.Id_Res, "_#2929",
        "Attribuer automatiquement une couleur à chaque création d'une unité d'œuvre");
    }

    /// <summary>
    /// Fills every box, check box and zone from the planning's user settings and adapts labels and
    /// visible panels to the planning type. The planning's SysRegistre must hold every key read
    /// here.
    /// </summary>
    public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
    {
      // Base loading comes first, then the zone controls are bound. Their values and types are
      // assigned only after each has its bag and planning.
      base.Controle_Charger(p_oPlanning);
      // The zone controls receive the bag and planning before their values and types are assigned
      // below.
      this.Zp_1.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_2.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_3.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_4.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_5.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_6.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_7.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_8.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_9.Controle_Initialiser(this.Bag, p_oPlanning);
      this.Zp_10.Controle_Initialiser(this.Bag, p_oPlanning);
      // eOrdonnancement selects the machine wording. Any other planning type takes the resource
      // wording in the else branch.
      if (p_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
      {
        // For a machine planning the resource and family name boxes are hidden, but they are still
        // loaded and saved. Controle_Valider still requires both names, so they must come
        // non-empty from the settings.
        this.Panel1.Visible = false;
        // pnl_Famille_Couleur is not hidden here, so the family colour check box stays visible
        // with the section wording.
        this.pnl_Famille.Visible = false;
        // Section-level labels are replaced with machine and section wording. The identifier and
        // designation labels keep their InitializeComponent texts.
        this.ln_Machines.Text = this.Bag.Local.GetText(Asy.Id_Res, "_#1264", "Propriétés de la machine");
        this.ln_Famille.Text = this.Bag.Local.GetText(Asy.Id_Res, "_#1265", "Propriétés de la section");
        this.ln_Unite_Oeuvre.Text = this.Bag.Local.GetText(Asy.Id_Res, "_#1266", "Propriétés de l'unité d'œuvre");
        this.ln_Operation.Text = this.Bag.Local.GetText(Asy.Id_Res, "_#1267", "Propriétés de l'opération");
        this.txt_Nom_Famille.LabelText = this.Bag.Local.GetText(Asy.Id_Res, "_#1268", "Nommer la famille de machines");
        this.chk_Couleur_Auto_Famille.LabelText = this.Bag.Local.GetText(Asy.Id_Res, "_#1269",
          "Attribuer automatiquement une couleur à chaque création d'une section");
        this.chk_Couleur_Auto_Ressource.LabelText = this.Bag.Local.GetText(Asy.Id_Res, "_#1270",
          "Attribuer automatiquement une couleur à chaque création d'une machine");
        // Overrides the resource title set by Controle_Initialiser.
        this._strCode_Localisation = "_#2926";
        this._strTitre = this.Bag.Local.GetText(Asy.Id_Res, "_#2926", "Configuration des machines");
        // 79 is the height of the hidden pnl_Famille.
        this.Height -= 79;
      }
      else
      {
        // Resource wording for every planning type other than eOrdonnancement. All six box labels
        // are relocalised here.
        this.ln_Machines.Text = this.Bag.Local.GetText(Asy.Id_Res, "_#1271", "Propriétés de la ressource");
        this.ln_Famille.Text = this.Bag.Local.GetText(Asy.Id_Res, "_#1272", "Propriétés de la famille de ressources");
        // This label is replaced further down by the _#2920 text, which is the one shown.
        this.txt_Nom_Famille.LabelText =
          this.Bag.Local.GetText(Asy.Id_Res, "_#1273", "Nommer la famille de ressources");
        this.chk_Couleur_Auto_Famille.LabelText = this.Bag.Local.GetText(Asy.Id_Res, "_#1274",
          "Attribuer automatiquement une couleur à chaque création de famille de ressources");
        this.chk_Couleur_Auto_Ressource.LabelText = this.Bag.Local.GetText(Asy.Id_Res, "_#1275",
          "Attribuer automatiquement une couleur à chaque création d'une ressource");
        // Identifier and designation labels are relocalised only in this branch.
        this.txt_Nom_Ressource.LabelText = this.Bag.Local.GetText(Asy.Id_Res, "_#2917", "Nommer la ressource");
        this.txt_Identifiant_Ressource.LabelText =
          this.Bag.Local.GetText(Asy.Id_Res, "_#2918", "Identifiant unique de la ressource");
        this.txt_Designation_Ressource.LabelText =
          this.Bag.Local.GetText(Asy.Id_Res, "_#2919", "Désignation de la ressource");
        this.txt_Nom_Famille.LabelText =
          this.Bag.Local.GetText(Asy.Id_Res, "_#2920", "Nommer la famille de ressource");
        this.txt_Identifiant_Famille.LabelText =
          this.Bag.Local.GetText(Asy.Id_Res, "_#2921", "Identifiant unique de la famille");
        this.txt_Designation_Famille.LabelText =
          this.Bag.Local.GetText(Asy.Id_Res, "_#2922", "Désignation de la famille");
        // Restores the resource title in case this control was loaded before for a machine
        // planning.
        this._strCode_Localisation = "_#2853";
        this._strTitre = this.Bag.Local.GetText(Asy.Id_Res, "_#2853", "Configuration des ressources");
      }

      // The unit-of-work and operation colour choices are only shown for machine plannings.
      if (p_oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
        this.pnl_Couleurs_Unite_Ope.Visible = false;
      // The stored values are unboxed directly, so each must be a boxed bool. Any other stored
      // type throws InvalidCastException.
      this.chk_Unite_Oeuvre.Checked = (bool) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO),
        new eCleSysRegistre_AttibutionCouleur?(eCleSysRegistre_AttibutionCouleur.UNITE_OEUVRE));
      // Same unboxing rule as the unit-of-work flag: the stored value must be a boxed bool.
      this.chk_Operation.Checked = (bool) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO),
        new eCleSysRegistre_AttibutionCouleur?(eCleSysRegistre_AttibutionCouleur.OPERATION));
      // The family colour flag uses the FAMILLE_MACHINE key for both planning types, so resources
      // and machines share one setting.
      this.chk_Couleur_Auto_Famille.Checked = (bool) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO),
        new eCleSysRegistre_AttibutionCouleur?(eCleSysRegistre_AttibutionCouleur.FAMILLE_MACHINE));
      // The resource colour flag is stored under the MACHINE key whatever the planning type.
      this.chk_Couleur_Auto_Ressource.Checked = (bool) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO),
        new eCleSysRegistre_AttibutionCouleur?(eCleSysRegistre_AttibutionCouleur.MACHINE));
      // Names and their derived texts come from the USER chapter, RESSOURCE sub-chapter. The value
      // is cast to string, so a non-string stored value throws InvalidCastException.
      this.txt_Nom_Ressource.BoxText = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.NOM));
      // Baseline for f_Controle_Nom_Modifier. Loading the stored name must not count as a change
      // that would overwrite the stored identifier and designation.
      this._strNomCourant = this.txt_Nom_Ressource.BoxText.Trim().ToUpper();
      // Loaded after the name baseline is taken, so this stored value is kept until the name
      // itself changes.
      this.txt_Identifiant_Ressource.BoxText = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.IDENTIFIANT));
      this.txt_Designation_Ressource.BoxText = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.DESIGNATION));
      // Family values use the MACHINE_SECTION keys for both planning types.
      this.txt_Nom_Famille.BoxText = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.MACHINE_SECTION_NOM));
      // Baseline for f_Controle_Famille_Modifier, set for the same reason as the resource name.
      this._strFamilleCourant = this.txt_Nom_Famille.BoxText.Trim().ToUpper();
      this.txt_Identifiant_Famille.BoxText = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.MACHINE_SECTION_IDENTIFIANT));
      this.txt_Designation_Famille.BoxText = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.MACHINE_SECTION_DESIGNATION));
      // Zone names and types come from the General chapter, SC_General_ZonesDefaut sub-chapter,
      // not from USER. Controle_Sauvegarder writes them back through computed keys. So
      // Ressource_Nom_zone_utilisateur1 to 10 must have the values 6 to 15, and
      // Ressource_Type_zone_utilisateur1 to 10 the values 16 to 25.
      this.Zp_1.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1));
      // The stored type is unboxed as long before it is narrowed to int and the enum, so it must
      // be held as a boxed Int64.
      this.Zp_1.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1));
      this.Zp_2.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur2));
      this.Zp_2.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur2));
      this.Zp_3.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur3));
      this.Zp_3.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur3));
      this.Zp_4.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur4));
      this.Zp_4.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur4));
      this.Zp_5.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur5));
      this.Zp_5.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur5));
      this.Zp_6.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur6));
      this.Zp_6.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur6));
      this.Zp_7.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur7));
      this.Zp_7.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur7));
      this.Zp_8.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur8));
      this.Zp_8.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur8));
      this.Zp_9.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur9));
      this.Zp_9.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur9));
      this.Zp_10.Valeur_Initiale = (string) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur10));
      // Valeur_Initiale and TypeDeZone are read back by the zone control on save. Its Text and
      // TypeDeZone are compared there with the stored values.
      this.Zp_10.TypeDeZone = (eNumTypeZone) (int) (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
        new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
        new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur10));
      // Column flags are read from the registry only when chapter, sub-chapter and key are all
      // set. Otherwise an empty array is kept.
      this._eCleSauvegarde = eCleSysRegistre_Liste_Colonnes.RESSOURCE_ENTETE;
      // Must follow the key assignment above. f_Lecture_Colonne_Registre reads the three saving
      // fields as they stand at this point.
      this._tabColonneSup = this.f_Lecture_Colonne_Registre(p_oPlanning);
      // Always reports success. A failed read throws instead of returning false.
      return true;
    }

    /// <summary>
    /// Writes zone changes into the resource rows first, then stores every choice in the user
    /// settings. Returns false if any step throws.
    /// </summary>
    public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
    {
      // The base saves first. Its result is not checked, so this control saves even if the base
      // reports failure.
      base.Controle_Sauvegarder(p_oPlanning);
      // Validating each box runs its Validated handler, so empty identifiers and designations get
      // their defaults before they are written. The names are validated last, so a changed name
      // then overwrites both of its derived boxes.
      this.txt_Designation_Famille.Validate();
      // Identifier and designation boxes go before their name boxes, so an emptied box gets a
      // default built from the old, still accepted name.
      this.txt_Identifiant_Famille.Validate();
      this.txt_Identifiant_Ressource.Validate();
      this.txt_Designation_Ressource.Validate();
      this.txt_Nom_Famille.Validate();
      this.txt_Nom_Ressource.Validate();
      // Declared outside the try and rebuilt for each zone that is empty.
      string filterExpression = string.Empty;
      try
      {
        // Runs once per zone, n from 1 to 10. Every zone is handled before any setting is written.
        int num1 = 1;
        do
        {
          // Zone n is read from key value 5 + n (zone 1 → 6, zone 10 → 15), so the ten zone-name
          // keys must stay consecutive from 6 in eCleSysRegistre_Ressource.
          eCleSysRegistre_Ressource key1 = (eCleSysRegistre_Ressource) (6 + num1 - 1);
          // A zone that goes from empty to named, or from named to empty, changes the set of extra
          // columns, so the remembered column flags are reset. This comparison reads the stored
          // names, so it must run before the second loop overwrites them.
          if (p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                      new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
                      new eCleSysRegistre_Ressource?(key1)).ToString().Trim().Length == 0 &&
              ((ctlZoneParametrable) this.Panel2.Controls["Zp_" + num1.ToString()]).Text.Trim().Length > 0 ||
              p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
                new eCleSysRegistre_Ressource?(key1)).ToString().Trim().Length > 0 &&
              ((ctlZoneParametrable) this.Panel2.Controls["Zp_" + num1.ToString()]).Text.Trim().Length == 0)
            this.Reset_Colonne_Registre();
          // Type of zone n is at key value 15 + n (zone 1 → 16, zone 10 → 25). It is read here
          // before the second loop stores the new type, so the control can compare the old type
          // with the new one.
          eCleSysRegistre_Ressource key2 = (eCleSysRegistre_Ressource) (16 + num1 - 1);
          // Controls are looked up by Name in Panel2, so Zp_1 to Zp_10 must keep the names "Zp_n"
          // and stay inside Panel2. Otherwise the lookup yields null and the save ends in the
          // catch below.
          if (((ctlZoneParametrable) this.Panel2.Controls["Zp_" + num1.ToString()]).Text.Trim().Length == 0)
          {
            // The zone's column name is built from the first zone's column, with its last number
            // replaced by the zone number.
            filterExpression = StringExtensions.Replace_Format_LastInt(
              p_oPlanning.dsRessource.RESSOURCE.DONNEE_PARAM_1Column.ColumnName, num1.ToString());
            // Only rows whose value is not already empty are rewritten. Rows holding DBNull are
            // not matched by this comparison and are left as they are.
            filterExpression += "<> ''";
            // Example: if the first zone's column name ends in 1, zone 3 gives the same name
            // ending in 3, followed by <> ''. Every matching row gets zone 3 set to the empty
            // string.
            foreach (DataRow selectRow in p_oPlanning.dsRessource.RESSOURCE
              .Select(filterExpression))
              ((dsRessource0.RESSOURCERow) selectRow).set_DONNEE_PARAM(num1, string.Empty);
            ((ctlZoneParametrable) this.Panel2.Controls["Zp_" + num1.ToString()]).Clear();
          }
          else
            this.f_Transformer_ZP(p_oPlanning, num1,
              (int) ((ctlZoneParametrable) this.Panel2.Controls["Zp_" + num1.ToString()]).TypeDeZone,
              ((ctlZoneParametrable) this.Panel2.Controls["Zp_" + num1.ToString()])
              .TransformationZoneParametrable(
                (long) p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General,
                  new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
                  new eCleSysRegistre_Ressource?(key2))));
          // The counter stops at 11, so the checked increment cannot overflow.
          checked { ++num1; }
        } while (num1 <= 10);

        // Written only after every zone has been processed. If any zone step throws, none of these
        // settings are written.
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO),
          new eCleSysRegistre_AttibutionCouleur?(eCleSysRegistre_AttibutionCouleur.FAMILLE_MACHINE),
          this.chk_Couleur_Auto_Famille.Checked);
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO),
          new eCleSysRegistre_AttibutionCouleur?(eCleSysRegistre_AttibutionCouleur.MACHINE),
          this.chk_Couleur_Auto_Ressource.Checked);
        // Names are stored as typed, without trimming, unlike zone names. Controle_Valider has
        // already rejected blank names.
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
          new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.NOM),
          this.txt_Nom_Ressource.BoxText);
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
          new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.IDENTIFIANT),
          this.txt_Identifiant_Ressource.BoxText);
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
          new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.DESIGNATION),
          this.txt_Designation_Ressource.BoxText);
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
          new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.MACHINE_SECTION_NOM),
          this.txt_Nom_Famille.BoxText);
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
          new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.MACHINE_SECTION_IDENTIFIANT),
          this.txt_Identifiant_Famille.BoxText);
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.RESSOURCE),
          new eCleSysRegistre_Ressource?(eCleSysRegistre_Ressource.MACHINE_SECTION_DESIGNATION),
          this.txt_Designation_Famille.BoxText);
        // Zone names are stored trimmed, so a name of only spaces is saved as empty and counts as
        // a removed zone on the next save.
        int num2 = 1;
        // Second pass over the same ten zones, now storing the new names and types. It runs after
        // the first pass has read the old values.
        do
        {
          // Same key arithmetic as the first loop. Zone 4, for example, writes its name to key 9
          // and its type to key 19.
          eCleSysRegistre_Ressource cleSysRegistreRessource1 = (eCleSysRegistre_Ressource) (6 + num2 - 1);
          eCleSysRegistre_Ressource cleSysRegistreRessource2 = (eCleSysRegistre_Ressource) (16 + num2 - 1);
          // The control's Text is stored as the zone name. An empty zone was cleared in the first
          // loop, so its empty text is stored here.
          p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
            new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
            new eCleSysRegistre_Ressource?(cleSysRegistreRessource1),
            ((ctlZoneParametrable)this.Panel2.Controls["Zp_" + num2.ToString()]).Text.Trim());
          // The type is boxed as long, matching the (long) unboxing in Controle_Charger and in the
          // first loop.
          p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General,
            new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.SC_General_ZonesDefaut),
            new eCleSysRegistre_Ressource?(cleSysRegistreRessource2),
            (long)((ctlZoneParametrable)this.Panel2.Controls["Zp_" + num2.ToString()])
              .TypeDeZone);
          // As in the first loop, the counter ends at 11 and cannot overflow.
          checked { ++num2; }
        } while (num2 <= 10);

        // Both flags are written even when their panel is hidden, so a non-machine planning writes
        // back the values it loaded.
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO),
          new eCleSysRegistre_AttibutionCouleur?(eCleSysRegistre_AttibutionCouleur.UNITE_OEUVRE),
          this.chk_Unite_Oeuvre.Checked);
        // Last write. An exception here leaves every earlier setting already stored.
        p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER,
          new eSousChapitreSysRegistre_General?(eSousChapitreSysRegistre_General.ATTRIBUTION_COULEUR_AUTO),
          new eCleSysRegistre_AttibutionCouleur?(eCleSysRegistre_AttibutionCouleur.OPERATION),
          this.chk_Operation.Checked);
      }
      catch (Exception ex)
      {
        // Any failure shows its message and reports the save as failed. Settings already written
        // before the failure stay written.
        MessageBox.Show(ex.Message);
        // The exception message is shown without an owner window, unlike the validation messages.
        return false;
      }

      // Reached only when every zone step and every write has finished without throwing.
      return true;
    }

    /// <summary>
    /// Applies a zone's type change to the existing resource rows. L_RAZ_COMPLETE empties zone p_num_Zone in
    /// every row. L_REMPLIR_REFERENCE adds each row's value as reference data for the data number
    /// derived from p_Type_Zone. Any other action leaves the rows untouched.
    /// </summary>
    private void f_Transformer_ZP(
      ClaAppPlanning p_oPlanning,
      int p_num_Zone,
      long p_Type_Zone,
      ctlZoneParametrable.eActionTransformation p_transformation)
    {
      // Cases other than the two below fall through the switch and change nothing.
      switch (p_transformation)
      {
        // Empties the zone in every resource row, for example when the new type cannot keep the
        // old values.
        case ctlZoneParametrable.eActionTransformation.L_RAZ_COMPLETE:
          // Select() with no filter returns every row, including rows whose zone is already empty.
          foreach (DataRow selectRow in p_oPlanning.dsRessource.RESSOURCE.Select())
            ((dsRessource0.RESSOURCERow) selectRow).set_DONNEE_PARAM(p_num_Zone, string.Empty);
          // Nothing is added to reference data in this case.
          break;
        // Existing row values become reference entries, so they remain valid choices under the new
        // type.
        case ctlZoneParametrable.eActionTransformation.L_REMPLIR_REFERENCE:
          // Maps the zone type to the reference data number under which values are added.
          int num1 = claDataZoneParametrable.GetNumDonnee(p_Type_Zone);
          // One helper instance serves all rows of this zone.
          claAppGestionDonneeReference gestionDonneeReference =
            new claAppGestionDonneeReference(this.Bag, p_oPlanning);
          // Called once per row, whatever the value. Rows sharing a value pass it to the helper
          // several times, and empty values are passed too.
          foreach (DataRow selectRow in p_oPlanning.dsRessource.RESSOURCE.Select())
            gestionDonneeReference.Ajouter_Si_n_existe_Pas(num1,
              ((dsRessource0.RESSOURCERow) selectRow).get_DONNEE_PARAM(p_num_Zone));
          // The rows themselves are not modified in this case.
          break;
      }
    }

    /// <summary>
    /// Checks the resource name before the family name, so only the first missing name is reported.
    /// </summary>
    public override bool Controle_Valider(ClaAppPlanning _oPlanning)
    {
      // Trimmed, so a name of only spaces counts as missing.
      if (this.txt_Nom_Ressource.BoxText.Trim().Length == 0)
      {
        // The message is owned by the containing form and titled with the shared validation
        // caption key _#1277.
        MessageBox.Show(this.Formulaire_Conteneur,
          this.Bag.Local.GetText(Asy.Id_Res, "_#1276", "Le nom de la ressource doit être renseigné"),
          "DirectPlanning : " + this.Bag.Local.GetText(Asy.Id_Res, "_#1277", "Contrôle de validation"),
          MessageBoxButtons.OK, MessageBoxIcon.Hand);
        // Returns before checking the family, so one call shows at most one message.
        return false;
      }

      // Also applies to machine plannings, where this box is hidden and cannot be corrected in
      // this panel.
      if (this.txt_Nom_Famille.BoxText.Trim().Length == 0)
      {
        MessageBox.Show(this.Formulaire_Conteneur,
          this.Bag.Local.GetText(Asy.Id_Res, "_#1278", "Le nom de la famille doit être renseigné"),
          "DirectPlanning : " + this.Bag.Local.GetText(Asy.Id_Res, "_#1277", "Contrôle de validation"),
          MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return false;
      }

      // Only the two names are checked. Identifiers, designations and zones are not validated
      // here.
      return true;
    }

    private void txt_Nom_Famille_Validated(object sender, EventArgs e)
    {
      // Defaults are rewritten only when the name really changed, so re-validating the same name
      // keeps any identifier or designation the user typed. Example: a new name "Presse" gives
      // "Code Presse" and "Libellé Presse" with the default texts.
      if (!this.f_Controle_Famille_Modifier(this.txt_Nom_Famille.BoxText))
        return;
      // Both derived boxes are overwritten, discarding whatever the user typed in them.
      this.txt_Identifiant_Famille.BoxText =
        this.Bag.Local.GetText(Asy.Id_Res, "_#0018", "Code %1", this.txt_Nom_Famille.BoxText);
      // Uses the untrimmed name, so surrounding spaces reach the default designation.
      this.txt_Designation_Famille.BoxText =
        this.Bag.Local.GetText(Asy.Id_Res, "_#0019", "Libellé %1", this.txt_Nom_Famille.BoxText);
    }

    /// <summary>
    /// An empty identifier falls back to the default built from the current family name. A
    /// non-empty one is kept as typed.
    /// </summary>
    private void txt_Identifiant_Famille_Validated(object sender, EventArgs e)
    {
      // Only an empty or blank identifier is replaced.
      if (this.txt_Identifiant_Famille.BoxText.Trim().Length != 0)
        return;
      // Built from the current family name even if that name is empty. The default text then gives
      // "Code " followed by nothing.
      this.txt_Identifiant_Famille.BoxText =
        this.Bag.Local.GetText(Asy.Id_Res, "_#0018", "Code %1", this.txt_Nom_Famille.BoxText);
    }

    /// <summary>
    /// Same rule as the family identifier, using the _#0019 designation text.
    /// </summary>
    private void txt_Designation_Famille_Validated(object sender, EventArgs e)
    {
      if (this.txt_Designation_Famille.BoxText.Trim().Length != 0)
        return;
      // Built from the family name as it currently stands, whether or not it has been accepted
      // yet.
      this.txt_Designation_Famille.BoxText =
        this.Bag.Local.GetText(Asy.Id_Res, "_#0019", "Libellé %1", this.txt_Nom_Famille.BoxText);
    }

    /// <summary>
    /// Mirrors txt_Nom_Famille_Validated for the resource name, using f_Controle_Nom_Modifier as
    /// its baseline.
    /// </summary>
    private void txt_Nom_Ressource_Validated(object sender, EventArgs e)
    {
      if (!this.f_Controle_Nom_Modifier(this.txt_Nom_Ressource.BoxText))
        return;
      // Identifier and designation are both rebuilt from the new resource name, replacing any
      // typed values.
      this.txt_Identifiant_Ressource.BoxText =
        this.Bag.Local.GetText(Asy.Id_Res, "_#0018", "Code %1", this.txt_Nom_Ressource.BoxText);
      this.txt_Designation_Ressource.BoxText =
        this.Bag.Local.GetText(Asy.Id_Res, "_#0019", "Libellé %1", this.txt_Nom_Ressource.BoxText);
    }

    /// <summary>
    /// An empty resource identifier falls back to the default built from the resource name. A typed
    /// one is kept.
    /// </summary>
    private void txt_Identifiant_Ressource_Validated(object sender, EventArgs e)
    {
      if (this.txt_Identifiant_Ressource.BoxText.Trim().Length != 0)
        return;
      this.txt_Identifiant_Ressource.BoxText =
        this.Bag.Local.GetText(Asy.Id_Res, "_#0018", "Code %1", this.txt_Nom_Ressource.BoxText);
    }

    /// <summary>
    /// An empty resource designation falls back to the default built from the resource name.
    /// </summary>
    private void txt_Designation_Ressource_Validated(object sender, EventArgs e)
    {
      if (this.txt_Designation_Ressource.BoxText.Trim().Length != 0)
        return;
      this.txt_Designation_Ressource.BoxText =
        this.Bag.Local.GetText(Asy.Id_Res, "_#0019", "Libellé %1", this.txt_Nom_Ressource.BoxText);
    }

    /// <summary>
    /// Returns true only when the trimmed name differs from the last accepted one, ignoring case,
    /// kana type and width, and then records it as the new baseline. Example: "presse " after
    /// "PRESSE" returns false.
    /// </summary>
    private bool f_Controle_Nom_Modifier(string p_strNom)
    {
      // A null baseline (name not yet loaded) compares as empty, so the first non-empty name
      // counts as a change.
      if (CultureInfo.CurrentCulture.CompareInfo.Compare(this._strNomCourant ?? "", p_strNom.Trim().ToUpper(),
            CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
        return false;
      // Stored in the same trimmed, upper-cased form as the baseline set by Controle_Charger, so
      // later comparisons match like with like.
      this._strNomCourant = p_strNom.Trim().ToUpper();
      return true;
    }

    /// <summary>
    /// Same rule as f_Controle_Nom_Modifier, kept separately for the family name.
    /// </summary>
    private bool f_Controle_Famille_Modifier(string p_strNom)
    {
      // Culture-aware comparison with the same options as f_Controle_Nom_Modifier. A null baseline
      // compares as empty.
      if (CultureInfo.CurrentCulture.CompareInfo.Compare(this._strFamilleCourant ?? "", p_strNom.Trim().ToUpper(),
            CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
        return false;
      this._strFamilleCourant = p_strNom.Trim().ToUpper();
      return true;
    }

    /// <summary>
    /// Never returns null: without all three keys it returns an empty array.
    /// </summary>
    protected bool[] f_Lecture_Colonne_Registre(ClaAppPlanning p_oPlanning)
    {
      // Starts empty, so callers get a non-null array when the registry is not consulted.
      bool[] flagArray = new bool[0];
      // The registry value is cast to bool[], so it must be stored as a bool array.
      if (this._eChapitreSauvegarde != null && this._eSousChapitreSauvegarde != null && this._eCleSauvegarde != null)
        flagArray = (bool[]) p_oPlanning.SysRegistre.Get_Valeur_Registre(
          (eChapitreSysRegistre) this._eChapitreSauvegarde, this._eSousChapitreSauvegarde, this._eCleSauvegarde);
      // The stored array is returned as the registry gives it back.
      return flagArray;
    }

    /// <summary>
    /// Does nothing unless chapter, sub-chapter and key are all set.
    /// </summary>
    protected void f_Sauvegarde_Colonne_Registre(ClaAppPlanning p_oPlanning, bool[] p_tab)
    {
      // Any missing part of the address skips the write silently.
      if (this._eChapitreSauvegarde == null || this._eSousChapitreSauvegarde == null || this._eCleSauvegarde == null)
        return;
      // The array is written exactly as passed. Its length is not checked against the two-element
      // reset array.
      p_oPlanning.SysRegistre.Set_Valeur_Registre((eChapitreSysRegistre) this._eChapitreSauvegarde,
        this._eSousChapitreSauvegarde, this._eCleSauvegarde, p_tab);
    }

    /// <summary>
    /// Replaces the column flags with a two-element array, both false.
    /// </summary>
    public void Reset_Colonne_Registre() => this._tabColonneSup = new bool[2];
  }
}
