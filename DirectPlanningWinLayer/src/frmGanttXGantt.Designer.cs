namespace DirectPlanning.WinLayer {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmGanttXGantt : global::DirectPlanning.WinLayer.frmMDIRoot {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGanttXGantt));
            popr_Tache = new System.Windows.Forms.ContextMenuStrip(components);
            pop_Tache_Planifier_Liste = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Planifier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Planifier_Gamme = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Non_Planifier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Non_Planifier_Gamme = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Marqueurs = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_1 = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_2 = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_3 = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_4 = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_5 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Marqueurs_sep_vertical = new System.Windows.Forms.ToolStripSeparator();
            Pop_Tache_Marqueur_6 = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_7 = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_8 = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_9 = new System.Windows.Forms.ToolStripMenuItem();
            Pop_Tache_Marqueur_10 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Terminer_Liste = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Commencer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Terminer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Non_Commencer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Non_Terminer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Verrouiller_Liste = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Verrouiller = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Non_Verrouiller = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Alertes = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Alertes_Acquitter = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Alertes_AcquitterPerm = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Alertes_Reactiver = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Detail = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Crea = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_sep_Appli = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Appli_Ext = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_sep_1 = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Etendre_Selection = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Sep_Etendre = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Calendrier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Sep_2 = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Regrouper_Selection = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Regrouper = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Regrouper_Amont = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Regrouper_Tout = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Regrouper_Aval = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Deplacer_Vers_Machine_Compatible = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter_24h00 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter_48h00 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter_1_Semaine = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter_2_Semaines = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Reporter_Date = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter_Plusieurs_Heures = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter_Plusieurs_Jours = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Reporter_Plusieurs_Semaines = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Position_Declarer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Sep_3 = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Copier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_Immediat = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_24h00 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_48h00 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_1_Semaine = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_2_Semaines = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Dupliquer_Date = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_Plusieurs_Heures = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_Plusieurs_Jours = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Dupliquer_Plusieurs_Semaines = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Coller = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Couper = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Lier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_sep_SousDiagramme = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Scinder = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Fractionner = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Fusionner = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Autres_Actions = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Caler_Gamme_A_Gauche = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Caler_Gamme_A_Droite = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Autres_Actions_Sep_1 = new System.Windows.Forms.ToolStripSeparator();
            pop_Tache_Detail_XGantt = new System.Windows.Forms.ToolStripMenuItem();
            pop_TacheSupprimerLiens = new System.Windows.Forms.ToolStripMenuItem();
            pop_TacheSupprimerLiensEntrant = new System.Windows.Forms.ToolStripMenuItem();
            pop_TacheSupprimerLiensSortant = new System.Windows.Forms.ToolStripMenuItem();
            pop_Tache_Supprimer_Liens_Selection = new System.Windows.Forms.ToolStripMenuItem();
            popr_Lien = new System.Windows.Forms.ContextMenuStrip(components);
            pop_Lien_Modifier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Lien_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
            popr_Diagramme = new System.Windows.Forms.ContextMenuStrip(components);
            pop_Diagramme_Deplace_Selection = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_Coller = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_sep_Coller = new System.Windows.Forms.ToolStripSeparator();
            pop_Diagramme_Echelle_1 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_Echelle_2 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_Echelle_3 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_Echelle_4 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_Echelle_5 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_sep_Echelles = new System.Windows.Forms.ToolStripSeparator();
            pop_Diagramme_Planifier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_Calendrier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_sep_Calendrier = new System.Windows.Forms.ToolStripSeparator();
            pop_Diagramme_Localiser = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_Rechercher = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_sep_Creer_Tache = new System.Windows.Forms.ToolStripSeparator();
            pop_Diagramme_Creer_Tache = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_sep_Modes = new System.Windows.Forms.ToolStripSeparator();
            pop_Diagramme_ModeSelection = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_ModeCreationTache = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_ModeCreationLien = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_sep_Naviguer = new System.Windows.Forms.ToolStripSeparator();
            pop_Diagramme_Naviguer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Diagramme_NaviguerVueGlobale = new System.Windows.Forms.ToolStripMenuItem();
            popr_Projection = new System.Windows.Forms.ContextMenuStrip(components);
            pop_Projection_Planifier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Projection_Calendrier = new System.Windows.Forms.ToolStripMenuItem();
            pop_Projection_sep_Calendrier = new System.Windows.Forms.ToolStripSeparator();
            pop_Projection_Localiser = new System.Windows.Forms.ToolStripMenuItem();
            pop_Projection_Autre = new System.Windows.Forms.ToolStripMenuItem();
            pop_Projection_Rechercher = new System.Windows.Forms.ToolStripMenuItem();
            pop_Projection_ListesParam = new System.Windows.Forms.ToolStripMenuItem();
            pop_Projection_sep_Recherche = new System.Windows.Forms.ToolStripSeparator();
            pop_Projection_Charge = new System.Windows.Forms.ToolStripMenuItem();
            pop_Projection_sep_Charge = new System.Windows.Forms.ToolStripSeparator();
            pop_Projection_Ressource = new System.Windows.Forms.ToolStripMenuItem();
            pop_Projection_RegroupementDesGammes = new System.Windows.Forms.ToolStripMenuItem();
            popr_Echelle = new System.Windows.Forms.ContextMenuStrip(components);
            pop_Echelle_1 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_2 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_3 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_4 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_5 = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_Sep_Echelles = new System.Windows.Forms.ToolStripSeparator();
            pop_Echelle_Aller = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_AllerDateJour = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_AllerDebutPlanif = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_AllerFinPlanif = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_sep_Aller = new System.Windows.Forms.ToolStripSeparator();
            pop_Echelle_Editer = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_FinOrdo = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_DebutOrdo = new System.Windows.Forms.ToolStripMenuItem();
            pop_Echelle_sep_FinOrdo = new System.Windows.Forms.ToolStripSeparator();
            popCalendrierEchelle = new System.Windows.Forms.ToolStripMenuItem();
            pic_Ici = new System.Windows.Forms.PictureBox();
            pic_bidon = new System.Windows.Forms.PictureBox();
            pic_logo = new System.Windows.Forms.PictureBox();
            obj_gantt = new NETRONIC.XGantt.VcGantt();
            popr_Tache.SuspendLayout();
            popr_Lien.SuspendLayout();
            popr_Diagramme.SuspendLayout();
            popr_Projection.SuspendLayout();
            popr_Echelle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pic_Ici).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_bidon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pic_logo).BeginInit();
            SuspendLayout();
            // 
            // popr_Tache
            // 
            popr_Tache.ImageScalingSize = new System.Drawing.Size(20, 20);
            popr_Tache.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Planifier_Liste, pop_Tache_Marqueurs, pop_Tache_Terminer_Liste, pop_Tache_Verrouiller_Liste, pop_Tache_Alertes, pop_Tache_Detail, pop_Tache_Crea, pop_Tache_sep_Appli, pop_Tache_Appli_Ext, pop_Tache_sep_1, pop_Tache_Etendre_Selection, pop_Tache_Sep_Etendre, pop_Tache_Calendrier, pop_Tache_Sep_2, pop_Tache_Regrouper_Selection, pop_Tache_Regrouper, pop_Tache_Deplacer_Vers_Machine_Compatible, pop_Tache_Reporter, pop_Tache_Position_Declarer, pop_Tache_Sep_3, pop_Tache_Copier, pop_Tache_Dupliquer, pop_Tache_Coller, pop_Tache_Couper, pop_Tache_Lier, pop_Tache_sep_SousDiagramme, pop_Tache_Scinder, pop_Tache_Fractionner, pop_Tache_Fusionner, pop_Tache_Supprimer, pop_Tache_Autres_Actions, pop_TacheSupprimerLiens });
            popr_Tache.Name = "popr_Tache";
            popr_Tache.Size = new System.Drawing.Size(262, 716);
            // 
            // pop_Tache_Planifier_Liste
            // 
            pop_Tache_Planifier_Liste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Planifier, pop_Tache_Planifier_Gamme, ToolStripMenuItem2, pop_Tache_Non_Planifier, pop_Tache_Non_Planifier_Gamme });
            pop_Tache_Planifier_Liste.Image = global::DirectPlanning.WinLayer.My.Resources.Images.action_valider16;
            pop_Tache_Planifier_Liste.Name = "pop_Tache_Planifier_Liste";
            pop_Tache_Planifier_Liste.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Planifier_Liste.Text = "Planifier";
            // 
            // pop_Tache_Planifier
            // 
            pop_Tache_Planifier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.action_valider16;
            pop_Tache_Planifier.Name = "pop_Tache_Planifier";
            pop_Tache_Planifier.Size = new System.Drawing.Size(257, 22);
            pop_Tache_Planifier.Text = "Planifier les tâches";
            // 
            // pop_Tache_Planifier_Gamme
            // 
            pop_Tache_Planifier_Gamme.Image = global::DirectPlanning.WinLayer.My.Resources.Images.action_valider16;
            pop_Tache_Planifier_Gamme.Name = "pop_Tache_Planifier_Gamme";
            pop_Tache_Planifier_Gamme.Size = new System.Drawing.Size(257, 22);
            pop_Tache_Planifier_Gamme.Text = "Planifier les tâches de la gamme";
            // 
            // ToolStripMenuItem2
            // 
            ToolStripMenuItem2.Name = "ToolStripMenuItem2";
            ToolStripMenuItem2.Size = new System.Drawing.Size(254, 6);
            // 
            // pop_Tache_Non_Planifier
            // 
            pop_Tache_Non_Planifier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.action_annuler16;
            pop_Tache_Non_Planifier.Name = "pop_Tache_Non_Planifier";
            pop_Tache_Non_Planifier.Size = new System.Drawing.Size(257, 22);
            pop_Tache_Non_Planifier.Text = "Déplanifier les tâches";
            // 
            // pop_Tache_Non_Planifier_Gamme
            // 
            pop_Tache_Non_Planifier_Gamme.Image = global::DirectPlanning.WinLayer.My.Resources.Images.action_annuler16;
            pop_Tache_Non_Planifier_Gamme.Name = "pop_Tache_Non_Planifier_Gamme";
            pop_Tache_Non_Planifier_Gamme.Size = new System.Drawing.Size(257, 22);
            pop_Tache_Non_Planifier_Gamme.Text = "Déplanifier les tâches de la gamme";
            // 
            // pop_Tache_Marqueurs
            // 
            pop_Tache_Marqueurs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { Pop_Tache_Marqueur_1, Pop_Tache_Marqueur_2, Pop_Tache_Marqueur_3, Pop_Tache_Marqueur_4, Pop_Tache_Marqueur_5, pop_Tache_Marqueurs_sep_vertical, Pop_Tache_Marqueur_6, Pop_Tache_Marqueur_7, Pop_Tache_Marqueur_8, Pop_Tache_Marqueur_9, Pop_Tache_Marqueur_10 });
            pop_Tache_Marqueurs.Image = global::DirectPlanning.WinLayer.My.Resources.Images.marqueur_tricolore16;
            pop_Tache_Marqueurs.Name = "pop_Tache_Marqueurs";
            pop_Tache_Marqueurs.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Marqueurs.Text = "Marqueurs";
            // 
            // Pop_Tache_Marqueur_1
            // 
            Pop_Tache_Marqueur_1.Name = "Pop_Tache_Marqueur_1";
            Pop_Tache_Marqueur_1.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_1.Text = "Marqueur 1";
            // 
            // Pop_Tache_Marqueur_2
            // 
            Pop_Tache_Marqueur_2.Name = "Pop_Tache_Marqueur_2";
            Pop_Tache_Marqueur_2.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_2.Text = "Marqueur 2";
            // 
            // Pop_Tache_Marqueur_3
            // 
            Pop_Tache_Marqueur_3.Name = "Pop_Tache_Marqueur_3";
            Pop_Tache_Marqueur_3.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_3.Text = "Marqueur 3";
            // 
            // Pop_Tache_Marqueur_4
            // 
            Pop_Tache_Marqueur_4.Name = "Pop_Tache_Marqueur_4";
            Pop_Tache_Marqueur_4.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_4.Text = "Marqueur 4";
            // 
            // Pop_Tache_Marqueur_5
            // 
            Pop_Tache_Marqueur_5.Name = "Pop_Tache_Marqueur_5";
            Pop_Tache_Marqueur_5.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_5.Text = "Marqueur 5";
            // 
            // pop_Tache_Marqueurs_sep_vertical
            // 
            pop_Tache_Marqueurs_sep_vertical.Name = "pop_Tache_Marqueurs_sep_vertical";
            pop_Tache_Marqueurs_sep_vertical.Size = new System.Drawing.Size(138, 6);
            // 
            // Pop_Tache_Marqueur_6
            // 
            Pop_Tache_Marqueur_6.Name = "Pop_Tache_Marqueur_6";
            Pop_Tache_Marqueur_6.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_6.Text = "Marqueur 6";
            // 
            // Pop_Tache_Marqueur_7
            // 
            Pop_Tache_Marqueur_7.Name = "Pop_Tache_Marqueur_7";
            Pop_Tache_Marqueur_7.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_7.Text = "Marqueur 7";
            // 
            // Pop_Tache_Marqueur_8
            // 
            Pop_Tache_Marqueur_8.Name = "Pop_Tache_Marqueur_8";
            Pop_Tache_Marqueur_8.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_8.Text = "Marqueur 8";
            // 
            // Pop_Tache_Marqueur_9
            // 
            Pop_Tache_Marqueur_9.Name = "Pop_Tache_Marqueur_9";
            Pop_Tache_Marqueur_9.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_9.Text = "Marqueur 9";
            // 
            // Pop_Tache_Marqueur_10
            // 
            Pop_Tache_Marqueur_10.Name = "Pop_Tache_Marqueur_10";
            Pop_Tache_Marqueur_10.Size = new System.Drawing.Size(141, 22);
            Pop_Tache_Marqueur_10.Text = "Marqueur 10";
            // 
            // pop_Tache_Terminer_Liste
            // 
            pop_Tache_Terminer_Liste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Commencer, pop_Tache_Terminer, pop_Tache_Non_Commencer, pop_Tache_Non_Terminer });
            pop_Tache_Terminer_Liste.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Avancement_16;
            pop_Tache_Terminer_Liste.Name = "pop_Tache_Terminer_Liste";
            pop_Tache_Terminer_Liste.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Terminer_Liste.Text = NOM_LAYER_AVANCEMENT;
            // 
            // pop_Tache_Commencer
            // 
            pop_Tache_Commencer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Commencer_16;
            pop_Tache_Commencer.Name = "pop_Tache_Commencer";
            pop_Tache_Commencer.Size = new System.Drawing.Size(207, 22);
            pop_Tache_Commencer.Text = "Tâches commencer";
            // 
            // pop_Tache_Terminer
            // 
            pop_Tache_Terminer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Terminer_16;
            pop_Tache_Terminer.Name = "pop_Tache_Terminer";
            pop_Tache_Terminer.Size = new System.Drawing.Size(207, 22);
            pop_Tache_Terminer.Text = "Terminer les tâches";
            // 
            // pop_Tache_Non_Commencer
            // 
            pop_Tache_Non_Commencer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.progression_min_16;
            pop_Tache_Non_Commencer.Name = "pop_Tache_Non_Commencer";
            pop_Tache_Non_Commencer.Size = new System.Drawing.Size(207, 22);
            pop_Tache_Non_Commencer.Text = "Tâches non commencées";
            // 
            // pop_Tache_Non_Terminer
            // 
            pop_Tache_Non_Terminer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Avancement_16;
            pop_Tache_Non_Terminer.Name = "pop_Tache_Non_Terminer";
            pop_Tache_Non_Terminer.Size = new System.Drawing.Size(207, 22);
            pop_Tache_Non_Terminer.Text = "Tâches non terminées";
            pop_Tache_Non_Terminer.Visible = false;
            // 
            // pop_Tache_Verrouiller_Liste
            // 
            pop_Tache_Verrouiller_Liste.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Verrouiller, pop_Tache_Non_Verrouiller });
            pop_Tache_Verrouiller_Liste.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cadenas_ferme16;
            pop_Tache_Verrouiller_Liste.Name = "pop_Tache_Verrouiller_Liste";
            pop_Tache_Verrouiller_Liste.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Verrouiller_Liste.Text = "Verrouiller";
            // 
            // pop_Tache_Verrouiller
            // 
            pop_Tache_Verrouiller.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cadenas_ferme16;
            pop_Tache_Verrouiller.Name = "pop_Tache_Verrouiller";
            pop_Tache_Verrouiller.Size = new System.Drawing.Size(195, 22);
            pop_Tache_Verrouiller.Text = "Verrouiller les tâches";
            // 
            // pop_Tache_Non_Verrouiller
            // 
            pop_Tache_Non_Verrouiller.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cadenas_ouvert16;
            pop_Tache_Non_Verrouiller.Name = "pop_Tache_Non_Verrouiller";
            pop_Tache_Non_Verrouiller.Size = new System.Drawing.Size(195, 22);
            pop_Tache_Non_Verrouiller.Text = "Déverrouiller les tâches";
            // 
            // pop_Tache_Alertes
            // 
            pop_Tache_Alertes.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Alertes_Acquitter, pop_Tache_Alertes_AcquitterPerm, pop_Tache_Alertes_Reactiver });
            pop_Tache_Alertes.Image = global::DirectPlanning.WinLayer.My.Resources.Images.attention_16;
            pop_Tache_Alertes.Name = "pop_Tache_Alertes";
            pop_Tache_Alertes.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Alertes.Text = "Alertes";
            // 
            // pop_Tache_Alertes_Acquitter
            // 
            pop_Tache_Alertes_Acquitter.Image = global::DirectPlanning.WinLayer.My.Resources.Images.action_annuler16;
            pop_Tache_Alertes_Acquitter.Name = "pop_Tache_Alertes_Acquitter";
            pop_Tache_Alertes_Acquitter.Size = new System.Drawing.Size(389, 22);
            pop_Tache_Alertes_Acquitter.Text = "Acquitter les alertes des tâches sélectionnées";
            // 
            // pop_Tache_Alertes_AcquitterPerm
            // 
            pop_Tache_Alertes_AcquitterPerm.Name = "pop_Tache_Alertes_AcquitterPerm";
            pop_Tache_Alertes_AcquitterPerm.Size = new System.Drawing.Size(389, 22);
            pop_Tache_Alertes_AcquitterPerm.Text = "Acquitter définitivement les alertes des tâches sélectionnées";
            // 
            // pop_Tache_Alertes_Reactiver
            // 
            pop_Tache_Alertes_Reactiver.Image = global::DirectPlanning.WinLayer.My.Resources.Images.action_valider16;
            pop_Tache_Alertes_Reactiver.Name = "pop_Tache_Alertes_Reactiver";
            pop_Tache_Alertes_Reactiver.Size = new System.Drawing.Size(389, 22);
            pop_Tache_Alertes_Reactiver.Text = "Réactiver les alertes";
            // 
            // pop_Tache_Detail
            // 
            pop_Tache_Detail.Image = global::DirectPlanning.WinLayer.My.Resources.Images.modifier_tache_16;
            pop_Tache_Detail.Name = "pop_Tache_Detail";
            pop_Tache_Detail.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Detail.Text = "Detail de la tâche…";
            // 
            // pop_Tache_Crea
            // 
            pop_Tache_Crea.Image = global::DirectPlanning.WinLayer.My.Resources.Images.creer_tache16;
            pop_Tache_Crea.Name = "pop_Tache_Crea";
            pop_Tache_Crea.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Crea.Text = "Créer une tâche";
            pop_Tache_Crea.Visible = false;
            // 
            // pop_Tache_sep_Appli
            // 
            pop_Tache_sep_Appli.Name = "pop_Tache_sep_Appli";
            pop_Tache_sep_Appli.Size = new System.Drawing.Size(258, 6);
            // 
            // pop_Tache_Appli_Ext
            // 
            pop_Tache_Appli_Ext.Name = "pop_Tache_Appli_Ext";
            pop_Tache_Appli_Ext.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Appli_Ext.Text = "Applications Externes";
            // 
            // pop_Tache_sep_1
            // 
            pop_Tache_sep_1.Name = "pop_Tache_sep_1";
            pop_Tache_sep_1.Size = new System.Drawing.Size(258, 6);
            // 
            // pop_Tache_Etendre_Selection
            // 
            pop_Tache_Etendre_Selection.Image = global::DirectPlanning.WinLayer.My.Resources.Images.select_add16;
            pop_Tache_Etendre_Selection.Name = "pop_Tache_Etendre_Selection";
            pop_Tache_Etendre_Selection.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Etendre_Selection.Text = "Etendre la sélection";
            // 
            // pop_Tache_Sep_Etendre
            // 
            pop_Tache_Sep_Etendre.Name = "pop_Tache_Sep_Etendre";
            pop_Tache_Sep_Etendre.Size = new System.Drawing.Size(258, 6);
            // 
            // pop_Tache_Calendrier
            // 
            pop_Tache_Calendrier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cal_calendrier16;
            pop_Tache_Calendrier.Name = "pop_Tache_Calendrier";
            pop_Tache_Calendrier.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Calendrier.Text = "Calendrier";
            // 
            // pop_Tache_Sep_2
            // 
            pop_Tache_Sep_2.Name = "pop_Tache_Sep_2";
            pop_Tache_Sep_2.Size = new System.Drawing.Size(258, 6);
            // 
            // pop_Tache_Regrouper_Selection
            // 
            pop_Tache_Regrouper_Selection.ForeColor = System.Drawing.SystemColors.ControlText;
            pop_Tache_Regrouper_Selection.Image = global::DirectPlanning.WinLayer.My.Resources.Images.regrouper_tache_h_16;
            pop_Tache_Regrouper_Selection.Name = "pop_Tache_Regrouper_Selection";
            pop_Tache_Regrouper_Selection.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Regrouper_Selection.Text = "Regrouper les tâches sélectionnées";
            // 
            // pop_Tache_Regrouper
            // 
            pop_Tache_Regrouper.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Regrouper_Amont, pop_Tache_Regrouper_Tout, pop_Tache_Regrouper_Aval });
            pop_Tache_Regrouper.Image = global::DirectPlanning.WinLayer.My.Resources.Images.dar_16;
            pop_Tache_Regrouper.Name = "pop_Tache_Regrouper";
            pop_Tache_Regrouper.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Regrouper.Text = "Regrouper";
            // 
            // pop_Tache_Regrouper_Amont
            // 
            pop_Tache_Regrouper_Amont.Image = global::DirectPlanning.WinLayer.My.Resources.Images.dar_amont_16;
            pop_Tache_Regrouper_Amont.Name = "pop_Tache_Regrouper_Amont";
            pop_Tache_Regrouper_Amont.Size = new System.Drawing.Size(250, 22);
            pop_Tache_Regrouper_Amont.Text = "Les tâches en amont uniquement";
            // 
            // pop_Tache_Regrouper_Tout
            // 
            pop_Tache_Regrouper_Tout.Image = global::DirectPlanning.WinLayer.My.Resources.Images.dar_16;
            pop_Tache_Regrouper_Tout.Name = "pop_Tache_Regrouper_Tout";
            pop_Tache_Regrouper_Tout.Size = new System.Drawing.Size(250, 22);
            pop_Tache_Regrouper_Tout.Text = "Toutes les tâches de la gamme";
            // 
            // pop_Tache_Regrouper_Aval
            // 
            pop_Tache_Regrouper_Aval.Image = global::DirectPlanning.WinLayer.My.Resources.Images.dar_aval_16;
            pop_Tache_Regrouper_Aval.Name = "pop_Tache_Regrouper_Aval";
            pop_Tache_Regrouper_Aval.Size = new System.Drawing.Size(250, 22);
            pop_Tache_Regrouper_Aval.Text = "Les tâches en aval uniquement";
            // 
            // pop_Tache_Deplacer_Vers_Machine_Compatible
            // 
            pop_Tache_Deplacer_Vers_Machine_Compatible.Image = global::DirectPlanning.WinLayer.My.Resources.Images.move_ressource16;
            pop_Tache_Deplacer_Vers_Machine_Compatible.Name = "pop_Tache_Deplacer_Vers_Machine_Compatible";
            pop_Tache_Deplacer_Vers_Machine_Compatible.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Deplacer_Vers_Machine_Compatible.Text = "Déplacer vers machine compatible";
            // 
            // pop_Tache_Reporter
            // 
            pop_Tache_Reporter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Reporter_24h00, pop_Tache_Reporter_48h00, pop_Tache_Reporter_1_Semaine, pop_Tache_Reporter_2_Semaines, pop_Tache_Reporter_Sep_1, pop_Tache_Reporter_Date, pop_Tache_Reporter_Plusieurs_Heures, pop_Tache_Reporter_Plusieurs_Jours, pop_Tache_Reporter_Plusieurs_Semaines });
            pop_Tache_Reporter.Image = global::DirectPlanning.WinLayer.My.Resources.Images.move_reporter16;
            pop_Tache_Reporter.Name = "pop_Tache_Reporter";
            pop_Tache_Reporter.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Reporter.Text = "Reporter";
            // 
            // pop_Tache_Reporter_24h00
            // 
            pop_Tache_Reporter_24h00.Name = "pop_Tache_Reporter_24h00";
            pop_Tache_Reporter_24h00.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Reporter_24h00.Text = "dans 24h00";
            // 
            // pop_Tache_Reporter_48h00
            // 
            pop_Tache_Reporter_48h00.Name = "pop_Tache_Reporter_48h00";
            pop_Tache_Reporter_48h00.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Reporter_48h00.Text = "dans 48h00";
            // 
            // pop_Tache_Reporter_1_Semaine
            // 
            pop_Tache_Reporter_1_Semaine.Name = "pop_Tache_Reporter_1_Semaine";
            pop_Tache_Reporter_1_Semaine.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Reporter_1_Semaine.Text = "dans une semaine";
            // 
            // pop_Tache_Reporter_2_Semaines
            // 
            pop_Tache_Reporter_2_Semaines.Name = "pop_Tache_Reporter_2_Semaines";
            pop_Tache_Reporter_2_Semaines.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Reporter_2_Semaines.Text = "dans deux semaines";
            // 
            // pop_Tache_Reporter_Sep_1
            // 
            pop_Tache_Reporter_Sep_1.Name = "pop_Tache_Reporter_Sep_1";
            pop_Tache_Reporter_Sep_1.Size = new System.Drawing.Size(207, 6);
            // 
            // pop_Tache_Reporter_Date
            // 
            pop_Tache_Reporter_Date.Name = "pop_Tache_Reporter_Date";
            pop_Tache_Reporter_Date.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Reporter_Date.Text = "à une date donnée...";
            // 
            // pop_Tache_Reporter_Plusieurs_Heures
            // 
            pop_Tache_Reporter_Plusieurs_Heures.Name = "pop_Tache_Reporter_Plusieurs_Heures";
            pop_Tache_Reporter_Plusieurs_Heures.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Reporter_Plusieurs_Heures.Text = "dans plusieurs heures...";
            // 
            // pop_Tache_Reporter_Plusieurs_Jours
            // 
            pop_Tache_Reporter_Plusieurs_Jours.Name = "pop_Tache_Reporter_Plusieurs_Jours";
            pop_Tache_Reporter_Plusieurs_Jours.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Reporter_Plusieurs_Jours.Text = "dans plusieurs jours...";
            // 
            // pop_Tache_Reporter_Plusieurs_Semaines
            // 
            pop_Tache_Reporter_Plusieurs_Semaines.Name = "pop_Tache_Reporter_Plusieurs_Semaines";
            pop_Tache_Reporter_Plusieurs_Semaines.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Reporter_Plusieurs_Semaines.Text = "dans plusieurs semaines...";
            // 
            // pop_Tache_Position_Declarer
            // 
            pop_Tache_Position_Declarer.Name = "pop_Tache_Position_Declarer";
            pop_Tache_Position_Declarer.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Position_Declarer.Text = "Repositionner date déclarée";
            // 
            // pop_Tache_Sep_3
            // 
            pop_Tache_Sep_3.Name = "pop_Tache_Sep_3";
            pop_Tache_Sep_3.Size = new System.Drawing.Size(258, 6);
            // 
            // pop_Tache_Copier
            // 
            pop_Tache_Copier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_copier16;
            pop_Tache_Copier.Name = "pop_Tache_Copier";
            pop_Tache_Copier.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Copier.Text = "Copier";
            // 
            // pop_Tache_Dupliquer
            // 
            pop_Tache_Dupliquer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Dupliquer_Immediat, pop_Tache_Dupliquer_24h00, pop_Tache_Dupliquer_48h00, pop_Tache_Dupliquer_1_Semaine, pop_Tache_Dupliquer_2_Semaines, pop_Tache_Dupliquer_Sep_1, pop_Tache_Dupliquer_Date, pop_Tache_Dupliquer_Plusieurs_Heures, pop_Tache_Dupliquer_Plusieurs_Jours, pop_Tache_Dupliquer_Plusieurs_Semaines });
            pop_Tache_Dupliquer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.move_dupliquer16;
            pop_Tache_Dupliquer.Name = "pop_Tache_Dupliquer";
            pop_Tache_Dupliquer.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Dupliquer.Text = "Dupliquer";
            // 
            // pop_Tache_Dupliquer_Immediat
            // 
            pop_Tache_Dupliquer_Immediat.Name = "pop_Tache_Dupliquer_Immediat";
            pop_Tache_Dupliquer_Immediat.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_Immediat.Text = "Dupliquer à cet endroit";
            // 
            // pop_Tache_Dupliquer_24h00
            // 
            pop_Tache_Dupliquer_24h00.Name = "pop_Tache_Dupliquer_24h00";
            pop_Tache_Dupliquer_24h00.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_24h00.Text = "dans 24h00";
            // 
            // pop_Tache_Dupliquer_48h00
            // 
            pop_Tache_Dupliquer_48h00.Name = "pop_Tache_Dupliquer_48h00";
            pop_Tache_Dupliquer_48h00.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_48h00.Text = "dans 48h00";
            // 
            // pop_Tache_Dupliquer_1_Semaine
            // 
            pop_Tache_Dupliquer_1_Semaine.Name = "pop_Tache_Dupliquer_1_Semaine";
            pop_Tache_Dupliquer_1_Semaine.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_1_Semaine.Text = "dans une semaine";
            // 
            // pop_Tache_Dupliquer_2_Semaines
            // 
            pop_Tache_Dupliquer_2_Semaines.Name = "pop_Tache_Dupliquer_2_Semaines";
            pop_Tache_Dupliquer_2_Semaines.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_2_Semaines.Text = "dans deux semaines";
            // 
            // pop_Tache_Dupliquer_Sep_1
            // 
            pop_Tache_Dupliquer_Sep_1.Name = "pop_Tache_Dupliquer_Sep_1";
            pop_Tache_Dupliquer_Sep_1.Size = new System.Drawing.Size(207, 6);
            // 
            // pop_Tache_Dupliquer_Date
            // 
            pop_Tache_Dupliquer_Date.Name = "pop_Tache_Dupliquer_Date";
            pop_Tache_Dupliquer_Date.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_Date.Text = "à une date donnée...";
            // 
            // pop_Tache_Dupliquer_Plusieurs_Heures
            // 
            pop_Tache_Dupliquer_Plusieurs_Heures.Name = "pop_Tache_Dupliquer_Plusieurs_Heures";
            pop_Tache_Dupliquer_Plusieurs_Heures.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_Plusieurs_Heures.Text = "dans plusieurs heures...";
            // 
            // pop_Tache_Dupliquer_Plusieurs_Jours
            // 
            pop_Tache_Dupliquer_Plusieurs_Jours.Name = "pop_Tache_Dupliquer_Plusieurs_Jours";
            pop_Tache_Dupliquer_Plusieurs_Jours.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_Plusieurs_Jours.Text = "dans plusieurs jours...";
            // 
            // pop_Tache_Dupliquer_Plusieurs_Semaines
            // 
            pop_Tache_Dupliquer_Plusieurs_Semaines.Name = "pop_Tache_Dupliquer_Plusieurs_Semaines";
            pop_Tache_Dupliquer_Plusieurs_Semaines.Size = new System.Drawing.Size(210, 22);
            pop_Tache_Dupliquer_Plusieurs_Semaines.Text = "dans plusieurs semaines...";
            // 
            // pop_Tache_Coller
            // 
            pop_Tache_Coller.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_coller16;
            pop_Tache_Coller.Name = "pop_Tache_Coller";
            pop_Tache_Coller.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Coller.Text = "Coller";
            pop_Tache_Coller.Visible = false;
            // 
            // pop_Tache_Couper
            // 
            pop_Tache_Couper.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_couper16;
            pop_Tache_Couper.Name = "pop_Tache_Couper";
            pop_Tache_Couper.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Couper.Text = "Couper";
            pop_Tache_Couper.Visible = false;
            // 
            // pop_Tache_Lier
            // 
            pop_Tache_Lier.Enabled = false;
            pop_Tache_Lier.Name = "pop_Tache_Lier";
            pop_Tache_Lier.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Lier.Text = "Lier ces tâches entres-elles";
            // 
            // pop_Tache_sep_SousDiagramme
            // 
            pop_Tache_sep_SousDiagramme.Name = "pop_Tache_sep_SousDiagramme";
            pop_Tache_sep_SousDiagramme.Size = new System.Drawing.Size(258, 6);
            // 
            // pop_Tache_Scinder
            // 
            pop_Tache_Scinder.Image = global::DirectPlanning.WinLayer.My.Resources.Images.subdiviser_tache_16;
            pop_Tache_Scinder.Name = "pop_Tache_Scinder";
            pop_Tache_Scinder.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Scinder.Text = "Subdiviser...";
            // 
            // pop_Tache_Fractionner
            // 
            pop_Tache_Fractionner.Image = global::DirectPlanning.WinLayer.My.Resources.Images.Fractionner_tache_16;
            pop_Tache_Fractionner.Name = "pop_Tache_Fractionner";
            pop_Tache_Fractionner.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Fractionner.Text = "Fractionner...";
            // 
            // pop_Tache_Fusionner
            // 
            pop_Tache_Fusionner.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fusionner_tache_16;
            pop_Tache_Fusionner.Name = "pop_Tache_Fusionner";
            pop_Tache_Fusionner.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Fusionner.Text = "Fusionner...";
            // 
            // pop_Tache_Supprimer
            // 
            pop_Tache_Supprimer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_supprimer16;
            pop_Tache_Supprimer.Name = "pop_Tache_Supprimer";
            pop_Tache_Supprimer.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Supprimer.Text = "Supprimer...";
            // 
            // pop_Tache_Autres_Actions
            // 
            pop_Tache_Autres_Actions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Tache_Caler_Gamme_A_Gauche, pop_Tache_Caler_Gamme_A_Droite, pop_Tache_Autres_Actions_Sep_1, pop_Tache_Detail_XGantt });
            pop_Tache_Autres_Actions.Image = global::DirectPlanning.WinLayer.My.Resources.Images.engrenage16;
            pop_Tache_Autres_Actions.Name = "pop_Tache_Autres_Actions";
            pop_Tache_Autres_Actions.Size = new System.Drawing.Size(261, 26);
            pop_Tache_Autres_Actions.Text = "Autres actions…";
            // 
            // pop_Tache_Caler_Gamme_A_Gauche
            // 
            pop_Tache_Caler_Gamme_A_Gauche.Image = global::DirectPlanning.WinLayer.My.Resources.Images.planification_calage_gauche16;
            pop_Tache_Caler_Gamme_A_Gauche.Name = "pop_Tache_Caler_Gamme_A_Gauche";
            pop_Tache_Caler_Gamme_A_Gauche.Size = new System.Drawing.Size(292, 22);
            pop_Tache_Caler_Gamme_A_Gauche.Text = "Caler cette gamme au plus tôt (à gauche)";
            // 
            // pop_Tache_Caler_Gamme_A_Droite
            // 
            pop_Tache_Caler_Gamme_A_Droite.Image = global::DirectPlanning.WinLayer.My.Resources.Images.planification_calage_droite16;
            pop_Tache_Caler_Gamme_A_Droite.Name = "pop_Tache_Caler_Gamme_A_Droite";
            pop_Tache_Caler_Gamme_A_Droite.Size = new System.Drawing.Size(292, 22);
            pop_Tache_Caler_Gamme_A_Droite.Text = "Caler cette gamme au plus tard (à droite)";
            // 
            // pop_Tache_Autres_Actions_Sep_1
            // 
            pop_Tache_Autres_Actions_Sep_1.Name = "pop_Tache_Autres_Actions_Sep_1";
            pop_Tache_Autres_Actions_Sep_1.Size = new System.Drawing.Size(289, 6);
            // 
            // pop_Tache_Detail_XGantt
            // 
            pop_Tache_Detail_XGantt.Name = "pop_Tache_Detail_XGantt";
            pop_Tache_Detail_XGantt.Size = new System.Drawing.Size(292, 22);
            pop_Tache_Detail_XGantt.Text = "Detail Xgantt";
            // 
            // pop_TacheSupprimerLiens
            // 
            pop_TacheSupprimerLiens.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_TacheSupprimerLiensEntrant, pop_TacheSupprimerLiensSortant, pop_Tache_Supprimer_Liens_Selection });
            pop_TacheSupprimerLiens.Name = "pop_TacheSupprimerLiens";
            pop_TacheSupprimerLiens.Size = new System.Drawing.Size(261, 26);
            pop_TacheSupprimerLiens.Text = "Supprimer les liens ...";
            // 
            // pop_TacheSupprimerLiensEntrant
            // 
            pop_TacheSupprimerLiensEntrant.Name = "pop_TacheSupprimerLiensEntrant";
            pop_TacheSupprimerLiensEntrant.Size = new System.Drawing.Size(336, 22);
            pop_TacheSupprimerLiensEntrant.Text = "Supprimer les liens entrants";
            // 
            // pop_TacheSupprimerLiensSortant
            // 
            pop_TacheSupprimerLiensSortant.Name = "pop_TacheSupprimerLiensSortant";
            pop_TacheSupprimerLiensSortant.Size = new System.Drawing.Size(336, 22);
            pop_TacheSupprimerLiensSortant.Text = "Supprimer les liens sortants";
            // 
            // pop_Tache_Supprimer_Liens_Selection
            // 
            pop_Tache_Supprimer_Liens_Selection.Name = "pop_Tache_Supprimer_Liens_Selection";
            pop_Tache_Supprimer_Liens_Selection.Size = new System.Drawing.Size(336, 22);
            pop_Tache_Supprimer_Liens_Selection.Text = "Supprimer les liens entres les tâches sélectionnées";
            // 
            // popr_Lien
            // 
            popr_Lien.ImageScalingSize = new System.Drawing.Size(20, 20);
            popr_Lien.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Lien_Modifier, pop_Lien_Supprimer });
            popr_Lien.Name = "popr_Lien";
            popr_Lien.Size = new System.Drawing.Size(134, 56);
            // 
            // pop_Lien_Modifier
            // 
            pop_Lien_Modifier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.data_modifier16;
            pop_Lien_Modifier.Name = "pop_Lien_Modifier";
            pop_Lien_Modifier.Size = new System.Drawing.Size(133, 26);
            pop_Lien_Modifier.Text = "Modifier";
            // 
            // pop_Lien_Supprimer
            // 
            pop_Lien_Supprimer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_supprimer16;
            pop_Lien_Supprimer.Name = "pop_Lien_Supprimer";
            pop_Lien_Supprimer.Size = new System.Drawing.Size(133, 26);
            pop_Lien_Supprimer.Text = "Supprimer";
            // 
            // popr_Diagramme
            // 
            popr_Diagramme.ImageScalingSize = new System.Drawing.Size(20, 20);
            popr_Diagramme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Diagramme_Deplace_Selection, pop_Diagramme_Coller, pop_Diagramme_sep_Coller, pop_Diagramme_Echelle_1, pop_Diagramme_Echelle_2, pop_Diagramme_Echelle_3, pop_Diagramme_Echelle_4, pop_Diagramme_Echelle_5, pop_Diagramme_sep_Echelles, pop_Diagramme_Planifier, pop_Diagramme_Calendrier, pop_Diagramme_sep_Calendrier, pop_Diagramme_Localiser, pop_Diagramme_Rechercher, pop_Diagramme_sep_Creer_Tache, pop_Diagramme_Creer_Tache, pop_Diagramme_sep_Modes, pop_Diagramme_ModeSelection, pop_Diagramme_ModeCreationTache, pop_Diagramme_ModeCreationLien, pop_Diagramme_sep_Naviguer, pop_Diagramme_Naviguer, pop_Diagramme_NaviguerVueGlobale });
            popr_Diagramme.Name = "popr_Diagramme";
            popr_Diagramme.Size = new System.Drawing.Size(230, 482);
            // 
            // pop_Diagramme_Deplace_Selection
            // 
            pop_Diagramme_Deplace_Selection.Image = global::DirectPlanning.WinLayer.My.Resources.Images.deplacer_selection_16;
            pop_Diagramme_Deplace_Selection.Name = "pop_Diagramme_Deplace_Selection";
            pop_Diagramme_Deplace_Selection.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Deplace_Selection.Text = "Depla. Select";
            // 
            // pop_Diagramme_Coller
            // 
            pop_Diagramme_Coller.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_coller16;
            pop_Diagramme_Coller.Name = "pop_Diagramme_Coller";
            pop_Diagramme_Coller.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Coller.Text = "Coller";
            // 
            // pop_Diagramme_sep_Coller
            // 
            pop_Diagramme_sep_Coller.Name = "pop_Diagramme_sep_Coller";
            pop_Diagramme_sep_Coller.Size = new System.Drawing.Size(226, 6);
            // 
            // pop_Diagramme_Echelle_1
            // 
            pop_Diagramme_Echelle_1.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle1_32;
            pop_Diagramme_Echelle_1.Name = "pop_Diagramme_Echelle_1";
            pop_Diagramme_Echelle_1.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Echelle_1.Text = "Echelle 1";
            // 
            // pop_Diagramme_Echelle_2
            // 
            pop_Diagramme_Echelle_2.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle2_32;
            pop_Diagramme_Echelle_2.Name = "pop_Diagramme_Echelle_2";
            pop_Diagramme_Echelle_2.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Echelle_2.Text = "Echelle 2";
            // 
            // pop_Diagramme_Echelle_3
            // 
            pop_Diagramme_Echelle_3.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle3_32;
            pop_Diagramme_Echelle_3.Name = "pop_Diagramme_Echelle_3";
            pop_Diagramme_Echelle_3.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Echelle_3.Text = "Echelle 3";
            // 
            // pop_Diagramme_Echelle_4
            // 
            pop_Diagramme_Echelle_4.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle4_32;
            pop_Diagramme_Echelle_4.Name = "pop_Diagramme_Echelle_4";
            pop_Diagramme_Echelle_4.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Echelle_4.Text = "Echelle 4";
            // 
            // pop_Diagramme_Echelle_5
            // 
            pop_Diagramme_Echelle_5.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle5_32;
            pop_Diagramme_Echelle_5.Name = "pop_Diagramme_Echelle_5";
            pop_Diagramme_Echelle_5.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Echelle_5.Text = "Echelle 5";
            // 
            // pop_Diagramme_sep_Echelles
            // 
            pop_Diagramme_sep_Echelles.Name = "pop_Diagramme_sep_Echelles";
            pop_Diagramme_sep_Echelles.Size = new System.Drawing.Size(226, 6);
            // 
            // pop_Diagramme_Planifier
            // 
            pop_Diagramme_Planifier.Image = (System.Drawing.Image)resources.GetObject("pop_Diagramme_Planifier.Image");
            pop_Diagramme_Planifier.Name = "pop_Diagramme_Planifier";
            pop_Diagramme_Planifier.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Planifier.Text = "Planifier";
            // 
            // pop_Diagramme_Calendrier
            // 
            pop_Diagramme_Calendrier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cal_calendrier16;
            pop_Diagramme_Calendrier.Name = "pop_Diagramme_Calendrier";
            pop_Diagramme_Calendrier.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Calendrier.Text = "Calendrier...";
            // 
            // pop_Diagramme_sep_Calendrier
            // 
            pop_Diagramme_sep_Calendrier.Name = "pop_Diagramme_sep_Calendrier";
            pop_Diagramme_sep_Calendrier.Size = new System.Drawing.Size(226, 6);
            // 
            // pop_Diagramme_Localiser
            // 
            pop_Diagramme_Localiser.Name = "pop_Diagramme_Localiser";
            pop_Diagramme_Localiser.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Localiser.Text = "Localiser";
            pop_Diagramme_Localiser.Visible = false;
            // 
            // pop_Diagramme_Rechercher
            // 
            pop_Diagramme_Rechercher.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_rechercher16;
            pop_Diagramme_Rechercher.Name = "pop_Diagramme_Rechercher";
            pop_Diagramme_Rechercher.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Rechercher.Text = "Rechercher...";
            // 
            // pop_Diagramme_sep_Creer_Tache
            // 
            pop_Diagramme_sep_Creer_Tache.Name = "pop_Diagramme_sep_Creer_Tache";
            pop_Diagramme_sep_Creer_Tache.Size = new System.Drawing.Size(226, 6);
            // 
            // pop_Diagramme_Creer_Tache
            // 
            pop_Diagramme_Creer_Tache.Image = global::DirectPlanning.WinLayer.My.Resources.Images.creer_tache16;
            pop_Diagramme_Creer_Tache.Name = "pop_Diagramme_Creer_Tache";
            pop_Diagramme_Creer_Tache.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Creer_Tache.Text = "Créer une tâche...";
            // 
            // pop_Diagramme_sep_Modes
            // 
            pop_Diagramme_sep_Modes.Name = "pop_Diagramme_sep_Modes";
            pop_Diagramme_sep_Modes.Size = new System.Drawing.Size(226, 6);
            // 
            // pop_Diagramme_ModeSelection
            // 
            pop_Diagramme_ModeSelection.Image = global::DirectPlanning.WinLayer.My.Resources.Images.mode_select16;
            pop_Diagramme_ModeSelection.Name = "pop_Diagramme_ModeSelection";
            pop_Diagramme_ModeSelection.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_ModeSelection.Text = "Mode sélection";
            // 
            // pop_Diagramme_ModeCreationTache
            // 
            pop_Diagramme_ModeCreationTache.Image = global::DirectPlanning.WinLayer.My.Resources.Images.mode_tache16;
            pop_Diagramme_ModeCreationTache.Name = "pop_Diagramme_ModeCreationTache";
            pop_Diagramme_ModeCreationTache.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_ModeCreationTache.Text = "Mode création de tâche";
            // 
            // pop_Diagramme_ModeCreationLien
            // 
            pop_Diagramme_ModeCreationLien.Image = global::DirectPlanning.WinLayer.My.Resources.Images.mode_lien16;
            pop_Diagramme_ModeCreationLien.Name = "pop_Diagramme_ModeCreationLien";
            pop_Diagramme_ModeCreationLien.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_ModeCreationLien.Text = "Mode création de lien";
            // 
            // pop_Diagramme_sep_Naviguer
            // 
            pop_Diagramme_sep_Naviguer.Name = "pop_Diagramme_sep_Naviguer";
            pop_Diagramme_sep_Naviguer.Size = new System.Drawing.Size(226, 6);
            // 
            // pop_Diagramme_Naviguer
            // 
            pop_Diagramme_Naviguer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_move16;
            pop_Diagramme_Naviguer.Name = "pop_Diagramme_Naviguer";
            pop_Diagramme_Naviguer.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_Naviguer.Text = "Naviguer";
            // 
            // pop_Diagramme_NaviguerVueGlobale
            // 
            pop_Diagramme_NaviguerVueGlobale.Name = "pop_Diagramme_NaviguerVueGlobale";
            pop_Diagramme_NaviguerVueGlobale.Size = new System.Drawing.Size(229, 26);
            pop_Diagramme_NaviguerVueGlobale.Text = "Naviguer avec la vue globale";
            // 
            // popr_Projection
            // 
            popr_Projection.ImageScalingSize = new System.Drawing.Size(20, 20);
            popr_Projection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Projection_Planifier, pop_Projection_Calendrier, pop_Projection_sep_Calendrier, pop_Projection_Localiser, pop_Projection_Autre, pop_Projection_Rechercher, pop_Projection_ListesParam, pop_Projection_sep_Recherche, pop_Projection_Charge, pop_Projection_sep_Charge, pop_Projection_Ressource, pop_Projection_RegroupementDesGammes });
            popr_Projection.Name = "popr_Projection";
            popr_Projection.Size = new System.Drawing.Size(289, 256);
            // 
            // pop_Projection_Planifier
            // 
            pop_Projection_Planifier.Image = (System.Drawing.Image)resources.GetObject("pop_Projection_Planifier.Image");
            pop_Projection_Planifier.Name = "pop_Projection_Planifier";
            pop_Projection_Planifier.Size = new System.Drawing.Size(288, 26);
            pop_Projection_Planifier.Text = "Planifier depuis une liste";
            // 
            // pop_Projection_Calendrier
            // 
            pop_Projection_Calendrier.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cal_calendrier16;
            pop_Projection_Calendrier.Name = "pop_Projection_Calendrier";
            pop_Projection_Calendrier.Size = new System.Drawing.Size(288, 26);
            pop_Projection_Calendrier.Text = "Calendrier";
            // 
            // pop_Projection_sep_Calendrier
            // 
            pop_Projection_sep_Calendrier.Name = "pop_Projection_sep_Calendrier";
            pop_Projection_sep_Calendrier.Size = new System.Drawing.Size(285, 6);
            // 
            // pop_Projection_Localiser
            // 
            pop_Projection_Localiser.Name = "pop_Projection_Localiser";
            pop_Projection_Localiser.Size = new System.Drawing.Size(288, 26);
            pop_Projection_Localiser.Text = "Localiser";
            pop_Projection_Localiser.Visible = false;
            // 
            // pop_Projection_Autre
            // 
            pop_Projection_Autre.Name = "pop_Projection_Autre";
            pop_Projection_Autre.Size = new System.Drawing.Size(288, 26);
            pop_Projection_Autre.Text = "xxx";
            // 
            // pop_Projection_Rechercher
            // 
            pop_Projection_Rechercher.Image = global::DirectPlanning.WinLayer.My.Resources.Images.edit_rechercher16;
            pop_Projection_Rechercher.Name = "pop_Projection_Rechercher";
            pop_Projection_Rechercher.Size = new System.Drawing.Size(288, 26);
            pop_Projection_Rechercher.Text = "Rechercher";
            // 
            // pop_Projection_ListesParam
            // 
            pop_Projection_ListesParam.Image = global::DirectPlanning.WinLayer.My.Resources.Images.listes_parametrables_16;
            pop_Projection_ListesParam.Name = "pop_Projection_ListesParam";
            pop_Projection_ListesParam.Size = new System.Drawing.Size(288, 26);
            pop_Projection_ListesParam.Text = "Listes paramétrables";
            // 
            // pop_Projection_sep_Recherche
            // 
            pop_Projection_sep_Recherche.Name = "pop_Projection_sep_Recherche";
            pop_Projection_sep_Recherche.Size = new System.Drawing.Size(285, 6);
            // 
            // pop_Projection_Charge
            // 
            pop_Projection_Charge.Image = global::DirectPlanning.WinLayer.My.Resources.Images.histogramme_16;
            pop_Projection_Charge.Name = "pop_Projection_Charge";
            pop_Projection_Charge.Size = new System.Drawing.Size(288, 26);
            pop_Projection_Charge.Text = "Histogramme de charge";
            // 
            // pop_Projection_sep_Charge
            // 
            pop_Projection_sep_Charge.Name = "pop_Projection_sep_Charge";
            pop_Projection_sep_Charge.Size = new System.Drawing.Size(285, 6);
            // 
            // pop_Projection_Ressource
            // 
            pop_Projection_Ressource.Image = global::DirectPlanning.WinLayer.My.Resources.Images.machine_16;
            pop_Projection_Ressource.Name = "pop_Projection_Ressource";
            pop_Projection_Ressource.Size = new System.Drawing.Size(288, 26);
            pop_Projection_Ressource.Text = "Projection";
            // 
            // pop_Projection_RegroupementDesGammes
            // 
            pop_Projection_RegroupementDesGammes.Image = global::DirectPlanning.WinLayer.My.Resources.Images.dar_16;
            pop_Projection_RegroupementDesGammes.Name = "pop_Projection_RegroupementDesGammes";
            pop_Projection_RegroupementDesGammes.Size = new System.Drawing.Size(288, 26);
            pop_Projection_RegroupementDesGammes.Text = "Correction des incohérences de gamme";
            // 
            // popr_Echelle
            // 
            popr_Echelle.ImageScalingSize = new System.Drawing.Size(20, 20);
            popr_Echelle.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { pop_Echelle_1, pop_Echelle_2, pop_Echelle_3, pop_Echelle_4, pop_Echelle_5, pop_Echelle_Sep_Echelles, pop_Echelle_Aller, pop_Echelle_AllerDateJour, pop_Echelle_AllerDebutPlanif, pop_Echelle_AllerFinPlanif, pop_Echelle_sep_Aller, pop_Echelle_Editer, pop_Echelle_FinOrdo, pop_Echelle_DebutOrdo, pop_Echelle_sep_FinOrdo, popCalendrierEchelle });
            popr_Echelle.Name = "popr_Echelle";
            popr_Echelle.Size = new System.Drawing.Size(173, 360);
            // 
            // pop_Echelle_1
            // 
            pop_Echelle_1.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle1_32;
            pop_Echelle_1.Name = "pop_Echelle_1";
            pop_Echelle_1.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_1.Text = "echelle 1";
            // 
            // pop_Echelle_2
            // 
            pop_Echelle_2.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle2_32;
            pop_Echelle_2.Name = "pop_Echelle_2";
            pop_Echelle_2.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_2.Text = "echelle 2";
            // 
            // pop_Echelle_3
            // 
            pop_Echelle_3.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle3_32;
            pop_Echelle_3.Name = "pop_Echelle_3";
            pop_Echelle_3.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_3.Text = "echelle 3";
            // 
            // pop_Echelle_4
            // 
            pop_Echelle_4.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle4_32;
            pop_Echelle_4.Name = "pop_Echelle_4";
            pop_Echelle_4.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_4.Text = "echelle 4";
            // 
            // pop_Echelle_5
            // 
            pop_Echelle_5.Image = global::DirectPlanning.WinLayer.My.Resources.Images.echelle5_32;
            pop_Echelle_5.Name = "pop_Echelle_5";
            pop_Echelle_5.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_5.Text = "echelle 5";
            // 
            // pop_Echelle_Sep_Echelles
            // 
            pop_Echelle_Sep_Echelles.Name = "pop_Echelle_Sep_Echelles";
            pop_Echelle_Sep_Echelles.Size = new System.Drawing.Size(169, 6);
            // 
            // pop_Echelle_Aller
            // 
            pop_Echelle_Aller.Image = global::DirectPlanning.WinLayer.My.Resources.Images.cal_date16;
            pop_Echelle_Aller.Name = "pop_Echelle_Aller";
            pop_Echelle_Aller.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_Aller.Text = "Aller date…";
            // 
            // pop_Echelle_AllerDateJour
            // 
            pop_Echelle_AllerDateJour.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Down16;
            pop_Echelle_AllerDateJour.Name = "pop_Echelle_AllerDateJour";
            pop_Echelle_AllerDateJour.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_AllerDateJour.Text = "Aller date jour";
            // 
            // pop_Echelle_AllerDebutPlanif
            // 
            pop_Echelle_AllerDebutPlanif.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_First16;
            pop_Echelle_AllerDebutPlanif.Name = "pop_Echelle_AllerDebutPlanif";
            pop_Echelle_AllerDebutPlanif.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_AllerDebutPlanif.Text = "Aller debut planif";
            pop_Echelle_AllerDebutPlanif.Visible = false;
            // 
            // pop_Echelle_AllerFinPlanif
            // 
            pop_Echelle_AllerFinPlanif.Image = global::DirectPlanning.WinLayer.My.Resources.Images.fleche_set1_Last16;
            pop_Echelle_AllerFinPlanif.Name = "pop_Echelle_AllerFinPlanif";
            pop_Echelle_AllerFinPlanif.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_AllerFinPlanif.Text = "Aller fin planif";
            pop_Echelle_AllerFinPlanif.Visible = false;
            // 
            // pop_Echelle_sep_Aller
            // 
            pop_Echelle_sep_Aller.Name = "pop_Echelle_sep_Aller";
            pop_Echelle_sep_Aller.Size = new System.Drawing.Size(169, 6);
            // 
            // pop_Echelle_Editer
            // 
            pop_Echelle_Editer.Image = global::DirectPlanning.WinLayer.My.Resources.Images.planification_config_dates16;
            pop_Echelle_Editer.Name = "pop_Echelle_Editer";
            pop_Echelle_Editer.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_Editer.Text = "Editer";
            pop_Echelle_Editer.Visible = false;
            // 
            // pop_Echelle_FinOrdo
            // 
            pop_Echelle_FinOrdo.Name = "pop_Echelle_FinOrdo";
            pop_Echelle_FinOrdo.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_FinOrdo.Text = "fin ordo";
            // 
            // pop_Echelle_DebutOrdo
            // 
            pop_Echelle_DebutOrdo.Name = "pop_Echelle_DebutOrdo";
            pop_Echelle_DebutOrdo.Size = new System.Drawing.Size(172, 26);
            pop_Echelle_DebutOrdo.Text = "début ordo";
            // 
            // pop_Echelle_sep_FinOrdo
            // 
            pop_Echelle_sep_FinOrdo.Name = "pop_Echelle_sep_FinOrdo";
            pop_Echelle_sep_FinOrdo.Size = new System.Drawing.Size(169, 6);
            // 
            // popCalendrierEchelle
            // 
            popCalendrierEchelle.Name = "popCalendrierEchelle";
            popCalendrierEchelle.Size = new System.Drawing.Size(172, 26);
            popCalendrierEchelle.Text = "Calendrier Echelle";
            // 
            // pic_Ici
            // 
            pic_Ici.BackColor = System.Drawing.Color.Transparent;
            pic_Ici.Image = global::DirectPlanning.WinLayer.My.Resources.Images.ici1;
            pic_Ici.Location = new System.Drawing.Point(373, 266);
            pic_Ici.Name = "pic_Ici";
            pic_Ici.Size = new System.Drawing.Size(48, 48);
            pic_Ici.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pic_Ici.TabIndex = 7;
            pic_Ici.TabStop = false;
            pic_Ici.Visible = false;
            // 
            // pic_bidon
            // 
            pic_bidon.Location = new System.Drawing.Point(323, 444);
            pic_bidon.Name = "pic_bidon";
            pic_bidon.Size = new System.Drawing.Size(1, 1);
            pic_bidon.TabIndex = 6;
            pic_bidon.TabStop = false;
            // 
            // pic_logo
            // 
            pic_logo.BackColor = System.Drawing.Color.White;
            pic_logo.Image = (System.Drawing.Image)resources.GetObject("pic_logo.Image");
            pic_logo.Location = new System.Drawing.Point(92, 419);
            pic_logo.Name = "pic_logo";
            pic_logo.Size = new System.Drawing.Size(144, 48);
            pic_logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pic_logo.TabIndex = 5;
            pic_logo.TabStop = false;
            // 
            // obj_gantt
            // 
            obj_gantt.AllowDrop = true;
            obj_gantt.ConfigurationStorage = (NETRONIC.XGantt.VcConfigurationStorage)resources.GetObject("obj_gantt.ConfigurationStorage");
            obj_gantt.Dock = System.Windows.Forms.DockStyle.Fill;
            obj_gantt.Location = new System.Drawing.Point(0, 0);
            obj_gantt.Name = "obj_gantt";
            obj_gantt.Size = new System.Drawing.Size(891, 580);
            obj_gantt.TabIndex = 1;
            // 
            // frmGanttXGantt
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            ClientSize = new System.Drawing.Size(891, 580);
            Controls.Add(pic_Ici);
            Controls.Add(pic_bidon);
            Controls.Add(pic_logo);
            Controls.Add(obj_gantt);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Location = new System.Drawing.Point(0, 0);
            Name = "frmGanttXGantt";
            popr_Tache.ResumeLayout(false);
            popr_Lien.ResumeLayout(false);
            popr_Diagramme.ResumeLayout(false);
            popr_Projection.ResumeLayout(false);
            popr_Echelle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pic_Ici).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_bidon).EndInit();
            ((System.ComponentModel.ISupportInitialize)pic_logo).EndInit();
            ResumeLayout(false);
        }
    }
}
