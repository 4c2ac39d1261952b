/*
 * Builds a list of color sources from the planning's configuration and lets the user pick one,
 * plus an optional field taken from a caller-supplied dictionary. The sources are task, entity,
 * resource and info-process parameters of color type, technical elements, work units, operations
 * and active color calculation methods. The caller passes the bag and planning to the constructor,
 * which localizes the texts. The caller then sets liste_Champs and RessourcePrincipale, calls
 * Formulaire_Configurer to fill both combos and restore a saved choice, shows the dialog, and
 * reads Code_Couleur and Code_Champ. A checkbox decides whether the field combo counts, and clicks
 * on that combo's label area toggle the checkbox.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace DirectPlanning.WinLayer
{
/// <summary>
/// OK and Cancel hide the form instead of closing it, so the caller can still read Code_Couleur and
/// Code_Champ after the dialog returns.
/// </summary>
[DesignerGenerated()]
public class frmPickerCouleur_Ligne_Ordonnancement : Form
{

	// Form remplace la méthode de suppression pour nettoyer la liste des composants.
	[DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		// The designer container is disposed only on explicit disposal, and the finally block
		// makes sure the base Form is disposed even if that call throws.
		try
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	//Requise par le Concepteur Windows Form
	private IContainer components;
	/// <summary>
	/// Bound to _tab_source_Couleur_Tache, whose first item is the "Aucun" entry.
	/// </summary>
	internal CalreVo.Controls.VSComboBox cbo_Couleurs;

	internal Button btn_Annuler;

	internal Button btn_OK;

	/// <summary>
	/// Bound to _tab_source_Champs; it is enabled only while chk_Champ_Special is checked.
	/// </summary>
	internal CalreVo.Controls.VSComboBox cbo_Champs;
	internal CheckBox chk_Champ_Special;

	internal Label lbl_Titre;
	// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
	// Elle peut être modifiée en utilisant le Concepteur Windows Form.  
	// Ne la modifiez pas en utilisant l'éditeur de code.
	[DebuggerStepThrough()]
	private void InitializeComponent()
	{
		this.btn_Annuler = new Button();
		btn_Annuler.Click += new EventHandler(btn_Annuler_Click);
		this.btn_OK = new Button();
		btn_OK.Click += new EventHandler(btn_OK_Click);
		this.chk_Champ_Special = new CheckBox();
		chk_Champ_Special.CheckedChanged += new EventHandler(chk_Champ_Special_CheckedChanged);
		this.lbl_Titre = new Label();
		this.cbo_Champs = new CalreVo.Controls.VSComboBox();
		this.cbo_Champs.MouseUp += new MouseEventHandler(cbo_Champs_MouseUp);
		this.cbo_Couleurs = new CalreVo.Controls.VSComboBox();
		this.SuspendLayout();
		// 
		//btn_Annuler
		// 
		this.btn_Annuler.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.btn_Annuler.Location = new System.Drawing.Point(519, 92);
		this.btn_Annuler.Name = "btn_Annuler";
		this.btn_Annuler.Size = new System.Drawing.Size(75, 23);
		this.btn_Annuler.TabIndex = 1;
		this.btn_Annuler.Text = "Button1";
		this.btn_Annuler.UseVisualStyleBackColor = true;
		// 
		//btn_OK
		// 
		this.btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.btn_OK.Location = new System.Drawing.Point(438, 92);
		this.btn_OK.Name = "btn_OK";
		this.btn_OK.Size = new System.Drawing.Size(75, 23);
		this.btn_OK.TabIndex = 2;
		this.btn_OK.Text = "Button2";
		this.btn_OK.UseVisualStyleBackColor = true;
		// 
		//chk_Champ_Special
		// 
		this.chk_Champ_Special.AutoSize = true;
		this.chk_Champ_Special.Location = new System.Drawing.Point(12, 65);
		this.chk_Champ_Special.Name = "chk_Champ_Special";
		this.chk_Champ_Special.Size = new System.Drawing.Size(15, 14);
		this.chk_Champ_Special.TabIndex = 4;
		this.chk_Champ_Special.UseVisualStyleBackColor = true;
		// 
		//lbl_Titre
		// 
		this.lbl_Titre.AutoSize = true;
		this.lbl_Titre.Location = new System.Drawing.Point(9, 9);
		this.lbl_Titre.Name = "lbl_Titre";
		this.lbl_Titre.Size = new System.Drawing.Size(40, 13);
		this.lbl_Titre.TabIndex = 5;
		this.lbl_Titre.Text = "Titre ...";
		// 
		//cbo_Champs
		// 
		this.cbo_Champs.BoxWidth = 300;
		this.cbo_Champs.DropDownHeight = 106;
		this.cbo_Champs.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbo_Champs.DropDownWidth = 200;
		this.cbo_Champs.ImageList = null;
		this.cbo_Champs.Item0ForeColor = Color.Blue;
		this.cbo_Champs.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cbo_Champs.LabelText = "Sélectionner le champ colorisé :";
		this.cbo_Champs.Location = new Point(33, 60);
		this.cbo_Champs.Name = "cbo_Champs";
		this.cbo_Champs.Size = new Size(561, 24);
		this.cbo_Champs.TabIndex = 3;
		// 
		//cbo_Couleurs
		// 
		this.cbo_Couleurs.BoxWidth = 300;
		this.cbo_Couleurs.DropDownHeight = 106;
		this.cbo_Couleurs.DropDownStyle = ComboBoxStyle.DropDownList;
		this.cbo_Couleurs.DropDownWidth = 200;
		this.cbo_Couleurs.ImageList = null;
		this.cbo_Couleurs.Item0ForeColor = Color.Blue;
		this.cbo_Couleurs.LabelFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		this.cbo_Couleurs.LabelText = "xxx Coloré la liste ( colonns \"Fin\" et \"Verrouillé\" par :";
		this.cbo_Couleurs.Location = new Point(12, 30);
		this.cbo_Couleurs.Name = "cbo_Couleurs";
		this.cbo_Couleurs.Size = new Size(582, 24);
		this.cbo_Couleurs.TabIndex = 0;
		// 
		//frmPickerCouleur_Ligne_Ordonnancement
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(606, 127);
		this.Controls.Add(this.lbl_Titre);
		this.Controls.Add(this.chk_Champ_Special);
		this.Controls.Add(this.cbo_Champs);
		this.Controls.Add(this.btn_OK);
		this.Controls.Add(this.btn_Annuler);
		this.Controls.Add(this.cbo_Couleurs);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmPickerCouleur_Ligne_Ordonnancement";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.Manual;
		this.Text = "frmPickerCouleur_Ligne_Ordonnancement";
		this.MouseUp += new MouseEventHandler(frmPickerCouleur_Ligne_Ordonnancement_MouseUp);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#region "Propriétés"
	/// <summary>
	/// The cast yields null when nothing is selected; the value comes through claStrDonnee's value
	/// member.
	/// </summary>
	public string Code_Couleur
	{
		get
		{
			return (string)this.cbo_Couleurs.SelectedValue;
		}
	}

	public string Code_Champ
	{
		get
		{
			// The `is object` test is a non-null check, so the field key is returned only when the
			// box is ticked and a field is selected; every other case gives an empty string.
			if (this.chk_Champ_Special.Checked && this.cbo_Champs.SelectedValue is object)
			{
				return (string)this.cbo_Champs.SelectedValue;
			}
			else
			{
				return string.Empty;
			}
		}
	}

	/// <summary>
	/// Key is the field name and value its label; it must be filled before Formulaire_Configurer,
	/// since a null or empty dictionary disables the checkbox.
	/// </summary>
	public Dictionary<string, string> liste_Champs { get; set; }

	/// <summary>
	/// Must be set before Formulaire_Configurer whenever the planning has non-deleted info-process
	/// rows, because each of them is checked against this resource and a null here would throw.
	/// </summary>
	public claAppGestionRessource RessourcePrincipale { get; set; }
	#endregion
	#region "Attributs"
	private claBag _oBag;

	private ClaAppPlanning _oPlanning;

	/// <summary>
	/// Items of cbo_Couleurs, cleared and rebuilt on each Combos_Charger_Donnees call.
	/// </summary>
	private ArrayList _tab_source_Couleur_Tache = new ArrayList();
	private CalreVo.Controls.VSComboBox _tab_cbo_Couleur_Layer;
	private ArrayList _tab_source_Couleur_Layer;
	private ArrayList _tab_source_Champs = new ArrayList();

	private bool _blnCombosCharges = false;
	#endregion
	#region "Initialisation du formulaire"
	/// <summary>
	/// InitializeComponent must run first because Formulaire_Localiser writes into the controls it
	/// creates; liste_Champs starts empty, so the field option stays disabled unless the caller
	/// fills it.
	/// </summary>
	public frmPickerCouleur_Ligne_Ordonnancement(claBag p_oBag, ClaAppPlanning p_oPlanning)
	{
		this.InitializeComponent();
		this._oBag = p_oBag;
		this._oPlanning = p_oPlanning;
		this.liste_Champs = new Dictionary<string, string>();
		this.Formulaire_Initialiser();
	}

	private void Formulaire_Initialiser()
	{
		this.Formulaire_Localiser();
	}

	/// <summary>
	/// Example: an empty p_Code_Couleur selects index 0, the "Aucun" entry; a p_strChamp matching
	/// no field leaves SelectedValue null, so the box is cleared, the combo disabled and its first
	/// field preselected.
	/// </summary>
	public void Formulaire_Configurer(string p_Code_Couleur, string p_strChamp)
	{
		this.Combos_Charger_Donnees();
		this.Combos_Charger_Champs();
		if (string.IsNullOrWhiteSpace(p_Code_Couleur))
		{
			this.cbo_Couleurs.SelectedIndex = 0;
		}
		else
		{
			this.cbo_Couleurs.SelectedValue = p_Code_Couleur;
		}

		this.cbo_Champs.SelectedValue = p_strChamp;
		if (string.IsNullOrWhiteSpace(p_strChamp) || this.cbo_Champs.SelectedValue == null)
		{
			this.chk_Champ_Special.Checked = false;
			this.cbo_Champs.Enabled = false;
			if (this._tab_source_Champs.Count > 0)
				this.cbo_Champs.SelectedIndex = 0;
		}
		else
		{
			this.chk_Champ_Special.Checked = true;
			this.cbo_Champs.Enabled = true;
		}
	}

	/// <summary>
	/// Replaces the designer placeholder texts such as "Button1" and "Titre ..." with the strings
	/// looked up under each resource key.
	/// </summary>
	private void Formulaire_Localiser()
	{

		// Libellés du formulaire
		this.cbo_Couleurs.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3863", "Colorer la liste par :");
		this.btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1026", "OK");
		this.btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
		this.cbo_Champs.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3864", "Colorer plutôt la colonne suivante :");
		this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3865", "Définition de la colorisation spéciale");
		this.lbl_Titre.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3866", "Vous pouvez colorer les colonnes 'Fin' et 'Verrouillé' selon une donnée spécifique");
	}
	#endregion
	#region "Gestion des données"
	/// <summary>
	/// Factories for color-source items: each passes a kind ("COD", "PARAM" or "ID"), a source
	/// name, an owner number, a parameter number (0 when there is none) and the label to
	/// claZoneDonnee.
	/// </summary>
	private claZoneDonnee Combos_NewZone_Groupe_Ressource(int p_Num_Ressource, string p_Label)
	{
		return new claZoneDonnee("COD", "GROUPE_RESSOURCE", p_Num_Ressource, 0, p_Label);
	}

	private claZoneDonnee Combos_NewZone_Ressource(int p_Num_Ressource, string p_Label)
	{
		return new claZoneDonnee("COD", "RESSOURCE", p_Num_Ressource, 0, p_Label);
	}

	private claZoneDonnee Combos_NewZone_Ressource_Param(int p_Num_Ressource, int p_Num_Param, string p_Label)
	{
		return new claZoneDonnee("PARAM", "RESSOURCE", p_Num_Ressource, p_Num_Param, p_Label);
	}

	/// <summary>
	/// Builds the item from a claStrDonnee with code "UNITE_OEUVRE", number 0 and a localized
	/// label.
	/// </summary>
	private claZoneDonnee Combos_NewZone_UniteOeuvre(int p_Num_Ressource, string p_Label)
	{
		return new claZoneDonnee(new claStrDonnee("UNITE_OEUVRE", 0, _oBag.Local.GetText(Asy.Id_Res, "_#1382", "Unité d'œuvre")));
	}

	private claZoneDonnee Combos_NewZone_Operation(int p_Num_Ressource, string p_Label)
	{
		return new claZoneDonnee(new claStrDonnee("OPERATION", 0, _oBag.Local.GetText(Asy.Id_Res, "_#1328", "Opération")));
	}

	private claZoneDonnee Combos_NewZone_Entite(int p_Num_Entite, string p_Label)
	{
		return new claZoneDonnee("COD", "ENTITE", p_Num_Entite, 0, p_Label);
	}

	private claZoneDonnee Combos_NewZone_Entite_Param(int p_Num_Entite, int p_Num_Param, string p_Label)
	{
		return new claZoneDonnee("PARAM", "ENTITE", p_Num_Entite, p_Num_Param, p_Label);
	}

	private claZoneDonnee Combos_NewZone_Element_Technique(int p_Num_Element_Technique, string p_Label)
	{
		return new claZoneDonnee("COD", "ELEMENT_TECHNIQUE", p_Num_Element_Technique, 0, p_Label);
	}

	/// <summary>
	/// Task parameters carry owner number 0 and only the parameter index.
	/// </summary>
	private claZoneDonnee Combos_NewZone_Tache_Param(int p_Num_Param, string p_Label)
	{
		return new claZoneDonnee("PARAM", "TACHE", 0, p_Num_Param, p_Label);
	}

	private claZoneDonnee Combos_NewZone_InfoProcess_Param(int p_Num_InfoProcess, int p_Num_Param, string p_Label)
	{
		return new claZoneDonnee("PARAM", "INFO_PROCESS", p_Num_InfoProcess, p_Num_Param, p_Label);
	}

	private claZoneDonnee Combos_NewZone_Methode_Calcul(int p_Num_Methode, string p_Label)
	{
		return new claZoneDonnee("ID", "METHODE_CALCUL", p_Num_Methode, 0, p_Label);
	}

	/// <summary>
	/// Receives a liste_Champs entry's key as the field name and its value as the label.
	/// </summary>
	private cboItem Combos_NewZone_Champs(string p_Nom_Champ, string p_Label)
	{
		return new cboItem(p_Label, p_Nom_Champ);
	}

	// METHODE POUR REMPLIR LES COMBOS
	private void Combos_Charger_Donnees()
	{
		string strLib;
		eCleSysRegistre_Ressource keyRegistre_Ressource;
        string strResgistre;
        eCleSysRegistre_Taches keyRegistreTache;

        this._blnCombosCharges = false;
		// Unbinding first means the final assignment binds the rebuilt list anew rather than
		// keeping the old binding.
		this.cbo_Couleurs.DataSource = null;
		_tab_source_Couleur_Tache.Clear();
		// The "Aucun" entry added next always sits at index 0, which Formulaire_Configurer selects
		// for an empty code.
		_tab_source_Couleur_Layer = new ArrayList();

		// Couleurs d'entete et de ligne (tâches)
		//-----------------------------------

		this._tab_source_Couleur_Tache.Add(new claZoneDonnee("EXT", "AUCUN", 0, 0, "<< " + _oBag.Local.GetText(Asy.Id_Res, "_#3079", "Aucun") + " >>"));


		// Param tâche
		strResgistre = _oBag.Local.GetText(Asy.Id_Res, "_#3655", "Info. Tâche") + " : ";
		// The ten task zones use consecutive registry keys, so zone i reads the first key plus i-1
		// (zone 3 gives L_CLE_TACHE_ZONE_1_TYPEDEZONE + 2); only PERSO_COULEUR zones are listed.
		for (int i = 1; i <= 10; i++)
		{
			keyRegistreTache = eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE + (i - 1);
			// On affiche le param seulement si il est de type couleur
			if (claDataZoneParametrable.GetTypeZone((long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, keyRegistreTache)) == eNumTypeZone.PERSO_COULEUR)
			{
				keyRegistreTache = eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1 + (i - 1);
				strLib = strResgistre + " > " + _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, keyRegistreTache).ToString();
				_tab_source_Couleur_Tache.Add(Combos_NewZone_Tache_Param(i, strLib));
			}
		}

		// Entités
		foreach (dsConfigEntite0.CONFIG_ENTITERow l_CONFIG_ENTITERow in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Select("", _oPlanning.dsConfigEntite.CONFIG_ENTITE.NUM_ENTITEColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
		{
			// Entities come in ascending NUM_ENTITE order, current rows only, and each is followed
			// by its color-type parameters 1 to 10, labelled "entity > parameter".
			_tab_source_Couleur_Tache.Add(Combos_NewZone_Entite(l_CONFIG_ENTITERow.NUM_ENTITE, l_CONFIG_ENTITERow.LABEL_ENTITE));

			// Param Entité
			for (int i = 1; i <= 10; i++)
			{
				// On affiche le param seulement si il est de type couleur
				if (claDataZoneParametrable.GetTypeZone(l_CONFIG_ENTITERow.get_TYPE_PARAM(i)) == eNumTypeZone.PERSO_COULEUR)
				{
					strLib = l_CONFIG_ENTITERow.LABEL_ENTITE + " > " + l_CONFIG_ENTITERow.get_LABEL_PARAM(i);
					_tab_source_Couleur_Tache.Add(Combos_NewZone_Entite_Param(l_CONFIG_ENTITERow.NUM_ENTITE, i, strLib));
				}
			}
		}

		// élément technique
		if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
		{
			// Offered only for eOrdonnancement plannings. Deleted rows are skipped because
			// iterating the table still yields them, and reading their fields would throw.
			foreach (dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow l_CONFIG_ELEMENT_TECHNIQUERow in _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE)
			{
				if (l_CONFIG_ELEMENT_TECHNIQUERow.RowState != DataRowState.Deleted)
				{
					_tab_source_Couleur_Tache.Add(Combos_NewZone_Element_Technique(l_CONFIG_ELEMENT_TECHNIQUERow.NUM_ELEMENT_TECHNIQUE, l_CONFIG_ELEMENT_TECHNIQUERow.LABEL_ELEMENT_TECHNIQUE));
				}
			}
		}

		// Info Process
		strResgistre = _oBag.Local.GetText(Asy.Id_Res, "_#3656", "Info. Process") + " : ";
		// An info process contributes its color-type parameters only when it is not deleted and is
		// active on RessourcePrincipale.
		foreach (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow l_CONFIG_INFO_PROCESSRow in _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS)
		{
			if (l_CONFIG_INFO_PROCESSRow.RowState != DataRowState.Deleted)
			{
				if (RessourcePrincipale.Est_Information_Process_Active_Sur_Ressource(l_CONFIG_INFO_PROCESSRow.NUM_INFO_PROCESS))
				{
					for (int i = 1; i <= 10; i++)
					{
						// On affiche le param seulement si il est de type couleur
						if (claDataZoneParametrable.GetTypeZone(l_CONFIG_INFO_PROCESSRow.get_TYPE_PARAM(i)) == eNumTypeZone.PERSO_COULEUR)
						{
							strLib = strResgistre + l_CONFIG_INFO_PROCESSRow.LABEL_INFO_PROCESS + " > " + l_CONFIG_INFO_PROCESSRow.get_LABEL_PARAM(i);
							_tab_source_Couleur_Tache.Add(Combos_NewZone_InfoProcess_Param(l_CONFIG_INFO_PROCESSRow.NUM_INFO_PROCESS, i, strLib));
						}
					}
				}
			}
		}

		// Ressource
		// Ressource principale
		if (_oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
		{
			// Outside eOrdonnancement the group and resource labels come from the registry; in
			// eOrdonnancement the localized words "Section" and "Machine" are used.
			strLib = (string) _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.RES_RESSOURCE_SECTION_LIBELLE);
		}
		else
		{
			strLib = _oBag.Local.GetText(Asy.Id_Res, "_#0196", "Section");
		}
		// The group entry and the resource entry both use owner number 1.
		_tab_source_Couleur_Tache.Add(Combos_NewZone_Groupe_Ressource(1, strLib));

		if (_oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
		{
			// strResgistre keeps the resource label, so the parameter entries below read "resource
			// > parameter name".
			strResgistre = (string) _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.RES_RESSOURCE_RESSOURCE_LIBELLE);
		}
		else
		{
			strResgistre = _oBag.Local.GetText(Asy.Id_Res, "_#1327", "Machine");
		}
		_tab_source_Couleur_Tache.Add(Combos_NewZone_Ressource(1, strResgistre));

		// Param Ressource
		for (int p = 1; p <= 10; p++)
		{
			// Same consecutive-key scheme as the task zones, read from the default-zones
			// subchapter.
			keyRegistre_Ressource = eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1 + (p - 1);
			// On affiche le param seulement si il est de type couleur
			if (claDataZoneParametrable.GetTypeZone((long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, keyRegistre_Ressource)) == eNumTypeZone.PERSO_COULEUR)
			{
				keyRegistre_Ressource = eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1 + (p - 1);
				strLib = strResgistre + " > " + _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, keyRegistre_Ressource).ToString();
				_tab_source_Couleur_Tache.Add(Combos_NewZone_Ressource_Param(1, p, strLib));
			}
		}

		// Unité d'oeuvre
		if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
		{
			// Work-unit and operation entries appear at most once each, only in eOrdonnancement
			// and only when their tables have rows.
			if (_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.Rows.Count > 0)
				_tab_source_Couleur_Tache.Add(Combos_NewZone_UniteOeuvre(0, ""));

			// Opération
			if (_oPlanning.dsActivite.ACTIVITE.Rows.Count > 0)
				_tab_source_Couleur_Tache.Add(Combos_NewZone_Operation(0, ""));

		}

		// Methode de calcul
		strResgistre = _oBag.Local.GetText(Asy.Id_Res, "_#3657", "Couleur perso.") + " : ";
		// Only color-type calculation methods among current rows, in ORDRE order; inactive ones
		// are dropped.
		foreach (dsMethodesCalcul.METHODES_CALCULRow l_COULEURRow in _oPlanning.dsMethodesCalcul.METHODES_CALCUL.Select(_oPlanning.dsMethodesCalcul.METHODES_CALCUL.TYPEColumn.ColumnName + "=" + Convert.ToString((int)eNumTypeMethodesCalcul.COULEURS), _oPlanning.dsMethodesCalcul.METHODES_CALCUL.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
		{
			// Si actif
			if (l_COULEURRow.FLAG_ACTIF)
				_tab_source_Couleur_Tache.Add(Combos_NewZone_Methode_Calcul((int)l_COULEURRow.ID, strResgistre + l_COULEURRow.LIBELLE));
		}


		// Bound after the list is complete; the display and value member names come from
		// claStrDonnee.
		this.cbo_Couleurs.DataSource = this._tab_source_Couleur_Tache;
		this.cbo_Couleurs.DisplayMember = claStrDonnee.DisplayMember;
		this.cbo_Couleurs.ValueMember = claStrDonnee.ValueMember;

		_blnCombosCharges = true;
	}

	// METHODE POUR REMPLIR LES COMBOS
	private void Combos_Charger_Champs()
	{
		// With no fields, the checkbox is cleared and disabled and cbo_Champs stays unbound, so
		// Code_Champ returns empty.
		this._blnCombosCharges = false;
		if (this.liste_Champs is null || this.liste_Champs.Count == 0)
		{
			this.chk_Champ_Special.Checked = false;
			this.chk_Champ_Special.Enabled = false;
			return;
		}
		foreach (var Paire in this.liste_Champs)
		{
			this._tab_source_Champs.Add(this.Combos_NewZone_Champs(Paire.Key, Paire.Value));
		}
		this.cbo_Champs.DataSource = this._tab_source_Champs;
		this.cbo_Champs.DisplayMember = "Affichage";
		this.cbo_Champs.ValueMember = "Valeur";
		_blnCombosCharges = true;
	}
	#endregion
	#region "Evenements"
	private void btn_OK_Click(object sender, EventArgs e)
	{
		if (this.chk_Champ_Special.Checked && this.cbo_Champs.SelectedValue == null)
		{
			MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#3867", "Vous devez sélectionner un champ de colorisation"));
		}
		// Hiding keeps the form and its selections alive for the caller to read.
		this.DialogResult = DialogResult.OK;
		this.Hide();
	}

	private void btn_Annuler_Click(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		this.Hide();
	}

	// Activation/desactivation de la zone spéciale des couleurs
	private void chk_Champ_Special_CheckedChanged(object sender, EventArgs e)
	{
		// cbo_Champs's enabled state always follows the checkbox.
		this.cbo_Champs.Enabled = this.chk_Champ_Special.Checked;
	}

	private void cbo_Champs_MouseUp(object sender, MouseEventArgs e)
	{
		// e is relative to cbo_Champs; with Width 561 and BoxWidth 300, an X below 261 falls on
		// the label left of the box, so clicking the label unticks the option.
		if (e.Location.X < this.cbo_Champs.Width - this.cbo_Champs.BoxWidth)
		{
			this.chk_Champ_Special.Checked = false;
		}
	}
	/// <summary>
	/// Handles clicks that reach the form inside cbo_Champs's bounds, as happens while the combo is
	/// disabled. Example: at (100, 70), Y is within 60–84, X is within 33–594 and 100 &lt; 261, so
	/// the box is ticked again.
	/// </summary>
	private void frmPickerCouleur_Ligne_Ordonnancement_MouseUp(object sender, MouseEventArgs e)
	{
		if (this.cbo_Champs.Location.Y < e.Location.Y)
		{
			if (this.cbo_Champs.Location.X < e.Location.X)
			{
				if (this.cbo_Champs.Location.Y + this.cbo_Champs.Height > e.Location.Y)
				{
					if (this.cbo_Champs.Location.X + this.cbo_Champs.Width > e.Location.X)
					{
						if (e.Location.X < this.cbo_Champs.Width - this.cbo_Champs.BoxWidth)
						{
							this.chk_Champ_Special.Checked = true;
						}
					}
				}
			}
		}
	}
	#endregion
}
}
