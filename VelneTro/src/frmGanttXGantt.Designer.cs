using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using VelneTro.My;
using Microsoft.VisualBasic.CompilerServices;

namespace VelneTro
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGanttXGantt));
			this.popr_Tache = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pop_Tache_Planifier_Liste = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Planifier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Planifier_Gamme = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Non_Planifier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Non_Planifier_Gamme = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Marqueurs = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_1 = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_3 = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_4 = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_5 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Marqueurs_sep_vertical = new System.Windows.Forms.ToolStripSeparator();
			this.Pop_Tache_Marqueur_6 = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_7 = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_8 = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_9 = new System.Windows.Forms.ToolStripMenuItem();
			this.Pop_Tache_Marqueur_10 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Terminer_Liste = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Commencer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Terminer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Non_Commencer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Non_Terminer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Verrouiller_Liste = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Verrouiller = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Non_Verrouiller = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Alertes = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Alertes_Acquitter = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Alertes_AcquitterPerm = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Alertes_Reactiver = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Detail = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Crea = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_sep_Appli = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Appli_Ext = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_sep_1 = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Etendre_Selection = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Sep_Etendre = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Calendrier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Sep_2 = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Regrouper_Selection = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Regrouper = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Regrouper_Amont = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Regrouper_Tout = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Regrouper_Aval = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Deplacer_Vers_Machine_Compatible = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter_24h00 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter_48h00 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter_1_Semaine = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter_2_Semaines = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Reporter_Date = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter_Plusieurs_Heures = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter_Plusieurs_Jours = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Reporter_Plusieurs_Semaines = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Position_Declarer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Sep_3 = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Copier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_Immediat = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_24h00 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_48h00 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_1_Semaine = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_2_Semaines = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Dupliquer_Date = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_Plusieurs_Heures = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_Plusieurs_Jours = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Dupliquer_Plusieurs_Semaines = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Coller = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Couper = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Lier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_sep_SousDiagramme = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Scinder = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Fractionner = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Fusionner = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Autres_Actions = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Caler_Gamme_A_Gauche = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Caler_Gamme_A_Droite = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Autres_Actions_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Tache_Detail_XGantt = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_TacheSupprimerLiens = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_TacheSupprimerLiensEntrant = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_TacheSupprimerLiensSortant = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Tache_Supprimer_Liens_Selection = new System.Windows.Forms.ToolStripMenuItem();
			this.popr_Lien = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pop_Lien_Modifier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Lien_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
			this.popr_Diagramme = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pop_Diagramme_Deplace_Selection = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_Coller = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_sep_Coller = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Diagramme_Echelle_1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_Echelle_2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_Echelle_3 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_Echelle_4 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_Echelle_5 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_sep_Echelles = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Diagramme_Planifier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_Calendrier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_sep_Calendrier = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Diagramme_Localiser = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_Rechercher = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_sep_Creer_Tache = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Diagramme_Creer_Tache = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_sep_Modes = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Diagramme_ModeSelection = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_ModeCreationTache = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_ModeCreationLien = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_sep_Naviguer = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Diagramme_Naviguer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Diagramme_NaviguerVueGlobale = new System.Windows.Forms.ToolStripMenuItem();
			this.popr_Projection = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pop_Projection_Planifier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Projection_Calendrier = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Projection_sep_Calendrier = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Projection_Localiser = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Projection_Autre = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Projection_Rechercher = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Projection_ListesParam = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Projection_sep_Recherche = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Projection_Charge = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Projection_sep_Charge = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Projection_Ressource = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Projection_RegroupementDesGammes = new System.Windows.Forms.ToolStripMenuItem();
			this.popr_Echelle = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.pop_Echelle_1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_2 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_3 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_4 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_5 = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_Sep_Echelles = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Echelle_Aller = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_AllerDateJour = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_AllerDebutPlanif = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_AllerFinPlanif = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_sep_Aller = new System.Windows.Forms.ToolStripSeparator();
			this.pop_Echelle_Editer = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_FinOrdo = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_DebutOrdo = new System.Windows.Forms.ToolStripMenuItem();
			this.pop_Echelle_sep_FinOrdo = new System.Windows.Forms.ToolStripSeparator();
			this.popCalendrierEchelle = new System.Windows.Forms.ToolStripMenuItem();
			this.pic_Ici = new System.Windows.Forms.PictureBox();
			this.pic_bidon = new System.Windows.Forms.PictureBox();
			this.pic_logo = new System.Windows.Forms.PictureBox();
			this._obj_gantt = new NETRONIC.XGantt.VcGantt();
			this.popr_Tache.SuspendLayout();
			this.popr_Lien.SuspendLayout();
			this.popr_Diagramme.SuspendLayout();
			this.popr_Projection.SuspendLayout();
			this.popr_Echelle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_Ici)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_bidon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_logo)).BeginInit();
			this.SuspendLayout();
			//
			//popr_Tache
			//
			this.popr_Tache.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.popr_Tache.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Planifier_Liste, this.pop_Tache_Marqueurs, this.pop_Tache_Terminer_Liste, this.pop_Tache_Verrouiller_Liste, this.pop_Tache_Alertes, this.pop_Tache_Detail, this.pop_Tache_Crea, this.pop_Tache_sep_Appli, this.pop_Tache_Appli_Ext, this.pop_Tache_sep_1, this.pop_Tache_Etendre_Selection, this.pop_Tache_Sep_Etendre, this.pop_Tache_Calendrier, this.pop_Tache_Sep_2, this.pop_Tache_Regrouper_Selection, this.pop_Tache_Regrouper, this.pop_Tache_Deplacer_Vers_Machine_Compatible, this.pop_Tache_Reporter, this.pop_Tache_Position_Declarer, this.pop_Tache_Sep_3, this.pop_Tache_Copier, this.pop_Tache_Dupliquer, this.pop_Tache_Coller, this.pop_Tache_Couper, this.pop_Tache_Lier, this.pop_Tache_sep_SousDiagramme, this.pop_Tache_Scinder, this.pop_Tache_Fractionner, this.pop_Tache_Fusionner, this.pop_Tache_Supprimer, this.pop_Tache_Autres_Actions, this.pop_TacheSupprimerLiens });
			this.popr_Tache.Name = "popr_Tache";
			this.popr_Tache.Size = new System.Drawing.Size(262, 716);
			//
			//pop_Tache_Planifier_Liste
			//
			this.pop_Tache_Planifier_Liste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Planifier, this.pop_Tache_Planifier_Gamme, this.ToolStripMenuItem2, this.pop_Tache_Non_Planifier, this.pop_Tache_Non_Planifier_Gamme });
			this.pop_Tache_Planifier_Liste.Image = global::VelneTro.My.Resources.Images.action_valider16;
			this.pop_Tache_Planifier_Liste.Name = "pop_Tache_Planifier_Liste";
			this.pop_Tache_Planifier_Liste.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Planifier_Liste.Text = "Planifier";
			//
			//pop_Tache_Planifier
			//
			this.pop_Tache_Planifier.Image = global::VelneTro.My.Resources.Images.action_valider16;
			this.pop_Tache_Planifier.Name = "pop_Tache_Planifier";
			this.pop_Tache_Planifier.Size = new System.Drawing.Size(257, 22);
			this.pop_Tache_Planifier.Text = "Planifier les tâches";
			this.pop_Tache_Planifier.Click += new System.EventHandler(this.pop_Tache_Planifier_Click);
			//
			//pop_Tache_Planifier_Gamme
			//
			this.pop_Tache_Planifier_Gamme.Image = global::VelneTro.My.Resources.Images.action_valider16;
			this.pop_Tache_Planifier_Gamme.Name = "pop_Tache_Planifier_Gamme";
			this.pop_Tache_Planifier_Gamme.Size = new System.Drawing.Size(257, 22);
			this.pop_Tache_Planifier_Gamme.Text = "Planifier les tâches de la gamme";
			this.pop_Tache_Planifier_Gamme.Click += new System.EventHandler(this.pop_Tache_Planifier_Gamme_Click);
			//
			//ToolStripMenuItem2
			//
			this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
			this.ToolStripMenuItem2.Size = new System.Drawing.Size(254, 6);
			//
			//pop_Tache_Non_Planifier
			//
			this.pop_Tache_Non_Planifier.Image = global::VelneTro.My.Resources.Images.action_annuler16;
			this.pop_Tache_Non_Planifier.Name = "pop_Tache_Non_Planifier";
			this.pop_Tache_Non_Planifier.Size = new System.Drawing.Size(257, 22);
			this.pop_Tache_Non_Planifier.Text = "Déplanifier les tâches";
			this.pop_Tache_Non_Planifier.Click += new System.EventHandler(this.pop_Tache_Non_Planifier_Click);
			//
			//pop_Tache_Non_Planifier_Gamme
			//
			this.pop_Tache_Non_Planifier_Gamme.Image = global::VelneTro.My.Resources.Images.action_annuler16;
			this.pop_Tache_Non_Planifier_Gamme.Name = "pop_Tache_Non_Planifier_Gamme";
			this.pop_Tache_Non_Planifier_Gamme.Size = new System.Drawing.Size(257, 22);
			this.pop_Tache_Non_Planifier_Gamme.Text = "Déplanifier les tâches de la gamme";
			this.pop_Tache_Non_Planifier_Gamme.Click += new System.EventHandler(this.pop_Tache_Non_Planifier_Gamme_Click);
			//
			//pop_Tache_Marqueurs
			//
			this.pop_Tache_Marqueurs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.Pop_Tache_Marqueur_1, this.Pop_Tache_Marqueur_2, this.Pop_Tache_Marqueur_3, this.Pop_Tache_Marqueur_4, this.Pop_Tache_Marqueur_5, this.pop_Tache_Marqueurs_sep_vertical, this.Pop_Tache_Marqueur_6, this.Pop_Tache_Marqueur_7, this.Pop_Tache_Marqueur_8, this.Pop_Tache_Marqueur_9, this.Pop_Tache_Marqueur_10 });
			this.pop_Tache_Marqueurs.Image = global::VelneTro.My.Resources.Images.marqueur_tricolore16;
			this.pop_Tache_Marqueurs.Name = "pop_Tache_Marqueurs";
			this.pop_Tache_Marqueurs.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Marqueurs.Text = "Marqueurs";
			//
			//Pop_Tache_Marqueur_1
			//
			this.Pop_Tache_Marqueur_1.Name = "Pop_Tache_Marqueur_1";
			this.Pop_Tache_Marqueur_1.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_1.Text = "Marqueur 1";
			this.Pop_Tache_Marqueur_1.Click += new System.EventHandler(this.Pop_Tache_Marqueur_1_Click);
			//
			//Pop_Tache_Marqueur_2
			//
			this.Pop_Tache_Marqueur_2.Name = "Pop_Tache_Marqueur_2";
			this.Pop_Tache_Marqueur_2.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_2.Text = "Marqueur 2";
			this.Pop_Tache_Marqueur_2.Click += new System.EventHandler(this.Pop_Tache_Marqueur_2_Click);
			//
			//Pop_Tache_Marqueur_3
			//
			this.Pop_Tache_Marqueur_3.Name = "Pop_Tache_Marqueur_3";
			this.Pop_Tache_Marqueur_3.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_3.Text = "Marqueur 3";
			this.Pop_Tache_Marqueur_3.Click += new System.EventHandler(this.Pop_Tache_Marqueur_3_Click);
			//
			//Pop_Tache_Marqueur_4
			//
			this.Pop_Tache_Marqueur_4.Name = "Pop_Tache_Marqueur_4";
			this.Pop_Tache_Marqueur_4.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_4.Text = "Marqueur 4";
			this.Pop_Tache_Marqueur_4.Click += new System.EventHandler(this.Pop_Tache_Marqueur_4_Click);
			//
			//Pop_Tache_Marqueur_5
			//
			this.Pop_Tache_Marqueur_5.Name = "Pop_Tache_Marqueur_5";
			this.Pop_Tache_Marqueur_5.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_5.Text = "Marqueur 5";
			this.Pop_Tache_Marqueur_5.Click += new System.EventHandler(this.Pop_Tache_Marqueur_5_Click);
			//
			//pop_Tache_Marqueurs_sep_vertical
			//
			this.pop_Tache_Marqueurs_sep_vertical.Name = "pop_Tache_Marqueurs_sep_vertical";
			this.pop_Tache_Marqueurs_sep_vertical.Size = new System.Drawing.Size(138, 6);
			//
			//Pop_Tache_Marqueur_6
			//
			this.Pop_Tache_Marqueur_6.Name = "Pop_Tache_Marqueur_6";
			this.Pop_Tache_Marqueur_6.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_6.Text = "Marqueur 6";
			this.Pop_Tache_Marqueur_6.Click += new System.EventHandler(this.Pop_Tache_Marqueur_6_Click);
			//
			//Pop_Tache_Marqueur_7
			//
			this.Pop_Tache_Marqueur_7.Name = "Pop_Tache_Marqueur_7";
			this.Pop_Tache_Marqueur_7.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_7.Text = "Marqueur 7";
			this.Pop_Tache_Marqueur_7.Click += new System.EventHandler(this.Pop_Tache_Marqueur_7_Click);
			//
			//Pop_Tache_Marqueur_8
			//
			this.Pop_Tache_Marqueur_8.Name = "Pop_Tache_Marqueur_8";
			this.Pop_Tache_Marqueur_8.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_8.Text = "Marqueur 8";
			this.Pop_Tache_Marqueur_8.Click += new System.EventHandler(this.Pop_Tache_Marqueur_8_Click);
			//
			//Pop_Tache_Marqueur_9
			//
			this.Pop_Tache_Marqueur_9.Name = "Pop_Tache_Marqueur_9";
			this.Pop_Tache_Marqueur_9.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_9.Text = "Marqueur 9";
			this.Pop_Tache_Marqueur_9.Click += new System.EventHandler(this.Pop_Tache_Marqueur_9_Click);
			//
			//Pop_Tache_Marqueur_10
			//
			this.Pop_Tache_Marqueur_10.Name = "Pop_Tache_Marqueur_10";
			this.Pop_Tache_Marqueur_10.Size = new System.Drawing.Size(141, 22);
			this.Pop_Tache_Marqueur_10.Text = "Marqueur 10";
			this.Pop_Tache_Marqueur_10.Click += new System.EventHandler(this.Pop_Tache_Marqueur_10_Click);
			//
			//pop_Tache_Terminer_Liste
			//
			this.pop_Tache_Terminer_Liste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Commencer, this.pop_Tache_Terminer, this.pop_Tache_Non_Commencer, this.pop_Tache_Non_Terminer });
			this.pop_Tache_Terminer_Liste.Image = global::VelneTro.My.Resources.Images.Avancement_16;
			this.pop_Tache_Terminer_Liste.Name = "pop_Tache_Terminer_Liste";
			this.pop_Tache_Terminer_Liste.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Terminer_Liste.Text = NOM_LAYER_AVANCEMENT;
			//
			//pop_Tache_Commencer
			//
			this.pop_Tache_Commencer.Image = global::VelneTro.My.Resources.Images.Commencer_16;
			this.pop_Tache_Commencer.Name = "pop_Tache_Commencer";
			this.pop_Tache_Commencer.Size = new System.Drawing.Size(208, 22);
			this.pop_Tache_Commencer.Text = "Tâches commencer";
			this.pop_Tache_Commencer.Click += new System.EventHandler(this.pop_Tache_Commencer_Click);
			//
			//pop_Tache_Terminer
			//
			this.pop_Tache_Terminer.Image = global::VelneTro.My.Resources.Images.Terminer_16;
			this.pop_Tache_Terminer.Name = "pop_Tache_Terminer";
			this.pop_Tache_Terminer.Size = new System.Drawing.Size(208, 22);
			this.pop_Tache_Terminer.Text = "Terminer les tâches";
			this.pop_Tache_Terminer.Click += new System.EventHandler(this.pop_Tache_Terminer_Click);
			//
			//pop_Tache_Non_Commencer
			//
			this.pop_Tache_Non_Commencer.Image = global::VelneTro.My.Resources.Images.progression_min_16;
			this.pop_Tache_Non_Commencer.Name = "pop_Tache_Non_Commencer";
			this.pop_Tache_Non_Commencer.Size = new System.Drawing.Size(208, 22);
			this.pop_Tache_Non_Commencer.Text = "Tâches non commencées";
			this.pop_Tache_Non_Commencer.Click += new System.EventHandler(this.pop_Tache_Non_Commencer_Click);
			//
			//pop_Tache_Non_Terminer
			//
			this.pop_Tache_Non_Terminer.Image = global::VelneTro.My.Resources.Images.Avancement_16;
			this.pop_Tache_Non_Terminer.Name = "pop_Tache_Non_Terminer";
			this.pop_Tache_Non_Terminer.Size = new System.Drawing.Size(208, 22);
			this.pop_Tache_Non_Terminer.Text = "Tâches non terminées";
			this.pop_Tache_Non_Terminer.Visible = false;
			this.pop_Tache_Non_Terminer.Click += new System.EventHandler(this.pop_Tache_Non_Terminer_Click_1);
			//
			//pop_Tache_Verrouiller_Liste
			//
			this.pop_Tache_Verrouiller_Liste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Verrouiller, this.pop_Tache_Non_Verrouiller });
			this.pop_Tache_Verrouiller_Liste.Image = global::VelneTro.My.Resources.Images.cadenas_ferme16;
			this.pop_Tache_Verrouiller_Liste.Name = "pop_Tache_Verrouiller_Liste";
			this.pop_Tache_Verrouiller_Liste.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Verrouiller_Liste.Text = "Verrouiller";
			//
			//pop_Tache_Verrouiller
			//
			this.pop_Tache_Verrouiller.Image = global::VelneTro.My.Resources.Images.cadenas_ferme16;
			this.pop_Tache_Verrouiller.Name = "pop_Tache_Verrouiller";
			this.pop_Tache_Verrouiller.Size = new System.Drawing.Size(195, 22);
			this.pop_Tache_Verrouiller.Text = "Verrouiller les tâches";
			this.pop_Tache_Verrouiller.Click += new System.EventHandler(this.pop_Tache_Verrouiller_Click);
			//
			//pop_Tache_Non_Verrouiller
			//
			this.pop_Tache_Non_Verrouiller.Image = global::VelneTro.My.Resources.Images.cadenas_ouvert16;
			this.pop_Tache_Non_Verrouiller.Name = "pop_Tache_Non_Verrouiller";
			this.pop_Tache_Non_Verrouiller.Size = new System.Drawing.Size(195, 22);
			this.pop_Tache_Non_Verrouiller.Text = "Déverrouiller les tâches";
			this.pop_Tache_Non_Verrouiller.Click += new System.EventHandler(this.pop_Tache_Non_Verrouiller_Click);
			//
			//pop_Tache_Alertes
			//
			this.pop_Tache_Alertes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Alertes_Acquitter, this.pop_Tache_Alertes_AcquitterPerm, this.pop_Tache_Alertes_Reactiver });
			this.pop_Tache_Alertes.Image = global::VelneTro.My.Resources.Images.attention_16;
			this.pop_Tache_Alertes.Name = "pop_Tache_Alertes";
			this.pop_Tache_Alertes.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Alertes.Text = "Alertes";
			//
			//pop_Tache_Alertes_Acquitter
			//
			this.pop_Tache_Alertes_Acquitter.Image = global::VelneTro.My.Resources.Images.action_annuler16;
			this.pop_Tache_Alertes_Acquitter.Name = "pop_Tache_Alertes_Acquitter";
			this.pop_Tache_Alertes_Acquitter.Size = new System.Drawing.Size(389, 22);
			this.pop_Tache_Alertes_Acquitter.Text = "Acquitter les alertes des tâches sélectionnées";
			this.pop_Tache_Alertes_Acquitter.Click += new System.EventHandler(this.pop_Tache_Alertes_Acquitter_Click);
			//
			//pop_Tache_Alertes_AcquitterPerm
			//
			this.pop_Tache_Alertes_AcquitterPerm.Name = "pop_Tache_Alertes_AcquitterPerm";
			this.pop_Tache_Alertes_AcquitterPerm.Size = new System.Drawing.Size(389, 22);
			this.pop_Tache_Alertes_AcquitterPerm.Text = "Acquitter définitivement les alertes des tâches sélectionnées";
			this.pop_Tache_Alertes_AcquitterPerm.Click += new System.EventHandler(this.pop_Tache_Alertes_AcquitterPerm_Click);
			//
			//pop_Tache_Alertes_Reactiver
			//
			this.pop_Tache_Alertes_Reactiver.Image = global::VelneTro.My.Resources.Images.action_valider16;
			this.pop_Tache_Alertes_Reactiver.Name = "pop_Tache_Alertes_Reactiver";
			this.pop_Tache_Alertes_Reactiver.Size = new System.Drawing.Size(389, 22);
			this.pop_Tache_Alertes_Reactiver.Text = "Réactiver les alertes";
			this.pop_Tache_Alertes_Reactiver.Click += new System.EventHandler(this.pop_Tache_Alertes_Reactiver_Click);
			//
			//pop_Tache_Detail
			//
			this.pop_Tache_Detail.Image = global::VelneTro.My.Resources.Images.modifier_tache_16;
			this.pop_Tache_Detail.Name = "pop_Tache_Detail";
			this.pop_Tache_Detail.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Detail.Text = "Detail de la tâche…";
			this.pop_Tache_Detail.Click += new System.EventHandler(this.Pop_Tache_Details_Click);
			//
			//pop_Tache_Crea
			//
			this.pop_Tache_Crea.Image = global::VelneTro.My.Resources.Images.creer_tache16;
			this.pop_Tache_Crea.Name = "pop_Tache_Crea";
			this.pop_Tache_Crea.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Crea.Text = "Créer une tâche";
			this.pop_Tache_Crea.Visible = false;
			this.pop_Tache_Crea.Click += new System.EventHandler(this.pop_Tache_Crea_Click);
			//
			//pop_Tache_sep_Appli
			//
			this.pop_Tache_sep_Appli.Name = "pop_Tache_sep_Appli";
			this.pop_Tache_sep_Appli.Size = new System.Drawing.Size(258, 6);
			//
			//pop_Tache_Appli_Ext
			//
			this.pop_Tache_Appli_Ext.Name = "pop_Tache_Appli_Ext";
			this.pop_Tache_Appli_Ext.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Appli_Ext.Text = "Applications Externes";
			//
			//pop_Tache_sep_1
			//
			this.pop_Tache_sep_1.Name = "pop_Tache_sep_1";
			this.pop_Tache_sep_1.Size = new System.Drawing.Size(258, 6);
			//
			//pop_Tache_Etendre_Selection
			//
			this.pop_Tache_Etendre_Selection.Image = global::VelneTro.My.Resources.Images.select_add16;
			this.pop_Tache_Etendre_Selection.Name = "pop_Tache_Etendre_Selection";
			this.pop_Tache_Etendre_Selection.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Etendre_Selection.Text = "Etendre la sélection";
			//
			//pop_Tache_Sep_Etendre
			//
			this.pop_Tache_Sep_Etendre.Name = "pop_Tache_Sep_Etendre";
			this.pop_Tache_Sep_Etendre.Size = new System.Drawing.Size(258, 6);
			//
			//pop_Tache_Calendrier
			//
			this.pop_Tache_Calendrier.Image = global::VelneTro.My.Resources.Images.cal_calendrier16;
			this.pop_Tache_Calendrier.Name = "pop_Tache_Calendrier";
			this.pop_Tache_Calendrier.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Calendrier.Text = "Calendrier";
			this.pop_Tache_Calendrier.Click += new System.EventHandler(this.pop_Tache_Calendrier_Click);
			//
			//pop_Tache_Sep_2
			//
			this.pop_Tache_Sep_2.Name = "pop_Tache_Sep_2";
			this.pop_Tache_Sep_2.Size = new System.Drawing.Size(258, 6);
			//
			//pop_Tache_Regrouper_Selection
			//
			this.pop_Tache_Regrouper_Selection.ForeColor = System.Drawing.SystemColors.ControlText;
			this.pop_Tache_Regrouper_Selection.Image = global::VelneTro.My.Resources.Images.regrouper_tache_16;
			this.pop_Tache_Regrouper_Selection.Name = "pop_Tache_Regrouper_Selection";
			this.pop_Tache_Regrouper_Selection.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Regrouper_Selection.Text = "Regrouper les tâches sélectionnées";
			this.pop_Tache_Regrouper_Selection.Click += new System.EventHandler(this.pop_Tache_Regrouper_Selection_Click);
			//
			//pop_Tache_Regrouper
			//
			this.pop_Tache_Regrouper.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Regrouper_Amont, this.pop_Tache_Regrouper_Tout, this.pop_Tache_Regrouper_Aval });
			this.pop_Tache_Regrouper.Image = global::VelneTro.My.Resources.Images.dar_16;
			this.pop_Tache_Regrouper.Name = "pop_Tache_Regrouper";
			this.pop_Tache_Regrouper.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Regrouper.Text = "Regrouper";
			//
			//pop_Tache_Regrouper_Amont
			//
			this.pop_Tache_Regrouper_Amont.Image = global::VelneTro.My.Resources.Images.dar_amont_16;
			this.pop_Tache_Regrouper_Amont.Name = "pop_Tache_Regrouper_Amont";
			this.pop_Tache_Regrouper_Amont.Size = new System.Drawing.Size(250, 22);
			this.pop_Tache_Regrouper_Amont.Text = "Les tâches en amont uniquement";
			this.pop_Tache_Regrouper_Amont.Click += new System.EventHandler(this.pop_Tache_Regrouper_Amont_Click);
			//
			//pop_Tache_Regrouper_Tout
			//
			this.pop_Tache_Regrouper_Tout.Image = global::VelneTro.My.Resources.Images.dar_16;
			this.pop_Tache_Regrouper_Tout.Name = "pop_Tache_Regrouper_Tout";
			this.pop_Tache_Regrouper_Tout.Size = new System.Drawing.Size(250, 22);
			this.pop_Tache_Regrouper_Tout.Text = "Toutes les tâches de la gamme";
			this.pop_Tache_Regrouper_Tout.Click += new System.EventHandler(this.pop_Tache_Regrouper_Tout_Click);
			//
			//pop_Tache_Regrouper_Aval
			//
			this.pop_Tache_Regrouper_Aval.Image = global::VelneTro.My.Resources.Images.dar_aval_16;
			this.pop_Tache_Regrouper_Aval.Name = "pop_Tache_Regrouper_Aval";
			this.pop_Tache_Regrouper_Aval.Size = new System.Drawing.Size(250, 22);
			this.pop_Tache_Regrouper_Aval.Text = "Les tâches en aval uniquement";
			this.pop_Tache_Regrouper_Aval.Click += new System.EventHandler(this.pop_Tache_Regrouper_Aval_Click);
			//
			//pop_Tache_Deplacer_Vers_Machine_Compatible
			//
			this.pop_Tache_Deplacer_Vers_Machine_Compatible.Image = global::VelneTro.My.Resources.Images.move_ressource16;
			this.pop_Tache_Deplacer_Vers_Machine_Compatible.Name = "pop_Tache_Deplacer_Vers_Machine_Compatible";
			this.pop_Tache_Deplacer_Vers_Machine_Compatible.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Deplacer_Vers_Machine_Compatible.Text = "Déplacer vers machine compatible";
			//
			//pop_Tache_Reporter
			//
			this.pop_Tache_Reporter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Reporter_24h00, this.pop_Tache_Reporter_48h00, this.pop_Tache_Reporter_1_Semaine, this.pop_Tache_Reporter_2_Semaines, this.pop_Tache_Reporter_Sep_1, this.pop_Tache_Reporter_Date, this.pop_Tache_Reporter_Plusieurs_Heures, this.pop_Tache_Reporter_Plusieurs_Jours, this.pop_Tache_Reporter_Plusieurs_Semaines });
			this.pop_Tache_Reporter.Image = global::VelneTro.My.Resources.Images.move_reporter16;
			this.pop_Tache_Reporter.Name = "pop_Tache_Reporter";
			this.pop_Tache_Reporter.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Reporter.Text = "Reporter";
			//
			//pop_Tache_Reporter_24h00
			//
			this.pop_Tache_Reporter_24h00.Name = "pop_Tache_Reporter_24h00";
			this.pop_Tache_Reporter_24h00.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Reporter_24h00.Text = "dans 24h00";
			this.pop_Tache_Reporter_24h00.Click += new System.EventHandler(this.pop_Tache_Reporter_24h00_Click);
			//
			//pop_Tache_Reporter_48h00
			//
			this.pop_Tache_Reporter_48h00.Name = "pop_Tache_Reporter_48h00";
			this.pop_Tache_Reporter_48h00.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Reporter_48h00.Text = "dans 48h00";
			this.pop_Tache_Reporter_48h00.Click += new System.EventHandler(this.pop_Tache_Reporter_48h00_Click);
			//
			//pop_Tache_Reporter_1_Semaine
			//
			this.pop_Tache_Reporter_1_Semaine.Name = "pop_Tache_Reporter_1_Semaine";
			this.pop_Tache_Reporter_1_Semaine.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Reporter_1_Semaine.Text = "dans une semaine";
			this.pop_Tache_Reporter_1_Semaine.Click += new System.EventHandler(this.pop_Tache_Reporter_1_Semaine_Click);
			//
			//pop_Tache_Reporter_2_Semaines
			//
			this.pop_Tache_Reporter_2_Semaines.Name = "pop_Tache_Reporter_2_Semaines";
			this.pop_Tache_Reporter_2_Semaines.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Reporter_2_Semaines.Text = "dans deux semaines";
			this.pop_Tache_Reporter_2_Semaines.Click += new System.EventHandler(this.pop_Tache_Reporter_2_Semaines_Click);
			//
			//pop_Tache_Reporter_Sep_1
			//
			this.pop_Tache_Reporter_Sep_1.Name = "pop_Tache_Reporter_Sep_1";
			this.pop_Tache_Reporter_Sep_1.Size = new System.Drawing.Size(207, 6);
			//
			//pop_Tache_Reporter_Date
			//
			this.pop_Tache_Reporter_Date.Name = "pop_Tache_Reporter_Date";
			this.pop_Tache_Reporter_Date.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Reporter_Date.Text = "à une date donnée...";
			this.pop_Tache_Reporter_Date.Click += new System.EventHandler(this.pop_Tache_Reporter_Date_Click);
			//
			//pop_Tache_Reporter_Plusieurs_Heures
			//
			this.pop_Tache_Reporter_Plusieurs_Heures.Name = "pop_Tache_Reporter_Plusieurs_Heures";
			this.pop_Tache_Reporter_Plusieurs_Heures.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Reporter_Plusieurs_Heures.Text = "dans plusieurs heures...";
			this.pop_Tache_Reporter_Plusieurs_Heures.Click += new System.EventHandler(this.pop_Tache_Reporter_Plusieurs_Heures_Click);
			//
			//pop_Tache_Reporter_Plusieurs_Jours
			//
			this.pop_Tache_Reporter_Plusieurs_Jours.Name = "pop_Tache_Reporter_Plusieurs_Jours";
			this.pop_Tache_Reporter_Plusieurs_Jours.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Reporter_Plusieurs_Jours.Text = "dans plusieurs jours...";
			this.pop_Tache_Reporter_Plusieurs_Jours.Click += new System.EventHandler(this.pop_Tache_Reporter_Plusieurs_Jours_Click);
			//
			//pop_Tache_Reporter_Plusieurs_Semaines
			//
			this.pop_Tache_Reporter_Plusieurs_Semaines.Name = "pop_Tache_Reporter_Plusieurs_Semaines";
			this.pop_Tache_Reporter_Plusieurs_Semaines.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Reporter_Plusieurs_Semaines.Text = "dans plusieurs semaines...";
			this.pop_Tache_Reporter_Plusieurs_Semaines.Click += new System.EventHandler(this.pop_Tache_Reporter_Plusieurs_Semaines_Click);
			//
			//pop_Tache_Position_Declarer
			//
			this.pop_Tache_Position_Declarer.Name = "pop_Tache_Position_Declarer";
			this.pop_Tache_Position_Declarer.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Position_Declarer.Text = "Repositionner date déclarée";
			this.pop_Tache_Position_Declarer.Click += new System.EventHandler(this.pop_Tache_Position_Declarer_Click);
			//
			//pop_Tache_Sep_3
			//
			this.pop_Tache_Sep_3.Name = "pop_Tache_Sep_3";
			this.pop_Tache_Sep_3.Size = new System.Drawing.Size(258, 6);
			//
			//pop_Tache_Copier
			//
			this.pop_Tache_Copier.Image = global::VelneTro.My.Resources.Images.edit_copier16;
			this.pop_Tache_Copier.Name = "pop_Tache_Copier";
			this.pop_Tache_Copier.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Copier.Text = "Copier";
			this.pop_Tache_Copier.Click += new System.EventHandler(this.Pop_Tache_Copier_Click);
			//
			//pop_Tache_Dupliquer
			//
			this.pop_Tache_Dupliquer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Dupliquer_Immediat, this.pop_Tache_Dupliquer_24h00, this.pop_Tache_Dupliquer_48h00, this.pop_Tache_Dupliquer_1_Semaine, this.pop_Tache_Dupliquer_2_Semaines, this.pop_Tache_Dupliquer_Sep_1, this.pop_Tache_Dupliquer_Date, this.pop_Tache_Dupliquer_Plusieurs_Heures, this.pop_Tache_Dupliquer_Plusieurs_Jours, this.pop_Tache_Dupliquer_Plusieurs_Semaines });
			this.pop_Tache_Dupliquer.Image = global::VelneTro.My.Resources.Images.move_dupliquer16;
			this.pop_Tache_Dupliquer.Name = "pop_Tache_Dupliquer";
			this.pop_Tache_Dupliquer.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Dupliquer.Text = "Dupliquer";
			//
			//pop_Tache_Dupliquer_Immediat
			//
			this.pop_Tache_Dupliquer_Immediat.Name = "pop_Tache_Dupliquer_Immediat";
			this.pop_Tache_Dupliquer_Immediat.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_Immediat.Text = "Dupliquer à cet endroit";
			this.pop_Tache_Dupliquer_Immediat.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Immediat_Click);
			//
			//pop_Tache_Dupliquer_24h00
			//
			this.pop_Tache_Dupliquer_24h00.Name = "pop_Tache_Dupliquer_24h00";
			this.pop_Tache_Dupliquer_24h00.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_24h00.Text = "dans 24h00";
			this.pop_Tache_Dupliquer_24h00.Click += new System.EventHandler(this.pop_Tache_Dupliquer_24h00_Click);
			//
			//pop_Tache_Dupliquer_48h00
			//
			this.pop_Tache_Dupliquer_48h00.Name = "pop_Tache_Dupliquer_48h00";
			this.pop_Tache_Dupliquer_48h00.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_48h00.Text = "dans 48h00";
			this.pop_Tache_Dupliquer_48h00.Click += new System.EventHandler(this.pop_Tache_Dupliquer_48h00_Click);
			//
			//pop_Tache_Dupliquer_1_Semaine
			//
			this.pop_Tache_Dupliquer_1_Semaine.Name = "pop_Tache_Dupliquer_1_Semaine";
			this.pop_Tache_Dupliquer_1_Semaine.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_1_Semaine.Text = "dans une semaine";
			this.pop_Tache_Dupliquer_1_Semaine.Click += new System.EventHandler(this.pop_Tache_Dupliquer_1_Semaine_Click);
			//
			//pop_Tache_Dupliquer_2_Semaines
			//
			this.pop_Tache_Dupliquer_2_Semaines.Name = "pop_Tache_Dupliquer_2_Semaines";
			this.pop_Tache_Dupliquer_2_Semaines.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_2_Semaines.Text = "dans deux semaines";
			this.pop_Tache_Dupliquer_2_Semaines.Click += new System.EventHandler(this.pop_Tache_Dupliquer_2_Semaines_Click);
			//
			//pop_Tache_Dupliquer_Sep_1
			//
			this.pop_Tache_Dupliquer_Sep_1.Name = "pop_Tache_Dupliquer_Sep_1";
			this.pop_Tache_Dupliquer_Sep_1.Size = new System.Drawing.Size(207, 6);
			//
			//pop_Tache_Dupliquer_Date
			//
			this.pop_Tache_Dupliquer_Date.Name = "pop_Tache_Dupliquer_Date";
			this.pop_Tache_Dupliquer_Date.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_Date.Text = "à une date donnée...";
			this.pop_Tache_Dupliquer_Date.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Date_Click);
			//
			//pop_Tache_Dupliquer_Plusieurs_Heures
			//
			this.pop_Tache_Dupliquer_Plusieurs_Heures.Name = "pop_Tache_Dupliquer_Plusieurs_Heures";
			this.pop_Tache_Dupliquer_Plusieurs_Heures.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_Plusieurs_Heures.Text = "dans plusieurs heures...";
			this.pop_Tache_Dupliquer_Plusieurs_Heures.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Plusieurs_Heures_Click);
			//
			//pop_Tache_Dupliquer_Plusieurs_Jours
			//
			this.pop_Tache_Dupliquer_Plusieurs_Jours.Name = "pop_Tache_Dupliquer_Plusieurs_Jours";
			this.pop_Tache_Dupliquer_Plusieurs_Jours.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_Plusieurs_Jours.Text = "dans plusieurs jours...";
			this.pop_Tache_Dupliquer_Plusieurs_Jours.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Plusieurs_Jours_Click);
			//
			//pop_Tache_Dupliquer_Plusieurs_Semaines
			//
			this.pop_Tache_Dupliquer_Plusieurs_Semaines.Name = "pop_Tache_Dupliquer_Plusieurs_Semaines";
			this.pop_Tache_Dupliquer_Plusieurs_Semaines.Size = new System.Drawing.Size(210, 22);
			this.pop_Tache_Dupliquer_Plusieurs_Semaines.Text = "dans plusieurs semaines...";
			this.pop_Tache_Dupliquer_Plusieurs_Semaines.Click += new System.EventHandler(this.pop_Tache_Dupliquer_Plusieurs_Semaines_Click);
			//
			//pop_Tache_Coller
			//
			this.pop_Tache_Coller.Image = global::VelneTro.My.Resources.Images.edit_coller16;
			this.pop_Tache_Coller.Name = "pop_Tache_Coller";
			this.pop_Tache_Coller.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Coller.Text = "Coller";
			this.pop_Tache_Coller.Visible = false;
			this.pop_Tache_Coller.Click += new System.EventHandler(this.pop_Tache_Coller_Click);
			//
			//pop_Tache_Couper
			//
			this.pop_Tache_Couper.Image = global::VelneTro.My.Resources.Images.edit_couper16;
			this.pop_Tache_Couper.Name = "pop_Tache_Couper";
			this.pop_Tache_Couper.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Couper.Text = "Couper";
			this.pop_Tache_Couper.Visible = false;
			this.pop_Tache_Couper.Click += new System.EventHandler(this.Pop_Tache_Couper_Click);
			//
			//pop_Tache_Lier
			//
			this.pop_Tache_Lier.Enabled = false;
			this.pop_Tache_Lier.Name = "pop_Tache_Lier";
			this.pop_Tache_Lier.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Lier.Text = "Lier ces tâches entres-elles";
			this.pop_Tache_Lier.Click += new System.EventHandler(this.pop_Tache_Lier_Click);
			//
			//pop_Tache_sep_SousDiagramme
			//
			this.pop_Tache_sep_SousDiagramme.Name = "pop_Tache_sep_SousDiagramme";
			this.pop_Tache_sep_SousDiagramme.Size = new System.Drawing.Size(258, 6);
			//
			//pop_Tache_Scinder
			//
			this.pop_Tache_Scinder.Image = global::VelneTro.My.Resources.Images.subdiviser_tache_16;
			this.pop_Tache_Scinder.Name = "pop_Tache_Scinder";
			this.pop_Tache_Scinder.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Scinder.Text = "Subdiviser...";
			this.pop_Tache_Scinder.Click += new System.EventHandler(this.pop_Tache_Diviser_Click);
			//
			//pop_Tache_Fractionner
			//
			this.pop_Tache_Fractionner.Image = global::VelneTro.My.Resources.Images.Fractionner_tache_16;
			this.pop_Tache_Fractionner.Name = "pop_Tache_Fractionner";
			this.pop_Tache_Fractionner.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Fractionner.Text = "Fractionner...";
			this.pop_Tache_Fractionner.Click += new System.EventHandler(this.pop_Tache_Fractionner_Click);
			//
			//pop_Tache_Fusionner
			//
			this.pop_Tache_Fusionner.Image = global::VelneTro.My.Resources.Images.fusionner_tache_16;
			this.pop_Tache_Fusionner.Name = "pop_Tache_Fusionner";
			this.pop_Tache_Fusionner.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Fusionner.Text = "Fusionner...";
			this.pop_Tache_Fusionner.Click += new System.EventHandler(this.FusionnerToolStripMenuItem_Click);
			//
			//pop_Tache_Supprimer
			//
			this.pop_Tache_Supprimer.Image = global::VelneTro.My.Resources.Images.edit_supprimer16;
			this.pop_Tache_Supprimer.Name = "pop_Tache_Supprimer";
			this.pop_Tache_Supprimer.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Supprimer.Text = "Supprimer...";
			this.pop_Tache_Supprimer.Click += new System.EventHandler(this.Pop_Tache_Supprimer_Click);
			//
			//pop_Tache_Autres_Actions
			//
			this.pop_Tache_Autres_Actions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Tache_Caler_Gamme_A_Gauche, this.pop_Tache_Caler_Gamme_A_Droite, this.pop_Tache_Autres_Actions_Sep_1, this.pop_Tache_Detail_XGantt });
			this.pop_Tache_Autres_Actions.Image = global::VelneTro.My.Resources.Images.engrenage16;
			this.pop_Tache_Autres_Actions.Name = "pop_Tache_Autres_Actions";
			this.pop_Tache_Autres_Actions.Size = new System.Drawing.Size(261, 26);
			this.pop_Tache_Autres_Actions.Text = "Autres actions…";
			//
			//pop_Tache_Caler_Gamme_A_Gauche
			//
			this.pop_Tache_Caler_Gamme_A_Gauche.Image = global::VelneTro.My.Resources.Images.planification_calage_gauche16;
			this.pop_Tache_Caler_Gamme_A_Gauche.Name = "pop_Tache_Caler_Gamme_A_Gauche";
			this.pop_Tache_Caler_Gamme_A_Gauche.Size = new System.Drawing.Size(292, 22);
			this.pop_Tache_Caler_Gamme_A_Gauche.Text = "Caler cette gamme au plus tôt (à gauche)";
			this.pop_Tache_Caler_Gamme_A_Gauche.Click += new System.EventHandler(this.pop_Tache_Caler_Gamme_A_Gauche_Click);
			//
			//pop_Tache_Caler_Gamme_A_Droite
			//
			this.pop_Tache_Caler_Gamme_A_Droite.Image = global::VelneTro.My.Resources.Images.planification_calage_droite16;
			this.pop_Tache_Caler_Gamme_A_Droite.Name = "pop_Tache_Caler_Gamme_A_Droite";
			this.pop_Tache_Caler_Gamme_A_Droite.Size = new System.Drawing.Size(292, 22);
			this.pop_Tache_Caler_Gamme_A_Droite.Text = "Caler cette gamme au plus tard (à droite)";
			this.pop_Tache_Caler_Gamme_A_Droite.Click += new System.EventHandler(this.pop_Tache_Caler_Gamme_A_Droite_Click);
			//
			//pop_Tache_Autres_Actions_Sep_1
			//
			this.pop_Tache_Autres_Actions_Sep_1.Name = "pop_Tache_Autres_Actions_Sep_1";
			this.pop_Tache_Autres_Actions_Sep_1.Size = new System.Drawing.Size(289, 6);
			//
			//pop_Tache_Detail_XGantt
			//
			this.pop_Tache_Detail_XGantt.Name = "pop_Tache_Detail_XGantt";
			this.pop_Tache_Detail_XGantt.Size = new System.Drawing.Size(292, 22);
			this.pop_Tache_Detail_XGantt.Text = "Detail Xgantt";
			this.pop_Tache_Detail_XGantt.Click += new System.EventHandler(this.pop_Tache_Detail_XGantt_Click);
			//
			//pop_TacheSupprimerLiens
			//
			this.pop_TacheSupprimerLiens.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_TacheSupprimerLiensEntrant, this.pop_TacheSupprimerLiensSortant, this.pop_Tache_Supprimer_Liens_Selection });
			this.pop_TacheSupprimerLiens.Name = "pop_TacheSupprimerLiens";
			this.pop_TacheSupprimerLiens.Size = new System.Drawing.Size(261, 26);
			this.pop_TacheSupprimerLiens.Text = "Supprimer les liens ...";
			//
			//pop_TacheSupprimerLiensEntrant
			//
			this.pop_TacheSupprimerLiensEntrant.Name = "pop_TacheSupprimerLiensEntrant";
			this.pop_TacheSupprimerLiensEntrant.Size = new System.Drawing.Size(336, 22);
			this.pop_TacheSupprimerLiensEntrant.Text = "Supprimer les liens entrants";
			this.pop_TacheSupprimerLiensEntrant.Click += new System.EventHandler(this.pop_TacheSupprimerLiensEntrant_Click);
			//
			//pop_TacheSupprimerLiensSortant
			//
			this.pop_TacheSupprimerLiensSortant.Name = "pop_TacheSupprimerLiensSortant";
			this.pop_TacheSupprimerLiensSortant.Size = new System.Drawing.Size(336, 22);
			this.pop_TacheSupprimerLiensSortant.Text = "Supprimer les liens sortants";
			this.pop_TacheSupprimerLiensSortant.Click += new System.EventHandler(this.pop_TacheSupprimerLiensSortant_Click);
			//
			//pop_Tache_Supprimer_Liens_Selection
			//
			this.pop_Tache_Supprimer_Liens_Selection.Name = "pop_Tache_Supprimer_Liens_Selection";
			this.pop_Tache_Supprimer_Liens_Selection.Size = new System.Drawing.Size(336, 22);
			this.pop_Tache_Supprimer_Liens_Selection.Text = "Supprimer les liens entres les tâches sélectionnées";
			this.pop_Tache_Supprimer_Liens_Selection.Click += new System.EventHandler(this.pop_Tache_Supprimer_Liens_Selection_Click);
			//
			//popr_Lien
			//
			this.popr_Lien.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.popr_Lien.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Lien_Modifier, this.pop_Lien_Supprimer });
			this.popr_Lien.Name = "popr_Lien";
			this.popr_Lien.Size = new System.Drawing.Size(134, 56);
			//
			//pop_Lien_Modifier
			//
			this.pop_Lien_Modifier.Image = global::VelneTro.My.Resources.Images.data_modifier16;
			this.pop_Lien_Modifier.Name = "pop_Lien_Modifier";
			this.pop_Lien_Modifier.Size = new System.Drawing.Size(133, 26);
			this.pop_Lien_Modifier.Text = "Modifier";
			this.pop_Lien_Modifier.Click += new System.EventHandler(this.pop_Lien_Modifier_Click);
			//
			//pop_Lien_Supprimer
			//
			this.pop_Lien_Supprimer.Image = global::VelneTro.My.Resources.Images.edit_supprimer16;
			this.pop_Lien_Supprimer.Name = "pop_Lien_Supprimer";
			this.pop_Lien_Supprimer.Size = new System.Drawing.Size(133, 26);
			this.pop_Lien_Supprimer.Text = "Supprimer";
			this.pop_Lien_Supprimer.Click += new System.EventHandler(this.pop_Lien_Supprimer_Click);
			//
			//popr_Diagramme
			//
			this.popr_Diagramme.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.popr_Diagramme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Diagramme_Deplace_Selection, this.pop_Diagramme_Coller, this.pop_Diagramme_sep_Coller, this.pop_Diagramme_Echelle_1, this.pop_Diagramme_Echelle_2, this.pop_Diagramme_Echelle_3, this.pop_Diagramme_Echelle_4, this.pop_Diagramme_Echelle_5, this.pop_Diagramme_sep_Echelles, this.pop_Diagramme_Planifier, this.pop_Diagramme_Calendrier, this.pop_Diagramme_sep_Calendrier, this.pop_Diagramme_Localiser, this.pop_Diagramme_Rechercher, this.pop_Diagramme_sep_Creer_Tache, this.pop_Diagramme_Creer_Tache, this.pop_Diagramme_sep_Modes, this.pop_Diagramme_ModeSelection, this.pop_Diagramme_ModeCreationTache, this.pop_Diagramme_ModeCreationLien, this.pop_Diagramme_sep_Naviguer, this.pop_Diagramme_Naviguer, this.pop_Diagramme_NaviguerVueGlobale });
			this.popr_Diagramme.Name = "popr_Diagramme";
			this.popr_Diagramme.Size = new System.Drawing.Size(230, 482);
			//
			//pop_Diagramme_Deplace_Selection
			//
			this.pop_Diagramme_Deplace_Selection.Image = global::VelneTro.My.Resources.Images.deplacer_selection_16;
			this.pop_Diagramme_Deplace_Selection.Name = "pop_Diagramme_Deplace_Selection";
			this.pop_Diagramme_Deplace_Selection.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Deplace_Selection.Text = "Depla. Select";
			this.pop_Diagramme_Deplace_Selection.Click += new System.EventHandler(this.pop_Diagramme_Deplace_Selection_Click);
			//
			//pop_Diagramme_Coller
			//
			this.pop_Diagramme_Coller.Image = global::VelneTro.My.Resources.Images.edit_coller16;
			this.pop_Diagramme_Coller.Name = "pop_Diagramme_Coller";
			this.pop_Diagramme_Coller.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Coller.Text = "Coller";
			this.pop_Diagramme_Coller.Click += new System.EventHandler(this.pop_Diagramme_Coller_Click);
			//
			//pop_Diagramme_sep_Coller
			//
			this.pop_Diagramme_sep_Coller.Name = "pop_Diagramme_sep_Coller";
			this.pop_Diagramme_sep_Coller.Size = new System.Drawing.Size(226, 6);
			//
			//pop_Diagramme_Echelle_1
			//
			this.pop_Diagramme_Echelle_1.Image = global::VelneTro.My.Resources.Images.echelle1_32;
			this.pop_Diagramme_Echelle_1.Name = "pop_Diagramme_Echelle_1";
			this.pop_Diagramme_Echelle_1.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Echelle_1.Text = "Echelle 1";
			this.pop_Diagramme_Echelle_1.Click += new System.EventHandler(this.pop_Diagramme_Echelle_1_Click);
			//
			//pop_Diagramme_Echelle_2
			//
			this.pop_Diagramme_Echelle_2.Image = global::VelneTro.My.Resources.Images.echelle2_32;
			this.pop_Diagramme_Echelle_2.Name = "pop_Diagramme_Echelle_2";
			this.pop_Diagramme_Echelle_2.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Echelle_2.Text = "Echelle 2";
			this.pop_Diagramme_Echelle_2.Click += new System.EventHandler(this.pop_Diagramme_Echelle_2_Click);
			//
			//pop_Diagramme_Echelle_3
			//
			this.pop_Diagramme_Echelle_3.Image = global::VelneTro.My.Resources.Images.echelle3_32;
			this.pop_Diagramme_Echelle_3.Name = "pop_Diagramme_Echelle_3";
			this.pop_Diagramme_Echelle_3.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Echelle_3.Text = "Echelle 3";
			this.pop_Diagramme_Echelle_3.Click += new System.EventHandler(this.pop_Diagramme_Echelle_3_Click);
			//
			//pop_Diagramme_Echelle_4
			//
			this.pop_Diagramme_Echelle_4.Image = global::VelneTro.My.Resources.Images.echelle4_32;
			this.pop_Diagramme_Echelle_4.Name = "pop_Diagramme_Echelle_4";
			this.pop_Diagramme_Echelle_4.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Echelle_4.Text = "Echelle 4";
			this.pop_Diagramme_Echelle_4.Click += new System.EventHandler(this.pop_Diagramme_Echelle_4_Click);
			//
			//pop_Diagramme_Echelle_5
			//
			this.pop_Diagramme_Echelle_5.Image = global::VelneTro.My.Resources.Images.echelle5_32;
			this.pop_Diagramme_Echelle_5.Name = "pop_Diagramme_Echelle_5";
			this.pop_Diagramme_Echelle_5.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Echelle_5.Text = "Echelle 5";
			this.pop_Diagramme_Echelle_5.Click += new System.EventHandler(this.pop_Diagramme_Echelle_5_Click);
			//
			//pop_Diagramme_sep_Echelles
			//
			this.pop_Diagramme_sep_Echelles.Name = "pop_Diagramme_sep_Echelles";
			this.pop_Diagramme_sep_Echelles.Size = new System.Drawing.Size(226, 6);
			//
			//pop_Diagramme_Planifier
			//
			this.pop_Diagramme_Planifier.Image = ((System.Drawing.Image)(resources.GetObject("pop_Diagramme_Planifier.Image")));
			this.pop_Diagramme_Planifier.Name = "pop_Diagramme_Planifier";
			this.pop_Diagramme_Planifier.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Planifier.Text = "Planifier";
			this.pop_Diagramme_Planifier.Click += new System.EventHandler(this.pop_Diagramme_Planifier_Click);
			//
			//pop_Diagramme_Calendrier
			//
			this.pop_Diagramme_Calendrier.Image = global::VelneTro.My.Resources.Images.cal_calendrier16;
			this.pop_Diagramme_Calendrier.Name = "pop_Diagramme_Calendrier";
			this.pop_Diagramme_Calendrier.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Calendrier.Text = "Calendrier...";
			this.pop_Diagramme_Calendrier.Click += new System.EventHandler(this.pop_Diagramme_Calendrier_Click);
			//
			//pop_Diagramme_sep_Calendrier
			//
			this.pop_Diagramme_sep_Calendrier.Name = "pop_Diagramme_sep_Calendrier";
			this.pop_Diagramme_sep_Calendrier.Size = new System.Drawing.Size(226, 6);
			//
			//pop_Diagramme_Localiser
			//
			this.pop_Diagramme_Localiser.Name = "pop_Diagramme_Localiser";
			this.pop_Diagramme_Localiser.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Localiser.Text = "Localiser";
			this.pop_Diagramme_Localiser.Visible = false;
			this.pop_Diagramme_Localiser.Click += new System.EventHandler(this.pop_Diagramme_Localiser_Click);
			//
			//pop_Diagramme_Rechercher
			//
			this.pop_Diagramme_Rechercher.Image = global::VelneTro.My.Resources.Images.edit_rechercher16;
			this.pop_Diagramme_Rechercher.Name = "pop_Diagramme_Rechercher";
			this.pop_Diagramme_Rechercher.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Rechercher.Text = "Rechercher...";
			this.pop_Diagramme_Rechercher.Click += new System.EventHandler(this.pop_Diagramme_Rechercher_Click);
			//
			//pop_Diagramme_sep_Creer_Tache
			//
			this.pop_Diagramme_sep_Creer_Tache.Name = "pop_Diagramme_sep_Creer_Tache";
			this.pop_Diagramme_sep_Creer_Tache.Size = new System.Drawing.Size(226, 6);
			//
			//pop_Diagramme_Creer_Tache
			//
			this.pop_Diagramme_Creer_Tache.Image = global::VelneTro.My.Resources.Images.creer_tache16;
			this.pop_Diagramme_Creer_Tache.Name = "pop_Diagramme_Creer_Tache";
			this.pop_Diagramme_Creer_Tache.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Creer_Tache.Text = "Créer une tâche...";
			this.pop_Diagramme_Creer_Tache.Click += new System.EventHandler(this.pop_Diagramme_Creer_Tache_Click);
			//
			//pop_Diagramme_sep_Modes
			//
			this.pop_Diagramme_sep_Modes.Name = "pop_Diagramme_sep_Modes";
			this.pop_Diagramme_sep_Modes.Size = new System.Drawing.Size(226, 6);
			//
			//pop_Diagramme_ModeSelection
			//
			this.pop_Diagramme_ModeSelection.Image = global::VelneTro.My.Resources.Images.mode_select16;
			this.pop_Diagramme_ModeSelection.Name = "pop_Diagramme_ModeSelection";
			this.pop_Diagramme_ModeSelection.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_ModeSelection.Text = "Mode sélection";
			this.pop_Diagramme_ModeSelection.Click += new System.EventHandler(this.pop_Diagramme_ModeSelection_Click);
			//
			//pop_Diagramme_ModeCreationTache
			//
			this.pop_Diagramme_ModeCreationTache.Image = global::VelneTro.My.Resources.Images.mode_tache16;
			this.pop_Diagramme_ModeCreationTache.Name = "pop_Diagramme_ModeCreationTache";
			this.pop_Diagramme_ModeCreationTache.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_ModeCreationTache.Text = "Mode création de tâche";
			this.pop_Diagramme_ModeCreationTache.Click += new System.EventHandler(this.pop_Diagramme_ModeCreationTache_Click);
			//
			//pop_Diagramme_ModeCreationLien
			//
			this.pop_Diagramme_ModeCreationLien.Image = global::VelneTro.My.Resources.Images.mode_lien16;
			this.pop_Diagramme_ModeCreationLien.Name = "pop_Diagramme_ModeCreationLien";
			this.pop_Diagramme_ModeCreationLien.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_ModeCreationLien.Text = "Mode création de lien";
			this.pop_Diagramme_ModeCreationLien.Click += new System.EventHandler(this.pop_Diagramme_ModeCreationLien_Click);
			//
			//pop_Diagramme_sep_Naviguer
			//
			this.pop_Diagramme_sep_Naviguer.Name = "pop_Diagramme_sep_Naviguer";
			this.pop_Diagramme_sep_Naviguer.Size = new System.Drawing.Size(226, 6);
			//
			//pop_Diagramme_Naviguer
			//
			this.pop_Diagramme_Naviguer.Image = global::VelneTro.My.Resources.Images.fleche_set1_move;
			this.pop_Diagramme_Naviguer.Name = "pop_Diagramme_Naviguer";
			this.pop_Diagramme_Naviguer.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_Naviguer.Text = "Naviguer";
			this.pop_Diagramme_Naviguer.Click += new System.EventHandler(this.pop_Diagramme_Naviguer_Click);
			//
			//pop_Diagramme_NaviguerVueGlobale
			//
			this.pop_Diagramme_NaviguerVueGlobale.Name = "pop_Diagramme_NaviguerVueGlobale";
			this.pop_Diagramme_NaviguerVueGlobale.Size = new System.Drawing.Size(229, 26);
			this.pop_Diagramme_NaviguerVueGlobale.Text = "Naviguer avec la vue globale";
			this.pop_Diagramme_NaviguerVueGlobale.Click += new System.EventHandler(this.pop_Diagramme_NaviguerVueGlobale_Click);
			//
			//popr_Projection
			//
			this.popr_Projection.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.popr_Projection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Projection_Planifier, this.pop_Projection_Calendrier, this.pop_Projection_sep_Calendrier, this.pop_Projection_Localiser, this.pop_Projection_Autre, this.pop_Projection_Rechercher, this.pop_Projection_ListesParam, this.pop_Projection_sep_Recherche, this.pop_Projection_Charge, this.pop_Projection_sep_Charge, this.pop_Projection_Ressource, this.pop_Projection_RegroupementDesGammes });
			this.popr_Projection.Name = "popr_Projection";
			this.popr_Projection.Size = new System.Drawing.Size(289, 256);
			//
			//pop_Projection_Planifier
			//
			this.pop_Projection_Planifier.Image = ((System.Drawing.Image)(resources.GetObject("pop_Projection_Planifier.Image")));
			this.pop_Projection_Planifier.Name = "pop_Projection_Planifier";
			this.pop_Projection_Planifier.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_Planifier.Text = "Planifier depuis une liste";
			this.pop_Projection_Planifier.Click += new System.EventHandler(this.pop_Projection_Planifier_Click);
			//
			//pop_Projection_Calendrier
			//
			this.pop_Projection_Calendrier.Image = global::VelneTro.My.Resources.Images.cal_calendrier16;
			this.pop_Projection_Calendrier.Name = "pop_Projection_Calendrier";
			this.pop_Projection_Calendrier.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_Calendrier.Text = "Calendrier";
			this.pop_Projection_Calendrier.Click += new System.EventHandler(this.pop_Projection_Calendrier_Click);
			//
			//pop_Projection_sep_Calendrier
			//
			this.pop_Projection_sep_Calendrier.Name = "pop_Projection_sep_Calendrier";
			this.pop_Projection_sep_Calendrier.Size = new System.Drawing.Size(285, 6);
			//
			//pop_Projection_Localiser
			//
			this.pop_Projection_Localiser.Name = "pop_Projection_Localiser";
			this.pop_Projection_Localiser.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_Localiser.Text = "Localiser";
			this.pop_Projection_Localiser.Visible = false;
			this.pop_Projection_Localiser.Click += new System.EventHandler(this.pop_Projection_Localiser_Click);
			//
			//pop_Projection_Autre
			//
			this.pop_Projection_Autre.Name = "pop_Projection_Autre";
			this.pop_Projection_Autre.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_Autre.Text = "xxx";
			this.pop_Projection_Autre.Click += new System.EventHandler(this.pop_Projection_Autre_Click);
			//
			//pop_Projection_Rechercher
			//
			this.pop_Projection_Rechercher.Image = global::VelneTro.My.Resources.Images.edit_rechercher16;
			this.pop_Projection_Rechercher.Name = "pop_Projection_Rechercher";
			this.pop_Projection_Rechercher.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_Rechercher.Text = "Rechercher";
			this.pop_Projection_Rechercher.Click += new System.EventHandler(this.pop_Projection_Rechercher_Click);
			//
			//pop_Projection_ListesParam
			//
			this.pop_Projection_ListesParam.Image = global::VelneTro.My.Resources.Images.listes_parametrables_16;
			this.pop_Projection_ListesParam.Name = "pop_Projection_ListesParam";
			this.pop_Projection_ListesParam.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_ListesParam.Text = "Listes paramétrables";
			//
			//pop_Projection_sep_Recherche
			//
			this.pop_Projection_sep_Recherche.Name = "pop_Projection_sep_Recherche";
			this.pop_Projection_sep_Recherche.Size = new System.Drawing.Size(285, 6);
			//
			//pop_Projection_Charge
			//
			this.pop_Projection_Charge.Image = global::VelneTro.My.Resources.Images.histogramme_16;
			this.pop_Projection_Charge.Name = "pop_Projection_Charge";
			this.pop_Projection_Charge.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_Charge.Text = "Histogramme de charge";
			this.pop_Projection_Charge.Click += new System.EventHandler(this.pop_Projection_Charge_Click);
			//
			//pop_Projection_sep_Charge
			//
			this.pop_Projection_sep_Charge.Name = "pop_Projection_sep_Charge";
			this.pop_Projection_sep_Charge.Size = new System.Drawing.Size(285, 6);
			//
			//pop_Projection_Ressource
			//
			this.pop_Projection_Ressource.Image = global::VelneTro.My.Resources.Images.machine_16;
			this.pop_Projection_Ressource.Name = "pop_Projection_Ressource";
			this.pop_Projection_Ressource.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_Ressource.Text = "Projection";
			this.pop_Projection_Ressource.Click += new System.EventHandler(this.pop_Projection_Projection_Click);
			//
			//pop_Projection_RegroupementDesGammes
			//
			this.pop_Projection_RegroupementDesGammes.Image = global::VelneTro.My.Resources.Images.dar_16;
			this.pop_Projection_RegroupementDesGammes.Name = "pop_Projection_RegroupementDesGammes";
			this.pop_Projection_RegroupementDesGammes.Size = new System.Drawing.Size(288, 26);
			this.pop_Projection_RegroupementDesGammes.Text = "Correction des incohérences de gamme";
			this.pop_Projection_RegroupementDesGammes.Click += new System.EventHandler(this.pop_projection_RegroupementDesGammesToolStripMenuItem_Click);
			//
			//popr_Echelle
			//
			this.popr_Echelle.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.popr_Echelle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pop_Echelle_1, this.pop_Echelle_2, this.pop_Echelle_3, this.pop_Echelle_4, this.pop_Echelle_5, this.pop_Echelle_Sep_Echelles, this.pop_Echelle_Aller, this.pop_Echelle_AllerDateJour, this.pop_Echelle_AllerDebutPlanif, this.pop_Echelle_AllerFinPlanif, this.pop_Echelle_sep_Aller, this.pop_Echelle_Editer, this.pop_Echelle_FinOrdo, this.pop_Echelle_DebutOrdo, this.pop_Echelle_sep_FinOrdo, this.popCalendrierEchelle });
			this.popr_Echelle.Name = "popr_Echelle";
			this.popr_Echelle.Size = new System.Drawing.Size(173, 360);
			//
			//pop_Echelle_1
			//
			this.pop_Echelle_1.Image = global::VelneTro.My.Resources.Images.echelle1_32;
			this.pop_Echelle_1.Name = "pop_Echelle_1";
			this.pop_Echelle_1.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_1.Text = "echelle 1";
			this.pop_Echelle_1.Click += new System.EventHandler(this.pop_Echelle_1_Click);
			//
			//pop_Echelle_2
			//
			this.pop_Echelle_2.Image = global::VelneTro.My.Resources.Images.echelle2_32;
			this.pop_Echelle_2.Name = "pop_Echelle_2";
			this.pop_Echelle_2.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_2.Text = "echelle 2";
			this.pop_Echelle_2.Click += new System.EventHandler(this.pop_Echelle_2_Click);
			//
			//pop_Echelle_3
			//
			this.pop_Echelle_3.Image = global::VelneTro.My.Resources.Images.echelle3_32;
			this.pop_Echelle_3.Name = "pop_Echelle_3";
			this.pop_Echelle_3.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_3.Text = "echelle 3";
			this.pop_Echelle_3.Click += new System.EventHandler(this.pop_Echelle_3_Click);
			//
			//pop_Echelle_4
			//
			this.pop_Echelle_4.Image = global::VelneTro.My.Resources.Images.echelle4_32;
			this.pop_Echelle_4.Name = "pop_Echelle_4";
			this.pop_Echelle_4.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_4.Text = "echelle 4";
			this.pop_Echelle_4.Click += new System.EventHandler(this.pop_Echelle_4_Click);
			//
			//pop_Echelle_5
			//
			this.pop_Echelle_5.Image = global::VelneTro.My.Resources.Images.echelle5_32;
			this.pop_Echelle_5.Name = "pop_Echelle_5";
			this.pop_Echelle_5.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_5.Text = "echelle 5";
			this.pop_Echelle_5.Click += new System.EventHandler(this.pop_Echelle_5_Click);
			//
			//pop_Echelle_Sep_Echelles
			//
			this.pop_Echelle_Sep_Echelles.Name = "pop_Echelle_Sep_Echelles";
			this.pop_Echelle_Sep_Echelles.Size = new System.Drawing.Size(169, 6);
			//
			//pop_Echelle_Aller
			//
			this.pop_Echelle_Aller.Image = global::VelneTro.My.Resources.Images.cal_date16;
			this.pop_Echelle_Aller.Name = "pop_Echelle_Aller";
			this.pop_Echelle_Aller.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_Aller.Text = "Aller date…";
			this.pop_Echelle_Aller.Click += new System.EventHandler(this.pop_Echelle_Aller_Click);
			//
			//pop_Echelle_AllerDateJour
			//
			this.pop_Echelle_AllerDateJour.Image = global::VelneTro.My.Resources.Images.fleche_set1_Down16;
			this.pop_Echelle_AllerDateJour.Name = "pop_Echelle_AllerDateJour";
			this.pop_Echelle_AllerDateJour.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_AllerDateJour.Text = "Aller date jour";
			this.pop_Echelle_AllerDateJour.Click += new System.EventHandler(this.pop_Echelle_AllerDateJour_Click);
			//
			//pop_Echelle_AllerDebutPlanif
			//
			this.pop_Echelle_AllerDebutPlanif.Image = global::VelneTro.My.Resources.Images.fleche_set1_First16;
			this.pop_Echelle_AllerDebutPlanif.Name = "pop_Echelle_AllerDebutPlanif";
			this.pop_Echelle_AllerDebutPlanif.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_AllerDebutPlanif.Text = "Aller debut planif";
			this.pop_Echelle_AllerDebutPlanif.Visible = false;
			this.pop_Echelle_AllerDebutPlanif.Click += new System.EventHandler(this.pop_Echelle_AllerDebutPlanif_Click);
			//
			//pop_Echelle_AllerFinPlanif
			//
			this.pop_Echelle_AllerFinPlanif.Image = global::VelneTro.My.Resources.Images.fleche_set1_Last16;
			this.pop_Echelle_AllerFinPlanif.Name = "pop_Echelle_AllerFinPlanif";
			this.pop_Echelle_AllerFinPlanif.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_AllerFinPlanif.Text = "Aller fin planif";
			this.pop_Echelle_AllerFinPlanif.Visible = false;
			this.pop_Echelle_AllerFinPlanif.Click += new System.EventHandler(this.pop_Echelle_AllerFinPlanif_Click);
			//
			//pop_Echelle_sep_Aller
			//
			this.pop_Echelle_sep_Aller.Name = "pop_Echelle_sep_Aller";
			this.pop_Echelle_sep_Aller.Size = new System.Drawing.Size(169, 6);
			//
			//pop_Echelle_Editer
			//
			this.pop_Echelle_Editer.Image = global::VelneTro.My.Resources.Images.planification_config_dates16;
			this.pop_Echelle_Editer.Name = "pop_Echelle_Editer";
			this.pop_Echelle_Editer.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_Editer.Text = "Editer";
			this.pop_Echelle_Editer.Visible = false;
			this.pop_Echelle_Editer.Click += new System.EventHandler(this.pop_Echelle_Editer_Click);
			//
			//pop_Echelle_FinOrdo
			//
			this.pop_Echelle_FinOrdo.Name = "pop_Echelle_FinOrdo";
			this.pop_Echelle_FinOrdo.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_FinOrdo.Text = "fin ordo";
			this.pop_Echelle_FinOrdo.Click += new System.EventHandler(this.pop_Echelle_FinOrdo_Click);
			//
			//pop_Echelle_DebutOrdo
			//
			this.pop_Echelle_DebutOrdo.Name = "pop_Echelle_DebutOrdo";
			this.pop_Echelle_DebutOrdo.Size = new System.Drawing.Size(172, 26);
			this.pop_Echelle_DebutOrdo.Text = "début ordo";
			this.pop_Echelle_DebutOrdo.Click += new System.EventHandler(this.pop_Echelle_DebutOrdo_Click);
			//
			//pop_Echelle_sep_FinOrdo
			//
			this.pop_Echelle_sep_FinOrdo.Name = "pop_Echelle_sep_FinOrdo";
			this.pop_Echelle_sep_FinOrdo.Size = new System.Drawing.Size(169, 6);
			//
			//popCalendrierEchelle
			//
			this.popCalendrierEchelle.Name = "popCalendrierEchelle";
			this.popCalendrierEchelle.Size = new System.Drawing.Size(172, 26);
			this.popCalendrierEchelle.Text = "Calendrier Echelle";
			this.popCalendrierEchelle.Click += new System.EventHandler(this.popCalendrierEchelle_Click);
			//
			//pic_Ici
			//
			this.pic_Ici.BackColor = System.Drawing.Color.Transparent;
			this.pic_Ici.Image = global::VelneTro.My.Resources.Images.ici;
			this.pic_Ici.Location = new System.Drawing.Point(373, 266);
			this.pic_Ici.Name = "pic_Ici";
			this.pic_Ici.Size = new System.Drawing.Size(48, 48);
			this.pic_Ici.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pic_Ici.TabIndex = 7;
			this.pic_Ici.TabStop = false;
			this.pic_Ici.Visible = false;
			//
			//pic_bidon
			//
			this.pic_bidon.Location = new System.Drawing.Point(323, 444);
			this.pic_bidon.Name = "pic_bidon";
			this.pic_bidon.Size = new System.Drawing.Size(1, 1);
			this.pic_bidon.TabIndex = 6;
			this.pic_bidon.TabStop = false;
			//
			//pic_logo
			//
			this.pic_logo.BackColor = System.Drawing.Color.White;
			this.pic_logo.Image = ((System.Drawing.Image)(resources.GetObject("pic_logo.Image")));
			this.pic_logo.Location = new System.Drawing.Point(92, 419);
			this.pic_logo.Name = "pic_logo";
			this.pic_logo.Size = new System.Drawing.Size(144, 48);
			this.pic_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pic_logo.TabIndex = 5;
			this.pic_logo.TabStop = false;
			//
			//_obj_gantt
			//
			this._obj_gantt.AllowDrop = true;
			this._obj_gantt.ConfigurationStorage = ((NETRONIC.XGantt.VcConfigurationStorage)(resources.GetObject("_obj_gantt.ConfigurationStorage")));
			this._obj_gantt.Dock = System.Windows.Forms.DockStyle.Fill;
			this._obj_gantt.Location = new System.Drawing.Point(0, 0);
			this._obj_gantt.Name = "_obj_gantt";
			this._obj_gantt.Size = new System.Drawing.Size(891, 580);
			this._obj_gantt.TabIndex = 1;
			this._obj_gantt.VcErrorOccuring += new NETRONIC.XGantt.VcGantt.VcErrorOccuringEventHandler(this.obj_gantt_VcErrorOccuring);
			this._obj_gantt.VcZoomFactorModified += new NETRONIC.XGantt.VcGantt.VcZoomFactorModifiedEventHandler(this.obj_gantt_VcZoomFactorModified);
			this._obj_gantt.VcToolTipTextSupplying += new NETRONIC.XGantt.VcGantt.VcToolTipTextSupplyingEventHandler(this.obj_gantt_VcToolTipTextSupplying);
			this._obj_gantt.VcDiagramRightClicking += new NETRONIC.XGantt.VcGantt.VcDiagramRightClickingEventHandler(this.obj_Gantt_VcDiagramRightClicking);
			this._obj_gantt.VcDiagramLeftDoubleClicking += new NETRONIC.XGantt.VcGantt.VcDiagramLeftDoubleClickingEventHandler(this.obj_gantt_VcDiagramLeftDoubleClicking);
			this._obj_gantt.VcDiagramLeftClicking += new NETRONIC.XGantt.VcGantt.VcDiagramLeftClickingEventHandler(this.obj_Gantt_VcDiagramLeftClicking);
			this._obj_gantt.VcDragOver += new NETRONIC.XGantt.VcGantt.VcDragOverEventHandler(this.obj_gantt_VcDragOver);
			this._obj_gantt.VcLinkDeleted += new NETRONIC.XGantt.VcGantt.VcLinkDeletedEventHandler(this.obj_gantt_VcLinkDeleted);
			this._obj_gantt.VcLinkCreated += new NETRONIC.XGantt.VcGantt.VcLinkCreatedEventHandler(this.obj_gantt_VcLinkCreated);
			this._obj_gantt.VcLinksRightClicking += new NETRONIC.XGantt.VcGantt.VcLinksRightClickingEventHandler(this.obj_Gantt_VcLinksRightClicking);
			this._obj_gantt.VcLinksLeftDoubleClicking += new NETRONIC.XGantt.VcGantt.VcLinksLeftDoubleClickingEventHandler(this.obj_Gantt_VcLinksLeftDoubleClicking);
			this._obj_gantt.VcLinkDeleting += new NETRONIC.XGantt.VcGantt.VcLinkDeletingEventHandler(this.obj_gantt_VcLinkDeleting);
			this._obj_gantt.VcLinkCreating += new NETRONIC.XGantt.VcGantt.VcLinkCreatingEventHandler(this.obj_gantt_VcLinkCreating);
			this._obj_gantt.VcNodesMarked += new NETRONIC.XGantt.VcGantt.VcNodesMarkedEventHandler(this.obj_gantt_VcNodesMarked);
			this._obj_gantt.VcNodeCreated += new NETRONIC.XGantt.VcGantt.VcNodeCreatedEventHandler(this.obj_gantt_VcNodeCreated);
			this._obj_gantt.VcNodeDeleting += new NETRONIC.XGantt.VcGantt.VcNodeDeletingEventHandler(this.obj_gantt_VcNodeDeleting);
			this._obj_gantt.VcNodeModifying += new NETRONIC.XGantt.VcGantt.VcNodeModifyingEventHandler(this.obj_gantt_VcNodeModifying);
			this._obj_gantt.VcNodeCreating += new NETRONIC.XGantt.VcGantt.VcNodeCreatingEventHandler(this.obj_gantt_VcNodeCreating);
			this._obj_gantt.VcNodeRightClicking += new NETRONIC.XGantt.VcGantt.VcNodeRightClickingEventHandler(this.obj_Gantt_VcNodeRightClicking);
			this._obj_gantt.VcNodeLeftDoubleClicking += new NETRONIC.XGantt.VcGantt.VcNodeLeftDoubleClickingEventHandler(this.obj_Gantt_VcNodeLeftDoubleClicking);
			this._obj_gantt.VcNodeLeftClicking += new NETRONIC.XGantt.VcGantt.VcNodeLeftClickingEventHandler(this.obj_gantt_VcNodeLeftClicking);
			this._obj_gantt.VcViewComponentsSizeModified += new NETRONIC.XGantt.VcGantt.VcViewComponentsSizeModifiedEventHandler(this.obj_gantt_VcViewComponentsSizeModified);
			this._obj_gantt.VcComponentScrolling += new NETRONIC.XGantt.VcGantt.VcComponentScrollingEventHandler(this.obj_gantt_VcComponentScrolling);
			this._obj_gantt.VcDiagramHorizontalScrolling += new NETRONIC.XGantt.VcGantt.VcDiagramHorizontalScrollingEventHandler(this.obj_gantt_VcDiagramHorizontalScrolling);
			this._obj_gantt.VcNumericScaleLeftDoubleClicking += new NETRONIC.XGantt.VcGantt.VcNumericScaleLeftDoubleClickingEventHandler(this.obj_gantt_VcNumericScaleLeftDoubleClicking);
			this._obj_gantt.VcGroupRightClicking += new NETRONIC.XGantt.VcGantt.VcGroupRightClickingEventHandler(this.obj_Gantt_VcGroupRightClicking);
			this._obj_gantt.VcGroupLeftDoubleClicking += new NETRONIC.XGantt.VcGantt.VcGroupLeftDoubleClickingEventHandler(this.obj_gantt_VcGroupLeftDoubleClicking);
			this._obj_gantt.VcDateLineModifying += new NETRONIC.XGantt.VcGantt.VcDateLineModifyingEventHandler(this.obj_gantt_VcDateLineModifying);
			this._obj_gantt.VcDateLineRightClicking += new NETRONIC.XGantt.VcGantt.VcDateLineRightClickingEventHandler(this.obj_Gantt_VcDateLineRightClicking);
			this._obj_gantt.VcTimeScaleRightClicking += new NETRONIC.XGantt.VcGantt.VcTimeScaleRightClickingEventHandler(this.obj_Gantt_VcTimeScaleRightClicking);
			this._obj_gantt.VcTimeScaleLeftDoubleClicking += new NETRONIC.XGantt.VcGantt.VcTimeScaleLeftDoubleClickingEventHandler(this.obj_Gantt_VcTimeScaleLeftDoubleClicking);
			this._obj_gantt.VcTimeScaleSectionRescaling += new NETRONIC.XGantt.VcGantt.VcTimeScaleSectionRescalingEventHandler(this.obj_gantt_VcTimeScaleSectionRescaling);
			this._obj_gantt.Click += new System.EventHandler(this.obj_gantt_Click);
			this._obj_gantt.DragEnter += new System.Windows.Forms.DragEventHandler(this.obj_gantt_DragEnter);
			this._obj_gantt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.obj_gantt_KeyDown);
			this._obj_gantt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.obj_gantt_KeyUp);
			this._obj_gantt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.obj_gantt_MouseDown);
			this._obj_gantt.MouseEnter += new System.EventHandler(this.obj_gantt_MouseEnter);
			this._obj_gantt.MouseMove += new System.Windows.Forms.MouseEventHandler(this.obj_gantt_MouseMove);
			this._obj_gantt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.obj_gantt_MouseUp);
			this._obj_gantt.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnMouseWheel);
			//
			//frmGanttXGantt
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.ClientSize = new System.Drawing.Size(891, 580);
			this.Controls.Add(this.pic_Ici);
			this.Controls.Add(this.pic_bidon);
			this.Controls.Add(this.pic_logo);
			this.Controls.Add(this._obj_gantt);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "frmGanttXGantt";
			this.Click += new System.EventHandler(this.frmGanttXGantt_Click);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmGanttXGantt_DragEnter);
			this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.frmGanttXGantt_MouseWheel);
			this.popr_Tache.ResumeLayout(false);
			this.popr_Lien.ResumeLayout(false);
			this.popr_Diagramme.ResumeLayout(false);
			this.popr_Projection.ResumeLayout(false);
			this.popr_Echelle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pic_Ici)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_bidon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_logo)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
