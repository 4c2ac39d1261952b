/*
 * Runs a borderless, multi-step wizard that lets the user open a planning from a SQL Server
 * instance, from an exported or legacy file, or from a bundled demonstration file. It returns the
 * choice through InfoFichier, Utilisateur and Password. Steps are numbered 1 to 7, and each step
 * is bound to one panel. A forward move runs the leaving step's f_Controle_Etape_N check, skips
 * the steps that f_Etape_Active rules out for the option picked on step 1, and then runs the
 * entered step's f_Action_Etape_N. Those per-step methods are reached by name through reflection,
 * and the current, next and previous step counters, together with the swap between the Suivant and
 * Ouvrir buttons, form the state that every navigation method shares.
 */
using System;

using DirectPlanning.AppLayer;
using DirectPlanning.DataLayer;


namespace DirectPlanning.WinLayer
{
	public partial class frmDialogAssistantOuvrir : System.Windows.Forms.Form
	{


		#region // -- Menu

		/// <summary>
		/// Step panels in step order, so step n is shown from index n - 1. The constant
		/// _ctEtapeMaximum (7) must match the number of entries.
		/// </summary>
		private System.Collections.Generic.List<System.Windows.Forms.Panel> _tabPanelEtape = new System.Collections.Generic.List<System.Windows.Forms.Panel>();

		/// <summary>
		/// Describes what the caller should open. Each file-selection path and btnOuvrir_Click
		/// replace it with a new instance, so callers should read it only after the dialog returns.
		/// </summary>
		claFileInfo _oclainfo = new claFileInfo();

		/// <summary>
		/// InitializeComponent must run first so the panels exist. The bag must be stored before
		/// Formulaire_Initialiser, which reads its language and localized texts while it shows step
		/// 1.
		/// </summary>
		public frmDialogAssistantOuvrir(ref claBag p_oBag)
		{
			InitializeComponent();
			_obag = p_oBag;
			Formulaire_Initialiser();
			Formulaire_Localiser();
		}

		/// <summary>
		/// Null unless step 4 was validated, because only f_Creation_Base_Vierge assigns the
		/// planning.
		/// </summary>
		public ClaAppPlanning Planning {
			get {
				return _oPlanning;
			}
		}

		public claFileInfo InfoFichier {
			get {
				return _oclainfo;
			}
		}


		/// <summary>
		/// Empty for demo and .dpl2 files and holds fixed administrator credentials for .dpl and
		/// .mdpl2 files. The server path never assigns it, so there it stays null unless a file
		/// path set it earlier.
		/// </summary>
		public string Utilisateur {
			get {
				return _strUser;
			}
		}


		public string Password {
			get {
				return _strPwd;
			}
		}

		
		/// <summary>
		/// Clips the window to a shape with two rounded corners, top-right and bottom-left, each an
		/// arc of a 120 x 120 square, and draws that outline onto the background image. Drawing
		/// through Graphics.FromImage changes the BackgroundImage object itself, so the outline
		/// becomes part of the form's background.
		/// </summary>
		private void frmDialogAssistantOuvrir_Load(object sender, EventArgs e)
		{
			this.SuspendLayout();
			System.Drawing.Drawing2D.GraphicsPath regionCourante = new System.Drawing.Drawing2D.GraphicsPath();
			System.Drawing.Pen Tracer = new System.Drawing.Pen(System.Drawing.Brushes.Black, 2);
			regionCourante.AddLine(0, 0, this.Width, 0);
			// The arc sweeps 90 degrees from -90 (top) to 0 (right), which rounds the top-right
			// corner.
			regionCourante.AddArc(new System.Drawing.Rectangle(this.Width - 120, 0, 120, 120), -90, 90);
			regionCourante.AddLine(this.Width, 0, this.Width, this.Height);
			regionCourante.AddLine(this.Width - 120, this.Height, 120, this.Height);
			// Sweeps from 90 (bottom) to 180 (left), which rounds the bottom-left corner.
			regionCourante.AddArc(new System.Drawing.Rectangle(0, this.Height - 120, 120, 120), 90, 90);
			regionCourante.AddLine(0, 0, this.Height, 0);
			System.Drawing.Graphics graphicsEcran = System.Drawing.Graphics.FromImage(this.BackgroundImage);
			graphicsEcran.DrawPath(Tracer, regionCourante);
			graphicsEcran.DrawImage(this.BackgroundImage, new System.Drawing.Point(0, 0));
			// Only the area inside the path remains part of the window, so the area outside the
			// rounded corners is neither painted nor clickable.
			this.Region = new System.Drawing.Region(regionCourante);
			SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			regionCourante.Dispose();
			graphicsEcran.Dispose();
			Tracer.Dispose();
			this.ResumeLayout(false);
		}

		#region F()

		/// <summary>
		/// The list is filled before f_Etape_Suivante indexes it. Because _intEtapeCourante starts
		/// at 0, f_Controle_Etape(0) is out of range and passes, and f_Etape_Active(1) is true.
		/// Step 1's panel is therefore shown and Précédent is hidden.
		/// </summary>
		private void Formulaire_Initialiser()
		{
			_tabPanelEtape.Insert(0, pnl_Etape1);
			_tabPanelEtape.Insert(1, pnl_Etape2);
			_tabPanelEtape.Insert(2, pnl_Etape3);
			_tabPanelEtape.Insert(3, pnl_Etape4);
			_tabPanelEtape.Insert(4, pnl_Etape5);
			_tabPanelEtape.Insert(5, pnl_Etape6);
			_tabPanelEtape.Insert(6, pnl_Etape7);
			_intEtapeCourante = 0;

			// The match ignores case, so "FR" also picks the French examples, and any other
			// language falls back to English. Setting Checked here fires
			// rdo_Exemple_fr_CheckedChanged, which does nothing while the current step is still 0.
			if (string.Compare(_obag.Local.Language, "fr", true) == 0) {
				rdo_Exemple_fr.Checked = true;
				rdo_Exemple_en.Checked = false;
			} else {
				rdo_Exemple_fr.Checked = false;
				rdo_Exemple_en.Checked = true;
			}
			f_Etape_Suivante();
		}

