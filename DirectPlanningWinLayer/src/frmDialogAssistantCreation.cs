/*
 * Runs a five-step wizard that builds a new planning in memory: choose a planning type, choose a
 * template file or a blank planning, enter a short description, set the admin password, then
 * create. Each step is a panel in _tabPanelEtape. f_Etape_Suivante checks the current step by
 * calling f_Controle_Etape_N by name through reflection, then shows the next panel, title and
 * buttons, and runs f_Action_Etape_N the same way. Step 5's action creates the ClaAppPlanning and
 * its admin user, and imports the template if one was chosen, while the loader's events drive the
 * progress bar. After the dialog closes, the caller reads Planning, Password and DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
	public partial class frmDialogAssistantCreation : Form
	{
		/// <summary>
		/// Set by the constructor and used for localized text, licence data and user settings. It
		/// must be assigned before the first step action runs.
		/// </summary>
		private claBag _obag = null;
		/// <summary>
		/// Step panels, indexed by step number minus one, so step 1 is index 0. Filled once in
		/// Formulaire_Initialiser.
		/// </summary>
		private List<Panel> _tabPanelEtape = new List<Panel>();
		/// <summary>
		/// One-based number of the step on screen. It is 0 only before Formulaire_Initialiser moves
		/// to step 1, which is why panel lookups check for "&gt; 0".
		/// </summary>
		private int _intEtapeCourante;
		private int _intEtapeSuivante;
		/// <summary>
		/// Step that Back returns to. f_Etape_Suivante sets it to the step being left, and
		/// f_Etape_Precedente lowers it by one after each Back.
		/// </summary>
		private int _intEtapePrecedente;
		/// <summary>
		/// Number of the last step and the upper bound for every step-number range check.
		/// </summary>
		private const int _ctEtapeMaximum = 5;
		/// <summary>
		/// Cursor position inside the title label when the left button went down; used to drag the
		/// window.
		/// </summary>
		private Point _lastPoint;
		/// <summary>
		/// Assigned only in step 5 by f_Creation_Planning, so it is null until then.
		/// </summary>
		private ClaAppPlanning _oPlanning;
		private claFileInfo _oclainfo = new claFileInfo();

		/// <summary>
		/// Item type for step 2's template list. It wraps a template file, or null for the
		/// blank-planning choice.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		private class Fichier
		{
			private claBag _obag;
			private System.IO.FileInfo _Fichier;
			/// <summary>
			/// The bag is read only by the blank entry (null file), whose label is localized text.
			/// File entries are built with a null bag.
			/// </summary>
			public Fichier(System.IO.FileInfo Fichier, claBag p_obag = null)
			{
				this._Fichier = Fichier;
				this._obag = p_obag;
			}

			public System.IO.FileInfo PropFichier
			{
				get
				{
					return _Fichier;
				}
			}

			/// <summary>
			/// Serves as both DisplayMember and ValueMember of lst_Etape2.
			/// </summary>
			public string NomFichier
			{
				get
				{
					if (_Fichier == null)
					{
						return _obag.Local.GetText(Asy.Id_Res, "_#2858", "Planning vierge - Aucun élément préconfiguré");
					}
					else
					{
						// Removes the extension text wherever it occurs in the name, e.g.
						// "Atelier.mdpl2" gives "Atelier".
						return _Fichier.Name.Replace(_Fichier.Extension, "");
					}
				}
			}
		}

		/// <summary>
		/// The bag is stored before Formulaire_Initialiser because moving to step 1 runs
		/// f_Action_Etape_1, which reads the licence from it.
		/// </summary>
		public frmDialogAssistantCreation(ref claBag p_oBag)
		{
			InitializeComponent();
			_obag = p_oBag;
			Formulaire_Initialiser();
			Formulaire_Localiser();
		}

		/// <summary>
		/// Returns the text exactly as typed in the define box, not the encrypted value written to
		/// the admin user row.
		/// </summary>
		public string Password
		{
			get
			{
				return txt_Definir_Pwd.BoxText;
			}
		}

		/// <summary>
		/// Null unless step 5 reached f_Creation_Planning.
		/// </summary>
		public ClaAppPlanning Planning
		{
			get
			{
				return _oPlanning;
			}
		}

		/// <summary>
		/// Shapes the window. The path includes two quarter arcs in 120-pixel boxes at the
		/// top-right and bottom-left corners, and assigning Region clips the form to that path.
		/// </summary>
		private void frmDialogAssistantCreation_Load(object sender, EventArgs e)
		{
			SuspendLayout();
			System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();

			Pen p = new Pen(System.Drawing.Brushes.Black, 2);

			gp.AddLine(0, 0, Width, 0);
			gp.AddArc(new Rectangle(Width - 120, 0, 120, 120), -90, 90);
			gp.AddLine(Width, 0, Width, Height);
			gp.AddLine(Width - 120, Height, 120, Height);
			gp.AddArc(new Rectangle(0, Height - 120, 120, 120), 90, 90);
			gp.AddLine(0, 0, Height, 0);


			// Draws the outline onto BackgroundImage itself, so a background image must be set
			// before Load.
			Graphics g = Graphics.FromImage(BackgroundImage);
			g.DrawPath(p, gp);
			g.DrawImage(BackgroundImage, new Point(0, 0));
			Region = new Region(gp);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			gp.Dispose();
			g.Dispose();
			p.Dispose();
			ResumeLayout(false);
		}

		/// <summary>
		/// Registers the five panels in step order, then advances from step 0 to step 1. Because 0
		/// is out of range, the step check and the hiding of the previous panel are both skipped on
		/// this first move.
		/// </summary>
		private void Formulaire_Initialiser()
		{
			_tabPanelEtape.Insert(0, pnl_Etape1);
			_tabPanelEtape.Insert(1, pnl_Etape2);
			_tabPanelEtape.Insert(2, pnl_Etape3);
			_tabPanelEtape.Insert(3, pnl_Etape4);
			_tabPanelEtape.Insert(4, pnl_Etape5);
			_intEtapeCourante = 0;
			f_Etape_Suivante();
		}

		public void Fomulaire_Configurer()
		{
		}
		/// <summary>
		/// Sets the captions once at construction. Per-step titles are set later by
		/// f_Affiche_Titre_Etape, and btnAnnuler's caption is changed again as steps change.
		/// </summary>
		private void Formulaire_Localiser()
		{
			lbl_Titre_Etape_1.Text = _obag.Local.GetText(Asy.Id_Res, "_#1851", "Bienvenue dans l'assistant de création d'un nouveau planning.");
			lbl_Titre_Etape_2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1852", "Vous avez choisi un planning préconfiguré se basant sur un modèle métier.");
			lbl_Titre_Etape_3.Text = _obag.Local.GetText(Asy.Id_Res, "_#1853", "Merci de saisir une description courte pour ce planning.");
			lbl_Titre_Etape_4.Text = _obag.Local.GetText(Asy.Id_Res, "_#1854", "Direct Planning dispose d'une gestion des habilitations par utilisateur.");
			lbl_Titre_Etape_5.Text = _obag.Local.GetText(Asy.Id_Res, "_#1855", "La création de votre planning est en cours, merci de patienter…");
			lbl_Selection_Etape_1.Text = _obag.Local.GetText(Asy.Id_Res, "_#1856", "Quel type de planning désirez-vous créer ?");
			rdo_Option_Type_Industrie.Text = _obag.Local.GetText(Asy.Id_Res, "_#1857", "Un planning de type « Industrie ».");
			rdo_Option_Type_Projet.Text = _obag.Local.GetText(Asy.Id_Res, "_#1858", "Un planning de type « Projet ».");
			rdo_Option_Type_Service.Text = _obag.Local.GetText(Asy.Id_Res, "_#1859", "Un planning de type « Service ».");
			lbl_Selection_Etape_2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1860", "Veuillez sélectionner votre modèle métier :");
			txt_Nom_Planning.Text = _obag.Local.GetText(Asy.Id_Res, "_#1201", "Nom du planning");
			lbl_Etape_4_2.Text = _obag.Local.GetText(Asy.Id_Res, "_#1861", "Merci de définir un mot de passe pour l'administrateur de ce planning (Utilisateur « admin » ):");
			txt_Definir_Pwd.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1862", "Définir un mot de passe");
			txt_Confirmer_Pwd.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#1863", "Confirmer ce mot de passe");
			btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			btnPrecedent.Text = _obag.Local.GetText(Asy.Id_Res, "_#0685", "Précédent");
			btnSuivant.Text = _obag.Local.GetText(Asy.Id_Res, "_#0686", "Suivant");
			this.Text = "DirectPlanning - " + _obag.Local.GetText(Asy.Id_Res, "_#1864", "Nouveau planning");
		}

		/// <summary>
		/// Forward move. If the current step fails its check, it returns false and stays on that
		/// step. Otherwise it shows the next step and returns that step's action result. Trace from
		/// step 2: f_Controle_Etape_2 must pass, precedent becomes 2, next becomes 3, panel 2 is
		/// hidden and panel 3 shown, then f_Action_Etape_3 runs. The action runs last, so step 5's
		/// work happens with its panel already visible.
		/// </summary>
		private bool f_Etape_Suivante()
		{
			if (!f_Controle_Etape(_intEtapeCourante))
				return false;
			_intEtapePrecedente = _intEtapeCourante;
			// Leaving step 0 (the initial call) records 1, so Back never targets a step below 1.
			if (_intEtapePrecedente == 0)
				_intEtapePrecedente = 1;
			_intEtapeSuivante = _intEtapeCourante + 1;
			// f_Etape_Active returns true for every step, so this loop never skips a step.
			while (!f_Etape_Active(_intEtapeSuivante))
				_intEtapeSuivante += 1;
			f_Affiche_Panel_Etape(_intEtapeSuivante);
			f_Affiche_Titre_Etape(_intEtapeSuivante);
			f_Positionne_Bouton_Etape(_intEtapeSuivante);
			_intEtapeCourante = _intEtapeSuivante;
			return f_Action_Etape(_intEtapeSuivante);
		}

		/// <summary>
		/// Back move. No check and no step action runs, so the target panel keeps what was entered.
		/// Example: at step 3 with precedent 2, Back shows step 2 and leaves precedent at 1; a
		/// later Next from step 2 sets it back to 2.
		/// </summary>
		private bool f_Etape_Precedente()
		{
			while (!f_Etape_Active(_intEtapePrecedente))
				_intEtapePrecedente -= 1;
			f_Affiche_Panel_Etape(_intEtapePrecedente);
			f_Affiche_Titre_Etape(_intEtapePrecedente);
			f_Positionne_Bouton_Etape(_intEtapePrecedente);
			_intEtapeCourante = _intEtapePrecedente;
			_intEtapePrecedente -= 1;
			return true;
		}

		/// <summary>
		/// Hides the panel of _intEtapeCourante, so callers must call this before updating
		/// _intEtapeCourante to the new step.
		/// </summary>
		private void f_Affiche_Panel_Etape(int p_intEtape)
		{
			if (_intEtapeCourante > 0 & _intEtapeCourante <= _ctEtapeMaximum)
				_tabPanelEtape[_intEtapeCourante - 1].Visible = false;
			if (p_intEtape > 0 & p_intEtape <= _ctEtapeMaximum)
				_tabPanelEtape[p_intEtape - 1].Visible = true;
			f_Etape_Active_Controle(p_intEtape);
		}

		/// <summary>
		/// Focuses the control with the lowest TabIndex on the step's panel. On equal TabIndex, the
		/// first one enumerated wins because the comparison is strict. A control with TabIndex
		/// 10000 or more is never picked.
		/// </summary>
		private void f_Etape_Active_Controle(int p_intEtape)
		{
			Control ctlMinimum = null;
			int intSequence = 10000;
			foreach (Control oCtl in _tabPanelEtape[p_intEtape - 1].Controls)
			{
				if (intSequence > oCtl.TabIndex)
				{
					ctlMinimum = oCtl;
					intSequence = oCtl.TabIndex;
				}
			}
			if (ctlMinimum != null)
				ctlMinimum.Focus();
		}

		/// <summary>
		/// Counts only controls whose exact type is VSTextBox (subclasses are not counted) and that
		/// are editable and enabled. Enter handling uses the result to choose between moving to the
		/// next field and advancing the step.
		/// </summary>
		private bool f_PanelCourant_contient_plusieurs_champs()
		{
			int cpt = 0;
			foreach (Control ctl in _tabPanelEtape[_intEtapeCourante - 1].Controls)
			{
				if (object.Equals(ctl.GetType(), typeof(CalreVo.Controls.VSTextBox)) && !((CalreVo.Controls.VSTextBox)ctl).ReadOnly && ((CalreVo.Controls.VSTextBox)ctl).Enabled)
					cpt += 1;
			}
			return (cpt > 1);
		}

		/// <summary>
		/// Step 2's title depends on which type radio is checked; if none is checked, the title is
		/// left unchanged. Values outside 1 to _ctEtapeMaximum set nothing.
		/// </summary>
		private void f_Affiche_Titre_Etape(int p_intEtape)
		{
			if (p_intEtape > 0 & p_intEtape <= _ctEtapeMaximum)
			{
				switch (p_intEtape)
				{
					case 1:
						{
							lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1865", "Sélection du type de planning");
							break;
						}
					case 2:
						{
							if (rdo_Option_Type_Industrie.Checked)
							{
								lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1866", "Sélection du modèle pour un planning de type « Industrie »");
							}
							else if (rdo_Option_Type_Projet.Checked)
							{
								lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1867", "Sélection du modèle pour un planning de type « Projet »");
							}
							else if (rdo_Option_Type_Service.Checked)
							{
								lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1868", "Sélection du modèle pour un planning de type « Service »");
							}
							break;
						}
					case 3:
						{
							lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1869", "Saisie du nom du planning");
							break;
						}
					case 4:
						{
							lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1870", "Saisie du mot de passe de l'administrateur");
							break;
						}
					case 5:
						{
							lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1871", "Création du planning en cours");
							break;
						}
					case 6:
						{
							lbl_Titre_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1872", "Création terminée avec succès");
							break;
						}
				}
			}
		}
		/// <summary>
		/// On the last step, Next is hidden and Cancel shows "Terminer". f_Action_Etape_5 runs
		/// afterwards and resets that caption while creation is under way.
		/// </summary>
		private void f_Positionne_Bouton_Etape(int p_intEtape)
		{
			if (p_intEtape == 1)
			{
				btnPrecedent.Visible = false;
			}
			else
			{
				btnPrecedent.Visible = true;
			}
			if (p_intEtape == _ctEtapeMaximum)
			{
				btnSuivant.Visible = false;
				btnAnnuler.Focus();
				btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#1058", "Terminer");
			}
			else
			{
				btnSuivant.Visible = true;
				btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			}
		}
		/// <summary>
		/// Calls f_Controle_Etape_N by name through reflection, so each step from 1 to
		/// _ctEtapeMaximum needs a private instance method with exactly that name. A return value
		/// that is not a bool counts as passed, and out-of-range steps pass without any call.
		/// </summary>
		private bool f_Controle_Etape(int p_intEtape)
		{
			if (p_intEtape > 0 & p_intEtape <= _ctEtapeMaximum)
			{
				object objReturn = this.GetType().InvokeMember("f_Controle_Etape_" + p_intEtape.ToString(), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, this, new object[] { });
				return (objReturn.GetType() != typeof(bool)) || ((bool)objReturn);
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// Uses the same name-based dispatch as f_Controle_Etape, here for f_Action_Etape_N, and
		/// runs once the step is shown.
		/// </summary>
		private bool f_Action_Etape(int p_intEtape)
		{
			if (p_intEtape > 0 & p_intEtape <= _ctEtapeMaximum)
			{
				object objReturn = this.GetType().InvokeMember("f_Action_Etape_" + p_intEtape.ToString(), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, this, new object[] { });
				return (objReturn.GetType() != typeof(bool)) || ((bool)objReturn);
			}
			else
			{
				return true;
			}
		}
		private bool f_Etape_Active(int p_intEtape)
		{
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_1()
		{
			return true;
		}

		/// <summary>
		/// Shows an error and blocks the move when nothing is selected in the template list.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_2()
		{
			if (lst_Etape2.SelectedItem == null)
			{
				MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1873", "Vous devez sélectionner un modèle."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_3()
		{
			// The trimmed name must be 1 to 250 characters, so whitespace-only input counts as
			// empty. f_Creation_Base stores the untrimmed text.
			if (txt_Nom_Planning.BoxText.Trim().Length == 0)
			{
				MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1874", "Vous devez saisir un nom pour ce planning."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (txt_Nom_Planning.BoxText.Trim().Length > 250)
			{
				MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1875", "Le nom saisi est trop long."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_4()
		{
			// Length is checked on the untrimmed text, so three spaces pass. The confirmation must
			// match exactly (ordinal, case-sensitive), with null treated as empty.
			if (txt_Definir_Pwd.BoxText.Length < 3)
			{
				MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1876", "Le mot de passe ne peut pas être composé de moins de 3 caractères."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (!String.Equals((txt_Definir_Pwd.BoxText ?? ""), (txt_Confirmer_Pwd.BoxText ?? ""), StringComparison.Ordinal))
			{
				MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1877", "Les deux mots de passe saisis ne correspondent pas."), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Controle_Etape_5()
		{
			return true;
		}

		/// <summary>
		/// Limits the type choice by licence offer. eTO_Bureau disables Industrie and selects
		/// Projet; eTO_WebProjet also disables Projet and selects Service. Any other offer leaves
		/// the radios as they are.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_1()
		{
			switch (_obag.Licence.Global.Type_Offre)
			{
				case eTypeOffre.eTO_Bureau:
					{
						rdo_Option_Type_Industrie.Enabled = false;
						rdo_Option_Type_Projet.Checked = true;
						break;
					}
				case eTypeOffre.eTO_WebProjet:
					{
						rdo_Option_Type_Industrie.Enabled = false;
						rdo_Option_Type_Projet.Enabled = false;
						rdo_Option_Type_Service.Checked = true;
						break;
					}
			}
			return true;
		}

		/// <summary>
		/// Rebuilds the template list each time step 2 is entered, so the selection goes back to
		/// the blank entry. Files are listed from
		/// StartupPath\DataInitServer\Model\&lt;language&gt;\&lt;type&gt;, e.g. the "projet" folder
		/// for the Projet radio. A missing folder leaves only the blank entry.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_2()
		{
			System.IO.DirectoryInfo oRepertoire;
			string Type_Rep;
			if (rdo_Option_Type_Industrie.Checked == true)
			{
				Type_Rep = "industrie";
			}
			else if (rdo_Option_Type_Projet.Checked == true)
			{
				Type_Rep = "projet";
			}
			else if (rdo_Option_Type_Service.Checked == true)
			{
				Type_Rep = "service";
			}
			else
			{
				// With no radio checked, the path ends at the language folder itself.
				Type_Rep = "";
			}
			oRepertoire = new System.IO.DirectoryInfo(Application.StartupPath + "\\DataInitServer\\Model\\" + _obag.Local.Language + "\\" + Type_Rep);
			lst_Etape2.Items.Clear();
			lst_Etape2.ValueMember = "NomFichier";
			lst_Etape2.DisplayMember = "NomFichier";
			// The blank entry is always added first, so the list is never empty and index 0 can
			// always be selected.
			lst_Etape2.Items.Add(new Fichier(null, _obag));
			if (oRepertoire.Exists)
			{
				foreach (System.IO.FileInfo oFichier in oRepertoire.GetFiles("*.mdpl2"))
					lst_Etape2.Items.Add(new Fichier(oFichier, null));
			}

			if (lst_Etape2.Items.Count > 0)
				lst_Etape2.SelectedIndex = 0;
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
			return true;
		}

		/// <summary>
		/// Creation runs on the UI thread. Back and Cancel are blocked, and Update() paints the
		/// panel before the work starts. On failure, Cancel is re-enabled with the caption
		/// "Annuler", so btnAnnuler_Click treats a press as a cancel. On success, the caption
		/// becomes "Terminer", which that handler treats as OK.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Action_Etape_5()
		{
			lbl_Msg_Fin_Etape.Visible = false;
			btnPrecedent.Visible = false;
			btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			btnAnnuler.Enabled = false;
			Update();
			if (!f_Creation_Base())
			{
				MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1878", "Une erreur s'est produite lors de la création de la base : opération annulée."), _obag.Local.GetText(Asy.Id_Res, "_#1879", "Création d'un planning"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				btnAnnuler.Enabled = true;
				return false;
			}
			f_Affiche_Titre_Etape(_ctEtapeMaximum);
			btnAnnuler.Enabled = true;
			lbl_Msg_Fin_Etape.Visible = true;
			prg_Database.Visible = false;
			lbl_Etape_Progression_Courante.Visible = false;
			lbl_Titre_Etape_5.Text = _obag.Local.GetText(Asy.Id_Res, "_#1881", "L'opération s'est déroulée avec succès.");
			lbl_Msg_Fin_Etape.Text = _obag.Local.GetText(Asy.Id_Res, "_#1882", "Votre planning est maintenant initialisé en mémoire.%1Utilisez la fonction « Enregistrer » lorsque vous souhaiterez enregistrer définitivement votre planning sur disque.", new string[] { Environment.NewLine });
			btnAnnuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#1058", "Terminer");
			prg_Database.Visible = false;
			lbl_Etape_Progression_Courante.Visible = false;
			return true;
		}

		/// <summary>
		/// The order of this sequence matters. The planning must exist before the admin user is
		/// added to its dsSysUser; base records are created only for the blank choice; the template
		/// then loads into the same planning; and the description is written after the import.
		/// Progress values 1, 2 and 3 mark the three setup stages, and the import counts on from 3.
		/// </summary>
		[System.Reflection.Obfuscation(Exclude = true)]
		private bool f_Creation_Base()
		{
			claFileInfo Fichier = new claFileInfo();
			// Industrie maps to eOrdonnancement, Projet to eMixte and Service to Service. If none
			// is checked, the enum default is used.
			eTypePlanning TypePlanning = default(eTypePlanning);
			if (rdo_Option_Type_Industrie.Checked == true)
			{
				TypePlanning = eTypePlanning.eOrdonnancement;
			}
			else if (rdo_Option_Type_Projet.Checked == true)
			{
				TypePlanning = eTypePlanning.eMixte;
			}
			else if (rdo_Option_Type_Service.Checked == true)
			{
				TypePlanning = eTypePlanning.Service;
			}

			prg_Database.Value = 1;
			lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1883", "Création du planning");
			lbl_Etape_Progression_Courante.Update();
			if (!f_Creation_Planning(TypePlanning))
			{
				System.Threading.Thread.Sleep(500);
				MessageBox.Show(this, _obag.Local.GetText(Asy.Id_Res, "_#1884", "Erreur lors de la création de la base"), _obag.Local.GetText(Asy.Id_Res, "_#1879", "Création d'un planning"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1885", "Création de l'utilisateur <Admin>");
			lbl_Etape_Progression_Courante.Update();
			prg_Database.Value = 2;
			// A false result only adds a pause, and creation continues.
			if (!f_Creer_Utilisateur())
			{
				System.Threading.Thread.Sleep(500);
			}

			// For the blank choice (null file), base records are created here because no template
			// import will supply them.
			if ((lst_Etape2.SelectedItem == null) || ((Fichier)lst_Etape2.SelectedItem).PropFichier == null)
			{
				if (!_oPlanning.Creation_Enregistrements_Base())
				{
					return false;
				}
			}

			lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1886", "Configuration du planning");
			lbl_Etape_Progression_Courante.Update();

			prg_Database.Value = 3;
			System.Threading.Thread.Sleep(500);
			if (!f_Importe_Fichier_DP2())
			{
				return false;
			}

			// The short description entered at step 3 is written after the import, so it is the
			// last value stored for the planning's description (its title, which the save-as
			// wizard proposes as the planning's name).
			_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description, txt_Nom_Planning.BoxText);
			_oPlanning.Recopie_Datasets();
			return true;
		}

		/// <summary>
		/// Handles the loader's stage events. Known codes set the label text, 1000 to 1002 are
		/// ignored, and other codes leave the text as it was. DoEvents lets the label repaint while
		/// loading runs on the UI thread.
		/// </summary>
		private void Etape_Progression(FichierEventArg e)
		{
			switch (e.Valeur)
			{
				case 1:
					lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1887", "Chargement du fichier principal");
					break;
				case 2002:
					lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1068", "Chargement des données");
					break;
				case 1000:
				case 1001:
				case 1002:
					break;
				case 2000:
					lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1888", "Décodage des informations");
					break;
				case 2001:
					lbl_Etape_Progression_Courante.Text = _obag.Local.GetText(Asy.Id_Res, "_#1889", "Chargement de l'entête de fichier");
					break;
			}
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Stops at Maximum, so increments beyond the announced count cannot push Value out of
		/// range, which ProgressBar rejects with an exception.
		/// </summary>
		private void Increment_Progression(FichierEventArg e)
		{
			if (prg_Database.Value < prg_Database.Maximum)
				prg_Database.Value += 1;
		}

		/// <summary>
		/// Resets to 3, the value f_Creation_Base leaves, so the loader's count restarts just after
		/// the three setup stages.
		/// </summary>
		private void Raz_Progression(FichierEventArg e)
		{
			prg_Database.Value = 3;
		}
		/// <summary>
		/// Keeps the first three units for setup. E.g. a loader reporting 10 gives Maximum 13,
		/// which is reached after 10 increments from 3.
		/// </summary>
		private void Set_Max_Progression(FichierEventArg e)
		{
			prg_Database.Maximum = 3 + e.Valeur;
		}

		/// <summary>
		/// Returns false when nothing is selected, and true without loading for the blank entry.
		/// For a template, the progress handlers are attached during Chargement. After a successful
		/// load, the planning is marked as file-based, flagged as a model when Type_Fichier parses
		/// to 1, given the template's path, and added to the recent documents.
		/// </summary>
		private bool f_Importe_Fichier_DP2()
		{
			claFileInfo Fichier = new claFileInfo();
			claFichierDP claFichierDP = new claFichierDP(_oPlanning, false);
			if (lst_Etape2.SelectedItem == null)
				return false;
			else if (((Fichier)lst_Etape2.SelectedItem).PropFichier == null)
				return true;
			claFichierDP.Etape_Progression += Etape_Progression;
			claFichierDP.Increment_Progression += Increment_Progression;
			claFichierDP.Raz_Progression += Raz_Progression;
			claFichierDP.Set_Max_Progression += Set_Max_Progression;
			if (!claFichierDP.Chargement((((Fichier)lst_Etape2.SelectedItem).PropFichier).FullName))
			{
				MessageBox.Show(this, claFichierDP.Message_Erreur, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			claFichierDP.Etape_Progression -= Etape_Progression;
			claFichierDP.Increment_Progression -= Increment_Progression;
			claFichierDP.Raz_Progression -= Raz_Progression;
			claFichierDP.Set_Max_Progression -= Set_Max_Progression;
			_oPlanning.FileInfo.Est_Fichier = true;
			// double.Parse follows the current culture and throws if Type_Fichier is not numeric.
			if (double.Parse(claFichierDP.Type_Fichier) == 1)
			{
				_oPlanning.Est_Modele = true;
			}
			else
			{
				_oPlanning.Est_Modele = false;
			}
			_oPlanning.FileInfo.FilePath = ((Fichier)lst_Etape2.SelectedItem).PropFichier.FullName;
			_obag.UserGlobalSettings.AddDocRecent(_oPlanning.FileInfo);
			return true;
		}

		/// <summary>
		/// Any exception from construction, Nouveau or compiler setup gives false. If the exception
		/// comes after the constructor, _oPlanning still holds the new object.
		/// </summary>
		private bool f_Creation_Planning(eTypePlanning p_TypePlanning = eTypePlanning.eOrdonnancement)
		{
			try{
				_oPlanning = new ClaAppPlanning(_obag, false);
				_oPlanning.Nouveau(p_TypePlanning);
				_oPlanning.Compilateur = new claDPCompilateur(_oPlanning.MethodesCalculPlanning, _obag);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the admin account as row ID_USER 0, updating that row if the new planning already
		/// has it and adding it otherwise. The password column ends up holding the encrypted form
		/// of the untrimmed text, replacing the trimmed value set first. A failed encryption throws
		/// instead of returning false.
		/// </summary>
		private bool f_Creer_Utilisateur()
		{
			dsSysUser.SYS_USERRow User;
			bool AddRow = false;
			ClaCryptographie oCryptage = new ClaCryptographie("<encryption-key>", "<encryption-iv>");

			User = _oPlanning.dsSysUser.SYS_USER.FindByID_USER(0);

			if (User == null)
			{
				User = _oPlanning.dsSysUser.SYS_USER.NewSYS_USERRow();
				AddRow = true;
			}

			User.ID_USER = 0;
			User.FLAG_ACTIF = true;
			User.NOM = "Administrateur";
			User.PRENOM = "";
			User.LOGIN = "admin";
			User.PASSWORD = txt_Definir_Pwd.BoxText.Trim();
			User.PRIVILEGES = 31L;
			User.NIVEAU_ACCES_PLANNING = (short)4;
			User.EMAIL = "";
			User.ID_MODE_AFFICHAGE_DEFAUT = 1;

			if (oCryptage.EncrypteChaine(txt_Definir_Pwd.BoxText))
			{
				User.PASSWORD = oCryptage.ChaineEncryptee;
			}
			else
			{
				throw new Exception("Error While Cripting password");
			}

			// A new row is added to the table only after all its columns are set.
			if (AddRow)
			{
				_oPlanning.dsSysUser.SYS_USER.AddSYS_USERRow(User);
			}
			return true;
		}

		/// <summary>
		/// Focus then goes to the first field of whichever step is current, which is the same step
		/// if its check failed.
		/// </summary>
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
		/// On step 1 the form closes without a prompt and without setting DialogResult here. Before
		/// step 5, or on step 5 while the caption is still "Annuler", a Yes answer closes with
		/// Cancel and No keeps the form open. On step 5 showing "Terminer", the form closes with
		/// OK.
		/// </summary>
		private void btnAnnuler_Click(object sender, EventArgs e)
		{
			if (_intEtapeCourante != 1)
			{
				string strTitre = _obag.Local.GetText(Asy.Id_Res, "_#1890", "Confirmation annulation");
				string strTexte = _obag.Local.GetText(Asy.Id_Res, "_#1891", "Etes-vous sûr de vouloir annuler la création du planning ?");
				// The caption is compared in the current culture, ignoring case, kana type and
				// width. The single | evaluates both operands.
				if (!(_intEtapeCourante == 5) | (String.Compare((btnAnnuler.Text ?? ""), (_obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler") ?? ""), System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0))
				{
					if (MessageBox.Show(this, strTexte, strTitre, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						this.DialogResult = DialogResult.Cancel;
					}
					else
						return;
				}
				else
				{
					this.DialogResult = DialogResult.OK;
				}
			}
			Close();
		}

		private void txt_Import_RightButtonClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Escape acts like Cancel. Enter moves focus to the next control, without wrapping, when a
		/// VSTextBox has focus on a panel with more than one editable text box. Otherwise Enter
		/// advances the step, except on the last step, where it does nothing.
		/// </summary>
		private void frmDialogAssistantCreation_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				btnAnnuler_Click(this, EventArgs.Empty);
			}
			else if (e.KeyCode == Keys.Enter)
			{
				if (object.Equals(ActiveControl.GetType(), typeof(CalreVo.Controls.VSTextBox)) && f_PanelCourant_contient_plusieurs_champs())
				{
					SelectNextControl(ActiveControl, true, false, true, false);
				}
				else if (_intEtapeCourante < _ctEtapeMaximum)
				{
					f_Etape_Suivante();
					f_Etape_Active_Controle(_intEtapeCourante);
				}
			}
		}

		private void lbl_Titre_Etape_MouseDown(object sender, MouseEventArgs e)
		{
			_lastPoint = new Point(e.X, e.Y);
		}

		/// <summary>
		/// Only left-button drags move the window. The new location is the screen point of the
		/// cursor minus the grab offset, computed in the label's coordinates.
		/// </summary>
		private void lbl_Titre_Etape_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				this.SuspendLayout();
				this.Location = ((Control)sender).PointToScreen(new Point(e.X - _lastPoint.X, e.Y - _lastPoint.Y));
			}
		}
		/// <summary>
		/// Repaints the form when it is activated and when it is moved.
		/// </summary>
		private void frmFichiersRecents_Activated(object sender, EventArgs e)
		{
			this.Refresh();
		}

		private void frmFichiersRecents_Move(object sender, EventArgs e)
		{
			this.Refresh();
		}
	}
}
