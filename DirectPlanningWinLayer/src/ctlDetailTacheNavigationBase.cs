/*
 * Draws a task-navigation button: a coloured panel with a progress bar, a machine label and an
 * arrow button, fed by one or more StructureItem entries through Initialiser. Initialiser sets the
 * colours, tooltips and progress state, and fills the popup list of tasks through ChargerListe. A
 * click on the panel starts a 200 ms timer, and a double click stops it first. So a single click
 * opens the popup list, while a double click or the arrow button goes straight to the first task.
 * Choosing an item in the popup, or a direct move, raises EventDeplacement with the chosen task
 * id.
 */
#pragma warning disable IDE1006
using DirectPlanning;
using DirectPlanning.WinLayer.My;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace DirectPlanning.WinLayer;

[Microsoft.VisualBasic.CompilerServices.DesignerGeneratedAttribute]
public class ctlDetailTacheNavigationBase : UserControl
{

	// UserControl écrase la méthode Dispose pour nettoyer la liste des composants.
	[System.Diagnostics.DebuggerNonUserCode()]
	protected override void Dispose(bool disposing)
	{
		// The handlers are detached before each object is disposed, so the disposed popup and
		// timer no longer call back into this control. The base Dispose runs in the finally block
		// even if one of these calls throws.
		try
		{
			if (disposing && components is not null)
			{
				components.Dispose();
			}
			if (disposing)
			{
				if (_oPopupListeTaches is not null)
				{
					_oPopupListeTaches.eventClick -= f_ClickItem;
					_oPopupListeTaches.Dispose();
				}
				if (_timerClic is not null)
				{
					_timerClic.Tick -= TimerClic_Tick;
					_timerClic.Dispose();
				}
			}
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	// Requise par le Concepteur Windows Form
	private System.ComponentModel.IContainer components;
	internal System.Windows.Forms.Button btn_Gamme_Action;
	private System.Windows.Forms.Panel _Panel1;
	internal ctlDetailTacheNavigationEtatAvancement CtrlEtatAvancement;
	internal System.Windows.Forms.ToolTip ToolTip1;

	// REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
	// Elle peut être modifiée en utilisant le Concepteur Windows Form.  
	// Ne la modifiez pas en utilisant l'éditeur de code.
	[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.btn_Gamme_Action = new System.Windows.Forms.Button();
		this.btn_Gamme_Action.Click += new EventHandler(Btn_gamme_Action_Click);
		this._Panel1 = new Panel();
		this._Panel1.Paint += new PaintEventHandler(Panel1_Paint);
		this._Panel1.Click += new EventHandler(Panel1_MouseDown);
		this._Panel1.DoubleClick += new EventHandler(Panel1_DoubleClick);
		this.ToolTip1 = new ToolTip(this.components);
		this.CtrlEtatAvancement = new ctlDetailTacheNavigationEtatAvancement();
		this._Panel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// btn_Gamme_Action
		// 
		this.btn_Gamme_Action.Image = My.Resources.Images.fleche_set1_Next16;
		this.btn_Gamme_Action.Location = new System.Drawing.Point(106, 6);
		this.btn_Gamme_Action.Name = "btn_Gamme_Action";
		this.btn_Gamme_Action.Size = new System.Drawing.Size(42, 23);
		this.btn_Gamme_Action.TabIndex = 3;
		this.ToolTip1.SetToolTip(this.btn_Gamme_Action, "Aller directement sur la tâche :");
		this.btn_Gamme_Action.UseVisualStyleBackColor = true;
		// 
		// _Panel1
		// 
		this._Panel1.BackColor = System.Drawing.Color.LemonChiffon;
		this._Panel1.Controls.Add(this.CtrlEtatAvancement);
		this._Panel1.Controls.Add(this.btn_Gamme_Action);
		this._Panel1.Dock = DockStyle.Fill;
		this._Panel1.Location = new System.Drawing.Point(0, 0);
		this._Panel1.Margin = new Padding(0);
		this._Panel1.Name = "_Panel1";
		this._Panel1.Size = new System.Drawing.Size(157, 38);
		this._Panel1.TabIndex = 5;
		this.ToolTip1.ShowAlways = true;
		// 
		// CtrlEtatAvancement
		// 
		this.CtrlEtatAvancement.BackColor = System.Drawing.Color.Transparent;
		this.CtrlEtatAvancement.Location = new System.Drawing.Point(1, 1);
		this.CtrlEtatAvancement.Margin = new Padding(0);
		this.CtrlEtatAvancement.Name = "CtrlEtatAvancement";
		this.CtrlEtatAvancement.Size = new System.Drawing.Size(154, 4);
		this.CtrlEtatAvancement.TabIndex = 5;
		// 
		// ctlDetailTacheNavigationBase
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.Controls.Add(this._Panel1);
		this.DoubleBuffered = true;
		this.Name = "ctlDetailTacheNavigationBase";
		this.Size = new System.Drawing.Size(157, 38);
		this._Panel1.ResumeLayout(false);
		this.Resize += new EventHandler(ctlDetailTacheNavigationBase_Resize);
		this.ResumeLayout(false);
	}

	#region Delegates

	/// <summary>
	/// Raised with the id of the task to move to, from a popup item or from a direct move.
	/// </summary>
	public delegate void EventDeplacementEventHandler(object sender, long Tacheid);

	public delegate void BoutonNavigationTache_ClicDelegateEventHandler(ctlDetailTacheNavigationBase emeteur, eDeplacementDestination deplacement, long tacheId);

	public delegate void BoutonNavigationTache_ResizeDelegateEventHandler();
	#endregion

	#region Constants

	/// <summary>
	/// Gap in pixels used on each side of the button and the label in f_UpdatePositions.
	/// </summary>
	private const short PADDING_HORIZONTAL_ELEMENTS = 7;
	#endregion

	#region Properties

	public virtual Panel Panel1
	{
		// Replacing the panel moves the Paint, Click and DoubleClick handlers from the old panel
		// to the new one, so each panel is wired once.
		[MethodImpl(MethodImplOptions.Synchronized)]
		get
		{
			return _Panel1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (_Panel1 is not null)
			{
				_Panel1.Paint -= Panel1_Paint;
				_Panel1.Click -= Panel1_MouseDown;
				_Panel1.DoubleClick -= Panel1_DoubleClick;
			}

			_Panel1 = value;
			if (_Panel1 is not null)
			{
				_Panel1.Paint += Panel1_Paint;
				_Panel1.Click += Panel1_MouseDown;
				_Panel1.DoubleClick += Panel1_DoubleClick;
			}
		}
	}
	public claBag Bag
	{
		get
		{
			return _oBag;
		}
		set
		{
			_oBag = value;
		}
	}
	public eDeplacementDestination Deplacement
	{
		get
		{
			return _deplacement;
		}
		set
		{
			_deplacement = value;
		}
	}
	public string LibelleMachine
	{
		get
		{
			return _strLibelleMachine;
		}
		set
		{
			_strLibelleMachine = value;
			// Repaints at once so the panel shows the new label.
			Refresh();
		}
	}
	public Bitmap ImageBouton
	{
		get
		{
			return (Bitmap)btn_Gamme_Action.Image;
		}
		set
		{
			btn_Gamme_Action.Image = value;
		}
	}
	public bool BoutonAGauche
	{
		get
		{
			return _blnBoutonAGauche;
		}
		set
		{
			_blnBoutonAGauche = value;
			f_UpdatePositions();
		}
	}
	public frmPopupNavigationListeTache Liste
	{
		get
		{
			return _oPopupListeTaches;
		}
		set
		{
			_oPopupListeTaches = value;
		}
	}
	public int PremiereTacheID
	{
		get
		{
			return _intPremiereTacheId;
		}
	}
	/// <summary>
	/// Hides the base Enabled, so the control itself stays enabled and only the arrow button is
	/// switched off. The panel click handlers check _enabled instead. The layout is recomputed only
	/// when enabling.
	/// </summary>
	public new bool Enabled
	{
		get
		{
			return _enabled;
		}
		set
		{
			_enabled = value;
			btn_Gamme_Action.Enabled = value;
			if (_enabled)
			{
				f_UpdatePositions();
			}
		}
	}

	#endregion

	#region Variables

	private claBag _oBag;

	private bool _blnBoutonAGauche = false;
	// position du bouton

	private eDeplacementDestination _deplacement;

	private frmPopupNavigationListeTache _oPopupListeTaches;
	private int _intPremiereTacheId = 0;
	/// <summary>
	/// Localized direction phrase such as "previous task", chosen in Initialiser and reused in its
	/// tooltips.
	/// </summary>
	private string _dirTexte = string.Empty;
	/// <summary>
	/// BackColor captured in the constructor and restored by Reset.
	/// </summary>
	private Color _colCouleurDebut;

	public event EventDeplacementEventHandler EventDeplacement;
	public event BoutonNavigationTache_ClicDelegateEventHandler BoutonNavigationTache_ClicDelegate;

	public event BoutonNavigationTache_ResizeDelegateEventHandler BoutonNavigationTache_ResizeDelegate;

	private eDeplacementDestination _eDirectionBase;
	private bool _enabled;
	/// <summary>
	/// Delay in milliseconds between a panel click and its action, which leaves time for a double
	/// click to cancel it.
	/// </summary>
	private const short INTERVAL_CLIC_DBCLIC = 200;

	private Timer _timerClic;
	/// <summary>
	/// Area where Panel1_Paint draws the machine label; f_UpdatePositions resizes and moves it.
	/// </summary>
	private Rectangle _rectLibelleMachine;
	private string _strLibelleMachine;
	#endregion

	#region Constructor/Destructor

	public ctlDetailTacheNavigationBase() : base()
	{
		InitializeComponent();
		// The label area starts at x 3, y 12 with size 97 by 13, and is moved once a resize
		// triggers f_UpdatePositions.
		_rectLibelleMachine = new Rectangle(3, 12, 97, 13);
		this._oPopupListeTaches = new frmPopupNavigationListeTache();
		this._oPopupListeTaches.eventClick += f_ClickItem;

		this._colCouleurDebut = BackColor;
		this._timerClic = new System.Windows.Forms.Timer() { Interval = INTERVAL_CLIC_DBCLIC };
		this._timerClic.Tick += TimerClic_Tick;

		// Assigning the panel through the property removes the handlers that InitializeComponent
		// attached and adds them back, so each handler is attached only once.
		this.Panel1 = _Panel1;

		this._Panel1.Name = "Panel1";
	}

	public new void Dispose()
	{
		if (_oPopupListeTaches is not null)
		{
			_oPopupListeTaches.eventClick -= f_ClickItem;
			_oPopupListeTaches.Dispose();
		}
		// Liste returns _oPopupListeTaches, which the lines above have just disposed.
		Liste.Vider();
		this._timerClic.Tick -= TimerClic_Tick;
		this._timerClic.Dispose();

		base.Dispose();
	}

	~ctlDetailTacheNavigationBase()
	{

	}

	#endregion

	#region Events Timers

	private void TimerClic_Tick(object sender, EventArgs e)
	{
		// Stopped first so the action runs once for each click. The default argument opens the
		// popup list.
		this._timerClic.Stop();
		DeplacerPremiereTache();
	}

	#endregion

	#region Methods

	/// <summary>
	/// An empty list adds nothing, not even its separator. Items are shown in order of start date,
	/// earliest first, in a sorted copy, so the caller's list keeps its order. Each item gets its
	/// tooltip text before it is added to the popup list, and its state is set after.
	/// </summary>
	public void AfficherGroupeElement(List<StructureItem> p_lstStructures, string p_nomSeparateur)
	{
		if (p_lstStructures.Count > 0)
		{
			this.Liste.AjouterSeparateur(p_nomSeparateur);
			List<StructureItem> structures = p_lstStructures.OrderBy(item => item.DateDebutTache).ToList();
			for (int i = 0, loopTo = structures.Count - 1; i <= loopTo; i++)
			{
				StructureItem o_StructureItem = structures[i];
				ctlDetailTacheNavigationListeTachesItem eventNavigationListeTacheItem = new ctlDetailTacheNavigationListeTachesItem()
				{
					LibelleMachine = o_StructureItem.LibelleMachine,
					DateDebutTache = o_StructureItem.DateDebutTache.ToString("dd/MM HH:mm"),
					LibelleTache = o_StructureItem.LibelleTache,
					TacheId = o_StructureItem.TacheId,
					CouleurFondB = o_StructureItem.Couleur
				};
				eventNavigationListeTacheItem.FixerInformationsToolTip(o_StructureItem.ObtenirTexteInformations());
				this.Liste.AjouterItemTache(eventNavigationListeTacheItem);
				eventNavigationListeTacheItem.FixerEtat(o_StructureItem.EtatTache, o_StructureItem.EtatAvancement);
			}
		}
	}

	public void ChargerListe(List<StructureItem> p_lstStructureItem, StructureSeparateurTaches p_oSepTaches)
	{
		if (p_lstStructureItem.Count > 0)
		{
			this.Liste.Vider();
			// The first task is taken from the caller's order, before any sorting by date. The
			// long id is cast to int.
			_intPremiereTacheId = (int)p_lstStructureItem[0].TacheId;
			f_MettreAjourAffichageListe(p_lstStructureItem, p_oSepTaches);
		}
	}

	public void Initialiser(List<StructureItem> p_oStructureItems, DonneesBoutonNavigation p_oDonnesBouton, StructureSeparateurTaches p_oStructureSepTaches, eDeplacementDestination p_eDeplacement)
	{
		ToolTip1.RemoveAll();

		Panel1.BackColor = p_oDonnesBouton.couleur;

		// Reads Deplacement as the caller left it, so the caller has to set it before this call.
		// When it is Deplace, no case matches and _dirTexte keeps its earlier value.
		_eDirectionBase = this.Deplacement;

		switch (_eDirectionBase)
		{
			case eDeplacementDestination.PREMIERE:
				{
					_dirTexte = _oBag.Local.GetText(Asy.Id_Res, "_#4082", "première tâche");
					break;
				}
			case eDeplacementDestination.Precedent:
				{
					_dirTexte = _oBag.Local.GetText(Asy.Id_Res, "_#4083", "tâche précédente");
					break;
				}
			case eDeplacementDestination.Suivant:
				{
					_dirTexte = _oBag.Local.GetText(Asy.Id_Res, "_#4084", "tâche suivante");
					break;
				}
			case eDeplacementDestination.DERNIERE:
				{
					_dirTexte = _oBag.Local.GetText(Asy.Id_Res, "_#4085", "dernière tâche");
					break;
				}
		}
		// il y a une information donc un affichage
		if (p_oStructureItems.Count >= 1)
		{
			ChargerListe(p_oStructureItems, p_oStructureSepTaches);
			Enabled = true;
			// The three counts feed the multi-task tooltip, and etatterminee is also compared with
			// the total below.
			short etatterminee = (short)p_oStructureItems.Where(structure => structure.EtatTache == EtatTache.Terminee).Select(structure => structure.EtatTache).ToList().Count;
			short etatencours = (short)p_oStructureItems.Where(structure => structure.EtatTache == EtatTache.Commencee).Select(structure => structure.EtatTache).ToList().Count;
			short etatnoncommence = (short)p_oStructureItems.Where(structure => structure.EtatTache == EtatTache.NonCommencee).Select(structure => structure.EtatTache).ToList().Count;
			var avancements = p_oStructureItems.Where(structure => structure.EtatTache == EtatTache.Commencee).Select(structure => structure.EtatAvancement).ToList();
			// The lowest progress among started tasks, for example 30 when the started tasks are
			// at 30 and 70. It stays 0 when none is started.
			short min_avancement = 0;
			if (avancements.Count > 0)
				min_avancement = avancements.Min();
			// it y a une ou plusieurs informations
			if (p_oStructureItems.Count > 1)
			{
				// With several tasks, Deplace makes the button and a double click open the list
				// instead of moving directly.
				Deplacement = eDeplacementDestination.Deplace;
				p_oDonnesBouton.libeleMachine = _oBag.Local.GetText(Asy.Id_Res, "_#4086", "%1 tâches", p_oStructureItems.Count.ToString());
				p_oDonnesBouton.couleur = default(Color);
				// fond du panel

				Panel1.BackColor = Color.FromArgb(255, 255, 250, 205);

				// etat d'avancement des tâches
				if (etatencours >= 1)
				{
					CtrlEtatAvancement.FixerEtat(EtatTache.Commencee, min_avancement);
					if (etatnoncommence >= 1)
					{
						// Called after the Commencee state, so a mix of started and not-started
						// tasks shows as not started.
						CtrlEtatAvancement.FixerEtat(EtatTache.NonCommencee, 0);
					}
				}
				else
				{
					CtrlEtatAvancement.FixerEtat(EtatTache.NonCommencee, 0);
				}

				ToolTip1.SetToolTip(this.Panel1, f_GetToolTipInfos(etatnoncommence, etatencours, etatterminee));
				ToolTip1.SetToolTip(this.btn_Gamme_Action, f_GetToolTipInfos(etatnoncommence, etatencours, etatterminee));
			}
			else
			{
				// il y a une seule information
				Deplacement = p_eDeplacement;
				if (p_oStructureItems[0].EtatTache == EtatTache.Commencee)
				{
					CtrlEtatAvancement.FixerEtat(EtatTache.Commencee, p_oStructureItems[0].EtatAvancement);
				}
				else if (p_oStructureItems[0].EtatTache == EtatTache.Terminee)
				{
					CtrlEtatAvancement.FixerEtat(EtatTache.Terminee, 100);
				}
				else
				{
					CtrlEtatAvancement.FixerEtat(EtatTache.NonCommencee, 0);
				}
				ToolTip1.SetToolTip(this.btn_Gamme_Action, _oBag.Local.GetText(Asy.Id_Res, "_#4087", "Naviguer directement vers la %1 sur %2", _dirTexte, p_oStructureItems[0].LibelleMachine));

				// informations de la tâche

				string infoStatut = p_oStructureItems[0].ObtenirTexteInformations();
				this.ToolTip1.SetToolTip(this._Panel1, infoStatut);
			}
			// When every task is finished, for one task or many, this replaces the progress state
			// set above and turns the panel white.
			if (etatterminee == p_oStructureItems.Count)
			{
				CtrlEtatAvancement.FixerEtat(EtatTache.Terminee, 100);
				this.Panel1.BackColor = Color.White;
			}
		}
		else
		{
			// il n'y a aucune information donc pas d'affichage

			Enabled = false;

			// info tooltip
			string libelleInfo = _oBag.Local.GetText(Asy.Id_Res, "_#4088", "Aucune %1", _dirTexte);
			this.ToolTip1.SetToolTip(this.Panel1, libelleInfo);
			this.ToolTip1.SetToolTip(this.btn_Gamme_Action, libelleInfo);
			CtrlEtatAvancement.FixerEtat(EtatTache.NonCommencee, 0);
			p_oDonnesBouton.libeleMachine = _oBag.Local.GetText(Asy.Id_Res, "_#4089", "Aucune tâche");
			p_oDonnesBouton.dateDebut = string.Empty;
		}
		// Whatever text the branches above set, the label then shows it.
		_strLibelleMachine = p_oDonnesBouton.libeleMachine;
		Refresh();
	}

	public void OuvrirListePopup()
	{
		// positionne la liste par la gauche de la fenetre, si le bouton est à droite (ou en bas de la fenetre)

		Point oOrigineHotline = Parent.PointToScreen(Location);

		// Places the popup so its bottom edge overlaps the control's top edge by one pixel.
		oOrigineHotline.Y = oOrigineHotline.Y - (_oPopupListeTaches.Height - 1);

		int i_decalageGauche = 120;
		_oPopupListeTaches.Width = this.Width;

		// si le bouton est a droite, on affiche vers la gauche

		if (!BoutonAGauche)
		{
			// The popup is widened by 120 below. For example, a control at screen x 500 with width
			// 157 gets a popup at x 380 with width 277, so both right edges sit at 657.
			oOrigineHotline.X = oOrigineHotline.X - i_decalageGauche;
		}

		_oPopupListeTaches.Location = oOrigineHotline;

		// on élargit le menu
		_oPopupListeTaches.Width += i_decalageGauche;
		_oPopupListeTaches.Show();
	}

	public void Reset()
	{
		// Restores the control's BackColor, not the panel's, and clears the label without forcing
		// a repaint.
		BackColor = _colCouleurDebut;
		_strLibelleMachine = string.Empty;
	}

	private void f_ClickItem(long p_lngidTache)
	{
		EventDeplacement?.Invoke(this, p_lngidTache);
	}

	private void f_MettreAjourAffichageListe(List<StructureItem> p_lstStructuresItem, StructureSeparateurTaches p_oSepTachesStructure)
	{
		var l_surLaBranche = p_lstStructuresItem.Where(x => x.blnSurLaBranche).ToList();
		var l_autreBranche = p_lstStructuresItem.Where(x => x.blnSurLaBranche == false).ToList();

		// Separators are dropped when every task is on the branch. The struct is passed by value,
		// so this change stays local to the method.
		if (p_oSepTachesStructure.AfficherSeparateursListe && l_autreBranche.Count == 0)
			p_oSepTachesStructure.AfficherSeparateursListe = false;

		this.Liste.AfficherSeparateurs = p_oSepTachesStructure.AfficherSeparateursListe;

		// on tri les tâches grâce aux infos contenues dans la tâche actuelle
		AfficherGroupeElement(l_surLaBranche, p_oSepTachesStructure.LibelleSurBranche);
		AfficherGroupeElement(l_autreBranche, p_oSepTachesStructure.LibelleAutreBranche);

		this.Liste.ActualiserTaille();
	}

	private void f_UpdatePositions()
	{
		// Centres the button vertically. With a height of 38 and a button height of 23, 19 - 11.5
		// = 7.5 rounds to 8, since Math.Round rounds halves to even.
		btn_Gamme_Action.Location = new Point(btn_Gamme_Action.Location.X, System.Convert.ToInt32(System.Math.Round(Height / 2.0 - btn_Gamme_Action.Height / 2.0)));
		// on déplace le bouton à la fin

		if (_blnBoutonAGauche)
		{
			btn_Gamme_Action.Left = PADDING_HORIZONTAL_ELEMENTS;

			// on ajuste la largeur du texte pour aligner avec le fond

			_rectLibelleMachine.Location = new Point(PADDING_HORIZONTAL_ELEMENTS + btn_Gamme_Action.Width + PADDING_HORIZONTAL_ELEMENTS, _rectLibelleMachine.Location.Y);
			// With width 157 and a 42-pixel button, the label starts at 56 and is 157 - 7 - 42 - 7
			// - 7 = 94 wide.
			_rectLibelleMachine.Width = Width - PADDING_HORIZONTAL_ELEMENTS - btn_Gamme_Action.Width - PADDING_HORIZONTAL_ELEMENTS - PADDING_HORIZONTAL_ELEMENTS;
		}
		else
		{
			// With width 157, the button's left edge is at 108 and the label takes x 7 with the
			// same 94-pixel width.
			btn_Gamme_Action.Left = Width - PADDING_HORIZONTAL_ELEMENTS - btn_Gamme_Action.Width;

			// on ajuste la largeur du texte pour aligner avec le fond

			_rectLibelleMachine.Location = new Point(PADDING_HORIZONTAL_ELEMENTS, _rectLibelleMachine.Location.Y);
			_rectLibelleMachine.Width = Width - PADDING_HORIZONTAL_ELEMENTS - btn_Gamme_Action.Width - PADDING_HORIZONTAL_ELEMENTS - PADDING_HORIZONTAL_ELEMENTS;
		}

		Invalidate();
	}

	private void Btn_gamme_Action_Click(object sender, EventArgs e)
	{
		DeplacerPremiereTache(false);
	}

	private void DeplacerPremiereTache(bool p_ouvrirPopup = true)
	{
		// The non-short-circuit | evaluates both operands. Together they open the list whenever
		// several tasks are grouped or a popup is asked for. Otherwise the method hides the list
		// and moves to the first task.
		if (_deplacement == eDeplacementDestination.Deplace | p_ouvrirPopup)
		{
			OuvrirListePopup();
		}
		else
		{
			this.Liste.Hide();
			EventDeplacement?.Invoke(this, _intPremiereTacheId);
		}
	}

	private string f_GetToolTipInfos(short p_shortNbTachesNonCommmences, short p_shortNbTachesCommences, short p_shortNbTachesTermines)
	{
		// Arguments are passed in this order: not started, started, finished.
		return _oBag.Local.GetText(Asy.Id_Res, "_#4090", "%1 tâche(s) non commencée(s) %/%2 tâche(s) commencée(s) %/%3 tâche(s) terminée(s)", p_shortNbTachesNonCommmences.ToString(), p_shortNbTachesCommences.ToString(), p_shortNbTachesTermines.ToString());
	}

	private void ctlDetailTacheNavigationBase_Resize(object sender, EventArgs e)
	{
		// The progress bar sits at x 1, so a width of Width - 2 keeps a one-pixel margin on each
		// side.
		CtrlEtatAvancement.Width = Width - 2;

		f_UpdatePositions();
	}

	private void Panel1_Paint(object sender, PaintEventArgs e)
	{
		// Draws the grey border around the whole control area, then the label. The font is created
		// and disposed on each paint.
		ControlPaint.DrawBorder(e.Graphics, DisplayRectangle, Color.FromArgb(255, 173, 173, 173), ButtonBorderStyle.Solid);

		// le nom de la machine
		Font fontLibelle = new Font("Microsoft Sans Serif", 8.0f, FontStyle.Regular);
		TextFormatFlags flags = TextFormatFlags.VerticalCenter;
		if (!_enabled)
		{
			// When disabled, the "no task" text is also centred horizontally.
			flags = TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
		}
		TextRenderer.DrawText(e.Graphics, _strLibelleMachine, fontLibelle, _rectLibelleMachine, Color.Black, flags);
		fontLibelle.Dispose();
	}

	// la navigation bouton
	private void Panel1_MouseDown(object sender, EventArgs e)
	{
		if (_enabled)
		{
			// Starts the click delay; a double click within 200 ms stops the timer before it
			// fires.
			this._timerClic.Start();
		}
	}

	private void Panel1_DoubleClick(object sender, EventArgs e)
	{
		if (_enabled)
		{
			this._timerClic.Stop();
			// Moves directly, or opens the list when several tasks are grouped.
			DeplacerPremiereTache(false);
		}
	}

	#endregion
}

public struct StructureSeparateurTaches
{
	/// <summary>
	/// Backing field of AfficherSeparateursListe.
	/// </summary>
	private bool ik;

	public bool AfficherSeparateursListe
	{
		readonly get
		{
			return this.ik;
		}
		set
		{
			this.ik = value;
		}
	}

	public string LibelleSurBranche;
	public string LibelleAutreBranche;
}
public struct StructureItem
{
	/// <summary>
	/// Holds the localization source used by ObtenirTexteInformations, and is set only by the
	/// constructor that takes a claBag.
	/// </summary>
	private claBag _oBag;

	public System.Drawing.Color Couleur { get; set; }

	public string LibelleMachine { get; set; }

	public string LibelleTache { get; set; }

	public System.DateTime DateDebutTache { get; set; }

	public long TacheId { get; set; }

	public short EtatAvancement { get; set; }

	public EtatTache EtatTache { get; set; }

	public bool blnSurLaBranche { get; set; }

	/// <summary>
	/// Sets defaults: white colour, empty labels, DateTime.MinValue, id -1, not started, and not on
	/// the branch.
	/// </summary>
	public StructureItem(claBag p_oBag)
	{
		this._oBag = p_oBag;

		this.Couleur = System.Drawing.Color.White;
		this.LibelleMachine = string.Empty;
		this.LibelleTache = string.Empty;
		this.DateDebutTache = DateTime.MinValue;
		this.TacheId = -1;
		this.EtatAvancement = 0;
		this.EtatTache = EtatTache.NonCommencee;
		this.blnSurLaBranche = false;
	}

	public string ObtenirTexteInformations()
	{
		string etatInfo = string.Empty;
		switch (this.EtatTache)
		{
			case EtatTache.NonCommencee:
				{
					etatInfo = _oBag.Local.GetText(Asy.Id_Res, "_#3582", "Non Commencée");
					break;
				}
			case EtatTache.Commencee:
				{
					etatInfo = _oBag.Local.GetText(Asy.Id_Res, "_#3581", "Commencée");
					// A started task with progress above 0 is shown with the "in progress" label
					// instead of "started".
					if (this.EtatAvancement > 0)
					{
						etatInfo = _oBag.Local.GetText(Asy.Id_Res, "_#3583", "En cours");
					}
					break;
				}
			case EtatTache.Terminee:
				{
					etatInfo = _oBag.Local.GetText(Asy.Id_Res, "_#2370", "Terminée");
					break;
				}
		}
		// Adds a percentage after the localized text, for example " (45%)" for a started task at
		// 45. A started task at 0 gets no suffix.
		string infoStatut = this.EtatTache == EtatTache.Commencee && this.EtatAvancement > 0 ? " (" + this.EtatAvancement.ToString() + "%)" : "";
		return _oBag.Local.GetText(Asy.Id_Res, "_#4091", "Machine : %1 %/%2 %/Date de début : %3 %/Statut : %4", this.LibelleMachine, this.LibelleTache, this.DateDebutTache.ToString(), etatInfo) + infoStatut;
	}
}