		public void Fomulaire_Configurer()
		{

		}
		/// <summary>
		/// Each text is looked up by resource key, with the quoted French text as the default.
		/// Where the default holds %1, an extra argument goes with it, for example the machine name
		/// in the "on my computer" option.
		/// </summary>
		private void Formulaire_Localiser()
		{
			this.btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			this.btnPrecedent.Text = _obag.Local.GetText(Asy.Id_Res, "_#0685", "Précédent");
			this.btnSuivant.Text = _obag.Local.GetText(Asy.Id_Res, "_#0686", "Suivant");
			this.btnOuvrir.Text = _obag.Local.GetText(Asy.Id_Res, "_#1962", "Ouvrir ce planning");
			// The caption keeps the product name as a fixed prefix, and only the part after the
			// dash is localized.
			this.Text = "DirectPlanning - " + _obag.Local.GetText(Asy.Id_Res, "_#1963", "Ouvrir un planning");


			this.rdo_Ouvrir_Demo.Text = _obag.Local.GetText(Asy.Id_Res, "_#1964", "Ouvrir un planning de démonstration");
			this.rdo_Ouvrir_1_2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1965", "Importer un planning DirectPlanning 1.2 %1", "(.dpl)");
			this.rdo_Ouvrir_Export.Text = _obag.Local.GetText(Asy.Id_Res, "_#1966", "Ouvrir un fichier DirectPlanning 4 %1", "(.dpl2)");
			this.rdo_Ouvrir_Planning.Text = _obag.Local.GetText(Asy.Id_Res, "_#1963", "Ouvrir un planning");
			this.Label3.Text = _obag.Local.GetText(Asy.Id_Res, "_#1893", "Que souhaitez-vous faire ?");
			this.lbl_Titre_Etape_1.Text = _obag.Local.GetText(Asy.Id_Res, "_#1967", "Bienvenue dans l'assistant d'ouverture d'un planning.");
			this.rdo_local.Text = _obag.Local.GetText(Asy.Id_Res, "_#1968", "Sur mon ordinateur (%1)", Environment.MachineName);
			this.rdo_choix.Text = _obag.Local.GetText(Asy.Id_Res, "_#1969", "Sur l'ordinateur : ");
			this.Label2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1970", "Ouvrir un planning situé :");
			this.Label1.Text = _obag.Local.GetText(Asy.Id_Res, "_#1971", "Veuillez sélectionner l'ordinateur hébergeant le planning que vous souhaitez ouvrir.");
			this.lbl_Titre_Etape2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1972", "Sélection de l'ordinateur hôte");
			this.lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1973", "Etape courante");
			this.lbl_Titre_Etape_7.Text = _obag.Local.GetText(Asy.Id_Res, "_#1855", "La création de votre planning est en cours, merci de patienter…");

			this.lbl_Titre_Etape_6.Text = _obag.Local.GetText(Asy.Id_Res, "_#1974", "Choix du planning de démonstration à ouvrir");
			this.lbl_Titre_Etape_5.Text = _obag.Local.GetText(Asy.Id_Res, "_#1975", "Choix du type de planning de démonstration à ouvrir");

			cbo_ListeBases.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1913", "Numéro et nom du planning") + " :";
			this.lbl_Titre_Etape_3.Text = _obag.Local.GetText(Asy.Id_Res, "_#1976", "Veuillez sélectionnez le planning à ouvrir.");
			this.rdo_Option_Type_Industrie.Text = _obag.Local.GetText(Asy.Id_Res, "_#1977", "Un planning de démonstration de type « Industrie ».");
			this.rdo_Option_Type_Projet.Text = _obag.Local.GetText(Asy.Id_Res, "_#1978", "Un planning de démonstration de type « Projet ».");
			this.rdo_Option_Type_Service.Text = _obag.Local.GetText(Asy.Id_Res, "_#1979", "Un planning de démonstration de type « Service ».");

			this.lbl_choix_typePlanning.Text = _obag.Local.GetText(Asy.Id_Res, "_#1980", "Quel type de planning désirez-vous ouvrir ?");
			this.lbl_choix_PlanningDemo.Text = _obag.Local.GetText(Asy.Id_Res, "_#1981", "Quel planning de démonstration désirez-vous ouvrir ?");
			this.rdo_Exemple_en.Text = _obag.Local.GetText(Asy.Id_Res, "_#2941", "Exemples en anglais");
			this.rdo_Exemple_fr.Text = _obag.Local.GetText(Asy.Id_Res, "_#1992", "Exemples en français");


		}

		#endregion

		#endregion


