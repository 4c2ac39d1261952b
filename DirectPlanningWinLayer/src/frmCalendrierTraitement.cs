/*
 * Batch-edits planning calendars from a WinForms dialog. tvw_stock is filled with calendars
 * grouped by resource group, and the user moves entries into tvw_ressources with the arrow buttons
 * or by drag and drop. btn_appliquer_Click then applies one of four changes to every calendar
 * collected from that tree: an annual week template for a year, a weekly template over a date
 * range, a day type over a date range, or French public holidays for a year. Each action loads
 * each calendar, edits it, saves it and records failures in v_Erreurs. The click ends with a
 * dataset repair and either a report or a success message.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Batch dialog. tvw_stock lists calendars by group and resource, and tvw_ressources holds the
    /// ones to change. btn_appliquer runs the checked action over them and collects failures in
    /// v_Erreurs for a final report.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmCalendrierTraitement : System.Windows.Forms.Form
	{

#region Création automatique de formulaire

		//Formulaire remplace la méthode Dispose pour nettoyer la liste des composants.
		[System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
		{
			// base.Dispose sits in the finally block so it runs even if disposing the components
			// throws.
			try
			{
				// Disposes the container only on an explicit Dispose, where disposing is true, and
				// only if one was created. The finalizer path leaves managed objects alone.
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		//Requis par le Concepteur Windows Form
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// gpr_jourType, gpr_feries, gpr_semaineTypeHebdo and gpr_semAnu share the location
        /// 544,160, and the mode radio handlers show one at a time. Inside gpr_horizon, lbl_deAnnee
        /// and dat_debut share 56,24 and are shown alternately. btn_appliquer starts disabled until
        /// tvw_ressources holds a node.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalendrierTraitement));
            this.gpr_action = new System.Windows.Forms.GroupBox();
            this.rdo_jour = new System.Windows.Forms.RadioButton();
            this.rdo_SemAnu = new System.Windows.Forms.RadioButton();
            this.rdo_semHebdo = new System.Windows.Forms.RadioButton();
            this.rdo_jourFeries = new System.Windows.Forms.RadioButton();
            this.gpr_jourType = new System.Windows.Forms.GroupBox();
            this.rdo_appliquerJourType = new System.Windows.Forms.RadioButton();
            this.rdo_suppJourType = new System.Windows.Forms.RadioButton();
            this.btn_ActionJourType = new System.Windows.Forms.Button();
            this.lbl_JourType = new System.Windows.Forms.Label();
            this.rdo_appliquerHebdo = new System.Windows.Forms.RadioButton();
            this.btn_appliquer = new System.Windows.Forms.Button();
            this.btn_fermer = new System.Windows.Forms.Button();
            this.tvw_stock = new System.Windows.Forms.TreeView();
            this.tvw_ressources = new System.Windows.Forms.TreeView();
            this.btn_retirer = new System.Windows.Forms.Button();
            this.btn_ajouter = new System.Windows.Forms.Button();
            this.lbl_Ressource_Source = new System.Windows.Forms.Label();
            this.lbl_Ressource_Destination = new System.Windows.Forms.Label();
            this.btn_avance = new System.Windows.Forms.Button();
            this.btn_modifier = new System.Windows.Forms.Button();
            this.gpr_feries = new System.Windows.Forms.GroupBox();
            this.chk_paques = new System.Windows.Forms.CheckBox();
            this.chk_1mai = new System.Windows.Forms.CheckBox();
            this.chk_8mai = new System.Windows.Forms.CheckBox();
            this.chk_14juillet = new System.Windows.Forms.CheckBox();
            this.chk_11novembre = new System.Windows.Forms.CheckBox();
            this.chk_toussaint = new System.Windows.Forms.CheckBox();
            this.chk_assomption = new System.Windows.Forms.CheckBox();
            this.chk_ascension = new System.Windows.Forms.CheckBox();
            this.chk_pentecote = new System.Windows.Forms.CheckBox();
            this.chk_noel = new System.Windows.Forms.CheckBox();
            this.chk_1janvier = new System.Windows.Forms.CheckBox();
            this.rdo_Ferie_Ajouter = new System.Windows.Forms.RadioButton();
            this.rdo_Ferie_Supprimer = new System.Windows.Forms.RadioButton();
            this.gpr_feries2 = new System.Windows.Forms.GroupBox();
            this.dat_debut = new CalreVo.Controls.VSDateTimeBox();
            this.dat_fin = new CalreVo.Controls.VSDateTimeBox();
            this.gpr_horizon = new System.Windows.Forms.GroupBox();
            this.lbl_Dtefin = new System.Windows.Forms.Label();
            this.lbl_Dtedebut = new System.Windows.Forms.Label();
            this.lbl_deAnnee = new System.Windows.Forms.Label();
            this.upd_anneeDepart = new System.Windows.Forms.NumericUpDown();
            this.rdo_supp_hebdo = new System.Windows.Forms.RadioButton();
            this.btn_Action_SemaineTypeHebdo = new System.Windows.Forms.Button();
            this.lbl_SemaineTypeHebdo = new System.Windows.Forms.Label();
            this.gpr_semaineTypeHebdo = new System.Windows.Forms.GroupBox();
            this.gpr_semAnu = new System.Windows.Forms.GroupBox();
            this.btn_choixSemaineAnu = new System.Windows.Forms.Button();
            this.rdo_suppSemTypeAnu = new System.Windows.Forms.RadioButton();
            this.rdo_appliquerSemTypeAnu = new System.Windows.Forms.RadioButton();
            this.lbl_SemaineTypeAnnuelle = new System.Windows.Forms.Label();
            this.gpr_action.SuspendLayout();
            this.gpr_jourType.SuspendLayout();
            this.gpr_feries.SuspendLayout();
            this.gpr_feries2.SuspendLayout();
            this.gpr_horizon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upd_anneeDepart)).BeginInit();
            this.gpr_semaineTypeHebdo.SuspendLayout();
            this.gpr_semAnu.SuspendLayout();
            base.SuspendLayout();
            //
            //gpr_action
            //
            this.gpr_action.Controls.Add(this.rdo_jour);
            this.gpr_action.Controls.Add(this.rdo_SemAnu);
            this.gpr_action.Controls.Add(this.rdo_semHebdo);
            this.gpr_action.Controls.Add(this.rdo_jourFeries);
            this.gpr_action.Location = new System.Drawing.Point(544, 33);
            this.gpr_action.Name = "gpr_action";
            this.gpr_action.Size = new System.Drawing.Size(306, 120);
            this.gpr_action.TabIndex = 1;
            this.gpr_action.TabStop = false;
            this.gpr_action.Text = "Action";
            //
            //rdo_jour
            //
            this.rdo_jour.Location = new System.Drawing.Point(16, 72);
            this.rdo_jour.Name = "rdo_jour";
            this.rdo_jour.Size = new System.Drawing.Size(288, 16);
            this.rdo_jour.TabIndex = 8;
            this.rdo_jour.Text = "Modifier un jour type";
            //
            //rdo_SemAnu
            //
            this.rdo_SemAnu.Location = new System.Drawing.Point(16, 24);
            this.rdo_SemAnu.Name = "rdo_SemAnu";
            this.rdo_SemAnu.Size = new System.Drawing.Size(288, 16);
            this.rdo_SemAnu.TabIndex = 6;
            this.rdo_SemAnu.Text = "Modifier une semaine type annuelle";
            //
            //rdo_semHebdo
            //
            this.rdo_semHebdo.Location = new System.Drawing.Point(16, 48);
            this.rdo_semHebdo.Name = "rdo_semHebdo";
            this.rdo_semHebdo.Size = new System.Drawing.Size(288, 16);
            this.rdo_semHebdo.TabIndex = 7;
            this.rdo_semHebdo.Text = "Modifier une semaine type hebdomadaire";
            //
            //rdo_jourFeries
            //
            this.rdo_jourFeries.Location = new System.Drawing.Point(16, 96);
            this.rdo_jourFeries.Name = "rdo_jourFeries";
            this.rdo_jourFeries.Size = new System.Drawing.Size(288, 16);
            this.rdo_jourFeries.TabIndex = 9;
            this.rdo_jourFeries.Text = "Modifier des jours fériés (français)";
            //
            //gpr_jourType
            //
            this.gpr_jourType.Controls.Add(this.rdo_appliquerJourType);
            this.gpr_jourType.Controls.Add(this.rdo_suppJourType);
            this.gpr_jourType.Controls.Add(this.btn_ActionJourType);
            this.gpr_jourType.Controls.Add(this.lbl_JourType);
            this.gpr_jourType.Location = new System.Drawing.Point(544, 160);
            this.gpr_jourType.Name = "gpr_jourType";
            this.gpr_jourType.Size = new System.Drawing.Size(306, 112);
            this.gpr_jourType.TabIndex = 2;
            this.gpr_jourType.TabStop = false;
            this.gpr_jourType.Text = "Modifier un jour type";
            //
            //rdo_appliquerJourType
            //
            this.rdo_appliquerJourType.Location = new System.Drawing.Point(16, 24);
            this.rdo_appliquerJourType.Name = "rdo_appliquerJourType";
            this.rdo_appliquerJourType.Size = new System.Drawing.Size(288, 24);
            this.rdo_appliquerJourType.TabIndex = 10;
            this.rdo_appliquerJourType.Text = "Appliquer le jour type  :";
            //
            //rdo_suppJourType
            //
            this.rdo_suppJourType.Location = new System.Drawing.Point(16, 80);
            this.rdo_suppJourType.Name = "rdo_suppJourType";
            this.rdo_suppJourType.Size = new System.Drawing.Size(288, 24);
            this.rdo_suppJourType.TabIndex = 12;
            this.rdo_suppJourType.Text = "Supprimer le jour type ";
            //
            //btn_ActionJourType
            //
            this.btn_ActionJourType.Image = DirectPlanning.WinLayer.My.Resources.Images.picker;
            this.btn_ActionJourType.Location = new System.Drawing.Point(264, 47);
            this.btn_ActionJourType.Name = "btn_ActionJourType";
            this.btn_ActionJourType.Size = new System.Drawing.Size(24, 24);
            this.btn_ActionJourType.TabIndex = 11;
            //
            //lbl_JourType
            //
            this.lbl_JourType.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_JourType.Location = new System.Drawing.Point(32, 52);
            this.lbl_JourType.Name = "lbl_JourType";
            this.lbl_JourType.Size = new System.Drawing.Size(230, 16);
            this.lbl_JourType.TabIndex = 11;
            //
            //rdo_appliquerHebdo
            //
            this.rdo_appliquerHebdo.Location = new System.Drawing.Point(16, 24);
            this.rdo_appliquerHebdo.Name = "rdo_appliquerHebdo";
            this.rdo_appliquerHebdo.Size = new System.Drawing.Size(256, 24);
            this.rdo_appliquerHebdo.TabIndex = 10;
            this.rdo_appliquerHebdo.Text = "Appliquer la semaine type hebdomadaire :";
            //
            //btn_appliquer
            //
            this.btn_appliquer.Enabled = false;
            this.btn_appliquer.Location = new System.Drawing.Point(556, 440);
            this.btn_appliquer.Name = "btn_appliquer";
            this.btn_appliquer.Size = new System.Drawing.Size(168, 24);
            this.btn_appliquer.TabIndex = 26;
            this.btn_appliquer.Text = "Appliquer cette modification";
            //
            //btn_fermer
            //
            this.btn_fermer.Location = new System.Drawing.Point(760, 440);
            this.btn_fermer.Name = "btn_fermer";
            this.btn_fermer.Size = new System.Drawing.Size(88, 24);
            this.btn_fermer.TabIndex = 27;
            this.btn_fermer.Text = "Fermer";
            //
            //tvw_stock
            //
            this.tvw_stock.AllowDrop = true;
            this.tvw_stock.Location = new System.Drawing.Point(8, 40);
            this.tvw_stock.Name = "tvw_stock";
            this.tvw_stock.Size = new System.Drawing.Size(240, 392);
            this.tvw_stock.Sorted = true;
            this.tvw_stock.TabIndex = 2;
            //
            //tvw_ressources
            //
            this.tvw_ressources.AllowDrop = true;
            this.tvw_ressources.Location = new System.Drawing.Point(296, 40);
            this.tvw_ressources.Name = "tvw_ressources";
            this.tvw_ressources.Size = new System.Drawing.Size(240, 392);
            this.tvw_ressources.Sorted = true;
            this.tvw_ressources.TabIndex = 5;
            //
            //btn_retirer
            //
            this.btn_retirer.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_gauche_verte_16;
            this.btn_retirer.Location = new System.Drawing.Point(256, 224);
            this.btn_retirer.Name = "btn_retirer";
            this.btn_retirer.Size = new System.Drawing.Size(32, 24);
            this.btn_retirer.TabIndex = 4;
            this.btn_retirer.Visible = false;
            //
            //btn_ajouter
            //
            this.btn_ajouter.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_droite_verte_16;
            this.btn_ajouter.Location = new System.Drawing.Point(256, 160);
            this.btn_ajouter.Name = "btn_ajouter";
            this.btn_ajouter.Size = new System.Drawing.Size(32, 24);
            this.btn_ajouter.TabIndex = 3;
            this.btn_ajouter.Visible = false;
            //
            //lbl_Ressource_Source
            //
            this.lbl_Ressource_Source.Location = new System.Drawing.Point(16, 16);
            this.lbl_Ressource_Source.Name = "lbl_Ressource_Source";
            this.lbl_Ressource_Source.Size = new System.Drawing.Size(232, 21);
            this.lbl_Ressource_Source.TabIndex = 4;
            this.lbl_Ressource_Source.Text = "Calendriers";
            //
            //lbl_Ressource_Destination
            //
            this.lbl_Ressource_Destination.Location = new System.Drawing.Point(304, 16);
            this.lbl_Ressource_Destination.Name = "lbl_Ressource_Destination";
            this.lbl_Ressource_Destination.Size = new System.Drawing.Size(232, 21);
            this.lbl_Ressource_Destination.TabIndex = 13;
            this.lbl_Ressource_Destination.Text = "Calendriers modifiés";
            //
            //btn_avance
            //
            this.btn_avance.Location = new System.Drawing.Point(768, 8);
            this.btn_avance.Name = "btn_avance";
            this.btn_avance.Size = new System.Drawing.Size(80, 24);
            this.btn_avance.TabIndex = 1;
            this.btn_avance.Text = "Avancé >>";
            //
            //btn_modifier
            //
            this.btn_modifier.Location = new System.Drawing.Point(8, 440);
            this.btn_modifier.Name = "btn_modifier";
            this.btn_modifier.Size = new System.Drawing.Size(126, 24);
            this.btn_modifier.TabIndex = 28;
            this.btn_modifier.Text = "Modifier le calendrier";
            //
            //gpr_feries
            //
            this.gpr_feries.Controls.Add(this.chk_paques);
            this.gpr_feries.Controls.Add(this.chk_1mai);
            this.gpr_feries.Controls.Add(this.chk_8mai);
            this.gpr_feries.Controls.Add(this.chk_14juillet);
            this.gpr_feries.Controls.Add(this.chk_11novembre);
            this.gpr_feries.Controls.Add(this.chk_toussaint);
            this.gpr_feries.Controls.Add(this.chk_assomption);
            this.gpr_feries.Controls.Add(this.chk_ascension);
            this.gpr_feries.Controls.Add(this.chk_pentecote);
            this.gpr_feries.Controls.Add(this.chk_noel);
            this.gpr_feries.Controls.Add(this.chk_1janvier);
            this.gpr_feries.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gpr_feries.Location = new System.Drawing.Point(544, 160);
            this.gpr_feries.Name = "gpr_feries";
            this.gpr_feries.Size = new System.Drawing.Size(306, 147);
            this.gpr_feries.TabIndex = 2;
            this.gpr_feries.TabStop = false;
            this.gpr_feries.Text = "Choix des jours fériés";
            //
            //chk_paques
            //
            this.chk_paques.Checked = true;
            this.chk_paques.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_paques.Location = new System.Drawing.Point(20, 44);
            this.chk_paques.Name = "chk_paques";
            this.chk_paques.Size = new System.Drawing.Size(128, 16);
            this.chk_paques.TabIndex = 14;
            this.chk_paques.Text = "Lundi de Pâques";
            //
            //chk_1mai
            //
            this.chk_1mai.Checked = true;
            this.chk_1mai.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_1mai.Location = new System.Drawing.Point(20, 104);
            this.chk_1mai.Name = "chk_1mai";
            this.chk_1mai.Size = new System.Drawing.Size(104, 16);
            this.chk_1mai.TabIndex = 20;
            this.chk_1mai.Text = "1er mai";
            //
            //chk_8mai
            //
            this.chk_8mai.Checked = true;
            this.chk_8mai.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_8mai.Location = new System.Drawing.Point(20, 124);
            this.chk_8mai.Name = "chk_8mai";
            this.chk_8mai.Size = new System.Drawing.Size(104, 16);
            this.chk_8mai.TabIndex = 22;
            this.chk_8mai.Text = "8 mai";
            //
            //chk_14juillet
            //
            this.chk_14juillet.Checked = true;
            this.chk_14juillet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_14juillet.Location = new System.Drawing.Point(152, 24);
            this.chk_14juillet.Name = "chk_14juillet";
            this.chk_14juillet.Size = new System.Drawing.Size(128, 16);
            this.chk_14juillet.TabIndex = 13;
            this.chk_14juillet.Text = "14 juillet";
            //
            //chk_11novembre
            //
            this.chk_11novembre.Checked = true;
            this.chk_11novembre.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_11novembre.Location = new System.Drawing.Point(152, 84);
            this.chk_11novembre.Name = "chk_11novembre";
            this.chk_11novembre.Size = new System.Drawing.Size(136, 16);
            this.chk_11novembre.TabIndex = 19;
            this.chk_11novembre.Text = "11 novembre";
            //
            //chk_toussaint
            //
            this.chk_toussaint.Checked = true;
            this.chk_toussaint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_toussaint.Location = new System.Drawing.Point(152, 64);
            this.chk_toussaint.Name = "chk_toussaint";
            this.chk_toussaint.Size = new System.Drawing.Size(136, 16);
            this.chk_toussaint.TabIndex = 17;
            this.chk_toussaint.Text = "Toussaint (01/11)";
            //
            //chk_assomption
            //
            this.chk_assomption.Checked = true;
            this.chk_assomption.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_assomption.Location = new System.Drawing.Point(152, 44);
            this.chk_assomption.Name = "chk_assomption";
            this.chk_assomption.Size = new System.Drawing.Size(136, 16);
            this.chk_assomption.TabIndex = 15;
            this.chk_assomption.Text = "Assomption (15/08)";
            //
            //chk_ascension
            //
            this.chk_ascension.Checked = true;
            this.chk_ascension.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_ascension.Location = new System.Drawing.Point(20, 84);
            this.chk_ascension.Name = "chk_ascension";
            this.chk_ascension.Size = new System.Drawing.Size(120, 16);
            this.chk_ascension.TabIndex = 18;
            this.chk_ascension.Text = "Ascension";
            //
            //chk_pentecote
            //
            this.chk_pentecote.Checked = true;
            this.chk_pentecote.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_pentecote.Location = new System.Drawing.Point(20, 64);
            this.chk_pentecote.Name = "chk_pentecote";
            this.chk_pentecote.Size = new System.Drawing.Size(128, 16);
            this.chk_pentecote.TabIndex = 16;
            this.chk_pentecote.Text = "Lundi de Pentecôte";
            //
            //chk_noel
            //
            this.chk_noel.Checked = true;
            this.chk_noel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_noel.Location = new System.Drawing.Point(152, 104);
            this.chk_noel.Name = "chk_noel";
            this.chk_noel.Size = new System.Drawing.Size(136, 16);
            this.chk_noel.TabIndex = 21;
            this.chk_noel.Text = "Noël (25/12)";
            //
            //chk_1janvier
            //
            this.chk_1janvier.Checked = true;
            this.chk_1janvier.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_1janvier.Location = new System.Drawing.Point(20, 24);
            this.chk_1janvier.Name = "chk_1janvier";
            this.chk_1janvier.Size = new System.Drawing.Size(104, 16);
            this.chk_1janvier.TabIndex = 12;
            this.chk_1janvier.Text = "1er janvier";
            //
            //rdo_Ferie_Ajouter
            //
            this.rdo_Ferie_Ajouter.Location = new System.Drawing.Point(72, 11);
            this.rdo_Ferie_Ajouter.Name = "rdo_Ferie_Ajouter";
            this.rdo_Ferie_Ajouter.Size = new System.Drawing.Size(104, 16);
            this.rdo_Ferie_Ajouter.TabIndex = 23;
            this.rdo_Ferie_Ajouter.Text = "Ajouter";
            //
            //rdo_Ferie_Supprimer
            //
            this.rdo_Ferie_Supprimer.Location = new System.Drawing.Point(196, 11);
            this.rdo_Ferie_Supprimer.Name = "rdo_Ferie_Supprimer";
            this.rdo_Ferie_Supprimer.Size = new System.Drawing.Size(104, 16);
            this.rdo_Ferie_Supprimer.TabIndex = 24;
            this.rdo_Ferie_Supprimer.Text = "Supprimer";
            //
            //gpr_feries2
            //
            this.gpr_feries2.Controls.Add(this.rdo_Ferie_Supprimer);
            this.gpr_feries2.Controls.Add(this.rdo_Ferie_Ajouter);
            this.gpr_feries2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gpr_feries2.Location = new System.Drawing.Point(544, 304);
            this.gpr_feries2.Name = "gpr_feries2";
            this.gpr_feries2.Size = new System.Drawing.Size(306, 34);
            this.gpr_feries2.TabIndex = 3;
            this.gpr_feries2.TabStop = false;
            this.gpr_feries2.Text = "Opération";
            //
            //dat_debut
            //
            this.dat_debut.BoxWidth = 64;
            this.dat_debut.Creneau = 30;
            this.dat_debut.DayNameVisible = true;
            this.dat_debut.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.dat_debut.LabelText = "Du";
            this.dat_debut.Location = new System.Drawing.Point(56, 24);
            this.dat_debut.Name = "dat_debut";
            this.dat_debut.Size = new System.Drawing.Size(176, 20);
            this.dat_debut.TabIndex = 25;
            this.dat_debut.TimeBtnVisible = true;
            //
            //dat_fin
            //
            this.dat_fin.BoxWidth = 64;
            this.dat_fin.Creneau = 30;
            this.dat_fin.DayNameVisible = true;
            this.dat_fin.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.dat_fin.LabelText = "Au";
            this.dat_fin.Location = new System.Drawing.Point(57, 56);
            this.dat_fin.Name = "dat_fin";
            this.dat_fin.Size = new System.Drawing.Size(176, 20);
            this.dat_fin.TabIndex = 27;
            this.dat_fin.TimeBtnVisible = true;
            //
            //gpr_horizon
            //
            this.gpr_horizon.Controls.Add(this.lbl_Dtefin);
            this.gpr_horizon.Controls.Add(this.lbl_Dtedebut);
            this.gpr_horizon.Controls.Add(this.lbl_deAnnee);
            this.gpr_horizon.Controls.Add(this.upd_anneeDepart);
            this.gpr_horizon.Controls.Add(this.dat_fin);
            this.gpr_horizon.Controls.Add(this.dat_debut);
            this.gpr_horizon.Location = new System.Drawing.Point(545, 344);
            this.gpr_horizon.Name = "gpr_horizon";
            this.gpr_horizon.Size = new System.Drawing.Size(305, 88);
            this.gpr_horizon.TabIndex = 4;
            this.gpr_horizon.TabStop = false;
            this.gpr_horizon.Text = "Période d\'application";
            //
            //lbl_Dtefin
            //
            this.lbl_Dtefin.AutoSize = true;
            this.lbl_Dtefin.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbl_Dtefin.Location = new System.Drawing.Point(239, 59);
            this.lbl_Dtefin.Name = "lbl_Dtefin";
            this.lbl_Dtefin.Size = new System.Drawing.Size(17, 13);
            this.lbl_Dtefin.TabIndex = 29;
            this.lbl_Dtefin.Text = "Sf";
            //
            //lbl_Dtedebut
            //
            this.lbl_Dtedebut.AutoSize = true;
            this.lbl_Dtedebut.ForeColor = System.Drawing.Color.SteelBlue;
            this.lbl_Dtedebut.Location = new System.Drawing.Point(238, 28);
            this.lbl_Dtedebut.Name = "lbl_Dtedebut";
            this.lbl_Dtedebut.Size = new System.Drawing.Size(20, 13);
            this.lbl_Dtedebut.TabIndex = 28;
            this.lbl_Dtedebut.Text = "Sd";
            //
            //lbl_deAnnee
            //
            this.lbl_deAnnee.Location = new System.Drawing.Point(56, 24);
            this.lbl_deAnnee.Name = "lbl_deAnnee";
            this.lbl_deAnnee.Size = new System.Drawing.Size(65, 20);
            this.lbl_deAnnee.TabIndex = 9;
            this.lbl_deAnnee.Text = "Année";
            this.lbl_deAnnee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //upd_anneeDepart
            //
            this.upd_anneeDepart.Location = new System.Drawing.Point(149, 24);
            this.upd_anneeDepart.Maximum = new decimal(new int[] {
    2999,
    0,
    0,
    0});
            this.upd_anneeDepart.Minimum = new decimal(new int[] {
    1900,
    0,
    0,
    0});
            this.upd_anneeDepart.Name = "upd_anneeDepart";
            this.upd_anneeDepart.Size = new System.Drawing.Size(48, 20);
            this.upd_anneeDepart.TabIndex = 26;
            this.upd_anneeDepart.Value = new decimal(new int[] {
    1900,
    0,
    0,
    0});
            //
            //rdo_supp_hebdo
            //
            this.rdo_supp_hebdo.Location = new System.Drawing.Point(16, 80);
            this.rdo_supp_hebdo.Name = "rdo_supp_hebdo";
            this.rdo_supp_hebdo.Size = new System.Drawing.Size(288, 24);
            this.rdo_supp_hebdo.TabIndex = 12;
            this.rdo_supp_hebdo.Text = "Supprimer la semaine type hebdomadaire existante";
            //
            //btn_Action_SemaineTypeHebdo
            //
            this.btn_Action_SemaineTypeHebdo.Image = DirectPlanning.WinLayer.My.Resources.Images.picker;
            this.btn_Action_SemaineTypeHebdo.Location = new System.Drawing.Point(264, 47);
            this.btn_Action_SemaineTypeHebdo.Name = "btn_Action_SemaineTypeHebdo";
            this.btn_Action_SemaineTypeHebdo.Size = new System.Drawing.Size(24, 24);
            this.btn_Action_SemaineTypeHebdo.TabIndex = 11;
            //
            //lbl_SemaineTypeHebdo
            //
            this.lbl_SemaineTypeHebdo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_SemaineTypeHebdo.Location = new System.Drawing.Point(32, 52);
            this.lbl_SemaineTypeHebdo.Name = "lbl_SemaineTypeHebdo";
            this.lbl_SemaineTypeHebdo.Size = new System.Drawing.Size(230, 16);
            this.lbl_SemaineTypeHebdo.TabIndex = 0;
            //
            //gpr_semaineTypeHebdo
            //
            this.gpr_semaineTypeHebdo.Controls.Add(this.btn_Action_SemaineTypeHebdo);
            this.gpr_semaineTypeHebdo.Controls.Add(this.lbl_SemaineTypeHebdo);
            this.gpr_semaineTypeHebdo.Controls.Add(this.rdo_appliquerHebdo);
            this.gpr_semaineTypeHebdo.Controls.Add(this.rdo_supp_hebdo);
            this.gpr_semaineTypeHebdo.Location = new System.Drawing.Point(544, 160);
            this.gpr_semaineTypeHebdo.Name = "gpr_semaineTypeHebdo";
            this.gpr_semaineTypeHebdo.Size = new System.Drawing.Size(306, 112);
            this.gpr_semaineTypeHebdo.TabIndex = 2;
            this.gpr_semaineTypeHebdo.TabStop = false;
            this.gpr_semaineTypeHebdo.Text = "Modifier une semaine type hebdomadaire";
            //
            //gpr_semAnu
            //
            this.gpr_semAnu.Controls.Add(this.btn_choixSemaineAnu);
            this.gpr_semAnu.Controls.Add(this.rdo_suppSemTypeAnu);
            this.gpr_semAnu.Controls.Add(this.rdo_appliquerSemTypeAnu);
            this.gpr_semAnu.Controls.Add(this.lbl_SemaineTypeAnnuelle);
            this.gpr_semAnu.Location = new System.Drawing.Point(544, 160);
            this.gpr_semAnu.Name = "gpr_semAnu";
            this.gpr_semAnu.Size = new System.Drawing.Size(306, 112);
            this.gpr_semAnu.TabIndex = 2;
            this.gpr_semAnu.TabStop = false;
            this.gpr_semAnu.Text = "Modifier une semaine type annuelle";
            //
            //btn_choixSemaineAnu
            //
            this.btn_choixSemaineAnu.Image = DirectPlanning.WinLayer.My.Resources.Images.picker;
            this.btn_choixSemaineAnu.Location = new System.Drawing.Point(264, 47);
            this.btn_choixSemaineAnu.Name = "btn_choixSemaineAnu";
            this.btn_choixSemaineAnu.Size = new System.Drawing.Size(24, 24);
            this.btn_choixSemaineAnu.TabIndex = 11;
            //
            //rdo_suppSemTypeAnu
            //
            this.rdo_suppSemTypeAnu.Location = new System.Drawing.Point(16, 80);
            this.rdo_suppSemTypeAnu.Name = "rdo_suppSemTypeAnu";
            this.rdo_suppSemTypeAnu.Size = new System.Drawing.Size(256, 24);
            this.rdo_suppSemTypeAnu.TabIndex = 12;
            this.rdo_suppSemTypeAnu.Text = "Supprimer la semaine type annuelle existante";
            //
            //rdo_appliquerSemTypeAnu
            //
            this.rdo_appliquerSemTypeAnu.Location = new System.Drawing.Point(16, 24);
            this.rdo_appliquerSemTypeAnu.Name = "rdo_appliquerSemTypeAnu";
            this.rdo_appliquerSemTypeAnu.Size = new System.Drawing.Size(208, 24);
            this.rdo_appliquerSemTypeAnu.TabIndex = 10;
            this.rdo_appliquerSemTypeAnu.Text = "Appliquer la semaine type annuelle :";
            //
            //lbl_SemaineTypeAnnuelle
            //
            this.lbl_SemaineTypeAnnuelle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_SemaineTypeAnnuelle.Location = new System.Drawing.Point(32, 52);
            this.lbl_SemaineTypeAnnuelle.Name = "lbl_SemaineTypeAnnuelle";
            this.lbl_SemaineTypeAnnuelle.Size = new System.Drawing.Size(230, 16);
            this.lbl_SemaineTypeAnnuelle.TabIndex = 3;
            //
            //frmCalendrierTraitement
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 470);
            this.Controls.Add(this.gpr_feries2);
            this.Controls.Add(this.btn_modifier);
            this.Controls.Add(this.btn_avance);
            this.Controls.Add(this.lbl_Ressource_Source);
            this.Controls.Add(this.gpr_horizon);
            this.Controls.Add(this.btn_retirer);
            this.Controls.Add(this.btn_ajouter);
            this.Controls.Add(this.btn_fermer);
            this.Controls.Add(this.btn_appliquer);
            this.Controls.Add(this.gpr_action);
            this.Controls.Add(this.tvw_ressources);
            this.Controls.Add(this.tvw_stock);
            this.Controls.Add(this.lbl_Ressource_Destination);
            this.Controls.Add(this.gpr_jourType);
            this.Controls.Add(this.gpr_semAnu);
            this.Controls.Add(this.gpr_semaineTypeHebdo);
            this.Controls.Add(this.gpr_feries);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(50, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalendrierTraitement";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmCalendrierTraitement";
            this.gpr_action.ResumeLayout(false);
            this.gpr_jourType.ResumeLayout(false);
            this.gpr_feries.ResumeLayout(false);
            this.gpr_feries2.ResumeLayout(false);
            this.gpr_horizon.ResumeLayout(false);
            this.gpr_horizon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upd_anneeDepart)).EndInit();
            this.gpr_semaineTypeHebdo.ResumeLayout(false);
            this.gpr_semAnu.ResumeLayout(false);
            base.ResumeLayout(false);

		}

		/// <summary>
		/// Backing field for a group box with no handled event, so its property setter only stores
		/// the control.
		/// </summary>
		private System.Windows.Forms.GroupBox _gpr_action;

		internal virtual System.Windows.Forms.GroupBox gpr_action {
			get { return _gpr_action; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _gpr_action = value; }
		}
		/// <summary>
		/// The setter detaches the handler from the old control and attaches it to the new one, so
		/// assigning the control (as InitializeComponent does) is what subscribes it. Synchronized
		/// locks the instance while the set runs.
		/// </summary>
		private System.Windows.Forms.RadioButton _rdo_SemAnu;

		/// <summary>
		/// No radio is checked inside InitializeComponent, so the CheckedChanged handler attached
		/// here first runs from the Load handler. By then every panel it shows or hides already
		/// exists.
		/// </summary>
		internal virtual System.Windows.Forms.RadioButton rdo_SemAnu {
			get { return _rdo_SemAnu; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				// The delegate is built once and used for both -= and +=. Delegates for the same
				// method on the same instance compare equal, so the removal finds the earlier
				// subscription.
				EventHandler eventHandler = rdb_SemAnu_CheckedChanged;
				if (_rdo_SemAnu != null) {
					_rdo_SemAnu.CheckedChanged -= eventHandler;
				}
				_rdo_SemAnu = value;
				// A null assignment only detaches, leaving the field null with no subscription.
				if (_rdo_SemAnu != null) {
					_rdo_SemAnu.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.RadioButton _rdo_jour;

		/// <summary>
		/// Switches the right side to the day-type panel through rdb_jour_CheckedChanged; the date
		/// pair stays visible in that mode.
		/// </summary>
		internal virtual System.Windows.Forms.RadioButton rdo_jour {
			get { return _rdo_jour; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = rdb_jour_CheckedChanged;
				if (_rdo_jour != null) {
					_rdo_jour.CheckedChanged -= eventHandler;
				}
				_rdo_jour = value;
				if (_rdo_jour != null) {
					_rdo_jour.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.RadioButton _rdo_appliquerHebdo;

		/// <summary>
		/// Has no handler. fm_actionSemaineHebdo reads its Checked state when the batch runs, and
		/// Load checks it so that applying is the weekly default.
		/// </summary>
		internal virtual System.Windows.Forms.RadioButton rdo_appliquerHebdo {
			get { return _rdo_appliquerHebdo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _rdo_appliquerHebdo = value; }
		}
		private System.Windows.Forms.Button _btn_appliquer;

		/// <summary>
		/// Its Click handler is the only entry to the batch actions. The button stays disabled
		/// until tvw_ressources holds at least one root node, and the move handlers keep that state
		/// up to date.
		/// </summary>
		internal virtual System.Windows.Forms.Button btn_appliquer {
			get { return _btn_appliquer; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = btn_appliquer_Click;
				if (_btn_appliquer != null) {
					_btn_appliquer.Click -= eventHandler;
				}
				_btn_appliquer = value;
				if (_btn_appliquer != null) {
					_btn_appliquer.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.TreeView _tvw_stock;

		internal virtual System.Windows.Forms.TreeView tvw_stock {
			get { return _tvw_stock; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				// The six handlers split into roles. DoubleClick opens the detail form,
				// AfterSelect records this tree for btn_modifier, and the four drag handlers move
				// nodes between the two trees.
				EventHandler eventHandler = tvw_stock_DoubleClick;
				TreeViewEventHandler treeViewEventHandler = tvw_stock_AfterSelect;
				// ItemDrag, DragEnter and DragOver use the same methods as tvw_ressources. Only
				// DragDrop is per tree, so each drop moves the node into the tree that received
				// it.
				ItemDragEventHandler itemDragEventHandler = tvw_stock_ressource_ItemDrag;
				DragEventHandler dragEventHandler = tvw_stock_ressource_DragEnter;
				DragEventHandler dragEventHandler1 = tvw_stock_ressources_DragOver;
				DragEventHandler dragEventHandler2 = tvw_stock_DragDrop;
				if (_tvw_stock != null) {
					_tvw_stock.DoubleClick -= eventHandler;
					_tvw_stock.AfterSelect -= treeViewEventHandler;
				    _tvw_stock.ItemDrag -= itemDragEventHandler;
				    _tvw_stock.DragEnter -= dragEventHandler;
				    _tvw_stock.DragOver -= dragEventHandler1;
				    _tvw_stock.DragDrop -= dragEventHandler2;
				}
				_tvw_stock = value;
				if (_tvw_stock != null) {
					_tvw_stock.DoubleClick += eventHandler;
					_tvw_stock.AfterSelect += treeViewEventHandler;
				    _tvw_stock.ItemDrag += itemDragEventHandler;
				    _tvw_stock.DragEnter += dragEventHandler;
				    _tvw_stock.DragOver += dragEventHandler1;
				    _tvw_stock.DragDrop += dragEventHandler2;
				}
			}
		}
		private System.Windows.Forms.TreeView _tvw_ressources;

		internal virtual System.Windows.Forms.TreeView tvw_ressources {
			get { return _tvw_ressources; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = tvw_ressources_DoubleClick;
				TreeViewEventHandler treeViewEventHandler = tvw_ressources_AfterSelect;
				// The local names do not line up with tvw_stock's setter: here dragEventHandler1
				// is the drop handler and dragEventHandler2 the DragOver handler. Each event still
				// gets the matching method.
				ItemDragEventHandler itemDragEventHandler = tvw_stock_ressource_ItemDrag;
				DragEventHandler dragEventHandler = tvw_stock_ressource_DragEnter;
				DragEventHandler dragEventHandler1 = tvw_resource_DragDrop;
				DragEventHandler dragEventHandler2 = tvw_stock_ressources_DragOver;
				if (_tvw_ressources != null) {
					_tvw_ressources.DoubleClick -= eventHandler;
					_tvw_ressources.AfterSelect -= treeViewEventHandler;
				    _tvw_ressources.ItemDrag -= itemDragEventHandler;
				    _tvw_ressources.DragEnter -= dragEventHandler;
				    _tvw_ressources.DragDrop -= dragEventHandler1;
				    _tvw_ressources.DragOver -= dragEventHandler2;
				}
				_tvw_ressources = value;
				if (_tvw_ressources != null) {
					_tvw_ressources.DoubleClick += eventHandler;
					_tvw_ressources.AfterSelect += treeViewEventHandler;
				    _tvw_ressources.ItemDrag += itemDragEventHandler;
				    _tvw_ressources.DragEnter += dragEventHandler;
				    _tvw_ressources.DragDrop += dragEventHandler1;
				    _tvw_ressources.DragOver += dragEventHandler2;
				}
			}
		}
		private System.Windows.Forms.Button _btn_retirer;

		/// <summary>
		/// Hidden by the designer. btn_avance_Click shows it only while the form is expanded; its
		/// click sends the selected node of tvw_ressources back to tvw_stock.
		/// </summary>
		internal virtual System.Windows.Forms.Button btn_retirer {
			get { return _btn_retirer; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = btn_retirer_Click;
				if (_btn_retirer != null) {
					_btn_retirer.Click -= eventHandler;
				}
				_btn_retirer = value;
				if (_btn_retirer != null) {
					_btn_retirer.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btn_ajouter;

		/// <summary>
		/// Visible only in expanded mode, like btn_retirer. Its click moves the selected stock node
		/// into tvw_ressources.
		/// </summary>
		internal virtual System.Windows.Forms.Button btn_ajouter {
			get { return _btn_ajouter; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = btn_ajouter_Click;
				if (_btn_ajouter != null) {
					_btn_ajouter.Click -= eventHandler;
				}
				_btn_ajouter = value;
				if (_btn_ajouter != null) {
					_btn_ajouter.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btn_fermer;

		/// <summary>
		/// Its click only closes the form; Escape does the same through the KeyDown handler.
		/// </summary>
		internal virtual System.Windows.Forms.Button btn_fermer {
			get { return _btn_fermer; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = btn_fermer_Click;
				if (_btn_fermer != null) {
					_btn_fermer.Click -= eventHandler;
				}
				_btn_fermer = value;
				if (_btn_fermer != null) {
					_btn_fermer.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Label _lbl_Ressource_Source;

		internal virtual System.Windows.Forms.Label lbl_Ressource_Source {
			get { return _lbl_Ressource_Source; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbl_Ressource_Source = value; }
		}
		private System.Windows.Forms.Label _lbl_Ressource_Destination;

		internal virtual System.Windows.Forms.Label lbl_Ressource_Destination {
			get { return _lbl_Ressource_Destination; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbl_Ressource_Destination = value; }
		}
		private System.Windows.Forms.Button _btn_avance;

		/// <summary>
		/// Its click toggles between the compact width that shows only tvw_stock and the expanded
		/// width with the batch panels and the second tree.
		/// </summary>
		internal virtual System.Windows.Forms.Button btn_avance {
			get { return _btn_avance; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = btn_avance_Click;
				if (_btn_avance != null) {
					_btn_avance.Click -= eventHandler;
				}
				_btn_avance = value;
				if (_btn_avance != null) {
					_btn_avance.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.Button _btn_modifier;

		/// <summary>
		/// Opens the detail form for the node last selected in either tree. Formulaire_Agencer
		/// relabels it in Consultation mode.
		/// </summary>
		internal virtual System.Windows.Forms.Button btn_modifier {
			get { return _btn_modifier; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = btn_modifier_Click;
				if (_btn_modifier != null) {
					_btn_modifier.Click -= eventHandler;
				}
				_btn_modifier = value;
				if (_btn_modifier != null) {
					_btn_modifier.Click += eventHandler;
				}
			}
		}
		private System.Windows.Forms.RadioButton _rdo_jourFeries;

		/// <summary>
		/// Checking it shows the holiday check boxes and the add/remove choice, and swaps the date
		/// pair for the year box.
		/// </summary>
		internal virtual System.Windows.Forms.RadioButton rdo_jourFeries {
			get { return _rdo_jourFeries; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = rdb_jourFeries_CheckedChanged;
				if (_rdo_jourFeries != null) {
					_rdo_jourFeries.CheckedChanged -= eventHandler;
				}
				_rdo_jourFeries = value;
				if (_rdo_jourFeries != null) {
					_rdo_jourFeries.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.GroupBox _gpr_feries;

		/// <summary>
		/// Shares its location with the three other mode panels; only rdb_jourFeries_CheckedChanged
		/// makes it visible.
		/// </summary>
		internal virtual System.Windows.Forms.GroupBox gpr_feries {
			get { return _gpr_feries; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _gpr_feries = value; }
		}
		private System.Windows.Forms.CheckBox _chk_1janvier;

		/// <summary>
		/// Each holiday box starts checked in the designer. fm_actionJourFerie tests its
		/// CheckState, and its localized Text becomes the holiday label in messages for that date.
		/// </summary>
		internal virtual System.Windows.Forms.CheckBox chk_1janvier {
			get { return _chk_1janvier; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_1janvier = value; }
		}
		private System.Windows.Forms.CheckBox _chk_1mai;

		internal virtual System.Windows.Forms.CheckBox chk_1mai {
			get { return _chk_1mai; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_1mai = value; }
		}
		private System.Windows.Forms.CheckBox _chk_8mai;

		internal virtual System.Windows.Forms.CheckBox chk_8mai {
			get { return _chk_8mai; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_8mai = value; }
		}
		private System.Windows.Forms.CheckBox _chk_14juillet;

		internal virtual System.Windows.Forms.CheckBox chk_14juillet {
			get { return _chk_14juillet; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_14juillet = value; }
		}
		private System.Windows.Forms.CheckBox _chk_11novembre;

		internal virtual System.Windows.Forms.CheckBox chk_11novembre {
			get { return _chk_11novembre; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_11novembre = value; }
		}
		private System.Windows.Forms.CheckBox _chk_paques;

		internal virtual System.Windows.Forms.CheckBox chk_paques {
			get { return _chk_paques; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_paques = value; }
		}
		private System.Windows.Forms.CheckBox _chk_toussaint;

		internal virtual System.Windows.Forms.CheckBox chk_toussaint {
			get { return _chk_toussaint; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_toussaint = value; }
		}
		private System.Windows.Forms.CheckBox _chk_assomption;

		internal virtual System.Windows.Forms.CheckBox chk_assomption {
			get { return _chk_assomption; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_assomption = value; }
		}
		private System.Windows.Forms.CheckBox _chk_ascension;

		internal virtual System.Windows.Forms.CheckBox chk_ascension {
			get { return _chk_ascension; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_ascension = value; }
		}
		private System.Windows.Forms.CheckBox _chk_pentecote;

		internal virtual System.Windows.Forms.CheckBox chk_pentecote {
			get { return _chk_pentecote; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_pentecote = value; }
		}
		private System.Windows.Forms.CheckBox _chk_noel;

		internal virtual System.Windows.Forms.CheckBox chk_noel {
			get { return _chk_noel; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _chk_noel = value; }
		}
		private System.Windows.Forms.RadioButton _rdo_Ferie_Ajouter;

		/// <summary>
		/// Checked by Load as the default. fm_actionJourFerie reads it to choose between adding and
		/// removing, so rdo_Ferie_Supprimer carries no logic of its own.
		/// </summary>
		internal virtual System.Windows.Forms.RadioButton rdo_Ferie_Ajouter {
			get { return _rdo_Ferie_Ajouter; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _rdo_Ferie_Ajouter = value; }
		}
		private System.Windows.Forms.RadioButton _rdo_Ferie_Supprimer;

		/// <summary>
		/// Its only handler changes the background tint while it is checked.
		/// </summary>
		internal virtual System.Windows.Forms.RadioButton rdo_Ferie_Supprimer {
			get { return _rdo_Ferie_Supprimer; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set {
				EventHandler eventHandler = rdo_Ferie_Supprimer_CheckedChanged;
				if (_rdo_Ferie_Supprimer != null) {
					_rdo_Ferie_Supprimer.CheckedChanged -= eventHandler;
				}
				_rdo_Ferie_Supprimer = value;
				if (_rdo_Ferie_Supprimer != null) {
					_rdo_Ferie_Supprimer.CheckedChanged += eventHandler;
				}
			}
		}
		private System.Windows.Forms.GroupBox _gpr_feries2;

		internal virtual System.Windows.Forms.GroupBox gpr_feries2 {
			get { return _gpr_feries2; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _gpr_feries2 = value; }
		}
        private VSDateTimeBox _dat_debut;

        internal virtual VSDateTimeBox dat_debut
		{
            get { return _dat_debut; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        // Bound to Validated, not to a value-change event. The date rules run when the box
		        // is validated on leaving it, and when the handler is called directly.
		        EventHandler eventHandler = dat_debut_ValueChanged;
		        if (_dat_debut != null) {
		            _dat_debut.Validated -= eventHandler;
		        }
		        _dat_debut = value;
		        if (_dat_debut != null) {
		            _dat_debut.Validated += eventHandler;
		        }
		    }
		}

        private VSDateTimeBox _dat_fin;

        /// <summary>
        /// Bound to Validated like dat_debut, so week snapping and start/end ordering run when the
        /// box is left. They also run when rdb_semHebdo_CheckedChanged calls the handler directly.
        /// </summary>
        internal virtual VSDateTimeBox dat_fin
		{
            get { return _dat_fin; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        EventHandler eventHandler = dat_fin_ValueChanged;
		        if (_dat_fin != null) {
		            _dat_fin.Validated -= eventHandler;
		        }
		        _dat_fin = value;
		        if (_dat_fin != null) {
		            _dat_fin.Validated += eventHandler;
		        }
		    }
		}
		private System.Windows.Forms.GroupBox _gpr_horizon;

		/// <summary>
		/// Holds both the date pair and the year box. The mode handlers show one set or the other
		/// inside it, at the shared position 56,24.
		/// </summary>
		internal virtual System.Windows.Forms.GroupBox gpr_horizon {
			get { return _gpr_horizon; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _gpr_horizon = value; }
		}
        private System.Windows.Forms.Label _lbl_deAnnee;

        internal virtual System.Windows.Forms.Label lbl_deAnnee
		{
			get { return _lbl_deAnnee; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbl_deAnnee = value; }
		}

        private System.Windows.Forms.NumericUpDown _upd_anneeDepart;

        /// <summary>
        /// Year used by the annual and holiday modes. The designer limits it to 1900 through 2999,
        /// and every holiday date built by fm_actionJourFerie comes from it.
        /// </summary>
        internal virtual System.Windows.Forms.NumericUpDown upd_anneeDepart
		{
			get { return _upd_anneeDepart; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _upd_anneeDepart = value; }
		}
		private System.Windows.Forms.GroupBox _gpr_jourType;

		internal virtual System.Windows.Forms.GroupBox gpr_jourType {
			get { return _gpr_jourType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _gpr_jourType = value; }
		}
        private System.Windows.Forms.RadioButton _rdo_appliquerJourType;

        internal virtual System.Windows.Forms.RadioButton rdo_appliquerJourType
		{
			get { return _rdo_appliquerJourType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _rdo_appliquerJourType = value; }
		}

        private System.Windows.Forms.RadioButton _rdo_suppJourType;

        /// <summary>
        /// Its handler only tints the button; fm_actionJourType reads Checked directly when the
        /// batch runs.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton rdo_suppJourType
		{
			get { return _rdo_suppJourType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        EventHandler eventHandler = rdo_suppJourType_CheckedChanged;
		        if (_rdo_suppJourType != null) {
		            _rdo_suppJourType.CheckedChanged -= eventHandler;
		        }
		        _rdo_suppJourType = value;
		        if (_rdo_suppJourType != null) {
		            _rdo_suppJourType.CheckedChanged += eventHandler;
		        }
		    }
		}

        private System.Windows.Forms.Button _btn_ActionJourType;

        /// <summary>
        /// Opens the day-type picker. The returned code is kept in _strCodeJourSelectionner and its
        /// label is shown in lbl_JourType.
        /// </summary>
        public virtual System.Windows.Forms.Button btn_ActionJourType
		{
			get { return _btn_ActionJourType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        EventHandler eventHandler = btn_ActionJourType_Click;
		        if (_btn_ActionJourType != null) {
		            _btn_ActionJourType.Click -= eventHandler;
		        }
		        _btn_ActionJourType = value;
		        if (_btn_ActionJourType != null) {
		            _btn_ActionJourType.Click += eventHandler;
		        }
		    }
		}

        private System.Windows.Forms.Label _lbl_JourType;

        /// <summary>
        /// Its text doubles as the selection flag: fm_actionJourType refuses to apply while it is
        /// empty.
        /// </summary>
        internal virtual System.Windows.Forms.Label lbl_JourType
		{
			get { return _lbl_JourType; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbl_JourType = value; }
		}
		private System.Windows.Forms.GroupBox _gpr_semaineTypeHebdo;

		internal virtual System.Windows.Forms.GroupBox gpr_semaineTypeHebdo {
			get { return _gpr_semaineTypeHebdo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _gpr_semaineTypeHebdo = value; }
		}
        private System.Windows.Forms.Label _lbl_SemaineTypeHebdo;

        internal virtual System.Windows.Forms.Label lbl_SemaineTypeHebdo
		{
			get { return _lbl_SemaineTypeHebdo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbl_SemaineTypeHebdo = value; }
		}

        private System.Windows.Forms.Button _btn_Action_SemaineTypeHebdo;

        /// <summary>
        /// Opens the weekly template picker with p_blnAnnuel false, so the chosen code goes to
        /// _strCodeSemaineSelectionner.
        /// </summary>
        public virtual System.Windows.Forms.Button btn_Action_SemaineTypeHebdo
		{
			get { return _btn_Action_SemaineTypeHebdo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        EventHandler eventHandler = btn_Action_SemaineTypeHebdo_Click;
		        if (_btn_Action_SemaineTypeHebdo != null) {
		            _btn_Action_SemaineTypeHebdo.Click -= eventHandler;
		        }
		        _btn_Action_SemaineTypeHebdo = value;
		        if (_btn_Action_SemaineTypeHebdo != null) {
		            _btn_Action_SemaineTypeHebdo.Click += eventHandler;
		        }
		    }
		}

        private System.Windows.Forms.RadioButton _rdo_semHebdo;

        /// <summary>
        /// The weekly-mode flag is also read by both date handlers, which snap to whole weeks only
        /// while it is checked.
        /// </summary>
        internal virtual System.Windows.Forms.RadioButton rdo_semHebdo
		{
			get { return _rdo_semHebdo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        EventHandler eventHandler = rdb_semHebdo_CheckedChanged;
		        if (_rdo_semHebdo != null) {
		            _rdo_semHebdo.CheckedChanged -= eventHandler;
		        }
		        _rdo_semHebdo = value;
		        if (_rdo_semHebdo != null) {
		            _rdo_semHebdo.CheckedChanged += eventHandler;
		        }
		    }
		}

        private System.Windows.Forms.RadioButton _rdo_supp_hebdo;

        internal virtual System.Windows.Forms.RadioButton rdo_supp_hebdo
		{
			get { return _rdo_supp_hebdo; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        EventHandler eventHandler = rdo_supp_hebdo_CheckedChanged;
		        if (_rdo_supp_hebdo != null) {
		            _rdo_supp_hebdo.CheckedChanged -= eventHandler;
		        }
		        _rdo_supp_hebdo = value;
		        if (_rdo_supp_hebdo != null) {
		            _rdo_supp_hebdo.CheckedChanged += eventHandler;
		        }
		    }
		}
		private System.Windows.Forms.GroupBox _gpr_semAnu;

		internal virtual System.Windows.Forms.GroupBox gpr_semAnu {
			get { return _gpr_semAnu; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _gpr_semAnu = value; }
		}
        private System.Windows.Forms.Button _btn_choixSemaineAnu;

        /// <summary>
        /// Opens the week template picker with p_blnAnnuel true, storing the code in
        /// _strCodeSemaineAnnuelleSelectionner.
        /// </summary>
        internal virtual System.Windows.Forms.Button btn_choixSemaineAnu
		{
			get { return _btn_choixSemaineAnu; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        EventHandler eventHandler = btn_choixSemaineAnu_Click;
		        if (_btn_choixSemaineAnu != null) {
		            _btn_choixSemaineAnu.Click -= eventHandler;
		        }
		        _btn_choixSemaineAnu = value;
		        if (_btn_choixSemaineAnu != null) {
		            _btn_choixSemaineAnu.Click += eventHandler;
		        }
		    }
		}

        private System.Windows.Forms.RadioButton _rdo_suppSemTypeAnu;

        internal virtual System.Windows.Forms.RadioButton rdo_suppSemTypeAnu
		{
			get { return _rdo_suppSemTypeAnu; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		    set
		    {
		        EventHandler eventHandler = rdo_suppSemTypeAnu_CheckedChanged;
		        if (_rdo_suppSemTypeAnu != null) {
		            _rdo_suppSemTypeAnu.CheckedChanged -= eventHandler;
		        }
		        _rdo_suppSemTypeAnu = value;
		        if (_rdo_suppSemTypeAnu != null) {
		            _rdo_suppSemTypeAnu.CheckedChanged += eventHandler;
		        }
		    }
		}

        private System.Windows.Forms.RadioButton _rdo_appliquerSemTypeAnu;

        internal virtual System.Windows.Forms.RadioButton rdo_appliquerSemTypeAnu
		{
			get { return _rdo_appliquerSemTypeAnu; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _rdo_appliquerSemTypeAnu = value; }
		}

        private System.Windows.Forms.Label _lbl_SemaineTypeAnnuelle;

        /// <summary>
        /// Empty until a template loads; fm_actionSemaineAnnuelle tests this text rather than the
        /// stored code.
        /// </summary>
        internal virtual System.Windows.Forms.Label lbl_SemaineTypeAnnuelle
		{
			get { return _lbl_SemaineTypeAnnuelle; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbl_SemaineTypeAnnuelle = value; }
		}
		private System.Windows.Forms.Label _lbl_Dtefin;

		/// <summary>
		/// Shows the week number of dat_fin, refreshed by dat_fin_ValueChanged through
		/// f_Numero_Semaine.
		/// </summary>
		internal virtual System.Windows.Forms.Label lbl_Dtefin {
			get { return _lbl_Dtefin; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbl_Dtefin = value; }
		}
		private System.Windows.Forms.Label _lbl_Dtedebut;

		/// <summary>
		/// Shows the week number of dat_debut, refreshed by dat_debut_ValueChanged.
		/// </summary>
		internal virtual System.Windows.Forms.Label lbl_Dtedebut {
			get { return _lbl_Dtedebut; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _lbl_Dtedebut = value; }
		}
        #endregion

		#region Attributs d'instance

		private bool v_Me_Loaded;
		private bool v_Detail_Loaded;    //Données du détail chargées

		private bool v_Check_En_cours;   //Modif check box en cours
        public string v_Mode;
        public short v_AnneeSelected;
        public short v_NumSemaineSelected;
        public DateTime v_DateSelected;
        private short v_Index_JourType;
        //* Index de recherche JourType : 0=Modification ; 1=Suppression
        private short v_Index_SemaineType;
        //* Index de recherche Semaine Type : 0=SemAnnuel ; 1=SemHebdo
        private string v_Texte_NonTravaille;
        //* Jour non Travaillé
        private bool v_Splitter_Droite;  //Situe le spliter droite ou gauche
        private bool v_Saisie_Validee;  //Appui bouton valider 

        /// <summary>
        /// Re-entry guards for the two date handlers.
        /// </summary>
        private bool _dat_debut_ValueChanged_evThread;
        private bool _dat_fin_ValueChanged_evThread;
		#endregion

		#region --- clibrairie ---
        /// <summary>
        /// Boxed Type_calendrier entries for the calendars the current apply works on, rebuilt on
        /// each click.
        /// </summary>
        private Collection v_collectionCalendriersImpactes;
        /// <summary>
        /// Calendar objects indexed by calendar code; the code here tests the indexer result
        /// against null to find a missing code. The constructor loads it, and
        /// fm_chargeListeCalendriers adds BaseCalendar and every calendar a resource uses.
        /// </summary>
        private claAppCollectionGestionCalendrier _CollectionCalendriers;
		#endregion

		#region -- class appli ---
		/// <summary>
		/// Error lines keyed by resource/year, resource/date and similar keys. Checking ContainsKey
		/// before Add keeps only the first message for each key.
		/// </summary>
		private Hashtable v_Erreurs;
		/// <summary>
		/// True while the form is expanded. btn_avance_Click flips it and ties the arrow buttons'
		/// visibility to it.
		/// </summary>
		private bool v_etendu;
		/// <summary>
		/// Tree that raised the last AfterSelect. It stays null until a selection happens, which
		/// btn_modifier_Click checks before use.
		/// </summary>
		private TreeView v_lastTreeview;
		/// <summary>
		/// Source of every localized text through Local.GetText, and of the bag passed on to child
		/// forms.
		/// </summary>
		private claBag _oBag;
		/// <summary>
		/// Holds the resource, group and calendar datasets and SysRegistre, whose GetDateNow
		/// supplies today's date for the defaults.
		/// </summary>
		private AppLayer.ClaAppPlanning _oPlanning;
		/// <summary>
		/// Codes chosen in the pickers; they stay empty until something is picked.
		/// </summary>
		private string _strCodeJourSelectionner;
		private string _strCodeSemaineSelectionner;
		private string _strCodeSemaineAnnuelleSelectionner;
		/// <summary>
		/// Set to true by any apply click, or by a detail form that reports changes. This form
		/// never sets it back to false.
		/// </summary>
		private bool _blnActualisePlanning;

		/// <summary>
		/// Holds the enum's default value until Formulaire_Configurer runs. The detail openers
		/// compare it with Consultation.
		/// </summary>
		private eModeSaisie _ModeSaisie;
		#endregion

        /// <summary>
        /// True once something in this dialog may have changed calendar data: an apply click, or a
        /// detail form reporting changes.
        /// </summary>
        public bool Actualise_Planning
        {
            get { return _blnActualisePlanning; }
        }

		#region version si le menu etait discipline def
		/// <summary>
		/// Runs on dat_debut.Validated, and is also called directly when weekly mode is picked. In
		/// weekly mode the start moves back to the Monday of its week: Thursday 14 March 2024
		/// becomes Monday 11 March. The end is then raised to the start if it was earlier, and the
		/// week label is refreshed.
		/// </summary>
		private void dat_debut_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// The flag makes a nested call return at once. The adjustments therefore run only once
			// per change, even if assigning BoxDate raises events on this control.
			if (!_dat_debut_ValueChanged_evThread) {
				_dat_debut_ValueChanged_evThread = true;
				// Monday has no case because it already starts the week. In any other mode the
				// date is left as entered.
				if (rdo_semHebdo.Checked) {
					switch (dat_debut.BoxDate.DayOfWeek) {
                        case DayOfWeek.Tuesday:
                            dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-1);
                            break;
                        case DayOfWeek.Wednesday:
                            dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-2);
                            break;
                        case DayOfWeek.Thursday:
                            dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-3);
                            break;
                        case DayOfWeek.Friday:
                            dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-4);
                            break;
                        case DayOfWeek.Saturday:
                            dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-5);
                            break;
                        case DayOfWeek.Sunday:
                            dat_debut.BoxDate = dat_debut.BoxDate.AddDays(-6);
                            break;
                    }
				}
				// A Compare result above 0 means the start is later than the end. The end is
				// raised to it, so afterwards the pair is always ordered.
				if ((DateTime.Compare(dat_debut.BoxDate, dat_fin.BoxDate) > 0))
					dat_fin.BoxDate = dat_debut.BoxDate;
				// Written after both adjustments, so the label shows the week of the final start
				// date.
				lbl_Dtedebut.Text = f_Numero_Semaine(dat_debut.BoxDate);
				_dat_debut_ValueChanged_evThread = false;
			}
		}

		/// <summary>
		/// Week number with weeks starting on Monday, where week 1 is the first week with at least
		/// four days in the year. It is formatted on two digits through the localized "Sem. %1"
		/// text: Monday 1 January 2024 gives "01".
		/// </summary>
		private string f_Numero_Semaine(DateTime p_Date)
		{
            // The current culture's calendar supplies the week arithmetic; only the week rule and
            // the first weekday are fixed here.
            int num_semaine = Application.CurrentCulture.Calendar.GetWeekOfYear(p_Date, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
			// The number is formatted on two digits before it reaches the localized text, so week
			// 7 is passed as "07".
			return _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2946", "Sem. %1", new string[]{num_semaine.ToString("00")});
		}

		/// <summary>
		/// Mirror of dat_debut_ValueChanged. In weekly mode the end moves forward to the Sunday of
		/// its week (Monday + 6 up to Saturday + 1); a Sunday stays as it is. Wednesday 13 March
		/// 2024 becomes Sunday 17 March. An end earlier than the start pulls the start back to it.
		/// </summary>
		private void dat_fin_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (!_dat_fin_ValueChanged_evThread) {
				_dat_fin_ValueChanged_evThread = true;
				// Sunday has no case because it already ends the week.
				if (rdo_semHebdo.Checked) {
                    switch (dat_fin.BoxDate.DayOfWeek) {
                        case DayOfWeek.Tuesday:
                            dat_fin.BoxDate = dat_fin.BoxDate.AddDays(5);
                            break;
                        case DayOfWeek.Wednesday:
                            dat_fin.BoxDate = dat_fin.BoxDate.AddDays(4);
                            break;
                        case DayOfWeek.Thursday:
                            dat_fin.BoxDate = dat_fin.BoxDate.AddDays(3);
                            break;
                        case DayOfWeek.Friday:
                            dat_fin.BoxDate = dat_fin.BoxDate.AddDays(2);
                            break;
                        case DayOfWeek.Saturday:
                            dat_fin.BoxDate = dat_fin.BoxDate.AddDays(1);
                            break;
                        case DayOfWeek.Monday:
                            dat_fin.BoxDate = dat_fin.BoxDate.AddDays(6);
                            break;
                    }
				}
				// A Compare result below 0 means the end is earlier than the start. The start is
				// lowered to it, keeping the pair ordered.
				if ((DateTime.Compare(dat_fin.BoxDate, dat_debut.BoxDate) < 0))
					dat_debut.BoxDate = dat_fin.BoxDate;
				lbl_Dtefin.Text = f_Numero_Semaine(dat_fin.BoxDate);
				_dat_fin_ValueChanged_evThread = false;
			}
		}
		#endregion

		/// <summary>
		/// Order matters here. _oBag and _oPlanning must be set before the calendar collection is
		/// built. InitializeComponent must run before anything touches controls, such as the node
		/// sorters and Formulaire_Initialiser. The group merge must happen before Load, because
		/// Load reads GROUPE_RESSOURCE to build the tree.
		/// </summary>
		public frmCalendrierTraitement(ref claBag p_bag, ref AppLayer.ClaAppPlanning p_Planning)
		{
			// These two handlers are hooked here directly; the designer controls get theirs
			// through their property setters.
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCalendrierTraitement_KeyDown);
			// The Load handler fills the tree, sets the radio defaults and today's dates, and
			// shrinks the form to its compact width.
			this.Load += new System.EventHandler(this.frmCalendarTraitement_Load);

			//* Variables booléennes de contrôle
			v_Me_Loaded = false;            //*FRM_LOAD passé
			v_Detail_Loaded = false;        //*Données du détail chargées
			v_Check_En_cours = false;       //*Modif check box en cours

			//* Variables contrôle formulaire
			v_Mode = "";
			v_AnneeSelected = (short)DateTime.Today.Year;
			v_NumSemaineSelected = 0;
			v_DateSelected = new DateTime(1900, 1, 1);
			v_Index_JourType = 0;           //* Index de recherche JourType : 0=Modification ; 1=Suppression
			v_Index_SemaineType = 0;        //* Index de recherche Semaine Type : 0=SemAnnuel ; 1=SemHebdo
			v_Splitter_Droite = true;       //Situe le spliter droite ou gauche
			v_Saisie_Validee = false;       //Appui bouton valider 

			//###############################################################################

			_oBag = p_bag;
			_oPlanning = p_Planning;

            //' Chargement liste calendrier
            _CollectionCalendriers = new claAppCollectionGestionCalendrier(_oBag, _oPlanning);

			// Creating the controls runs their property setters, which attach every designer event
			// handler.
			InitializeComponent();

			// Lecture_Seule is set before Charger, so the collection loads with that flag on.
			_CollectionCalendriers.Lecture_Seule = true;
			_CollectionCalendriers.Charger();
			//' fusion ressource + groupe ressource
            _oPlanning.dsRessource.GROUPE_RESSOURCE.Merge(_oPlanning.dsGroupeRessource.GROUPE_RESSOURCE);

			// The three picker codes start empty. The pickers receive them as the current
			// selection, and the apply paths write whatever they hold.
			_strCodeSemaineAnnuelleSelectionner = String.Empty;
			_strCodeSemaineSelectionner = String.Empty;
			_strCodeJourSelectionner = String.Empty;
            // Each tree gets its own SortTreeItem_Cal instance as node comparer.
            tvw_stock.TreeViewNodeSorter = new SortTreeItem_Cal();
            tvw_ressources.TreeViewNodeSorter = new SortTreeItem_Cal();

			// Runs after InitializeComponent because it writes localized texts into the controls.
			Formulaire_Initialiser();
		}

		#region -- fonction publique ---
		public void Formulaire_Configurer(eModeSaisie p_eModeSaisie)
		{
            // Only Consultation changes the layout. The stored mode is also read later, when
            // detail forms are opened from tvw_stock or btn_modifier.
            _ModeSaisie = p_eModeSaisie;
            Formulaire_Agencer();
		}

		public void Formulaire_Initialiser()
		{
			//'--------------------------------
			//' initialise le formulaire
			//'--------------------------------
			//' initialise la langue
			Formulaire_Localiser();
		}
		#endregion

		#region -- fonction appli ---
        private void Formulaire_Localiser()
		{
            // Every text goes through _oBag.Local.GetText with the resource id from My.Resources,
            // a key and the French text. The designer texts are overwritten here.
            lbl_Ressource_Source.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0599", "Calendriers", new string[] { });
            lbl_Ressource_Destination.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1445", "Calendriers modifiés", new string[] { });

            // The window title uses the same key as the source list label. btn_avance_Click later
            // switches it between this text and the batch title.
            this.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0599", "Calendriers", new string[] { });
            btn_modifier.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1446", "Modifier le calendrier", new string[] { });
            btn_appliquer.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1447", "Appliquer cette modification", new string[] { });
            btn_fermer.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0684", "Fermer", new string[] { });
            btn_avance.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1022", "Avancé >>", new string[] { });

            chk_11novembre.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1448", "11 Novembre", new string[] { });
            chk_14juillet.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1449", "14 Juillet", new string[] { });
            chk_1janvier.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1450", "1er Janvier", new string[] { });
            chk_1mai.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1451", "1er Mai", new string[] { });
            chk_8mai.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1452", "8 Mai", new string[] { });
            chk_ascension.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1453", "Ascension", new string[] { });
            chk_assomption.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1454", "Assomption (15/08)", new string[] { });
            chk_noel.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1455", "Noël (25/12)", new string[] { });
            chk_paques.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1456", "Lundi de Pâques", new string[] { });
            chk_pentecote.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1457", "Lundi de Pentecôte", new string[] { });
            chk_toussaint.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1458", "Toussaint (01/11)", new string[] { });

            rdo_SemAnu.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1459", "Modifier une semaine type annuelle", new string[] { });
            rdo_semHebdo.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1460", "Modifier une semaine type hebdomadaire", new string[] { });
            rdo_jour.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1461", "Modifier un jour type", new string[] { });
            rdo_jourFeries.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1462", "Modifier des jours fériés (français)", new string[] { });

            rdo_appliquerJourType.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1463", "Appliquer le jour type :", new string[] { });
            rdo_suppJourType.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1464", "Supprimer le jour type ", new string[] { });

            rdo_appliquerHebdo.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1465", "Appliquer la semaine type hebdomadaire :", new string[] { });
            rdo_supp_hebdo.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1466", "Supprimer la semaine type hebdomadaire existante", new string[] { });

            rdo_appliquerSemTypeAnu.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1467", "Appliquer la semaine type annuelle :", new string[] { });
            rdo_suppSemTypeAnu.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1468", "Supprimer la semaine type annuelle", new string[] { });

            rdo_Ferie_Ajouter.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1469", "Ajouter", new string[] { });
            rdo_Ferie_Supprimer.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1169", "Supprimer", new string[] { });

            gpr_action.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1470", "Action", new string[] { });

            gpr_feries.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1471", "Choix des jours fériés", new string[] { });
            gpr_feries2.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1328", "Opération", new string[] { });
            gpr_horizon.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1472", "Période d\'application", new string[] { });
            // Panel titles reuse the keys of the matching mode radios (_#1461, _#1460, _#1459), so
            // each panel is titled like the choice that shows it.
            gpr_jourType.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1461", "Modifier un jour type", new string[] { });
            gpr_semaineTypeHebdo.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1460", "Modifier une semaine type hebdomadaire", new string[] { });
            gpr_semAnu.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1459", "Modifier une semaine type annuelle", new string[] { });

            // Replaces the designer's Du and Au captions of the two date boxes.
            dat_debut.LabelText = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0084", "du", new string[] { });
            dat_fin.LabelText = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0085", "au", new string[] { });
            lbl_deAnnee.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1473", "Année :", new string[] { });
        }

		//********************************************************
        //'     [frm mode saisie]
        //********************************************************
        private void Formulaire_Agencer()
		{
			// Consultation disables btn_avance, so the batch panel cannot be opened.
			if (_ModeSaisie == eModeSaisie.Consultation) {
                btn_avance.Enabled = false;
                // In Consultation the detail button is relabelled, and the stock double-click and
                // btn_modifier open detail forms in Consultation too.
                btn_modifier.Text =  _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1474", "Consulter", new string[] { });
			}
		}

		//********************************************************
        //[frm unload]
        //********************************************************
        private void frmCalendrierTraitement_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is true, so Escape (key code 27) closes the form whichever control has
			// focus.
			if (e.KeyValue == 27)
				this.Close();
		}

		/// <summary>
		/// The label is refreshed only when the picker returns OK. A code that fails to load
		/// empties the label, and fm_actionSemaineAnnuelle reads an empty label as no selection.
		/// </summary>
		private void btn_choixSemaineAnu_Click(System.Object sender, System.EventArgs e)
		{
            claAppGestionSemaine semaineAnnuelle;

            v_Index_SemaineType = 0;
			//' faire formulaire de sélection de semaines type
			semaineAnnuelle = new claAppGestionSemaine(_oBag, _oPlanning);
			// fm_SelectSemaineType(true) stores the picked code in
			// _strCodeSemaineAnnuelleSelectionner, and Charger below loads that template only to
			// read its label. Unlike the weekly and day pickers, Lecture_Seule is not set on this
			// object.
			if ((fm_SelectSemaineType(true))) {
				// A loaded template gives a white label with its name. A failed load gives an
				// empty grey label, which fm_actionSemaineAnnuelle treats as no selection.
				if ((semaineAnnuelle.Charger(_strCodeSemaineAnnuelleSelectionner))) {
                    lbl_SemaineTypeAnnuelle.Text = semaineAnnuelle.Enregistrement.LIB_SEMAINE_TYPE;
					lbl_SemaineTypeAnnuelle.BackColor = System.Drawing.SystemColors.Window;
				} else {
                    lbl_SemaineTypeAnnuelle.Text = String.Empty;
					lbl_SemaineTypeAnnuelle.BackColor = System.Drawing.SystemColors.Control;
				}
                // Released only inside the OK branch; after Cancel the object is never loaded.
                semaineAnnuelle.Decharger();
			}
		}

		private void btn_Action_SemaineTypeHebdo_Click(System.Object sender, System.EventArgs e)
		{
            claAppGestionSemaine semaineHebdo;

            v_Index_SemaineType = 1;
			//' faire formulaire de sélection de semaines type
			semaineHebdo = new claAppGestionSemaine(_oBag, _oPlanning);
			semaineHebdo.Lecture_Seule = true;
			// Cancel returns false and leaves both the label and the stored code as they were.
			if ((fm_SelectSemaineType(false))) {
				// The code just stored in _strCodeSemaineSelectionner is loaded to fetch its
				// label. The weekly apply later writes that code, not the label.
				if ((semaineHebdo.Charger(_strCodeSemaineSelectionner))) {
                    lbl_SemaineTypeHebdo.Text = semaineHebdo.Enregistrement.LIB_SEMAINE_TYPE;
					lbl_SemaineTypeHebdo.BackColor = System.Drawing.SystemColors.Window;
				} else {
                    lbl_SemaineTypeHebdo.Text = String.Empty;
					lbl_SemaineTypeHebdo.BackColor = System.Drawing.SystemColors.Control;
				}
                semaineHebdo.Decharger();
			}
		}

		private void btn_ActionJourType_Click(System.Object sender, System.EventArgs e)
		{
            claAppGestionJour gestionJours;
            //' faire formulaire de sélection de jours type
            gestionJours = new claAppGestionJour(_oBag, _oPlanning);
			gestionJours.Lecture_Seule = true;
			// fm_SelectJourType returns true even after Cancel, so the label is reloaded from the
			// current code either way.
			if ((fm_SelectJourType())) {
				// The white and grey label states mirror those of the two week pickers.
				if ((gestionJours.Charger(_strCodeJourSelectionner))) {
                    lbl_JourType.Text = gestionJours.Enregistrement.LIB_JOUR_TYPE;
					lbl_JourType.BackColor = System.Drawing.SystemColors.Window;
				} else {
                    lbl_JourType.Text = String.Empty;
					lbl_JourType.BackColor = System.Drawing.SystemColors.Control;
				}

                // Always reached, because fm_SelectJourType always returns true.
                gestionJours.Decharger();
			}
		}

		/// <summary>
		/// CheckedChanged fires both on the button that gets checked and on the one that gets
		/// unchecked. The test keeps only the checked one, so the panels are arranged once per mode
		/// switch.
		/// </summary>
		private void rdb_SemAnu_CheckedChanged(System.Object sender, System.EventArgs e)
		{

			if ((rdo_SemAnu.Checked)) {
				gpr_jourType.Visible = false;
				gpr_semaineTypeHebdo.Visible = false;
				gpr_semAnu.Visible = true;
				gpr_feries.Visible = false;
				gpr_feries2.Visible = false;
				// Annual mode works per year, so the date boxes and their week labels are hidden
				// and the year box is shown in their place.
				dat_debut.Visible = false;
				dat_fin.Visible = false;
                lbl_Dtedebut.Visible = false;
                lbl_Dtefin.Visible = false;
                upd_anneeDepart.Visible = true;
                lbl_deAnnee.Visible = true;
			}
		}

		private void rdb_semHebdo_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if ((rdo_semHebdo.Checked)) {
				gpr_jourType.Visible = false;
				gpr_semaineTypeHebdo.Visible = true;
				gpr_semAnu.Visible = false;
				gpr_feries.Visible = false;
				gpr_feries2.Visible = false;
				dat_debut.Visible = true;
				dat_fin.Visible = true;
                lbl_Dtedebut.Visible = true;
                lbl_Dtefin.Visible = true;
                upd_anneeDepart.Visible = false;
                lbl_deAnnee.Visible = false;
				// Snaps the current dates to whole weeks as soon as weekly mode is picked.
				dat_debut_ValueChanged(null, null);
				// Called after the start handler. With start and end both on Thursday 14 March
				// 2024, the start becomes Monday 11 and the end Sunday 17 March.
				dat_fin_ValueChanged(null, null);
			}

		}

		private void rdb_jour_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Day mode shows the dates but does not snap them, so a day range can start and end on
			// any weekday. Dates snapped earlier in weekly mode stay as they are.
			if ((rdo_jour.Checked)) {
				gpr_jourType.Visible = true;
				gpr_semaineTypeHebdo.Visible = false;
				gpr_semAnu.Visible = false;
				gpr_feries.Visible = false;
				gpr_feries2.Visible = false;

				dat_debut.Visible = true;
				dat_fin.Visible = true;
                lbl_Dtedebut.Visible = true;
                lbl_Dtefin.Visible = true;
                upd_anneeDepart.Visible = false;
                lbl_deAnnee.Visible = false;
			}
		}

		private void rdb_jourFeries_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Holidays use only the year box; the period fields are hidden.
			if ((rdo_jourFeries.Checked)) {
				gpr_feries.Visible = true;
				gpr_feries2.Visible = true;
				gpr_semaineTypeHebdo.Visible = false;
				gpr_semAnu.Visible = false;
				gpr_jourType.Visible = false;

				dat_debut.Visible = false;
				dat_fin.Visible = false;
                lbl_Dtedebut.Visible = false;
                lbl_Dtefin.Visible = false;
                upd_anneeDepart.Visible = true;
                lbl_deAnnee.Visible = true;
			}
		}


		/// <summary>
		/// The form starts in compact mode, cut to 264 × scaleX pixels so that only the calendar
		/// list shows: 264 px at scale 1, 330 px at 1.25. The tree is filled before the radio
		/// defaults are set. Checking rdo_SemAnu runs rdb_SemAnu_CheckedChanged, which shows the
		/// annual panel and the year box.
		/// </summary>
		private void frmCalendarTraitement_Load(System.Object sender, System.EventArgs e)
		{
            float scaleX = 0;
            float scaleY = 0;
            Form frm = this.FindForm();
            // Fills scaleX through its ref argument. Every width and position below is a
            // design-time value multiplied by scaleX.
            CalreVo.Controls.SystemTools.SetScaleFactor(ref frm, ref scaleX, ref scaleY);

            // Fills the tree before the radio defaults. Its first-root selection raises
            // tvw_stock_AfterSelect.
            fm_chargeListeCalendriers();
            rdo_SemAnu.Checked = true;
            // These defaults sit in separate group boxes, so each Checked = true selects within
            // its own group without unchecking the mode radio.
            rdo_appliquerHebdo.Checked = true;
            rdo_appliquerJourType.Checked = true;
            rdo_appliquerSemTypeAnu.Checked = true;
            rdo_Ferie_Ajouter.Checked = true;

            // The NumericUpDown accepts only 1900 to 2999; a year outside that range throws
            // ArgumentOutOfRangeException.
            upd_anneeDepart.Value = checked(_oPlanning.SysRegistre.GetDateNow(false).Year);
            // Rebuilt from year, month and day so that the time of day is dropped.
            dat_fin.BoxDate = new DateTime(_oPlanning.SysRegistre.GetDateNow(false).Year, _oPlanning.SysRegistre.GetDateNow(false).Month, _oPlanning.SysRegistre.GetDateNow(false).Day);
            // Start and end both become today, a one-day range.
            dat_debut.BoxDate = dat_fin.BoxDate;

            v_etendu = false;
            // At scale 1.25 these give btn_avance a left of 210, btn_fermer 200 and the form a
            // width of 330.
            btn_avance.Left = (int)Math.Round(168 * (double)scaleX);
            btn_fermer.Left = (int)Math.Round(160 * (double)scaleX);
            this.Width = (int)Math.Round(264 * (double)scaleX);            
        }

        private void btn_avance_Click(System.Object sender, System.EventArgs e)
        {
            // scaleX is read again on each click rather than kept from Load.
            float scaleX = 0;
            float scaleY = 0;
            Form frm = this.FindForm();
            CalreVo.Controls.SystemTools.SetScaleFactor(ref frm, ref scaleX, ref scaleY);

            v_etendu = !v_etendu;
            if (v_etendu)
            {
                // The button caption and window title swap between the expand and collapse texts
                // on each click.
                btn_avance.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0321", "<< Simple", new string[] { });
                this.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0322", "Traitement des calendriers par lots", new string[] { });
                // The expanded width is 880 × scaleX and is never less than gpr_action.Left + 10.
                // Buttons are placed from the right edge: at scale 1 the width is 880, btn_avance
                // sits at 784, btn_fermer at 776 and btn_appliquer at 556.
                this.Width = (int)Math.Round(880f * scaleX);
                if (this.Width < gpr_action.Left)
                    this.Width = gpr_action.Left + 10;
                btn_avance.Left = (int)Math.Round(this.Width - 96f * scaleX);
                btn_fermer.Left = (int)Math.Round(this.Width - 104f * scaleX);
                btn_appliquer.Left = (int)Math.Round(this.Width - 324f * scaleX);
            }
            else
            {
                btn_avance.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1022", "Avancé >>", new string[] { });
                this.Text = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0599", "Calendriers", new string[] { });
                //' remet les calendriers sélectionnés dans la liste de départ
                if (tvw_ressources.Nodes.Count > 0)
                {
                    // Collapsing moves the first root of tvw_ressources back to tvw_stock, undoing
                    // the selection before the right side is hidden.
                    var argp_node = tvw_ressources.Nodes[0];
                    var argp_dst = tvw_stock;
                    fm_deplacerNode(argp_node, ref argp_dst);
                    // Assigning back through the property runs its setter, which detaches and
                    // reattaches the same handlers. The tree keeps exactly one subscription to
                    // each.
                    tvw_stock = argp_dst;
                }
                btn_avance.Left = (int)Math.Round(168f * scaleX);
                btn_fermer.Left = (int)Math.Round(160f * scaleX);
                this.Width = (int)Math.Round(264f * scaleX);
            }
            // The arrow buttons exist only in expanded mode. In compact mode only double-click and
            // btn_modifier act on the tree.
            btn_ajouter.Visible = v_etendu;
            btn_retirer.Visible = v_etendu;
        }

        private void tvw_stock_DoubleClick(System.Object sender, System.EventArgs e)
        {
            // The detail form is created before the checks and disposed at the end, whether or not
            // it was shown.
            frmDetailCalendrier frm_detail = new frmDetailCalendrier(_oBag, _oPlanning, null);
            // Every node this form builds in tvw_stock has a Tag. Group and root tags hold an
            // empty calendrier, which the trim test below filters out.
            if (tvw_stock.SelectedNode != null && tvw_stock.SelectedNode.Tag != null)
            {
                string v_calendrier = ((Type_calendrier)tvw_stock.SelectedNode.Tag).calendrier;
                if (v_calendrier.Trim().Length != 0)
                {
                    // The calendar object is looked up by code in _CollectionCalendriers, to which
                    // fm_chargeListeCalendriers added every calendar a resource uses.
                    if (_ModeSaisie == eModeSaisie.Consultation)
                        frm_detail.Formulaire_Configurer(eModeSaisie.Consultation, _CollectionCalendriers[v_calendrier].CodeCalendrier, DateTime.MinValue);
                    else
                        frm_detail.Formulaire_Configurer(eModeSaisie.Modification, _CollectionCalendriers[v_calendrier].CodeCalendrier, DateTime.MinValue);
                    // Modal, so the flag update below runs only after the detail form closes.
                    frm_detail.ShowDialog(this);
                    // OR-ed in, so a change in any detail form keeps the flag set.
                    _blnActualisePlanning |= frm_detail.Actualise_Planning;
                }
            }
            // Disposed also when the selection held no calendar and nothing was shown.
            frm_detail.Dispose();
        }

        private void tvw_ressources_DoubleClick(System.Object sender, System.EventArgs e)
        {
            frmDetailCalendrier frm_detail = new frmDetailCalendrier(_oBag, _oPlanning, null);
            // Folders recreated by fm_deplacerNode have no Tag and are ignored here.
            if (tvw_ressources.SelectedNode != null && tvw_ressources.SelectedNode.Tag != null)
            {
                string v_calendrier = ((Type_calendrier)tvw_ressources.SelectedNode.Tag).calendrier;
                // Unlike the stock handler, this one tests the collection lookup instead of the
                // trimmed code. It always opens in Modification, whatever _ModeSaisie holds.
                if (_CollectionCalendriers[v_calendrier] != null)
                {
                    frm_detail.Formulaire_Configurer(eModeSaisie.Modification, _CollectionCalendriers[v_calendrier].CodeCalendrier, DateTime.MinValue);
                    frm_detail.ShowDialog(this);
                    _blnActualisePlanning |= frm_detail.Actualise_Planning;
                }
            }
            frm_detail.Dispose();
            frm_detail = null;
        }

        private void btn_modifier_Click(System.Object sender, System.EventArgs e)
        {
            frmDetailCalendrier frm_detail = new frmDetailCalendrier(_oBag, _oPlanning, null);
            // v_lastTreeview is whichever tree last raised AfterSelect, so the button acts on that
            // tree's current selection.
            if (v_lastTreeview != null && v_lastTreeview.SelectedNode != null && v_lastTreeview.SelectedNode.Tag != null)
            {
                string v_calendrier = ((Type_calendrier)v_lastTreeview.SelectedNode.Tag).calendrier;
                if (_CollectionCalendriers[v_calendrier] != null)
                {
                    if (_ModeSaisie == eModeSaisie.Consultation)
                        frm_detail.Formulaire_Configurer(eModeSaisie.Consultation, _CollectionCalendriers[v_calendrier].CodeCalendrier, DateTime.MinValue);
                    else
                        frm_detail.Formulaire_Configurer(eModeSaisie.Modification, _CollectionCalendriers[v_calendrier].CodeCalendrier, DateTime.MinValue);
                    frm_detail.ShowDialog(this);
                    _blnActualisePlanning |= frm_detail.Actualise_Planning;
                }
            }
            frm_detail.Dispose();
            frm_detail = null;
        }

		/// <summary>
		/// Returns true only on OK. The chosen code goes to the annual or the weekly field,
		/// depending on p_blnAnnuel.
		/// </summary>
		private bool fm_SelectSemaineType(bool p_blnAnnuel)
		{
            frmListeSemainesType fm;
            bool fm_SelectSemaineType = false;
            dsCalendrier.SEMAINE_TYPERow v_enregistrement = null;
            int i = 0;
			fm = new frmListeSemainesType(_oBag, _oPlanning);
			fm.Formulaire_Initialiser();
			// The stored code for the chosen kind is handed to the picker as its preselection.
			if ((p_blnAnnuel))
				fm.Code_Semaine_Selectionner = _strCodeSemaineAnnuelleSelectionner;
			else
				fm.Code_Semaine_Selectionner = _strCodeSemaineSelectionner;
			// Mode_Selection is set before Formulaire_Configurer configures the list in
			// Consultation.
			fm.Mode_Selection = true;
			fm.Formulaire_Configurer(eModeSaisie.Consultation);

			// The code is read back only on OK; Cancel leaves both stored codes untouched.
			if (fm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
				if ((p_blnAnnuel)) {
					_strCodeSemaineAnnuelleSelectionner = fm.Code_Semaine_Selectionner;
				} else {
					_strCodeSemaineSelectionner = fm.Code_Semaine_Selectionner;
				}
				fm_SelectSemaineType = true;
			}

			// Disposed only after its code has been read.
			fm.Dispose();
			fm = null;

			return fm_SelectSemaineType;
		}

		/// <summary>
		/// Always returns true; the code changes only on OK.
		/// </summary>
		private bool fm_SelectJourType()
		{
            frmListeJoursTypeV2 lstJours;
            bool fm_SelectJourType = false;

			// faire formulaire de sélection de jours type
			lstJours = new frmListeJoursTypeV2(_oBag, _oPlanning);
			lstJours.Mode_Selection = true;
			lstJours.Formulaire_Initialiser();

			lstJours.Mode_Selection = true;
			lstJours.Code_Jour_Selectionner = _strCodeJourSelectionner;

			lstJours.Formulaire_Configurer(eModeSaisie.Consultation);

			// Cancel leaves _strCodeJourSelectionner unchanged, and the caller reloads the label
			// from it anyway.
			if (lstJours.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
				_strCodeJourSelectionner = lstJours.Code_Jour_Selectionner;
			}
			fm_SelectJourType = true;

			return fm_SelectJourType;
		}

		private void btn_fermer_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Probes the year one week at a time, from its first day up to but excluding the first day
		/// of the next year. Returns true as soon as a stored week has an active exceptional or
		/// weekly template.
		/// </summary>
		private bool fm_testerPresenceSemaineJourTypes(ref claAppGestionCalendrier p_calendrier, int p_annee)
		{
            DateTime v_debut;
            DateTime v_fin;
            dsCalendrier.CALENDRIER_SEMAINERow v_enregistrement=null;
			
            // The range runs from the first day of p_annee to the first day of p_annee + 1, as
            // Get1stDayOfYear defines them, which gives about 52 or 53 probes.
            v_debut = p_calendrier.Get1stDayOfYear((short)p_annee);
            v_fin = p_calendrier.Get1stDayOfYear((short)(p_annee + 1));
			for (DateTime jour = v_debut; (DateTime.Compare(jour, v_fin) < 0); jour = jour.AddDays(7)) {
			    v_enregistrement = null;
				// Find positions Semaines.Enregistrement on the week it finds; the row is read
				// only when Find succeeds.
				if (p_calendrier.Semaines.Find(jour))
                    v_enregistrement = p_calendrier.Semaines.Enregistrement;
				if ((v_enregistrement != null)) {
					// The non-short-circuit | evaluates both flags; for bools the result equals
					// that of ||.
					if ((v_enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE | v_enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE))
						return true;
				}
			}

			return false;
		}

        /// <summary>
        /// A year can only be added next to an existing one. With 2023 and 2024 stored, 2022 to
        /// 2025 pass and 2026 does not. A calendar with no year accepts any year.
        /// </summary>
        private bool fm_testerContinuiteAnnee(ref claAppGestionCalendrier p_calendrier, int p_annee)
		{
            // An empty list means the calendar has no year yet, so any year is accepted.
            if (p_calendrier.Annees.Enregistrements.Length == 0)
                return true;

            foreach (dsCalendrier.CALENDRIER_ANNEERow annee in p_calendrier.Annees.Enregistrements)
            {				
                if(annee.ANNEE == p_annee || (annee.ANNEE - 1) == p_annee || (annee.ANNEE + 1) == p_annee)
                    return true;
			}

			return false;
		}

		/// <summary>
		/// Removal is refused only strictly inside the stored range. With 2022 to 2025 stored, 2023
		/// and 2024 are refused, while 2022, 2025 and any year outside are allowed. With no years,
		/// anneeMin stays int.MaxValue and anneeMax stays int.MinValue, so the test is false and
		/// removal is allowed.
		/// </summary>
		private bool fm_testerAutorisationSuppression(ref claAppGestionCalendrier p_calendrier, int p_annee)
		{
			int anneeMin = int.MaxValue;
			int anneeMax = int.MinValue;
			// One pass finds both the smallest and the largest stored year.
			foreach (dsCalendrier.CALENDRIER_ANNEERow annee in p_calendrier.Annees.Enregistrements) {
				if (annee.ANNEE > anneeMax)
					anneeMax = annee.ANNEE;
				if (annee.ANNEE < anneeMin)
					anneeMin = annee.ANNEE;
			}

            if (p_annee > anneeMin && p_annee < anneeMax)
				return false;

			return true;
		}

		/// <summary>
		/// For each collected calendar: refuse a year that is not next to a stored year, then
		/// select the year or create it, set its annual template and save. Errors are keyed by
		/// resource and year (for BaseCalendar, by name and year), and only the first message per
		/// key is kept.
		/// </summary>
		private void fm_appliquerSemaineTypeAnnuelle()
		{
			string v_strErreurIndex;
			string v_sErreur;
			int v_index;
            // Each item of the VB Collection is unboxed to Type_calendrier by the foreach cast.
            foreach (Type_calendrier calendrier in v_collectionCalendriersImpactes)
            {
                // A fresh calendar object for each entry. It is released with Decharger only in
                // the loaded branch.
                claAppGestionCalendrier cal = new claAppGestionCalendrier(_oBag, _oPlanning);
                // Entries with an empty calendrier are group or root nodes and are skipped.
                if (calendrier.calendrier.Trim().Length == 0)
                {
                }
                else if ((!cal.Charger(calendrier.calendrier)))
                {
                    // Load failures are keyed by resource code and label, so they never clash with
                    // the year-based keys below.
                    v_strErreurIndex = calendrier.keyRessource + "/" + calendrier.libelleRessource;
                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                    {
                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1475", "Le calendrier pour «%1» n\'a pas été chargé.", new string[]{calendrier.libelleRessource});
                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                    }
                }
                else
                {
                    // Continuity is checked before any change, so a rejected year leaves the
                    // calendar's years as they were.
                    if (!(fm_testerContinuiteAnnee(ref cal, Convert.ToInt32(upd_anneeDepart.Value))))
                    {
                        // StrComp with CompareMethod.Text ignores case. Every entry on
                        // BaseCalendar, in any casing, therefore shares one key and gives one
                        // message.
                        if (Strings.StrComp(calendrier.calendrier, "BaseCalendar", CompareMethod.Text) == 0)
                            v_strErreurIndex = "BaseCalendar/" + upd_anneeDepart.Value.ToString();
                        else
                            v_strErreurIndex = calendrier.keyRessource + "/" + upd_anneeDepart.Value.ToString();

                        if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                        {
                            v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1142", "L\'année %1 n\'est pas contigue à une année existante", new string[] { upd_anneeDepart.Value.ToString() });
                            v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                        }
                    }
                    else
                    {
                        // SetAnneeCourante returns false when the year is not stored for this
                        // calendar; the year is then created.
                        if (!cal.Annees.SetAnneeCourante(Convert.ToInt32(upd_anneeDepart.Value)))
                        {
                            // If the year cannot be created, the error uses the same resource/year
                            // key as the continuity error, and the lines after this block still
                            // run.
                            if (!cal.Annees.Ajouter(cal.CodeCalendrier, Convert.ToInt32(upd_anneeDepart.Value)))
                            {
                                v_strErreurIndex = calendrier.keyRessource + "/" + upd_anneeDepart.Value.ToString();
                                if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                {
                                    v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1476", "L\'année %1 n\'a pas été créée", new string[] { upd_anneeDepart.Value.ToString() });
                                    v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                                }
                            }
                        }

                        // The chosen template code is written on the year row that
                        // Annees.Enregistrement points to after SetAnneeCourante or Ajouter.
                        cal.Annees.Enregistrement.COD_SEMAINE_TYPE_ANNUELLE = _strCodeSemaineAnnuelleSelectionner;
                        v_index = -1;
                        // Annees.Valider's result is not tested here; whether the calendar is
                        // saved is decided by cal.Valider below.
                        cal.Annees.Valider(ref v_index);

                    }

                    // Reached in every loaded case, a continuity error included, so each loaded
                    // calendar is validated and saved once.
                    v_index = -1;
                    if (cal.Valider(ref v_index))
                        cal.Enregistrer();

                    cal.Decharger();
                }
            }
        }

		/// <summary>
		/// Removes the year from each calendar in three steps. First the year must not lie inside
		/// the stored range, then no week in it may have an active weekly or exceptional template,
		/// and only then is it deleted. All three failures share the resource/year key, so only the
		/// first message per calendar and year is shown.
		/// </summary>
		private void fm_supprimerSemaineTypeAnnuelle()
		{
            string v_strErreurIndex;
            string v_sErreur;
            int v_index;

            foreach (Type_calendrier calendrier in v_collectionCalendriersImpactes)
            {
                claAppGestionCalendrier cal = new claAppGestionCalendrier(_oBag, _oPlanning);
                if (calendrier.calendrier.Trim().Length == 0)
                {
                }
                else if ((!cal.Charger(calendrier.calendrier)))
                {
                    v_strErreurIndex = calendrier.keyRessource + "/" + calendrier.libelleRessource;
                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                    {
                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1475", "Le calendrier pour «%1» n\'a pas été chargé.", new string[] { calendrier.libelleRessource });
                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                    }
                }
                else
                {
                    // The range test comes first. With 2022 to 2025 stored, removing 2024 stops
                    // here with the discontinuity message.
                    if (!fm_testerAutorisationSuppression(ref cal, Convert.ToInt32(upd_anneeDepart.Value)))
                    {
                        v_strErreurIndex = calendrier.keyRessource + "/" + upd_anneeDepart.Value.ToString();
                        if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                        {
                            v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1477", "La suppression de la semaine type %1 entrainera une discontinuité des années", new string[] { upd_anneeDepart.Value.ToString() });
                            v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                        }
                    }
                    else
                    {
                        // A week with an active weekly or exceptional template blocks removal of
                        // the whole year.
                        if (!(fm_testerPresenceSemaineJourTypes(ref cal, Convert.ToInt32(upd_anneeDepart.Value))))
                        {
                            // A year that is not stored is passed over without a message.
                            if (cal.Annees.SetAnneeCourante(Convert.ToInt32(upd_anneeDepart.Value)))
                            {
                                // Supprimer acts on the year row made current by SetAnneeCourante
                                // just above.
                                if (!cal.Annees.Supprimer())
                                {
                                    v_strErreurIndex = calendrier.keyRessource + "/" + upd_anneeDepart.Value.ToString();
                                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                    {
                                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1478", "La suppression de l\'année %1 a échoué", new string[] { upd_anneeDepart.Value.ToString() });
                                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                                    }
                                }
                            }
                        }
                        else
                        {
                            v_strErreurIndex = calendrier.keyRessource + "/" + upd_anneeDepart.Value.ToString();
                            if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                            {
                                v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1129", "Il existe au moins une semaine type, un jour type ou un horaire spécial pour l\'année %1", new string[] { upd_anneeDepart.Value.ToString() });
                                v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                            }
                        }
                    }

                    // Validated and saved for every loaded calendar, including those where the
                    // removal was refused.
                    v_index = -1;
                    if (cal.Valider(ref v_index))
                        cal.Enregistrer();

                    cal.Decharger();
                }
            }
        }

		/// <summary>
		/// The label, not _strCodeSemaineAnnuelleSelectionner, tells whether a template was picked:
		/// the picker empties the label when the chosen code does not load. Returning false stops
		/// btn_appliquer_Click before f_Reparer_Dataset and the report.
		/// </summary>
		private bool fm_actionSemaineAnnuelle()
		{
			if ((rdo_appliquerSemTypeAnu.Checked)) {
                // An empty label, not an empty code, means that nothing usable was picked.
                if (lbl_SemaineTypeAnnuelle.Text != "")
                {
                    fm_appliquerSemaineTypeAnnuelle();
                    return true;
                }
                else
                {
                    //' pas de semaine type sélectionnée
                    MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0985", "Aucune semaine type annuelle sélectionnée", new string[] { }), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Returning false makes btn_appliquer_Click stop before the dataset repair and
                    // the report.
                    return false;
                }
			} else if ((rdo_suppSemTypeAnu.Checked)) {
				fm_supprimerSemaineTypeAnnuelle();
				return true;
			}
			// With neither radio checked nothing is done, and the click goes on as if it had
			// succeeded.
			return true;
		}

		/// <summary>
		/// For each collected calendar, marks every week from dat_debut up to but excluding dat_fin
		/// as using _strCodeSemaineSelectionner, and creates week rows where none exist.
		/// </summary>
		private void fm_appliquerSemaineTypeHebdo()
		{
			
			//' pour les calendriers sélectionnés
			//' enregistrer la semaine type hebdomadaire entre ces dates
			//' et définir que c'est la semaine type pour cette période

            string v_strErreurIndex;
            string v_sErreur;
            int v_index;
            foreach (Type_calendrier calendrier in v_collectionCalendriersImpactes)
            {
                claAppGestionCalendrier cal = new claAppGestionCalendrier(_oBag, _oPlanning);
                if (calendrier.calendrier.Trim().Length == 0)
                {
                }
                else if ((!cal.Charger(calendrier.calendrier)))
                {
                    v_strErreurIndex = calendrier.keyRessource + "/" + calendrier.libelleRessource;
                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                    {
                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1475", "Le calendrier pour «%1» n\'a pas été chargé.", new string[] { calendrier.libelleRessource });
                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                    }
                }
                else
                {
                    int v_codeAnneeCourante;
                    // Steps one week at a time while jour is strictly before the end. With a start
                    // of Monday 11 March and an end of Sunday 24 March (after snapping), jour
                    // takes 11 and 18 March.
                    for (DateTime jour = dat_debut.BoxDate; (DateTime.Compare(jour, dat_fin.BoxDate) < 0); jour = jour.AddDays(7))
                    {                        
                        // GetCalendarYear gives the calendar's year for that day. The year row
                        // must exist before a week in it can be touched.
                        v_codeAnneeCourante = cal.GetCalendarYear(jour);
                        // A year missing from the calendar is reported once per calendar and year,
                        // and its weeks are skipped.
                        if (!cal.Annees.SetAnneeCourante(v_codeAnneeCourante))
                        {
                            v_strErreurIndex = calendrier.keyRessource + "/" + v_codeAnneeCourante.ToString();
                            if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                            {
                                v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1130", "La semaine type n\'est pas définie pour l\'année %1", new string[] { v_codeAnneeCourante.ToString() });
                                v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                            }
                        }
                        else
                        {
                            dsCalendrier.CALENDRIER_SEMAINERow v_enregistrement=null;
                            // In weekly mode dat_debut was snapped to a Monday, so each jour
                            // probed here is a week start.
                            if (cal.Semaines.Find(jour))
                                v_enregistrement = cal.Semaines.Enregistrement;
                            // The week row is created only when Find found none. The weekly flag
                            // and code are then written on cal.Semaines.Enregistrement.
                            if (v_enregistrement == null)
                            {
                                // Ajouter creates the week row, and the flag and code below are
                                // written on cal.Semaines.Enregistrement.
                                if (!cal.Semaines.Ajouter(cal.CodeCalendrier, jour))
                                {
                                    v_strErreurIndex = calendrier.keyRessource + "/" + v_codeAnneeCourante.ToString();
                                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                    {
                                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1479", "La semaine type n\'a pas été créée pour l\'année %1", new string[] { v_codeAnneeCourante.ToString() });
                                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                                    }
                                }
                            }

                            // An existing row keeps its exceptional template; only the weekly flag
                            // and code are set on top.
                            cal.Semaines.Enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = true;
                            cal.Semaines.Enregistrement.COD_SEMAINE_TYPE_HEBDO = _strCodeSemaineSelectionner;
                            v_index = -1;
                            // Each week is saved on its own as soon as it validates, before the
                            // next week is handled.
                            if (cal.Semaines.Valider(ref v_index))
                                cal.Semaines.Enregistrer();
                        }
                    }

                    v_index = -1;
                    if (cal.Valider(ref v_index))
                        cal.Enregistrer();

                    cal.Decharger();
                }
            }
            
		}

		/// <summary>
		/// Steps through the same weeks as fm_appliquerSemaineTypeHebdo, but needs no year row: it
		/// acts only on weeks that Find locates.
		/// </summary>
		private void fm_supprimerSemaineTypeHebdo()
		{
            string v_strErreurIndex;
            string v_sErreur;
            int v_index;
            foreach (Type_calendrier calendrier in v_collectionCalendriersImpactes)
            {
                claAppGestionCalendrier cal = new claAppGestionCalendrier(_oBag, _oPlanning);
                if (calendrier.calendrier.Trim().Length == 0)
                {
                }
                else if ((!cal.Charger(calendrier.calendrier)))
                {
                    v_strErreurIndex = calendrier.keyRessource + "/" + calendrier.libelleRessource;
                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                    {
                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1475", "Le calendrier pour «%1» n\'a pas été chargé.", new string[] { calendrier.libelleRessource });
                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                    }
                }
                else
                {
                    // The same half-open loop as the apply path: jour stays strictly before
                    // dat_fin.
                    for (DateTime jour = dat_debut.BoxDate; (DateTime.Compare(jour, dat_fin.BoxDate) < 0); jour = jour.AddDays(7))
                    {
                        // A week without a row has nothing to remove and is skipped.
                        if (cal.Semaines.Find(jour))
                        {
                            dsCalendrier.CALENDRIER_SEMAINERow v_enregistrement=null;
                            v_enregistrement = cal.Semaines.Enregistrement;

                            // A week with no exceptional content is deleted whole. Otherwise only
                            // its weekly-template code and flag are cleared, so its exceptional
                            // days survive. Weeks with no row are left alone.
                            if (cal.Semaines.Exceptionnelle_Est_Vide())
                            {
                                if (!cal.Semaines.Supprimer())
                                {
                                    v_strErreurIndex = calendrier.keyRessource + "/" + upd_anneeDepart.Value.ToString();
                                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                    {
                                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1142", "L\'année %1 n\'est pas contigue à une année existante", new string[] { upd_anneeDepart.Value.ToString() });
                                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                                    }
                                }
                            }
                            else
                            {
                                v_enregistrement.COD_SEMAINE_TYPE_HEBDO = String.Empty;
                                v_enregistrement.FLAG_SEMAINE_TYPE_HEBDO_ACTIVE = false;
                                v_index = -1;
                                if (cal.Semaines.Valider(ref v_index))
                                    cal.Semaines.Enregistrer();
                            }
                        }
                    }


                    v_index = -1;
                    if (cal.Valider(ref v_index))
                        cal.Enregistrer();

                    cal.Decharger();
                }
            }

        }

		/// <summary>
		/// Same dispatch as fm_actionSemaineAnnuelle, for the weekly panel and its label.
		/// </summary>
		private bool fm_actionSemaineHebdo()
		{
			if ((rdo_appliquerHebdo.Checked)) {
				if (lbl_SemaineTypeHebdo.Text != "") {
					fm_appliquerSemaineTypeHebdo();
					return true;
				} else {
					//' pas de semaine type sélectionnée
					MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1076", "Aucune semaine type hebdomadaire sélectionnée", new string[] { }), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
			} else if ((rdo_supp_hebdo.Checked)) {
				fm_supprimerSemaineTypeHebdo();
				return true;
			}
			return true;
		}

		/// <summary>
		/// Writes _strCodeJourSelectionner on every day of the period for each calendar, through
		/// the week's exceptional template. A week with no row gets a new exceptional template and
		/// a week row pointing to it. A week row without an active exceptional template gets one
		/// attached. Returns false at the first template that fails Valider; the remaining
		/// calendars are left untouched and what was saved before stays saved.
		/// </summary>
		private bool fm_appliquerJourType()
		{
            claAppGestionCalendrier cal;
			string v_strErreurIndex;
			string v_sErreur;
            int v_codeAnneeCourante;
			DateTime v_anneeCourante;
			int v_codeJourSemaine;
			claAppGestionSemaine cal_semaine;
			int v_index;

			//' pour chaque calendrier
			//' mettre le jour type qui a pour code jour type le jour sélectionné
			//' aux dates sélectionnées
            foreach (Type_calendrier calendrier in v_collectionCalendriersImpactes)
            {
                // A new calendar object for each entry, unlike fm_supprimerJourType, which reuses
                // one.
                cal = new claAppGestionCalendrier(_oBag, _oPlanning);
                if (calendrier.calendrier.Trim().Length == 0)
                {
                }
                else if ((!cal.Charger(calendrier.calendrier)))
                {
                    // Load failures here are keyed by the resource code alone, with the calendar
                    // code in the message.
                    v_strErreurIndex = calendrier.keyRessource;
                    v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1480", "Le calendrier %1 n\'a pas été trouvé", new string[] { calendrier.calendrier });
                    v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                }
                else
                {
                    // BaseCalendar is skipped. An error is recorded for it only when it is the
                    // only entry, and the count includes every tagged node collected, group nodes
                    // too.
                    if (Strings.StrComp(cal.CodeCalendrier, "BaseCalendar", CompareMethod.Text) == 0)
                    {
                        // Every BaseCalendar entry shares this key.
                        v_strErreurIndex = "BaseCalendar";
                        if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                        {
                            // Moving only the BaseCalendar node gives a count of 1, because its
                            // recreated root folder carries no Tag. Moving the whole special root
                            // also collects the root's tag, which makes 2, and no message is
                            // recorded.
                            if (v_collectionCalendriersImpactes.Count == 1)
                            {
                                v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1131", "Le jour type ne peut pas être appliqué", new string[] { });
                                v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                            }
                        }
                    }
                    else
                    {
                        // Day actions include the end date itself: 11 to 13 March processes three
                        // days.
                        for (DateTime jour = dat_debut.BoxDate; (DateTime.Compare(jour, dat_fin.BoxDate) <= 0); jour = jour.AddDays(1))
                        {
                            // Year and week start are derived per day, so a range across New Year
                            // moves to the next year's row.
                            v_codeAnneeCourante = cal.GetCalendarYear(jour);
                            // v_anneeCourante holds the week's first day, the key used for
                            // Semaines.Find and GetCodeSemaine.
                            v_anneeCourante = cal.Get1stDayOfWeek(jour);
                            // 1-based index of jour inside the week that starts at
                            // Get1stDayOfWeek(jour). With a day interval, DateDiff is a plain day
                            // count, so the FirstDayOfWeek and FirstWeekOfYear arguments do not
                            // change it. For a week starting 11 March, jour 13 March gives 2 + 1 =
                            // 3.
                            v_codeJourSemaine = (int)DateAndTime.DateDiff(DateInterval.Day, v_anneeCourante, jour, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) + 1;
                            // A year missing from the calendar is reported once per calendar and
                            // year, and its days are skipped.
                            if (!cal.Annees.SetAnneeCourante(v_codeAnneeCourante))
                            {
                                v_strErreurIndex = calendrier.keyRessource + "/" + v_codeAnneeCourante.ToString();
                                if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                {
                                    v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1130", "La semaine type n\'est pas définie pour l\'année %1", new string[] { v_codeAnneeCourante.ToString() });
                                    v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                                }
                            }
                            else
                            {
                                // Week rows are looked up by the week's first day, which
                                // v_anneeCourante holds from Get1stDayOfWeek.
                                if (!cal.Semaines.Find(v_anneeCourante))
                                {
                                    // No week row yet: a new exceptional template is built and
                                    // saved first, so that the week row created next can point to
                                    // it.
                                    cal_semaine = new claAppGestionSemaine(_oBag, _oPlanning);

                                    // The template code comes from GetCodeSemaine, given the
                                    // exceptional type, the calendar code and the week start.
                                    cal_semaine.Ajouter(cal_semaine.GetCodeSemaine(eSemaineType.Exceptionnel, cal.CodeCalendrier, v_anneeCourante), eSemaineType.Exceptionnel);
                                    v_index = -1;
                                    if (!cal_semaine.Valider(ref v_index))
                                    {
                                        v_strErreurIndex = calendrier.keyRessource + "/" + v_codeAnneeCourante.ToString();
                                        if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                        {
                                            v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1481", "La semaine type %1 n\'est pas valide : %2", new string[] { cal_semaine.Enregistrement.COD_SEMAINE_TYPE, cal_semaine.Dernier_Message });
                                            v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                                        }
                                        // fm_actionJourType discards this result and returns true,
                                        // so the click still repairs the dataset and shows the
                                        // report with this error.
                                        return false;
                                    }
                                    cal_semaine.Enregistrer();

                                    // The new week row gets the exceptional flag and the code of
                                    // the template saved just above.
                                    if (cal.Semaines.Ajouter(cal.CodeCalendrier, v_anneeCourante))
                                    {
                                        cal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
                                        cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = cal_semaine.Enregistrement.COD_SEMAINE_TYPE;
                                        v_index = -1;
                                        cal.Semaines.Valider(ref v_index);
                                        cal.Semaines.Enregistrer();
                                    }

                                    cal_semaine.Decharger();
                                }
                                else
                                {
                                    // A row whose exceptional template is already active is reused
                                    // as it is; only the day is written below.
                                    if (!cal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE)
                                    {
                                        cal_semaine = new claAppGestionSemaine(_oBag, _oPlanning);
                                        cal_semaine.Ajouter(cal_semaine.GetCodeSemaine(eSemaineType.Exceptionnel, cal.CodeCalendrier, v_anneeCourante), eSemaineType.Exceptionnel);
                                        v_index = -1;
                                        if (!cal_semaine.Valider(ref v_index))
                                        {
                                            v_strErreurIndex = calendrier.keyRessource + "/" + v_codeAnneeCourante.ToString();
                                            if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                            {
                                                v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1481", "La semaine type %1 n\'est pas valide : %2", new string[] { cal_semaine.Enregistrement.COD_SEMAINE_TYPE, cal_semaine.Dernier_Message });
                                                v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                                            }
                                            return false;
                                        }
                                        cal_semaine.Enregistrer();

                                        cal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
                                        cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = cal_semaine.Enregistrement.COD_SEMAINE_TYPE;
                                        v_index = -1;
                                        cal.Semaines.Valider(ref v_index);
                                        cal.Semaines.Enregistrer();

                                        cal_semaine.Decharger();
                                    }
                                }

                                // Written only once the week is sure to have an active exceptional
                                // template.
                                cal.Semaines.Definit_Jour(v_codeJourSemaine, true, _strCodeJourSelectionner);
                                v_index = -1;
                                cal.Semaines.Valider(ref v_index);
                                // Each day is saved at once, so days handled before a later
                                // failure stay saved.
                                cal.Semaines.Enregistrer();
                            }
                        }
                    }

                    // The calendar itself is validated and saved once, after all its days.
                    v_index = -1;
                    cal.Valider(ref v_index);
                    cal.Enregistrer();

                    cal.Decharger();
                }
            }
            return true;
        }

		/// <summary>
		/// One calendar object serves every entry, and each loaded calendar is released with
		/// Decharger before the next Charger. For each day, a defined day is cleared, and an
		/// exceptional template left empty is removed from its week. Days in weeks with no row are
		/// left alone.
		/// </summary>
		private void fm_supprimerJourType()
		{
            claAppGestionCalendrier cal = new claAppGestionCalendrier(_oBag, _oPlanning);
			DateTime v_debutSemaine;
			int v_codeJourSemaine;
			int v_index;

			//' pour chaque calendrier
			//' effacer le jour type de la semaine type pour les dates sélectionnées
            foreach (Type_calendrier calendrier in v_collectionCalendriersImpactes)
            {
                if (calendrier.calendrier.Trim().Length == 0)
                {
                }
                else if ((!cal.Charger(calendrier.calendrier)))
                {
                    string v_strErreurIndex = calendrier.keyRessource + "/" + calendrier.libelleRessource;
                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                    {
                        string v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1475", "Le calendrier pour «%1» n\'a pas été chargé.", new string[] { calendrier.libelleRessource });
                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                    }
                }
                else
                {
                    for (DateTime jour = dat_debut.BoxDate; (DateTime.Compare(jour, dat_fin.BoxDate) <= 0); jour = jour.AddDays(1))
                    {
                        // Same week start and day index as the apply path.
                        v_debutSemaine = cal.Get1stDayOfWeek(jour);
                        v_codeJourSemaine = (int)DateAndTime.DateDiff(DateInterval.Day, v_debutSemaine, jour, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) + 1;
                        if (cal.Semaines.Find(v_debutSemaine))
                        {
                            string v_sJourType = String.Empty;
                            bool v_blnAnnule = false;
                            // The two ref outputs are not used here; only whether the day is
                            // defined matters.
                            if (cal.Semaines.Est_Jour_Definit(v_codeJourSemaine, ref v_sJourType, ref v_blnAnnule, false))
                            {
                                cal.Semaines.Definit_Jour(v_codeJourSemaine, false, "");
                            }

                            // Tested even when no day was cleared, so an exceptional template that
                            // was already empty is removed too.
                            if (cal.Semaines.Exceptionnelle_Est_Vide())
                                cal.Semaines.Supprimer_Exceptionnelle();
                        }
                        v_index = -1;
                        if (cal.Semaines.Valider(ref v_index))
                            cal.Semaines.Enregistrer();
                    }

                    v_index = -1;
                    if (cal.Valider(ref v_index))
                        cal.Enregistrer();

                    cal.Decharger();
                }
            }
		}

		private bool fm_actionJourType()
		{
			//' appliquer le jour type sélectionné
			if ((rdo_appliquerJourType.Checked)) {
				if (lbl_JourType.Text != "") {
					// The result of fm_appliquerJourType is discarded. This branch returns true
					// whatever happened, so btn_appliquer_Click always goes on to the repair and
					// the report.
					fm_appliquerJourType();
					return true;
				} else {
					//' pas de jour type sélectionné
					MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1077", "Aucun jour type sélectionné", new string[] { }), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
			} else if ((rdo_suppJourType.Checked)) {
				//' supprimer le jour type pour les calendriers et les dates sélectionnées
				fm_supprimerJourType();
				return true;
			}
			return true;
		}

		/// <summary>
		/// Gregorian Easter Sunday for annee, computed in integers only. n packs the month and the
		/// day together: n / 31 is the month and n % 31 + 1 is the day. Worked for 2024: g = 10, c
		/// = 20, y = 24, h = 4 and l = 5. That gives n = 4 + 5 - 0 + 114 = 123, so month 3, day 31,
		/// which is 31 March 2024. The year always comes from upd_anneeDepart, so it stays between
		/// 1900 and 2999.
		/// </summary>
		private DateTime fm_paques(int annee)
		{
			DateTime fm_paques = default(DateTime);

			int g;
			int c;
			int y;
			int h;
			int l;
			int n;

			// Second check, for 2025: g = 11, c = 20, y = 25, h = 23, l = 6 and the 451 term is 0,
			// so n = 143, month 4 and day 20, which is 20 April 2025.
			g = annee % 19;
			c = annee / 100;
			y = annee % 100;
			h = (19 * g + c - c / 4 - (c - (c + 8) / 25 + 1) / 3 + 15) % 30;
			l = (32 + 2 * (c % 4 + y / 4) - h - y % 4) % 7;
			// The 451 term takes off 7 days only in rare late cases. In 2024 it is (10 + 44 + 110)
			// / 451 = 0.
			n = h + l - 7 * ((g + 11 * h + 22 * l) / 451) + 114;

			// Easter falls between 22 March (n = 114) and 25 April (n = 148), so n / 31 is always
			// 3 or 4.
			fm_paques = new DateTime(annee, n / 31, n % 31 + 1);

			return fm_paques;
		}

		/// <summary>
		/// Same steps as fm_appliquerJourType for a single date, writing the day type "JT_FERIE".
		/// Messages start with the resource and the holiday label (v_strPrefixe). Keys hold the
		/// resource plus a date or week start, so each holiday gets its own entry per resource. The
		/// single calendar object is reused for every entry.
		/// </summary>
		private bool fm_appliquerUnJourFerie(DateTime p_date, string p_Lib_JourFerie)
		{
            claAppGestionCalendrier cal = new claAppGestionCalendrier(_oBag, _oPlanning);
            string v_strErreurIndex;
            string v_strPrefixe;
			string v_sErreur;
            int v_codeAnneeCourante;
			DateTime v_debutSemaine;
			int v_codeJourSemaine;
			claAppGestionSemaine cal_semaine;
			int v_index;

			//' pour chaque calendrier
			//' mettre le jour férié
			//' à la date sélectionnée
            foreach (Type_calendrier calendrier in v_collectionCalendriersImpactes)
            {
				// The prefix is built for every entry, group entries included, but it is used only
				// in messages.
				v_strPrefixe = calendrier.libelleRessource + " [" + p_Lib_JourFerie + "] : ";
                if (calendrier.calendrier.Trim().Length == 0)
                {
                }
                else if ((!cal.Charger(calendrier.calendrier)))
                {
                    // Load failures are keyed by calendar and resource. The key repeats across
                    // holidays, so a failing calendar is reported once per click.
                    v_strErreurIndex = calendrier.calendrier + "/" + calendrier.keyRessource;
                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                    {
                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1482", "Le calendrier n\'a pas été chargé.", new string[] { });
                        v_Erreurs.Add(v_strErreurIndex, v_strPrefixe + v_sErreur);
                    }
                }
                else
                {
                    // Compares the entry's calendar code, whereas fm_appliquerJourType compares
                    // the loaded CodeCalendrier.
                    if (Strings.StrComp(calendrier.calendrier, "BaseCalendar", CompareMethod.Text) == 0)
                    {
                        // With several holidays checked, this key keeps the BaseCalendar message
                        // to one per click.
                        v_strErreurIndex = "BaseCalendar";
                        if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                        {
                            if (v_collectionCalendriersImpactes.Count == 1)
                            {
                                v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1133", "Les jours fériés ne peuvent pas être ajoutés", new string[] { });
                                v_Erreurs.Add(v_strErreurIndex, v_strPrefixe + v_sErreur);
                            }
                        }
                    }
                    else
                    {

                        v_codeAnneeCourante = cal.GetCalendarYear(p_date);
                        v_debutSemaine = cal.Get1stDayOfWeek(p_date);
                        // For a week starting on Monday and a holiday on Wednesday, DateDiff gives
                        // 2 and the index is 3.
                        v_codeJourSemaine = (int)DateAndTime.DateDiff(DateInterval.Day, v_debutSemaine, p_date, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) + 1;
                        if (!cal.Annees.SetAnneeCourante(v_codeAnneeCourante))
                        {
                            v_strErreurIndex = calendrier.keyRessource + "/" + v_codeAnneeCourante.ToString();
                            if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                            {
                                v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1130", "La semaine type n\'est pas définie pour l\'année %1", new string[] { v_codeAnneeCourante.ToString() });
                                v_Erreurs.Add(v_strErreurIndex, v_strPrefixe + v_sErreur);
                            }
                        }
                        else
                        {
                            if (!cal.Semaines.Find(v_debutSemaine))
                            {
                                cal_semaine = new claAppGestionSemaine(_oBag, _oPlanning);
                                // These Internal Error boxes appear at once and are not added to
                                // v_Erreurs, so they are not part of the final report.
                                if ((!cal_semaine.Ajouter(cal_semaine.GetCodeSemaine(eSemaineType.Exceptionnel, cal.CodeCalendrier, v_debutSemaine), eSemaineType.Exceptionnel)))
                                    Interaction.MsgBox("Internal Error 231 : " + cal_semaine.GetCodeSemaine(eSemaineType.Exceptionnel, cal.CodeCalendrier, v_debutSemaine), MsgBoxStyle.OkOnly, null);
                                v_index = -1;
                                if (!cal_semaine.Valider(ref v_index))
                                {
                                    Interaction.MsgBox("Internal Error 231-1 : " + cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE, MsgBoxStyle.OkOnly, null);
                                    // Leaves the remaining calendars untouched for this holiday.
                                    // fm_actionJourFerie ignores the result and moves on to the
                                    // next checked holiday.
                                    return false;
                                }
                                if (!cal_semaine.Enregistrer())
                                    Interaction.MsgBox("Internal Error 231-2 : " + cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE, MsgBoxStyle.OkOnly, null);

                                // The key uses DateTime.ToString, whose format follows the current
                                // culture.
                                v_strErreurIndex = calendrier.keyRessource + "/" + v_debutSemaine.ToString();
                                if (cal.Semaines.Ajouter(cal.CodeCalendrier, v_debutSemaine))
                                {
                                    cal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
                                    cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = cal_semaine.Enregistrement.COD_SEMAINE_TYPE;
                                    v_index = -1;
                                    if (cal.Semaines.Valider(ref v_index))
                                    {
                                        if (!cal.Semaines.Enregistrer())
                                            Interaction.MsgBox("Internal Error 232 : " + cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE, MsgBoxStyle.OkOnly, null);
                                    }
                                    else
                                    {
                                        if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                        {
                                            v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1483", "La semaine du %1 n\'a pas été créée.", new string[] { v_debutSemaine.ToString() });
                                            v_Erreurs.Add(v_strErreurIndex, v_strPrefixe + v_sErreur);
                                        }
                                    }
                                }
                                else
                                {
                                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                    {
                                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1483", "La semaine du %1 n\'a pas été créée.", new string[] { v_debutSemaine.ToString() });
                                        v_Erreurs.Add(v_strErreurIndex, v_strPrefixe + v_sErreur);
                                    }
                                }
                                cal_semaine.Decharger();
                            }
                            else
                            {
                                if (!cal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE)
                                {
                                    cal_semaine = new claAppGestionSemaine(_oBag, _oPlanning);
                                    if ((!cal_semaine.Ajouter(cal_semaine.GetCodeSemaine(eSemaineType.Exceptionnel, cal.CodeCalendrier, v_debutSemaine), eSemaineType.Exceptionnel)))
                                    {
                                        Interaction.MsgBox("Internal Error 233 : " + cal_semaine.GetCodeSemaine(eSemaineType.Exceptionnel, cal.CodeCalendrier, v_debutSemaine), MsgBoxStyle.OkOnly, null);
                                    }

                                    v_index = -1;
                                    if (!cal_semaine.Valider(ref v_index))
                                        return false;
                                    if (!cal_semaine.Enregistrer())
                                        Interaction.MsgBox("Internal Error 234 : " + cal_semaine.GetCodeSemaine(eSemaineType.Exceptionnel, cal.CodeCalendrier, v_debutSemaine), MsgBoxStyle.OkOnly, null);

                                    cal.Semaines.Enregistrement.FLAG_SEMAINE_EXCEPTIONNELLE_ACTIVE = true;
                                    cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE = cal_semaine.Enregistrement.COD_SEMAINE_TYPE;
                                    v_index = -1;
                                    if (cal.Semaines.Valider(ref v_index))
                                    {
                                        if (!cal.Semaines.Enregistrer())
                                            Interaction.MsgBox("Internal Error 235 : " + cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE, MsgBoxStyle.OkOnly, null);
                                    }
                                    else
                                    {
                                        v_strErreurIndex = calendrier.keyRessource + "/" + p_date.ToShortDateString();
                                        if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                        {
                                            v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1483", "La semaine du %1 n\'a pas été créée.", new string[] { v_debutSemaine.ToString() });
                                            v_Erreurs.Add(v_strErreurIndex, v_strPrefixe + v_sErreur);
                                        }
                                    }

                                    cal_semaine.Decharger();
                                }
                            }

                            // The holiday day type is the fixed code "JT_FERIE";
                            // fm_supprimerUnJourFerie clears only days holding it.
                            cal.Semaines.Definit_Jour(v_codeJourSemaine, true, "JT_FERIE");
                            v_index = -1;
                            if (cal.Semaines.Valider(ref v_index))
                            {
                                if (!cal.Semaines.Enregistrer())
                                    Interaction.MsgBox("Internal Error 236 : " + cal.Semaines.Enregistrement.COD_SEMAINE_EXCEPTIONNELLE, MsgBoxStyle.OkOnly, null);
                            }
                            else
                            {
                                // Keyed by resource and short date, so each holiday date gets its
                                // own entry per resource.
                                v_strErreurIndex = calendrier.keyRessource + "/" + p_date.ToShortDateString();
                                if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                                {
                                    v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1484", "Le jour férié \'%1\' n\'a pas été défini pour la date du %2", new string[] { p_Lib_JourFerie, p_date.ToShortDateString() });
                                    v_Erreurs.Add(v_strErreurIndex, v_strPrefixe + v_sErreur);
                                }
                            }
                        }

                        v_index = -1;
                        if (cal.Valider(ref v_index))
                        {
                            if (!cal.Enregistrer())
                                Interaction.MsgBox("Internal Error 237 : " + calendrier.calendrier, MsgBoxStyle.OkOnly, null);
                        }
                        else
                        {
                            // A calendar that fails validation is reported by a message box only,
                            // not in the report.
                            Interaction.MsgBox("Internal Error 238 : " + calendrier.calendrier, MsgBoxStyle.OkOnly, null);
                        }
                    }

                    cal.Decharger();
                }
            }

            return true;
        }

		/// <summary>
		/// Clears the day only when it holds "JT_FERIE", so other day types on a holiday date are
		/// kept. Afterwards a week left empty is deleted, and a week whose exceptional template
		/// became empty loses that template.
		/// </summary>
		private bool fm_supprimerUnJourFerie(DateTime p_date)
		{
            claAppGestionCalendrier cal = new claAppGestionCalendrier(_oBag, _oPlanning);
			string v_strErreurIndex;
			string v_sErreur;
			DateTime v_debutSemaine;
			int v_codeJourSemaine;
			int v_index;

			//' pour chaque calendrier
			//' supprimer le jour férié
			//' à la date sélectionnée
            foreach (Type_calendrier calendrier in v_collectionCalendriersImpactes)
            {
                if (calendrier.calendrier.Trim().Length == 0)
                {
                }
                else if ((!cal.Charger(calendrier.calendrier)))
                {
                    v_strErreurIndex = calendrier.calendrier + "/" + calendrier.keyRessource;
                    if (!v_Erreurs.ContainsKey(v_strErreurIndex))
                    {
                        v_sErreur = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1482", "Le calendrier n\'a pas été chargé.", new string[] { });
                        v_Erreurs.Add(v_strErreurIndex, calendrier.libelleRessource + " : " + v_sErreur);
                    }
                }
                else
                {
                    v_debutSemaine = cal.Get1stDayOfWeek(p_date);
                    v_codeJourSemaine = (int)DateAndTime.DateDiff(DateInterval.Day, v_debutSemaine, p_date, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) + 1;
                    // A date in a week with no row has nothing to remove.
                    if (cal.Semaines.Find(v_debutSemaine))
                    {
                        string v_sJourType=String.Empty;
                        bool v_blnAnnule=false;
                        if (cal.Semaines.Est_Jour_Definit(v_codeJourSemaine, ref v_sJourType, ref v_blnAnnule, false))
                        {
                            // Case-insensitive match on the stored day type.
                            if (Strings.StrComp(v_sJourType, "JT_FERIE", CompareMethod.Text) == 0)
                                cal.Semaines.Definit_Jour(v_codeJourSemaine, false, "");
                        }

                        // Est_Vide tests the whole week, while Exceptionnelle_Est_Vide tests only
                        // its exceptional template.
                        if (!cal.Semaines.Est_Vide())
                        {
                            if (cal.Semaines.Exceptionnelle_Est_Vide())
                            {
                                cal.Semaines.Supprimer_Exceptionnelle();
                                v_index = -1;
                                if (cal.Semaines.Valider(ref v_index))
                                    cal.Semaines.Enregistrer();
                            }
                        }
                        else
                        {
                            // Nothing is left in the week, so the whole row goes.
                            cal.Semaines.Supprimer();
                        }
                    }

                    // The calendar is validated and saved whether or not a week was found.
                    v_index = -1;
                    if (cal.Valider(ref v_index))
                        cal.Enregistrer();

                    cal.Decharger();
                }
            }
            return true;
        }

		/// <summary>
		/// Eight holidays have fixed dates in the chosen year, and three follow from Easter.
		/// </summary>
		private bool fm_actionJourFerie()
		{
            // Easter is computed once and used by three holidays. Every date below is built from
            // the year in upd_anneeDepart. Each checked box starts a full pass over every
            // collected calendar.
            DateTime paques = fm_paques((int)(upd_anneeDepart.Value));
			//' pour chaque jour à traiter
			//' lancer la fonction d'attribution de jour férié '

            //'' jour férié 1 janvier
            if (chk_1janvier.CheckState == CheckState.Checked)
            {
                // Adding and removing use the same date; only rdo_Ferie_Ajouter decides which
                // runs. The result of either call is not used.
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 1, 1), chk_1janvier.Text);
                else
                {
                    fm_supprimerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 1, 1));
                }
            }

            //'' jour férié 1er mai
            if (chk_1mai.CheckState == CheckState.Checked)
            {
                // 1 May of the chosen year, added or removed the same way.
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 5, 1), chk_1mai.Text);
                else
                {
                    fm_supprimerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 5, 1));
                }
            }

            //'' jour férié 8 mai
            if (chk_8mai.CheckState == CheckState.Checked)
            {
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 5, 8), chk_8mai.Text);
                else
                {
                    fm_supprimerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 5, 8));
                }
            }


            //'' jour férié 14 juillet
            if (chk_14juillet.CheckState == CheckState.Checked)
            {
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 7, 14), chk_14juillet.Text);
                else
                {
                    fm_supprimerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 7, 14));
                }
            }


            //'' jour férié 11 Novembre
            if (chk_11novembre.CheckState == CheckState.Checked)
            {
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 11, 11), chk_11novembre.Text);
                else
                {
                    fm_supprimerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 11, 11));
                }
            }


            //'' jour férié Paques
            if (chk_paques.CheckState == CheckState.Checked)
            {
                // Easter Monday is one day after the Sunday that fm_paques returns.
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(paques.AddDays(1), chk_paques.Text);
                else
                {
                    // In 2024, Sunday 31 March gives Monday 1 April.
                    fm_supprimerUnJourFerie(paques.AddDays(1));
                }
            }


            //'' jour férié Pentecote
            if (chk_pentecote.CheckState == CheckState.Checked)
            {
                // 50 days after Easter Sunday is the Monday after Pentecost Sunday (Easter + 49).
                // In 2024, 31 March + 50 gives Monday 20 May.
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(paques.AddDays(50), chk_pentecote.Text);
                else
                {
                    fm_supprimerUnJourFerie(paques.AddDays(50));
                }
            }


            //'' jour férié Ascension
            if (chk_ascension.CheckState == CheckState.Checked)
            {
                // 39 days after Easter Sunday is Ascension Thursday. In 2024, 31 March + 39 gives
                // 9 May.
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(paques.AddDays(39), chk_ascension.Text);
                else
                {
                    fm_supprimerUnJourFerie(paques.AddDays(39));
                }
            }


            //'' jour férié Assomption
            if (chk_assomption.CheckState == CheckState.Checked)
            {
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 8, 15), chk_assomption.Text);
                else
                {
                    fm_supprimerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 8, 15));
                }
            }


            //'' jour férié Toussaint
            if (chk_toussaint.CheckState == CheckState.Checked)
            {
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 11, 1), chk_toussaint.Text);
                else
                {
                    fm_supprimerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 11, 1));
                }
            }


            //'' jour férié 25 Décembre
            if (chk_noel.CheckState == CheckState.Checked)
            {
                if ((rdo_Ferie_Ajouter.Checked))
                    fm_appliquerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 12, 25), chk_noel.Text);
                else
                {
                    fm_supprimerUnJourFerie(new DateTime((int)(upd_anneeDepart.Value), 12, 25));
                }
            }
            // Always true, so btn_appliquer_Click always continues to the dataset repair and the
            // report.
            return true;
        }

		/// <summary>
		/// One line per recorded error. Hashtable enumeration does not follow insertion order, so
		/// the lines come in no fixed order.
		/// </summary>
		private void fm_construireRapport()
		{
            string v_strRapport = "";
            var sb = new StringBuilder();
            IDictionaryEnumerator l_enum;
            // btn_appliquer_Click calls this only when v_Erreurs has entries, so the report never
            // opens empty.
            frmRapportFinal frm_rapport = new frmRapportFinal(ref _oBag);

            l_enum = v_Erreurs.GetEnumerator();
            while(l_enum.MoveNext())
                sb.AppendLine(Conversions.ToString(l_enum.Value));				
            v_strRapport = sb.ToString();
            // The localized header ends with " : ", and the lines follow in Rapport.
            frm_rapport.Message = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1485", "Les ressources suivantes n\'ont pas pu être mises à jour totalement", new string[] { }) + " : ";
			frm_rapport.Rapport = v_strRapport;
			// Modal, and disposed as soon as it closes.
			frm_rapport.ShowDialog(this);
            frm_rapport.Dispose();
            frm_rapport = null;
		}

		/// <summary>
		/// Runs the checked mode's action over every calendar in tvw_ressources. The collection and
		/// the error table are rebuilt on each click. When a mode action returns false because
		/// nothing was selected, the handler stops before f_Reparer_Dataset, the report and the
		/// Actualise_Planning flag.
		/// </summary>
		private void btn_appliquer_Click(System.Object sender, System.EventArgs e)
		{
			// A fresh collection and error table on each click, so nothing carries over from an
			// earlier apply.
			v_collectionCalendriersImpactes = new Collection();
			v_Erreurs = new Hashtable();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Counts root nodes only. With none, nothing runs, but the flag at the end is still
            // set.
            if (tvw_ressources.GetNodeCount(false) > 0)
            {
                // Walks depth-first from the first root of tvw_ressources.
                fm_construireListeCalendrierImpactes(tvw_ressources.Nodes[0]);

                // Exactly one mode radio is checked after Load, because all four share gpr_action.
                if ((rdo_SemAnu.Checked))
                {
                    if ((!fm_actionSemaineAnnuelle()))
                    {
                        // The cursor is reset on each early exit. These exits happen before any
                        // calendar is touched.
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                }
                else
                {
                    if ((rdo_semHebdo.Checked))
                    {
                        if ((!fm_actionSemaineHebdo()))
                        {
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                            return;
                        }
                    }
                    else
                    {
                        if ((rdo_jour.Checked))
                        {
                            if ((!fm_actionJourType()))
                            {
                                this.Cursor = System.Windows.Forms.Cursors.Default;
                                return;
                            }
                        }
                        else
                        {
                            if ((rdo_jourFeries.Checked))
                                if ((!fm_actionJourFerie()))
                                {
                                    this.Cursor = System.Windows.Forms.Cursors.Default;
                                    return;
                                }
                        }
                    }
                }
                // Runs after any action that went through, before the report or the success
                // message.
                this.f_Reparer_Dataset();

                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Any recorded error switches from the success message to the report.
                if (v_Erreurs.Count > 0)
                    fm_construireRapport();
                else
                {
                    MessageBox.Show(this, _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1079", "Modifications effectuées avec succès", new string[] { }), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Set even when tvw_ressources is empty.
            _blnActualisePlanning = true;
        }


        /// <summary>
        /// Rebuilds dsCalendrier.SEMAINE_TYPE in place after a batch action. Each row keeps its
        /// state, and only the first live row for a given COD_SEMAINE_TYPE is let back in.
        /// </summary>
        private void f_Reparer_Dataset()
        {
            DataTable l_Table;
            // Clone copies the schema and constraints but no rows. So the count test returns early
            // only when SEMAINE_TYPE itself has no rows.
            l_Table = _oPlanning.dsCalendrier.SEMAINE_TYPE.Clone();
            if (l_Table.Rows.Count == _oPlanning.dsCalendrier.SEMAINE_TYPE.Rows.Count)
                return;
            l_Table.Clear();        
            // Rows also lists Deleted rows until changes are accepted, so every row state passes
            // through this loop.
            foreach (System.Data.DataRow l_OldRow in _oPlanning.dsCalendrier.SEMAINE_TYPE.Rows)
            {
                System.Data.DataRow newrow = l_Table.NewRow();
                try
                {
                    if (l_OldRow.RowState != System.Data.DataRowState.Deleted)
                    {
                        // Rows.Add from ItemArray creates the copy as Added. The switch then
                        // restores Unchanged and Modified rows; Added rows stay Added.
                        System.Data.DataRow l_NewRow = l_Table.Rows.Add(l_OldRow.ItemArray);
                        switch (l_OldRow.RowState)
                        {
                            case System.Data.DataRowState.Unchanged:                                
                                    l_NewRow.AcceptChanges();                                
                                break;
                            case System.Data.DataRowState.Modified:
                                
                                // SetModified only works on an Unchanged row, which is why
                                // AcceptChanges comes first. Afterwards the copy's original values
                                // equal its current values.
                                l_NewRow.AcceptChanges();
                                l_NewRow.SetModified();
                                break;
                        }
                    }
                    else
                    {
                        // A Deleted row's values cannot be read through ItemArray. It is therefore
                        // imported whole, which keeps its Deleted state.
                        l_Table.ImportRow(l_OldRow);                
                    }
                }
                catch (Exception ex)
                {
                    // A row that fails to copy is shown in a message box and left out of the
                    // rebuilt table. The loop carries on with the next row.
                    Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, null);
                }
            }

            // Clear empties the table without marking rows as deleted. After this, the imported
            // copies are the only rows, and each carries its own state.
            _oPlanning.dsCalendrier.SEMAINE_TYPE.Clear();
            // Rows are imported back in the order of the copy, so the first live row for a key
            // wins and later duplicates are dropped.
            foreach (dsCalendrier.SEMAINE_TYPERow row in l_Table.Rows)
            {
                // Deleted rows always go back. A live row goes back only if FindByCOD_SEMAINE_TYPE
                // finds no row with the same key yet.
                if ((row.RowState == System.Data.DataRowState.Deleted) || (_oPlanning.dsCalendrier.SEMAINE_TYPE.FindByCOD_SEMAINE_TYPE(row.COD_SEMAINE_TYPE) == null))                
                    _oPlanning.dsCalendrier.SEMAINE_TYPE.ImportRow(row);
            }
            // Reset drops the temporary table's rows and schema before it is disposed.
            l_Table.Reset();
            l_Table.Dispose();
            l_Table = null;
        }
		#endregion

		#region -- déplacement ressource ---

		/// <summary>
		/// Fills tvw_stock with two roots. The special-calendar root holds the BaseCalendar node.
		/// The all-calendars root holds one folder per resource group and one node per resource.
		/// </summary>
		private void fm_chargeListeCalendriers()
		{
            System.Windows.Forms.TreeNode v_node;
            int v_nodeKey;
            int v_index;
            System.Windows.Forms.TreeNode v_nodeUltime;
            System.Windows.Forms.TreeNode v_nodeParent;
            claAppGestionCalendrier cal;
            int v_valider;

			//'--------------------------------------------------------
			//'Charge le tree view des calendrier
			//'--------------------------------------------------------
			tvw_stock.BeginUpdate();
			tvw_stock.Nodes.Clear();

            //' Ajout du Node de calendrier special

            v_node = new System.Windows.Forms.TreeNode(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2947", "Calendrier spécial", new string[] { }));
            // Type_calendrier is a value type: its fields are set right after default(...), which
            // would fail on a null reference. Each Tag assignment therefore stores a boxed copy,
            // so reusing v_CTree for the next node leaves earlier tags unchanged.
            Type_calendrier v_CTree = default(Type_calendrier);
			// Root tags hold empty strings, so the actions and the trim tests see no calendar on
			// them.
			v_CTree.keyRessource = "";
			v_CTree.libelleRessource = "";
			v_CTree.calendrier = "";
			v_CTree.ordre = 1;
            v_node.Tag = v_CTree;
			// Add returns the index of the new root, used just below to hang BaseCalendar under
			// it.
			v_index = tvw_stock.Nodes.Add(v_node);

			// BaseCalendar is created on first use with the current year and the annual week type
			// "ST_24H". It is saved only if Valider succeeds, but it is added to the collection
			// either way.
			if (_CollectionCalendriers.Count == 0 || _CollectionCalendriers["BaseCalendar"] == null) {
                cal = new claAppGestionCalendrier(_oBag, _oPlanning);
				cal.Ajouter("BaseCalendar");
				// The year added is the year of SysRegistre's current date.
				cal.AjouteAnnee(_oPlanning.SysRegistre.GetDateNow(false));
				cal.Annees.Enregistrement.COD_SEMAINE_TYPE_ANNUELLE = "ST_24H";
				v_valider = -1;
				if ((cal.Valider(ref v_valider)))
					cal.Enregistrer();
                _CollectionCalendriers.Add(cal);
			} else {
				cal = _CollectionCalendriers["BaseCalendar"];
			}
            v_node = new System.Windows.Forms.TreeNode(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1486", "Echelle des temps condensée", new string[] { }));
			// The BaseCalendar node's resource key is the calendar code itself, since no resource
			// owns it.
			v_CTree.keyRessource = cal.CodeCalendrier;
			v_CTree.libelleRessource = _oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1486", "Echelle des temps condensée", new string[] { });
			v_CTree.calendrier = "BaseCalendar";
			v_CTree.ordre = -1;
            v_node.Tag = v_CTree;
			tvw_stock.Nodes[v_index].Nodes.Add(v_node);

            //' Ajout du node Tous les calendriers    
            v_node = new System.Windows.Forms.TreeNode(_oBag.Local.GetText(Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#1080", "Tous les calendriers", new string[] { }));
			v_CTree.keyRessource = "";
			v_CTree.libelleRessource = "";
			v_CTree.calendrier = "";
			v_CTree.ordre = 2;
            v_node.Tag = v_CTree;
			v_nodeKey = tvw_stock.Nodes.Add(v_node);
			v_nodeUltime = tvw_stock.Nodes[v_nodeKey];

            // Sorting is turned off before groups and resources are added, so they keep the ORDRE
            // order of the Select results. The two roots were added while sorting was still on.
            tvw_stock.Sorted = false;            
			if (_CollectionCalendriers.Count > 0) {
                // Groups are read from dsRessource.GROUPE_RESSOURCE, which the constructor merged
                // with dsGroupeRessource. Only current rows are taken, ordered by ORDRE.
                var rowsgroup = _oPlanning.dsRessource.GROUPE_RESSOURCE.Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName, System.Data.DataViewRowState.CurrentRows);
                foreach (dsRessource0.GROUPE_RESSOURCERow row in rowsgroup)
                {
                    // Group and root nodes carry an empty calendrier. Every batch action skips
                    // such entries through its empty first branch.
                    v_CTree.keyRessource = String.Empty;
                    v_CTree.libelleRessource = String.Empty;
                    v_CTree.calendrier = String.Empty;
                    v_CTree.ordre = row.ORDRE;
                    // Group nodes show the group label and carry an empty calendrier.
                    v_node = new System.Windows.Forms.TreeNode(row.LIB_GROUPE_RESSOURCE);
                    v_node.Tag = v_CTree;
                    v_nodeParent = v_node;
                    v_nodeKey = v_nodeUltime.Nodes.Add(v_node);
                    // The group code passes through SqlTools.PrepareString before it goes into the
                    // DataTable.Select filter.
                    var rowsressources = _oPlanning.dsRessource.RESSOURCE.Select(_oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = " + CalreVo.Kernel.SqlTools.PrepareString(row.COD_GROUPE_RESSOURCE,true), _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, System.Data.DataViewRowState.CurrentRows);

                    foreach (dsRessource0.RESSOURCERow r in rowsressources)
                    {
                        v_CTree.keyRessource = r.COD_RESSOURCE;
                        v_CTree.libelleRessource = r.LIB_RESSOURCE;
                        v_CTree.calendrier = r.COD_CALENDRIER;
                        v_CTree.ordre = r.ORDRE;
                        v_node = new System.Windows.Forms.TreeNode(r.LIB_RESSOURCE);
                        v_node.Tag = v_CTree;
                        // A resource appears only under a group whose code matches its
                        // COD_GROUPE_RESSOURCE; a resource with no matching group row gets no
                        // node.
                        v_nodeParent.Nodes.Add(v_node);
                        // Calendars used by a resource but absent from the collection are loaded
                        // and added. This lets the double-click and modify handlers find them
                        // later by code.
                        if (_CollectionCalendriers[r.COD_CALENDRIER] == null){
                            cal = new claAppGestionCalendrier(_oBag, _oPlanning);
                            // The object is added after Charger whatever Charger returns.
                            cal.Charger(r.COD_CALENDRIER);
                            _CollectionCalendriers.Add(cal);                            
                        }
                    }
                }
			}
            tvw_stock.ExpandAll();
			tvw_stock.EndUpdate();
			if (tvw_stock.Nodes.Count > 0) {
				// Selecting the first root raises AfterSelect. That records tvw_stock in
				// v_lastTreeview and enables btn_modifier, since the root carries a Tag.
				tvw_stock.SelectedNode = tvw_stock.Nodes[0];
				tvw_stock.SelectedNode.EnsureVisible();
			}
		}

        /// <summary>
        /// Counts parent links up to the root: a resource under a group under the all-calendars
        /// root gives 2.
        /// </summary>
        private int trouverNiveau(ref System.Windows.Forms.TreeNode p_node)
        {
            var r = default(int);
            System.Windows.Forms.TreeNode n = p_node;
            r = 0;
            // Counts ancestors: a root gives 0.
            while((n.Parent != null))
            {
                r = r + 1;
                n = n.Parent;
            }
            return r;
        }
        /// <summary>
        /// trouve le node qui a le txt text
        /// à un certain niveau
        /// au dessous d'un node de départ
        /// </summary>
        private System.Windows.Forms.TreeNode trouverNode(int p_niveauRecherche, string p_texte, int p_niveauCourant, System.Windows.Forms.TreeNode p_node, System.Windows.Forms.TreeView p_tree)
        {
            System.Windows.Forms.TreeNode result = null;
            System.Windows.Forms.TreeNode n;
            System.Collections.IEnumerator l_enum;

            // With no start node, only the roots of p_tree are compared, and the level arguments
            // play no part. All text comparisons here ignore case.
            if(ReferenceEquals(p_node, null))
            {
                // With no start node and no tree there is nothing to search. fm_deplacerNode
                // relies on this when the root it looked for is missing from the destination.
                if((p_tree == null))
                    return null;
                //on recherche à partir du baseNode
                l_enum = p_tree.Nodes.GetEnumerator();                
                while(l_enum.MoveNext())
                {
                    n = (System.Windows.Forms.TreeNode)l_enum.Current;
                    if((Strings.StrComp(n.Text, p_texte, CompareMethod.Text) == 0))
                        return n;
                }                
                return null;
            } else
            {
                // Depth-first search below p_node. The child loop stops at a child with the wanted
                // text at the wanted level, or as soon as a deeper call returns a match.
                n = p_node.FirstNode;
                // tant qu'il y a un node succedent
                while (n != null && (p_niveauRecherche != p_niveauCourant || Strings.StrComp(n.Text, p_texte, CompareMethod.Text) != 0) && (result == null))
                {
                    // p_niveauCourant + 1 is the depth of n's children relative to the start node.
                    // Called with 1 on a root, it equals their depth in the tree.
                    result = trouverNode(p_niveauRecherche, p_texte, p_niveauCourant + 1, n, p_tree);                    
                    n = n.NextNode;
                }
            }
            // A child that stopped the loop is the match when both its level and its text fit.
            if((n != null && p_niveauRecherche == p_niveauCourant && Strings.StrComp(n.Text, p_texte, CompareMethod.Text) == 0))
                result = n;
            return result;
        }


        /// <summary>
        /// Moves p_node into p_dst, matching folders by their text, not by reference. If p_dst has
        /// no node with that text in that place, the chain of ancestor folders is recreated there
        /// and p_node goes under it. Otherwise p_node's children are moved one by one and merge
        /// into the existing node. Source folders left empty are removed. The method always returns
        /// true.
        /// </summary>
        private bool fm_deplacerNode(System.Windows.Forms.TreeNode p_node, ref System.Windows.Forms.TreeView p_dst)
        {            
            int n = 0;
            System.Windows.Forms.TreeNode[] arrparent = new System.Windows.Forms.TreeNode[0];
            int cnt;
            System.Windows.Forms.TreeNode t;
            System.Windows.Forms.TreeNode dstnew;
            System.Windows.Forms.TreeNode dstparent = null;
            int index;
            // Depth of p_node: 0 for a root, 1 for its child, and so on.
            int niveau = this.trouverNiveau(ref p_node);

            dstnew = null;
            // An empty destination has nothing to match, so the whole folder chain is rebuilt.
            if (p_dst.GetNodeCount(false) > 0)
            {
                if (niveau == 0)
                    dstnew = trouverNode(niveau, p_node.Text, 1, null, p_dst);
                else
                {                   
                    // Climbs to the root of p_node so that the matching root can be looked up in
                    // p_dst.
                    dstparent = p_node;
                    //' recherche le dossier parent dans la destination
                    while (dstparent.Parent != null)
                        dstparent = dstparent.Parent;
                    
                    // If p_dst has no root with that text, dstparent becomes null and the next
                    // call returns null, so the chain is rebuilt.
                    dstparent = trouverNode(niveau, dstparent.Text, 1, null, p_dst);
                   // Looks for p_node's text at its own depth under the matching root.
                   dstnew = trouverNode(niveau, p_node.Text, 1, dstparent, null);
                }
            }
            //' si le node n'exite pas dans la destination, on doit recréer toute la hiéarchie des dossiers
            if (dstnew == null)
            {
                // arrparent is filled from the direct parent (index 0) up to the root (index n -
                // 1).
                t = p_node.Parent;
                while (t != null)
                {
                    // Grows the array by one while keeping the existing entries.
                    arrparent = (System.Windows.Forms.TreeNode[])Utils.CopyArray(arrparent, new System.Windows.Forms.TreeNode[checked(n + 1)]);
                    arrparent[n] = t;
                    n = checked(n + 1);
                    t = t.Parent;
                }
                //' parcour hiérarchie en partant du premier node (qui n'est pas un dossier
                cnt = checked(n - 1);
                // Walks from the root down. At each level it reuses the destination folder with
                // the same text or creates one. dstparent ends on the folder that will receive
                // p_node.
                for (int i = cnt; i >= 0; i += -1)
                {
                    // Worked example: moving resource R of group G under root A into an empty tree
                    // gives arrparent = [G, A]. Step i = 1 creates A as a root; step i = 0 finds
                    // no G under A and creates it there, so dstparent ends on the new G.
                    t = arrparent[i];
                    if (p_dst.GetNodeCount(false) == 0)
                        dstnew = null;
                    else if (checked(n - 1 - i) == 0)
                        dstnew = trouverNode(niveau, t.Text, 1, null, p_dst);
                    else
                    {                        
                        // Nodes here are at most two levels below a root, so the chain holds at
                        // most two folders and dstnew is always a root at this point. It is found
                        // again by text among the roots before its children are searched.
                        dstnew = trouverNode(niveau, dstnew.Text, 1, null, p_dst);
                        // The next folder is then looked up among that root's direct children.
                        dstnew = trouverNode(checked(n - 1 - i), t.Text, 1, dstnew, null);
                    }
                    // Recreated folders carry only text and no Tag. Selecting one disables
                    // btn_modifier, and fm_construireListeCalendrierImpactes does not collect it.
                    if (dstnew == null)
                    {
                        //' si le node n'existe pas, on l'ajoute
                        dstnew = new System.Windows.Forms.TreeNode(t.Text);
                        // The top of the chain becomes a new root; lower folders go under the
                        // folder handled in the previous iteration.
                        if (checked(n - 1 - i) == 0)
                            index = p_dst.Nodes.Add(dstnew);
                        else
                            dstparent.Nodes.Add(dstnew);
                    }
                    dstparent = dstnew;
                }

                //' déplace candidat dans la destination
                if (p_node.Parent == null)
                {
                    // A root node moves as it is to the destination's root level.
                    p_node.Remove();
                    p_dst.Nodes.Add(p_node);
                }
                else
                {
                    p_node.Remove();
                    // dstparent is the deepest folder of the chain that was found or rebuilt.
                    dstparent.Nodes.Add(p_node);
                }

                //' efface les noeud est vide
                t = p_node.Parent;
                // Expands the destination ancestors so that the moved node is visible.
                while (t != null)
                {
                    t.Expand();
                    t = t.Parent;
                }
                // Removes source folders emptied by the move, starting with the nearest parent. A
                // parent emptied by the removal of its child folder is then checked and removed
                // next. Example: moving a group's only resource removes that group's folder.
                cnt = checked(n - 1);
                for (int i = 0; i <= cnt; i += 1)
                {
                    t = arrparent[i];
                    if (t.GetNodeCount(false) == 0)
                        t.Remove();
                }
            }
            else
            //' si le dossier existe déjà dans la destination, il faut parcourir l'arbre à la recherche des noeuds qui ne sont pas destiné à être déplacé
            //' qui sont les noeuds hiérarchisés
            {
                System.Windows.Forms.TreeNode r;
                // The next sibling is read before the recursive call, because moving z detaches it
                // from this sibling chain.
                System.Windows.Forms.TreeNode z = p_node.FirstNode;
                while (z != null)
                {
                    r = z;
                    z = z.NextNode;
                    // Each child is placed by its own recursive call, which finds or recreates its
                    // folder chain in p_dst.
                    fm_deplacerNode(r, ref p_dst);
                }
            }
            return true;
        }
		#endregion

        private void btn_ajouter_Click(System.Object sender, System.EventArgs e)
		{
			// Both trees stop repainting while the node moves.
			tvw_ressources.BeginUpdate();
			tvw_stock.BeginUpdate();
			// Without a selection nothing moves, but the apply button state is still refreshed.
			if (tvw_stock.SelectedNode != null) {				
                var argp_node = tvw_stock.SelectedNode;
                var argp_dst = tvw_ressources;
                fm_deplacerNode(argp_node,ref argp_dst);
                tvw_ressources = argp_dst;
			}
			tvw_stock.EndUpdate();
			tvw_ressources.EndUpdate();
			// btn_appliquer is enabled exactly when tvw_ressources holds a node.
			if (tvw_ressources.GetNodeCount(false) > 0) {
               btn_appliquer.Enabled= true;
			} else {
				btn_appliquer.Enabled = false;
			}
		}

		private void btn_retirer_Click(System.Object sender, System.EventArgs e)
		{
			tvw_ressources.BeginUpdate();
			tvw_stock.BeginUpdate();

			//Déplace node sélectionné
			if (tvw_ressources.SelectedNode != null) {                
                var argp_node = tvw_ressources.SelectedNode;
                var argp_dst = tvw_stock;
				// The selected node of tvw_ressources goes back to tvw_stock, merging into
				// existing folders by text.
				fm_deplacerNode(argp_node,ref argp_dst);
                tvw_stock = argp_dst;
			}
			tvw_stock.EndUpdate();
			tvw_ressources.EndUpdate();
			// Removing the last node disables the apply button again.
			if (tvw_ressources.GetNodeCount(false) > 0) {
				btn_appliquer.Enabled = true;
			} else {
				btn_appliquer.Enabled = false;
			}
		}

        /// <summary>
        /// Every node with a Tag is added without a key, so duplicates are kept: a calendar shared
        /// by several resources is processed once per resource.
        /// </summary>
        private void fm_construireListeCalendrierImpactes(System.Windows.Forms.TreeNode p_node)
        {
            // Recreated folders have no Tag and add nothing. Moved roots, groups and resources
            // keep their tags; roots and groups carry an empty calendrier.
            if(p_node.Tag != null)
                v_collectionCalendriersImpactes.Add(p_node.Tag, null, null, null);
            // Only children are visited, never p_node's siblings, so a call on a root covers that
            // root's subtree alone.
            var node = p_node.FirstNode;
            while((node != null)){
                fm_construireListeCalendrierImpactes(node);
                node = node.NextNode;
            }
        }

        private void tvw_ressources_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			v_lastTreeview = tvw_ressources;
            // Remembers which tree was used last, for btn_modifier. A node without a Tag (a folder
            // recreated by fm_deplacerNode) disables the button.
            if (v_lastTreeview.SelectedNode.Tag != null)
                btn_modifier.Enabled = true;
		    else
		        btn_modifier.Enabled = false;
		}

		private void tvw_stock_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			v_lastTreeview = tvw_stock;
            // Same rule as tvw_ressources_AfterSelect: a tagged node enables btn_modifier and an
            // untagged one disables it.
            if (v_lastTreeview.SelectedNode.Tag != null)
                btn_modifier.Enabled = true;
		    else
		        btn_modifier.Enabled = false;
		}


        /// <summary>
        /// Only a left-button drag starts a move. DoDragDrop is called late-bound on the sending
        /// tree, with the dragged node.
        /// </summary>
        private void tvw_stock_ressource_ItemDrag(System.Object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			// MouseButtons reads the buttons held down at this moment, not a value carried by the
			// event.
			if (System.Windows.Forms.Control.MouseButtons == System.Windows.Forms.MouseButtons.Left)
				NewLateBinding.LateCall(sender, null, "DoDragDrop", new object[] { e.Item, System.Windows.Forms.DragDropEffects.Move }, null, null, null, true);
		}

		private void tvw_stock_ressource_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Only a TreeNode payload is accepted; the drop handlers move it with fm_deplacerNode.
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true)) {
				e.Effect = System.Windows.Forms.DragDropEffects.Move;
			} else {
				e.Effect = System.Windows.Forms.DragDropEffects.None;
			}
		}

		private void tvw_resource_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			//'DragDrop interne ressource vers ressource
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true)) {
              // The drop point is not used: the node goes to the place that matches its folder
              // chain by text.
              System.Windows.Forms.TreeNode argp_node = (System.Windows.Forms.TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
              var argp_dst = tvw_ressources;
              // A node dropped on its own tree is matched there by text, normally to itself, and
              // then stays where it is.
              fm_deplacerNode(argp_node, ref argp_dst);
              tvw_ressources = argp_dst;                   
				//'Gestion bouton appliquer
				if (tvw_ressources.GetNodeCount(false) > 0) {
                    btn_appliquer.Enabled = true;
				} else {
					btn_appliquer.Enabled = false;
				}
			}
		}

		private void tvw_stock_ressources_DragOver(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Sets Move for any payload, after DragEnter may have set None, so both drop handlers
			// test the format again themselves.
			e.Effect = System.Windows.Forms.DragDropEffects.Move;
		}


        /// <summary>
        /// btn_appliquer is updated from tvw_ressources, because a drop here may have taken that
        /// tree's last node.
        /// </summary>
        private void tvw_stock_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true)) {
              System.Windows.Forms.TreeNode argp_node = (System.Windows.Forms.TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
              var argp_dst = tvw_stock;
              // Moving back to tvw_stock merges into existing group folders by text, and folders
              // left empty in tvw_ressources are removed.
              fm_deplacerNode(argp_node, ref argp_dst);
              tvw_stock = argp_dst;
				//'Gestion bouton appliquer
				if (tvw_ressources.GetNodeCount(false) > 0) {
                    btn_appliquer.Enabled = true;
				} else {
					btn_appliquer.Enabled = false;
				}
			}
		}

        private void rdo_suppJourType_CheckedChanged(object sender, EventArgs e)
        {
            // Removal choices are tinted while selected.
            if (rdo_suppJourType.Checked)
                rdo_suppJourType.BackColor = System.Drawing.Color.LightSalmon;
            else
                rdo_suppJourType.BackColor = System.Drawing.SystemColors.Control;
        }

        private void rdo_supp_hebdo_CheckedChanged(object sender, EventArgs e)
        {
            // Same tint rule as rdo_suppJourType.
            if (rdo_supp_hebdo.Checked)
                rdo_supp_hebdo.BackColor = System.Drawing.Color.LightSalmon;
            else
                rdo_supp_hebdo.BackColor = System.Drawing.SystemColors.Control;
        }

        private void rdo_suppSemTypeAnu_CheckedChanged(object sender, EventArgs e)
        {
            // Same tint rule as rdo_suppJourType, for the annual removal choice.
            if (rdo_suppSemTypeAnu.Checked)
                rdo_suppSemTypeAnu.BackColor = System.Drawing.Color.LightSalmon;
            else
                rdo_suppSemTypeAnu.BackColor = System.Drawing.SystemColors.Control;
        }

        private void rdo_Ferie_Supprimer_CheckedChanged(object sender, EventArgs e)
        {
            // Same tint rule, for removing holidays.
            if (rdo_Ferie_Supprimer.Checked) 
                rdo_Ferie_Supprimer.BackColor = System.Drawing.Color.LightSalmon;
            else
                rdo_Ferie_Supprimer.BackColor = System.Drawing.SystemColors.Control;
        }
    }
}