		#region // -- Les evenements
		/// <summary>
		/// KeyPreview is set in the designer, so this handler sees keys before the focused control
		/// does. Escape behaves like Annuler.
		/// </summary>
		private void frmDialogAssistantCreation_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// appuyer sur la touche <Esc> pour quitter la boite de dialogue
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				btnAnnuler_Click(this, EventArgs.Empty);
				return;
			}
			// appuyer sur la touche <Enter> 
			switch (e.KeyCode)
			{
				// Enter first moves between editable fields when the panel has several of them.
				// Otherwise it prefers Ouvrir over Suivant, because Ouvrir replaces Suivant on the
				// steps where a choice can be opened.
				case System.Windows.Forms.Keys.Return:
					if (this.ActiveControl.GetType().Equals(typeof(CalreVo.Controls.VSTextBox)))
					{
						if (f_PanelCourant_contient_plusieurs_champs())
						{
							this.SelectNextControl(this.ActiveControl, true, false, true, false);
							return;
						}
					}
					if (btnOuvrir.Visible)
					{
						btnOuvrir_Click(null, null);
						return;
					}
					if (btnSuivant.Visible)
					{
						// Same sequence as btnSuivant_Click: advance, then focus the first control
						// of the step reached. That step is the same one if the step check failed.
						f_Etape_Suivante();
						f_Etape_Active_Controle(_intEtapeCourante);
						return;
					}
					break;
			}
		}

		

		#endregion

		#region // -- Boutons de navigation
		/// <summary>
		/// Moves forward. If the current step's check fails, it returns false and stays put.
		/// Otherwise it finds the next step that is active for the step-1 option, shows that step's
		/// panel, title and buttons, makes it current and returns the result of its action method.
		/// </summary>
		private bool f_Etape_Suivante()
		{
			if (!f_Controle_Etape(_intEtapeCourante))
				return false;
			_intEtapePrecedente = _intEtapeCourante;
			// Step 0 exists only before the first display, so the back target is clamped to step
			// 1.
			if (_intEtapePrecedente == 0)
				_intEtapePrecedente = 1;

			_intEtapeSuivante = _intEtapeCourante + 1;

			// Skips the steps that do not apply. f_Etape_Active returns true for step 1 and for
			// any number above 7, so the loop always ends. Example: with the demo option on step
			// 1, steps 2, 3 and 4 are inactive, so the wizard jumps to step 5.
			while (f_Etape_Active(_intEtapeSuivante) == false)
				_intEtapeSuivante++;


			// The panel must be shown before _intEtapeCourante changes, because
			// f_Affiche_Panel_Etape hides the panel of the step still recorded as current.
			f_Affiche_Panel_Etape(_intEtapeSuivante);
			f_Affiche_Titre_Etape(_intEtapeSuivante);
			f_Positionne_Bouton_Etape(_intEtapeSuivante);
			_intEtapeCourante = _intEtapeSuivante;
			// The action runs after the step has become current. A false result, such as a
			// rejected file, leaves the wizard where the action left it.
			return f_Action_Etape(_intEtapeSuivante);
		}

		/// <summary>
		/// Moves back to the recorded previous step, skipping inactive steps downwards, then points
		/// the back target one step lower. Only one level of history is kept: after 2 -&gt; 3, Back
		/// goes to 2 and then to 1.
		/// </summary>
		private bool f_Etape_Precedente()
		{
			// Leaving a step that showed Ouvrir restores Suivant and moves Précédent 14 pixels
			// back to the right. This undoes the shift made when Ouvrir appeared.
			if (btnOuvrir.Visible)
			{
				btnOuvrir.Visible = false;
				btnSuivant.Visible = true;
				btnPrecedent.Left = btnPrecedent.Left + 14;
			}

			while (f_Etape_Active(_intEtapePrecedente) == false)
				_intEtapePrecedente--;

			f_Affiche_Panel_Etape(_intEtapePrecedente);
			f_Affiche_Titre_Etape(_intEtapePrecedente);
			f_Positionne_Bouton_Etape(_intEtapePrecedente);
			_intEtapeCourante = _intEtapePrecedente;
			_intEtapePrecedente--;
			return true;
		}


		/// <summary>
		/// Hides the panel of the step still recorded as current and shows the panel for
		/// p_intEtape. Step numbers outside 1..7 are ignored for both.
		/// </summary>
		private void f_Affiche_Panel_Etape(int p_intEtape)
		{
			if ((_intEtapeCourante > 0) & (_intEtapeCourante <= _ctEtapeMaximum))
			{
				_tabPanelEtape[_intEtapeCourante - 1].Visible = false;
			}
			if ((p_intEtape > 0) & (p_intEtape <= _ctEtapeMaximum))
			{
				_tabPanelEtape[p_intEtape - 1].Visible = true;
			}
			f_Etape_Active_Controle(p_intEtape);
		}

		/// <summary>
		/// Focuses the control with the lowest TabIndex in the step's panel. The value 10000 is a
		/// ceiling above every TabIndex used by the panels. An empty panel, such as step 4's,
		/// leaves focus where it was.
		/// </summary>
		private void f_Etape_Active_Controle(int p_intEtape)
		{
			System.Windows.Forms.Control ctrPremier = null;
			int intTabIndexMin = 10000;
			foreach (System.Windows.Forms.Control ctrControle in _tabPanelEtape[p_intEtape - 1].Controls)
			{
				if (intTabIndexMin > ctrControle.TabIndex)
				{
					ctrPremier = ctrControle;
					intTabIndexMin = ctrControle.TabIndex;
				}
			}
			if (ctrPremier != null)
				ctrPremier.Focus();
		}

		/// <summary>
		/// Counts the VSTextBox controls on the current panel that are enabled and not read-only.
		/// Only when there are two or more does Enter move to the next field instead of advancing
		/// the wizard. The type test is exact, so subclasses are not counted.
		/// </summary>
		private bool f_PanelCourant_contient_plusieurs_champs()
		{
			int intCount = 0;
			foreach (System.Windows.Forms.Control ctrControle in _tabPanelEtape[_intEtapeCourante - 1].Controls)
			{
				if (ctrControle.GetType().Equals(typeof(CalreVo.Controls.VSTextBox)))
				{
					if (((CalreVo.Controls.VSTextBox)ctrControle).ReadOnly == false & (((CalreVo.Controls.VSTextBox)ctrControle).Enabled == true))
						intCount++;
				}
			}
			return intCount > 1;
		}

		/// <summary>
		/// Sets the shared title bar text for the step. Where a panel has the same title, the same
		/// resource key is used; step 2, for example, reuses _#1972.
		/// </summary>
		private void f_Affiche_Titre_Etape(int p_intEtape)
		{
			if ((p_intEtape > 0) & (p_intEtape <= _ctEtapeMaximum))
			{
				switch (p_intEtape)
				{
					case 1:
						this.lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1982", "Sélection du type de média à ouvrir");
						break;
					case 2:
						this.lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1972", "Sélection de l'ordinateur hôte");
						break;
					case 3:
						this.lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1983", "Sélection du planning");
						break;
					case 4:
						this.lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1870", "Saisie du mot de passe de l'administrateur");
						break;
					case 5:
						this.lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1865", "Sélection du type de planning");
						break;
					case 6:
						this.lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1984", "Sélection du planning de démonstration");
						break;
					case 7:
						this.lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1985", "Création en cours…");
						break;
				}
			}

		}
		/// <summary>
		/// Précédent is hidden on step 1. On step 7, Suivant is hidden and Annuler is relabelled
		/// Terminer. On every other step, Suivant shows only while Ouvrir is hidden, which keeps
		/// the button swap made by step 2's check or step 6's action.
		/// </summary>
		private void f_Positionne_Bouton_Etape(int p_intEtape)
		{
			if (p_intEtape == 1)
			{
				this.btnPrecedent.Visible = false;
			}
			else
			{
				this.btnPrecedent.Visible = true;
			}

			if (p_intEtape == _ctEtapeMaximum)
			{
				this.btnSuivant.Visible = false;
				this.btnAnnuler.Focus();
				this.btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#1058", "Terminer");
			}
			else
			{
				this.btnSuivant.Visible = !this.btnOuvrir.Visible;
				this.btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			}
		}


		#endregion

		#region // -- Appel aux fonctions de controle et d'action
		/// <summary>
		/// Calls f_Controle_Etape_N by building its name from the step number, so 2 gives
		/// "f_Controle_Etape_2", looked up among private instance methods. Renaming one of those
		/// methods makes InvokeMember throw at run time instead of failing to compile. Steps
		/// outside 1..7 always pass.
		/// </summary>
		private bool f_Controle_Etape(int p_intEtape)
		{
			if ((p_intEtape > 0) & (p_intEtape <= _ctEtapeMaximum))
			{
				object oRetour = this.GetType().InvokeMember("f_Controle_Etape_" + p_intEtape.ToString(), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, this, new object[] { });
				if ((oRetour.GetType() == typeof(bool)) && (bool)(oRetour) == false)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Same name-based dispatch, here for the f_Action_Etape_N methods that run on entering a
		/// step.
		/// </summary>
		private bool f_Action_Etape(int p_intEtape)
		{
			if ((p_intEtape > 0) & (p_intEtape <= _ctEtapeMaximum))
			{
				object oRetour = this.GetType().InvokeMember("f_Action_Etape_" + p_intEtape.ToString(), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, this, new object[] { });
				if ((oRetour.GetType() == typeof(bool)) && (bool)(oRetour) == false)
					return false;
			}
			return true;
		}


		/// <summary>
		/// Maps the step-1 option to the steps it uses. Opening a planning uses steps 2 and 3,
		/// legacy import and export files use step 4, and the demo uses steps 5 and 6. Step 7
		/// applies to every option except opening a planning, and step 1 and numbers without a case
		/// are always active.
		/// </summary>
		private bool f_Etape_Active(int p_intEtape)
		{
			switch (p_intEtape)
			{
				case 2:
					return this.rdo_Ouvrir_Planning.Checked;
				case 3:
					return this.rdo_Ouvrir_Planning.Checked;
				case 4:
					return this.rdo_Ouvrir_1_2.Checked || this.rdo_Ouvrir_Export.Checked;
				case 5:
					return this.rdo_Ouvrir_Demo.Checked;
				case 6:
					return this.rdo_Ouvrir_Demo.Checked;
				case 7:
					return this.rdo_Ouvrir_Planning.Checked == false;
				default:
					return true;
			}
		}


		#endregion

		#region // -- Fonctions de controle
		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_1()
		{

			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_2()
		{
			// Validates the server chosen on step 2, connects to it and fills step 3's list of
			// plannings. On success it swaps Suivant for Ouvrir. Every return taken after the wait
			// cursor is set restores the default cursor.
			CalreVo.Data.claInstanceSQLSERVER oServeurSQL = new CalreVo.Data.claInstanceSQLSERVER();
			string strAncien = this.cbo_ListeServeur.Text;
			// When the user typed over a name picked from the list, the typed text wins. The
			// selection is dropped and the text, saved beforehand because clearing the selection
			// can change Text, is put back.
			if (cbo_ListeServeur.SelectedItem != null & rdo_choix.Checked == true)
			{
				if (string.Compare(((cboItem)cbo_ListeServeur.SelectedItem).Affichage, this.cbo_ListeServeur.Text, true) != 0)
				{
					cbo_ListeServeur.SelectedIndex = -1;
					this.cbo_ListeServeur.Text = strAncien;
				}
			}

			if (rdo_choix.Checked == true & Uri.CheckHostName(this.cbo_ListeServeur.Text) == UriHostNameType.Unknown)
			{
				if ((cbo_ListeServeur.SelectedValue == null) || (System.Uri.CheckHostName((string)cbo_ListeServeur.SelectedValue) == UriHostNameType.Unknown))
				{
					System.Windows.Forms.MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1986", "Le nom de poste ou l'adresse IP saisie n'est pas correct"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					return false;
				}
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if (rdo_local.Checked == true)
				oServeurSQL.NomServeur = Environment.MachineName;
			else if (rdo_choix.Checked == true)
			{
				oServeurSQL.NomServeur = (string)cbo_ListeServeur.SelectedValue;
				if (cbo_ListeServeur.SelectedValue == null)
				{
					try
					{
						oServeurSQL.NomServeur = this.cbo_ListeServeur.Text;
					}
					catch (Exception)
					{
						this.Cursor = System.Windows.Forms.Cursors.Default;
						return false;
					}
				}
			}
			// Always targets the named instance SQLEXPRESS_VSW; the host part comes from the radio
			// choice above.
			oServeurSQL.NomInstance = "SQLEXPRESS_VSW";
			oServeurSQL.Id = 0;
			// The connection test goes to the server's Master database, named through FilePath,
			// before any planning database is known.
			DirectPlanning.DataLayer.claDataBasePlanning oBase = new DirectPlanning.DataLayer.claDataBasePlanning(new claFileInfo() { HostName = oServeurSQL.Serveur_Instance, FilePath = "Master" }, _obag);
			if (oBase.Test_Serveur() == false)
			{
				_obag.AjouterJournalEtTrace(oBase.ErrorMsg + " (frmDialogAssistantOuvrir.f_Controle_Etape_2", 0);
				System.Windows.Forms.MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1987", "La connexion au serveur a échoué.") + System.Environment.NewLine + oBase.ErrorMsg, this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.Cursor = System.Windows.Forms.Cursors.Default;
				return false;
			}

			this.cbo_ListeBases.DataSource = null;
			var coll = oBase.collectionBases;
			// A reachable server with no planning databases is rejected here, so step 3 never
			// shows an empty list.
			if (coll.ListeBases.Count == 0)
			{
				System.Windows.Forms.MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1927", "Le serveur ne contient aucune base Direct Planning."), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				this.Cursor = System.Windows.Forms.Cursors.Default;
				return false;
			}


			// Id and Numero_Description_Base are property names read by data binding. The first
			// database is preselected so that Ouvrir has an item.
			this.cbo_ListeBases.ValueMember = "Id";
			this.cbo_ListeBases.DisplayMember = "Numero_Description_Base";
			this.cbo_ListeBases.DataSource = coll.ListeBases;
			this.cbo_ListeBases.SelectedValue = coll.ListeBases[0].Id;
			this.btnSuivant.Visible = false;
			this.btnOuvrir.Visible = true;
			// Ouvrir is 114 pixels wide at x 514, against Suivant's 100 pixels at x 528. Précédent
			// therefore moves from 408 to 394 to keep the 20-pixel gap (394 + 100 = 494).
			this.btnPrecedent.Left = this.btnPrecedent.Left - 14;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_3()
		{
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_4()
		{

			// Leaving step 4 prepares a planning through f_Creation_Base. A failure shows a
			// message and keeps the wizard on step 4.
			if (f_Creation_Base() == false)
			{
				System.Windows.Forms.MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1988", "Une erreur s'est produite lors de la création de la base : opération annulée"), _obag.Local.GetText(Asy.Id_Res, "_#1879", "Création d'un planning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_5()
		{
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_6()
		{
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_7()
		{
			return true;
		}


		#endregion

		#region // -- Fonctions d'action

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_1()
		{
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_2()
		{
			// Runs on every entry to step 2, but the flag limits its work to the first entry. A
			// saved host other than "localhost" is put in the server box, and the remote option is
			// selected, which enables the box through rdo_local_CheckedChanged.
			if (_blnEtape2) return true;
			if (!string.IsNullOrEmpty((string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.usetHost))
				&& (string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.usetHost) != "localhost")
			{
				cbo_ListeServeur.Text = (string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.usetHost);
				rdo_choix.Checked = true;
			}

			_blnEtape2 = true;


			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_3()
		{
			return true;
		}


		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_4()
		{
			// Opens the file picker that matches the step-1 option. On a wrong extension or a
			// cancel, the picker itself moves the wizard back, so step 4's empty panel is left
			// again.
			if (rdo_Ouvrir_1_2.Checked)
			{
				if (!f_SelectionFichierImport())
					return false;
			}
			else if (rdo_Ouvrir_Export.Checked)
			{
				if (!f_SelectionFichier())
					return false;
			}
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_5()
		{
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_6()
		{
			// Fills step 6's list with the .dpl2 files of the folder for the chosen type and
			// language, for example StartupPath\Exemples en Francais\industrie. With no type
			// selected, the language folder itself is listed.
			System.IO.DirectoryInfo oDirectory;
			string strTypeExemple;

			if (this.rdo_Option_Type_Industrie.Checked)
				strTypeExemple = "industrie";
			else if (this.rdo_Option_Type_Projet.Checked)
				strTypeExemple = "projet";
			else if (this.rdo_Option_Type_Service.Checked)
				strTypeExemple = "service";
			else
				strTypeExemple = "";

			if (rdo_Exemple_fr.Checked)
			{
				oDirectory = new System.IO.DirectoryInfo( System.Windows.Forms.Application.StartupPath + @"\Exemples en Francais\" + strTypeExemple);
			}
			else
			{
				oDirectory = new System.IO.DirectoryInfo( System.Windows.Forms.Application.StartupPath + @"\Examples in English\" + strTypeExemple);
			}

			lst_Etape6.Items.Clear();

			// NomFichier is a property of the nested Fichier class, read by name for display.
			this.lst_Etape6.ValueMember = "NomFichier";
			this.lst_Etape6.DisplayMember = "NomFichier";

			// A missing folder gives an empty list, and Ouvrir then does nothing because no item
			// is selected.
			if (oDirectory.Exists)
			{
				foreach (System.IO.FileInfo oFichierExemple in oDirectory.GetFiles("*.dpl2"))
				{
					lst_Etape6.Items.Add(new Fichier(oFichierExemple));
				}
			}

			if (lst_Etape6.Items.Count > 0)
			{
				lst_Etape6.SelectedIndex = 0;
			}
			// Same Suivant/Ouvrir swap and 14-pixel shift as step 2's check.
			// rdo_Exemple_fr_CheckedChanged undoes the shift each time it reruns this method.
			this.btnSuivant.Visible = false;
			this.btnOuvrir.Visible = true;
			this.btnPrecedent.Left = this.btnPrecedent.Left - 14;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_7()
		{
			// On entering step 7, the progress bar and its label are hidden.
			this.prg_Database.Visible = false;
			this.lbl_Etape_Progression_Courante.Visible = false;
			return true;
		}

		#endregion

		#region // -- Fonctions privee
		private bool f_Creation_Base()
		{
			// Prepares a script object with its progress handlers, then an in-memory planning.
			// When the current descriptor is among the recent documents, the entry found there
			// replaces it.
			claFileInfo oFichierPlanning = new claFileInfo();
			_oScript = new DirectPlanning.DataLayer.claDataScriptDP(_obag);
			f_AddHandlers_Script();
			this._oScript.setNomUtilisateur("directplanning", "<SCRIPT_PASSWORD>");

			// The script's working folder is the user's roaming application-data folder.
			_oScript.Repertoire_App = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

			if (!f_Creation_Base_Vierge())
			{
				System.Windows.Forms.MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1884", "Erreur lors de la création de la base"), _obag.Local.GetText(Asy.Id_Res, "_#1879", "Création d'un planning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return false;
			}
			if (_oclainfo != null)
			{
				if (_obag.UserGlobalSettings.FindDocRecent(_oclainfo) != null)
					_oclainfo = _obag.UserGlobalSettings.FindDocRecent(_oclainfo);
			}
			return true;
		}


		private bool f_Creation_Base_Vierge()
		{
			// Creates the planning that the Planning property exposes. Its import progress
			// handlers are attached before Initialisation_Memoire runs.
			_oPlanning = new ClaAppPlanning(_obag, false);
			f_AddHandlers_Planning();
			_oPlanning.Initialisation_Memoire();
			return true;
		}
		#endregion


		#region #handlers


		private void btnSuivant_Click(object sender, EventArgs e)
		{
			f_Etape_Suivante();
			f_Etape_Active_Controle(_intEtapeCourante);
		}

		private void btnPrecedent_Click(object sender, EventArgs e)
		{

			f_Etape_Precedente();
			f_Etape_Active_Controle(_intEtapeCourante);
		}

		/// <summary>
		/// Ends the dialog with the user's choice: a demo file from step 6's list, or a database
		/// from step 3's list on the chosen server.
		/// </summary>
		private void btnOuvrir_Click(object sender, EventArgs e)
		{
			if (rdo_Ouvrir_Demo.Checked)
			{
				if (lst_Etape6.SelectedItem == null)
					return;
				if (((Fichier)lst_Etape6.SelectedItem).PropFichier == null)
					return;
				// Demo files carry no credentials, so both are cleared.
				_oclainfo.FilePath = ((Fichier)lst_Etape6.SelectedItem).PropFichier.FullName;
				_oclainfo.Est_Fichier = true;
				_oclainfo.Nom_Courant = "";
				_strUser = "";
				_strPwd = "";

				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Hide();

				return;
			}

			if (cbo_ListeBases.SelectedItem == null)
				return;

			CalreVo.Data.claInstanceSQLSERVER oServeur = new CalreVo.Data.claInstanceSQLSERVER();

			// The host is remembered in the user settings. This machine is stored as "localhost",
			// which f_Action_Etape_2 treats as no saved host.
			if (rdo_local.Checked == true)
			{
				oServeur.NomServeur = Environment.MachineName;
				_obag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.usetHost, "localhost");
			}
			else if (rdo_choix.Checked == true)
			{
				if (cbo_ListeServeur.SelectedValue == null)
				{
					oServeur.NomServeur = this.cbo_ListeServeur.Text;
					_obag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.usetHost, this.cbo_ListeServeur.Text);
				}
				else
				{
					oServeur.NomServeur = (string)cbo_ListeServeur.SelectedValue;
					_obag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.usetHost, cbo_ListeServeur.SelectedValue);
				}
			}
			oServeur.NomInstance = "SQLEXPRESS_VSW";
			oServeur.Id = 0;


			CalreVo.Data.claCollectionBasesSQLSERVER oCollBases = new CalreVo.Data.claCollectionBasesSQLSERVER(oServeur, "directplanning", "directplanning", "<DB_PASSWORD>");
			if (oCollBases.Erreur_Initialisation)
				new CalreVo.Data.claCollectionBasesSQLSERVER(oServeur, "directplanning", "directplanning", "<DB_LEGACY_PASSWORD>");

			// A new descriptor is built so that no field from an earlier file choice remains.
			// FilePath holds the database name, and IsConverted is false for server plannings.
			_oclainfo = new claFileInfo();
			_oclainfo.HostName = oServeur.Serveur_Instance;
			_oclainfo.FilePath = ((CalreVo.Data.claBaseSQLSERVER)this.cbo_ListeBases.SelectedItem).Nom_Base;
			_oclainfo.IsConverted = false;

			// A matching recent-document entry replaces the new descriptor.
			if (_obag.UserGlobalSettings.FindDocRecent(_oclainfo) != null)
				_oclainfo = _obag.UserGlobalSettings.FindDocRecent(_oclainfo);
			DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Hide();
		}

		private void btnAnnuler_Click(object sender, EventArgs e)
		{
			// Also reached through Escape from the key handler.
			this.Close();
		}
		private void txt_Import_RightButtonClick(object sender, EventArgs e)
		{
		}
		private bool f_SelectionFichierImport()
		{
			// Picks a legacy .dpl file to import; IsConverted is set and fixed administrator
			// credentials are returned. It returns false only for a wrong extension, after a
			// message and a step back. Cancelling the picker also steps back but returns true.
			System.Windows.Forms.FileDialog fileDialog;
			string strErreurFichier;
			string strMsgErreurFichier;

			strErreurFichier = _obag.Local.GetText(Asy.Id_Res, "_#1990", "Erreur de fichier");
			strMsgErreurFichier = _obag.Local.GetText(Asy.Id_Res, "_#1991", "L'extension du fichier sélectionné n'est pas conforme à celle attendue %1", "(*.dpl)");

			_oclainfo = new claFileInfo();
			fileDialog = new System.Windows.Forms.OpenFileDialog();
			// Starts in the last folder a file was loaded from, or in the user's documents folder
			// when none is saved.
			if (!string.IsNullOrEmpty((string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.usetFolderLoad)))
				fileDialog.InitialDirectory = (string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.usetFolderLoad);
			else
				fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			fileDialog.Filter = "Fichiers DPL (*.dpl) | *.dpl";
			fileDialog.RestoreDirectory = true;
			if (fileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				// The extension match ignores case, so "PLAN.DPL" is accepted.
				if (string.Compare(System.IO.Path.GetExtension(fileDialog.FileName), ".dpl", true) == 0)
				{
					_oclainfo.FilePath = fileDialog.FileName;
					_oclainfo.Nom_Courant = "";
					_oclainfo.Est_Fichier = true;
					_oclainfo.IsConverted = true;
					_strUser = "Admin";
					_strPwd = "admin";
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this, strMsgErreurFichier, strErreurFichier, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					f_Etape_Precedente();
					return false;
				}


				System.IO.FileInfo oFichier = new System.IO.FileInfo(fileDialog.FileName);
				// The file's folder is saved as the starting folder for the next picker.
				_obag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.usetFolderLoad, oFichier.DirectoryName);
				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				f_Etape_Precedente();
			}
			return true;
		}

		private bool f_SelectionFichier()
		{
			// Picks an exported file. A .dpl2 file opens with empty credentials and a .mdpl2 file
			// with fixed administrator credentials. Any other extension is refused with a message,
			// a step back and false, while a valid choice ends the dialog at once.
			System.Windows.Forms.FileDialog fileDialog;
			string strErreurFichier;
			string strMsgErreurFichier;

			strErreurFichier = _obag.Local.GetText(Asy.Id_Res, "_#1990", "Erreur de fichier");
			strMsgErreurFichier = _obag.Local.GetText(Asy.Id_Res, "_#1991", "L'extension du fichier sélectionné n'est pas conforme à celle attendue %1", "(*.dpl2)");

			_oclainfo = new claFileInfo();
			fileDialog = new System.Windows.Forms.OpenFileDialog();
			if (!string.IsNullOrEmpty((string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.usetFolderLoad)))
				fileDialog.InitialDirectory = (string)_obag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.usetFolderLoad);
			else
				fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// The filter pattern comes from the resource table, with *.dpl2 given for the %1
			// marker.
			fileDialog.Filter = _obag.Local.GetText(Asy.Id_Res, "_#3530", "Fichiers DirectPlanning 4 (*.dpl2)|%1", "*.dpl2");
			fileDialog.RestoreDirectory = true;
			if (fileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				if (string.Compare(System.IO.Path.GetExtension(fileDialog.FileName).ToLower(), ".dpl2", true) == 0)
				{
					_oclainfo.FilePath = fileDialog.FileName;
					_oclainfo.Est_Fichier = true;
					_oclainfo.Nom_Courant = "";
					_strUser = "";
					_strPwd = "";
				}
				else if (string.Compare(System.IO.Path.GetExtension(fileDialog.FileName).ToLower(), ".mdpl2", true) == 0)
				{
					_oclainfo.FilePath = fileDialog.FileName;
					_oclainfo.Nom_Courant = "";
					_oclainfo.Est_Fichier = true;
					_strUser = "Admin";
					_strPwd = "admin";
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this, strMsgErreurFichier, strErreurFichier, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					f_Etape_Precedente();
					return false;
				}


				System.IO.FileInfo oFichier = new System.IO.FileInfo(fileDialog.FileName);
				_obag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.usetFolderLoad, oFichier.DirectoryName);
				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Hide();
			}
			else
			{
				f_Etape_Precedente();
			}
			return true;
		}


		private bool f_AfficheListeDemo()
		{
			// Variant of f_SelectionFichier that opens the picker in the examples folder for the
			// interface language, ignoring step 6's radio buttons, and accepts only .dpl2.
			System.Windows.Forms.FileDialog fileDialog;
			string strErreurFichier;
			string strMsgErreurFichier;
			strErreurFichier = _obag.Local.GetText(Asy.Id_Res, "_#1990", "Erreur de fichier");
			strMsgErreurFichier = _obag.Local.GetText(Asy.Id_Res, "_#1991", "L'extension du fichier sélectionné n'est pas conforme à celle attendue %1", "(*.dpl2)");

			_oclainfo = new claFileInfo();
			fileDialog = new System.Windows.Forms.OpenFileDialog();
			string stInitialDirectory;
			if (string.Compare(_obag.Local.Language, "fr", true) == 0)
				stInitialDirectory = System.Windows.Forms.Application.StartupPath + @"\Exemples en Francais\";
			else
				stInitialDirectory = System.Windows.Forms.Application.StartupPath + @"\Examples in English\";
			fileDialog.InitialDirectory = stInitialDirectory;
			fileDialog.Filter = "Fichiers de démonstration (*.dpl2)|*.dpl2";
			fileDialog.RestoreDirectory = true;
			if (fileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				if (string.Compare(System.IO.Path.GetExtension(fileDialog.FileName), ".dpl2", true) == 0)
				{
					_oclainfo.FilePath = fileDialog.FileName;
					_oclainfo.Est_Fichier = true;
					_oclainfo.Nom_Courant = "";
					_strUser = "";
					_strPwd = "";
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(this, strMsgErreurFichier, strErreurFichier, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					f_Etape_Precedente();
					return false;
				}


				DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Hide();
			}
			else
			{
				f_Etape_Precedente();
			}
			return true;
		}

		#region // Handlers for Script

		private void _oScript_AddProgression()
		{
			// Advances the bar by one for each progress event the script raises.
			this.prg_Database.Increment(1);
		}

		private void _oScript_RazProgression()
		{
			this.prg_Database.Value = 0;
		}

		private void _oScript_SetDescription(ref CalreVo.Data.DataScriptEventArg e)
		{
		}

		private void _oScript_SetMaxValue(ref CalreVo.Data.DataScriptEventArg e)
		{
			// Sets the bar's upper bound from the value the script sends.
			this.prg_Database.Maximum = (int)e.Valeur;
		}

		private void f_AddHandlers_Script()
		{
			// Attached each time f_Creation_Base creates a script, and detached when the form
			// closes.
			if (_oScript != null)
			{
				_oScript.AddProgression += _oScript_AddProgression;
				_oScript.RazProgression += _oScript_RazProgression;
				_oScript.SetDescription += _oScript_SetDescription;
				_oScript.SetMaxValue += _oScript_SetMaxValue;
			}
		}
		private void f_RemoveHandlers_Script()
		{
			if (_oScript != null)
			{
				_oScript.AddProgression -= _oScript_AddProgression;
				_oScript.RazProgression -= _oScript_RazProgression;
				_oScript.SetDescription -= _oScript_SetDescription;
				_oScript.SetMaxValue -= _oScript_SetMaxValue;
			}
		}

		private void txt_Import_RightButtonClick_1(object sender, EventArgs e)
		{
			// Reopens the import picker until it returns true. That happens for a valid .dpl file
			// or a cancel, so a wrong extension shows the picker again.
			bool blnRetour;
			do
			{
				blnRetour = f_SelectionFichierImport();
			} while (!blnRetour);
		}
		#endregion

		#region // Handlers for Dataset Import
		private void _oPlanning_Import_DataSetSuivant(DataScriptEventArg e)
		{
			this.prg_Database.Value = this.prg_Database.Value + 1;
		}

		private void _oPlanning_Import_Max_Datasets(DataScriptEventArg e)
		{
			// Adds 3 to the announced dataset count, so 10 datasets give a maximum of 13.
			this.prg_Database.Maximum = (int)e.Valeur + 3;
		}

		private void _oPlanning_Import_RAZ(DataScriptEventArg e)
		{
			this.prg_Database.Value = 0;
		}

		private void f_AddHandlers_Planning()
		{
			// Attached by f_Creation_Base_Vierge and detached when the form closes.
			if (_oPlanning != null)
			{
				_oPlanning.Import_DataSetSuivant += _oPlanning_Import_DataSetSuivant;
				_oPlanning.Import_Max_Datasets += _oPlanning_Import_Max_Datasets;
				_oPlanning.Import_RAZ += _oPlanning_Import_RAZ;
			}
		}
		private void f_RemoveHandlers_Planning()
		{
			if (_oPlanning != null)
			{
				_oPlanning.Import_DataSetSuivant -= _oPlanning_Import_DataSetSuivant;
				_oPlanning.Import_Max_Datasets -= _oPlanning_Import_Max_Datasets;
				_oPlanning.Import_RAZ -= _oPlanning_Import_RAZ;
			}
		}



		#endregion

		private void frmDialogAssistantOuvrir_Activated(object sender, EventArgs e)
		{
			// Restores focus to the current step's first control whenever the window is
			// reactivated.
			f_Etape_Active_Controle(_intEtapeCourante);
		}

		/// <summary>
		/// Cursor offset inside the title label at the moment a mouse button went down.
		/// </summary>
		System.Drawing.Point _lastPoint;

		private void lbl_Titre_Etape_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_lastPoint = new System.Drawing.Point(e.X, e.Y);
		}

		private void lbl_Titre_Etape_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Moves the window so the grabbed point stays under the cursor. Grabbing at (50, 10)
			// and moving the cursor to (60, 15) in label coordinates moves the window by (10, 5).
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.SuspendLayout();
				this.Location = this.lbl_Titre_Etape.PointToScreen(new System.Drawing.Point(e.X - _lastPoint.X, e.Y - _lastPoint.Y));
				this.ResumeLayout();
			}
		}

		private void cbo_ListeServeur_DropDown(object sender, EventArgs e)
		{
			// Fills the server list once per dialog, on the first drop-down, from the instances
			// listed by claCollectionSQLSERVER. Only instances named SQLEXPRESS_VSW on other
			// machines are kept, because this machine has its own radio option.
			string aStrAncien = this.cbo_ListeServeur.Text;
			bool aBlnTrouve = false;


			if (_blnlstCharge)
				return;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			System.Collections.Generic.List<cboItem> lstTemp = new System.Collections.Generic.List<cboItem>();

			string lblTitreStr = lbl_Titre_Etape2.Text;
			lbl_Titre_Etape2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1993", "Recherche en cours…");
			// Lets the "searching" title paint before the instance listing runs on the UI thread.
			System.Windows.Forms.Application.DoEvents();

			CalreVo.Data.claCollectionSQLSERVER oCollServeur = new CalreVo.Data.claCollectionSQLSERVER();
			this.cbo_ListeServeur.DataSource = null;
			foreach (CalreVo.Data.claInstanceSQLSERVER serv in oCollServeur.Instances)
			{
				if (string.Compare(serv.NomInstance, "SQLEXPRESS_VSW", true) == 0)
				{
					if (string.Compare(serv.NomServeur, System.Environment.MachineName, true) != 0)
					{
						lstTemp.Add(new cboItem(serv.NomServeur, serv.NomServeur));
						if (string.Compare(serv.NomServeur, aStrAncien, true) == 0)
							aBlnTrouve = true;
					}
				}
			}
			lbl_Titre_Etape2.Text = lblTitreStr;
			this.cbo_ListeServeur.ValueMember = "Valeur";
			this.cbo_ListeServeur.DisplayMember = "Affichage";
			this.cbo_ListeServeur.DataSource = lstTemp;
			this.cbo_ListeServeur.Visible = true;
			_blnlstCharge = true;
			this.Cursor = System.Windows.Forms.Cursors.Default;
			System.Windows.Forms.Application.DoEvents();
			// Rebinding can replace the typed text, so the text is restored. It is also selected
			// in the list when an enumerated server has the same name.
			this.cbo_ListeServeur.Text = aStrAncien;
			if (aBlnTrouve == true)
				this.cbo_ListeServeur.SelectedValue = aStrAncien;
		}


		private void rdo_local_CheckedChanged(object sender, EventArgs e)
		{
			// Wired to both radio buttons of step 2, so the server box is enabled exactly while
			// the remote option is checked.
			cbo_ListeServeur.Enabled = rdo_choix.Checked;
		}
		#endregion

		private void rdo_Exemple_fr_CheckedChanged(object sender, EventArgs e)
		{
			// Only the French radio button has this handler, but both buttons share a panel, so
			// checking either one changes this one too. On step 6 the list is rebuilt for the new
			// language, and the 14-pixel shift that f_Action_Etape_6 repeats is undone.
			if (_intEtapeCourante == 6)
			{
				f_Action_Etape_6();
				btnPrecedent.Left = btnPrecedent.Left + 14;
			}
		}
		#region // determiner le type de resultat

		/// <summary>
		/// List item for step 6 that wraps a demo file; NomFichier is the name it displays.
		/// </summary>
		private class Fichier
		{
			private claBag _obag;
			private System.IO.FileInfo _Fichier;
			public Fichier(System.IO.FileInfo Fichier, claBag p_obag = null)
			{
				_Fichier = Fichier;
				_obag = p_obag;
			}
			public System.IO.FileInfo PropFichier
			{
				get { return _Fichier; }
			}

			[System.Reflection.Obfuscation(Exclude = true)]
			public string NomFichier
			{
				// Strips the extension text from the file name, so "Atelier.dpl2" gives "Atelier".
				get { return _Fichier.Name.Replace(_Fichier.Extension, ""); }
			}
		}


		#endregion

		private void frmDialogAssistantOuvrir_Closing(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Unhooks the script and planning handlers so those objects no longer call into this
			// form after it closes.
			f_RemoveHandlers_Planning();
			f_RemoveHandlers_Script();
		}
	}
}
