/*
 * Edits a finish-to-start link between a source task and a destination task. One signed record
 * value, DUREE_LIEN, holds either a minimum lag (zero or positive) or a maximum overlap
 * (negative). Formulaire_Configurer either creates a record through the link management object or
 * loads one through a factory. It then fills the passage and setup durations from the source task,
 * maps DUREE_LIEN onto the radio buttons and boxes, and sets the read-only states for the entry
 * mode. On save, Formulaire_Saisie_Valider writes the boxes back into the record before asking the
 * management object to validate it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DirectPlanning.AppLayer;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailLien2
	{
		/// <summary>
		/// Only builds the designer controls. Unlike the other constructor, it sets no window title
		/// text and creates no link management object here.
		/// </summary>
		public frmDetailLien2()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the localized title and creates the claAppGestionLien that every other method
		/// reaches through _oClassGestion or ClasseGestion.
		/// </summary>
		public frmDetailLien2(claBag p_oBag, ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent) : base(p_oBag, p_oPlanning, p_frmListeParent)
		{
			_strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#1574", "Lien fin-début");
			// Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			_oClassGestion = new claAppGestionLien(_oBag, _oPlanning);
		}
		
		/// <summary>
		/// Typed view over the base field: a null field gives null, and a field holding another
		/// type throws at the cast.
		/// </summary>
		public claAppGestionLien ClasseGestion
		{
			get
			{
				return (claAppGestionLien) _oClassGestion;
			}
		}

		protected override void Formulaire_Localiser()
		{
			base.Formulaire_Localiser();
			// Any language other than French, compared without regard to case, width or kana, gets
			// the English diagrams. Service plannings use a different overlap diagram from other
			// plannings.
			if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(_oBag.Local.Language.ToUpper(), "FR", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreKanaType) != 0)
			{
				if (_oPlanning.Type_Planning == eTypePlanning.Service)
				{
					pic_Chevauchement.BackgroundImage = My.Resources.Images.Lien_Chevauchement_En;
				}
				else
				{
					pic_Chevauchement.BackgroundImage = My.Resources.Images.Lien_Chevauchement_Projet_En;
				}
				pic_Decalage.BackgroundImage = My.Resources.Images.Lien_Decalage_En;
			}
			else
			{
				if (_oPlanning.Type_Planning == eTypePlanning.Service)
				{
					pic_Chevauchement.BackgroundImage = My.Resources.Images.Lien_Chevauchement_Fr;
				}
				else
				{
					pic_Chevauchement.BackgroundImage = My.Resources.Images.Lien_Chevauchement_Projet_Fr;
				}
				pic_Decalage.BackgroundImage = My.Resources.Images.Lien_Decalage_Fr;
			}
			
			rdo_Chevauchement.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1575", "Lien avec chevauchement d'une durée maximale.");
			rdo_Decalage.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1576", "Lien avec décalage d'une durée minimale.");
			lbl_Caracteristique.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1577", "Caractéristiques du lien entre une tâche source et une tâche destination :");
			lbl_Decalage.Text = _oLocal.GetText(Asy.Id_Res, "_#1578", "Le lien avec décalage impose une durée minimale entre la fin de la tâche source et le début de la tâche destination.");
			lbl_Decalage.Text += Environment.NewLine + _oLocal.GetText(Asy.Id_Res, "_#1579", "Cette durée peut par exemple correspondre à un temps de transit ou de séchage.");
			lbl_Chevauchement.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1580", "Le lien avec chevauchement permet de planifier le début de la tâche destination avant la fin de la tâche source.");
			txt_Duree_Decalage.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1581", "Durée minimale du décalage");
			txt_Duree_Reglage.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1582", "Durée de réglage");
			txt_Duree_Passage.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1583", "Durée de passage");
			txt_Duree_Min_Debut_Chevauchement.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1584", "Durée minimale avant de début du chevauchement");
			txt_Duree_Max_Chevauchement.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1585", "Durée maximale du chevauchement");
		}

		/// <summary>
		/// The title changes only once the management object reports a loaded record. The
		/// description is built from the source and destination task IDs of that record, but
		/// creation mode shows only the base title.
		/// </summary>
		protected override void Formulaire_Gestion_Titre()
		{
			if ((_oClassGestion != null) && (_oClassGestion.EstCharger))
			{
				string strDescription = _oBag.Local.GetText(Asy.Id_Res, "_#2838", "Tâche #%1 vers tâche #%2", _oClassGestion.Enregistrement[_oPlanning.dsLien.LIEN.ID_TACHE_SOURCEColumn.ColumnName].ToString(), _oClassGestion.Enregistrement[_oPlanning.dsLien.LIEN.ID_TACHE_DESTINATIONColumn.ColumnName].ToString());

				switch (_ModeSaisie)
				{
					case eModeSaisie.Consultation: {
							this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1523", "Consultation : %1 < %2 >", _strTitreFenetre, strDescription);
							break;
						}

					case eModeSaisie.Modification: {
							this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1521", "Modification : %1 < %2 >", _strTitreFenetre, strDescription);
							break;
						}

					case eModeSaisie.Ajout: {
							this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0105", "Création : %1", _strTitreFenetre);
							break;
						}
				}
			}
		}

		/// <summary>
		/// Both loaders receive link type 1, not p_Type_Lien. When loading fails, the loaders have
		/// already closed or hidden the form, and the checks below then return false.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_Mode, long p_id_Tache_Source, long p_id_Tache_Destination, short p_Type_Lien)
		{
			base.Formulaire_Configurer(p_Mode, null);

			// Initialisation des formulaires de saisie
			if (p_Mode == eModeSaisie.Ajout)
			{
                Formulaire_Saisie_Initialiser(p_id_Tache_Source, p_id_Tache_Destination, 1);
			}
			else
			{
                Formulaire_Saisie_Charger(p_id_Tache_Source, p_id_Tache_Destination, 1);
			}

			base.f_Addhandlers();

			if ((ClasseGestion == null))
			{
				return false;
			}
			// A usable state needs either a freshly added record or a loaded one; otherwise
			// configuration stops before localization and focus handling.
			if (ClasseGestion.EstNouveau == false && ClasseGestion.EstCharger == false)
			{
				return false;
			}

			// Configurer le formulaire en fonction de la structure du planning et des droits d'accés.
			Formulaire_Localiser();

			// Gestion du pointeur de bouton initial.
			if (_oPlanning.ModeSaisie == eModeSaisie.Consultation)
			{
				// Consultation mode puts focus on Cancel. In other modes focus goes to the first
				// editable box for the selected kind of link.
				ActiveControl = btn_Annuler;
			}
			else
			{
				if (rdo_Decalage.Checked)
				{
					ActiveControl = txt_Duree_Decalage;
				}
				else
				{
					ActiveControl = txt_Duree_Min_Debut_Chevauchement;
				}
			}

			// The loaded flag is set only when configuration reaches the end.
			_FormulaireCharge = true;
			return true;
		}

		protected void Formulaire_Saisie_Initialiser(long p_id_Tache_Source, long p_id_Tache_Destination, short p_Type_Lien)
		{
			claAppGestionTache p_oTache = null;
            // Pending changes are dropped and any previous record is unloaded before Ajouter
            // creates the new one.
            _oClassGestion.Annuler();
            _oClassGestion.Decharger();
			if (ClasseGestion.Ajouter(p_id_Tache_Source, p_id_Tache_Destination, p_Type_Lien))
			{
				_rowDetail = _oClassGestion.Enregistrement;

				_SaisieEnregistree = false;

				//----------------------------------------------------------
				// Positionne la durée minimale du passage par rapport à la durée du passage de la tâche source.
				if (claAppGestionTache.Factory(_oPlanning, p_id_Tache_Source, ref p_oTache, true))
				{
					txt_Duree_Passage.Valeur = p_oTache.Duree_Passage_Prevue;
					txt_Duree_Reglage.Valeur = p_oTache.Duree_Reglage_Prevue;
					txt_Duree_Min_Debut_Chevauchement.Valeur = txt_Duree_Passage.Valeur;
				}

				//----------------------------------------------------------
				f_Positionne_Donnees_Formulaire();
				Formulaire_Agencer();
			}
			else
			{
				// When Ajouter fails, the form marks itself as escaped and closes instead of
				// showing an empty record.
				_Btn_Escape_clic = true;

				// Fermer le formulaire
				this.Close();
			}
		}

		/// <summary>
		/// Loads an existing link. The factory may replace _oClassGestion with the object it
		/// returns. On failure the form is hidden rather than closed.
		/// </summary>
		public void Formulaire_Saisie_Charger(long p_id_Tache_Source, long p_id_Tache_Destination, short p_Type_Lien)
		{
			claAppGestionTache p_oTache = null;
			claAppGestionLien p_oLien = (claAppGestionLien) _oClassGestion;

			if (claAppGestionLien.Factory(_oPlanning, p_id_Tache_Source, p_id_Tache_Destination, p_Type_Lien, ref p_oLien) == false)
			{
				_Btn_Escape_clic = true;
				this.Hide();
				return;
			}

			_oClassGestion = p_oLien;
			//----------------------------------------------------------
			// Positionne la durée minimale du passage par rapport à la durée du passage de la tâche source.
			if (claAppGestionTache.Factory(_oPlanning, p_id_Tache_Source, ref p_oTache, true))
			{
				txt_Duree_Passage.Valeur = p_oTache.Duree_Passage_Prevue;
				txt_Duree_Reglage.Valeur = p_oTache.Duree_Reglage_Prevue;
				// Here the passage duration of the source task becomes the upper bound of the
				// minimum-start box; its value comes from f_Positionne_Donnees_Formulaire instead.
				txt_Duree_Min_Debut_Chevauchement.MaxValue = p_oTache.Duree_Passage_Prevue;
			}

			//----------------------------------------------------------
			f_Positionne_Donnees_Formulaire();
			Formulaire_Agencer();
		}

		/// <summary>
		/// Only the boxes of the selected kind of link are editable; consultation mode locks
		/// everything and hides OK. The Next button is always hidden.
		/// </summary>
		protected override void Formulaire_Agencer()
		{
			btn_Suivant.Visible = false;

			if ((_ModeSaisie == eModeSaisie.Consultation))
			{
				txt_Duree_Decalage.ReadOnly = true;
				txt_Duree_Min_Debut_Chevauchement.ReadOnly = true;
				txt_Duree_Max_Chevauchement.ReadOnly = true;
				rdo_Decalage.Enabled = false;
				rdo_Chevauchement.Enabled = false;
				btn_OK.Visible = false;
			}
			else
			{
				if (rdo_Decalage.Checked)
				{
					txt_Duree_Decalage.ReadOnly = false;
					txt_Duree_Min_Debut_Chevauchement.ReadOnly = true;
					txt_Duree_Max_Chevauchement.ReadOnly = true;
				}
				else
				{
					txt_Duree_Decalage.ReadOnly = true;
					txt_Duree_Min_Debut_Chevauchement.ReadOnly = false;
					txt_Duree_Max_Chevauchement.ReadOnly = false;
				}
				rdo_Decalage.Enabled = true;
				rdo_Chevauchement.Enabled = true;
				btn_OK.Visible = true;
			}

			if (_oPlanning.Type_Planning != eTypePlanning.Service)
			{
				// Pas de pré-réglage en projet
				pic_Che_Puce_P.Image = My.Resources.Images.Puce_D;
				pic_Che_Puce_R.Visible = false;
				txt_Duree_Reglage.Visible = false;
			}
		}

		protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
		{
			int ErrNum = -1;

			// The control values are copied into the record first, so Valider checks what the user
			// entered.
			f_Positionne_Donnees_Enregistrement();

			// Ne pas afficher les messages produient par claAppGestionRoot.Verifier
			ClasseGestion.Active_Evenement_Message = false;
			if (ClasseGestion.Valider(ref ErrNum) == false)
			{
				// afficher les messages produient par claAppGestionRoot.Verifier
				ClasseGestion.Active_Evenement_Message = true;

				p_strMessage = _oClassGestion.Dernier_Message;
				return false;
			}
			else
			{
				// afficher les messages produient par claAppGestionRoot.Verifier
				ClasseGestion.Active_Evenement_Message = true;

				// Continuer la validation des contrôles
				return true;
			}
		}

		/// <summary>
		/// Decodes DUREE_LIEN. With a passage of 10, a value of -3 gives a maximum overlap of 3 and
		/// a minimum start of max(10-3,0)=7. A value of -15 gives an overlap of 15 and a start of
		/// 0.
		/// </summary>
		protected override void f_Positionne_Donnees_Formulaire()
		{
			int iDuree = ClasseGestion.Enregistrement.DUREE_LIEN;

			if (iDuree >= 0)
			{
				rdo_Decalage.Checked = true;
				txt_Duree_Decalage.Valeur = iDuree;
				// A zero lag also resets the overlap boxes to "no overlap" (start = passage,
				// overlap 0), so switching kinds later starts from a consistent pair.
				if (iDuree == 0)
				{
					txt_Duree_Min_Debut_Chevauchement.Valeur = txt_Duree_Passage.Valeur;
					txt_Duree_Max_Chevauchement.Valeur = 0;
				}
			}
			else
			{
				rdo_Chevauchement.Checked = true;
				txt_Duree_Max_Chevauchement.Valeur = Math.Abs(iDuree);
				txt_Duree_Min_Debut_Chevauchement.Valeur = Math.Max((int) txt_Duree_Passage.Valeur - Math.Abs(iDuree), 0);
			}
		}

		protected override bool f_Controle_Modification()
		{
			// Pour forcer la validation depuis la barre de menu
			txt_Duree_Decalage.Validate();
			txt_Duree_Max_Chevauchement.Validate();
			if (rdo_Decalage.Checked)
			{
				if (ClasseGestion.Enregistrement.DUREE_LIEN != (int) txt_Duree_Decalage.Valeur)
				{
					return true;
				}
			}
			else if (ClasseGestion.Enregistrement.DUREE_LIEN != (int) txt_Duree_Max_Chevauchement.Valeur * -1)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Inverse of f_Positionne_Donnees_Formulaire: an overlap of 4 is stored as -4. An overlap
		/// of 0 stores 0, which reloads as a lag of 0.
		/// </summary>
		protected override void f_Positionne_Donnees_Enregistrement()
		{
			if (rdo_Decalage.Checked)
			{
				ClasseGestion.Enregistrement.DUREE_LIEN = (int) txt_Duree_Decalage.Valeur;
			}
			else
			{
                ClasseGestion.Enregistrement.DUREE_LIEN = (int)txt_Duree_Max_Chevauchement.Valeur * -1;
			}
		}

		/// <summary>
		/// A panel changes only when the target panel is hidden, so repeated calls with the same
		/// flag do nothing.
		/// </summary>
		private void f_Affiche_Panel(bool p_blnChevauchement)
		{
			if ((pnl_Chevauchement.Visible == false) && (p_blnChevauchement))
			{
				pnl_Chevauchement.Visible = true;
				pnl_Decalage.Visible = false;
			}
			else if ((pnl_Decalage.Visible == false) && (p_blnChevauchement == false))
			{
				pnl_Chevauchement.Visible = false;
				pnl_Decalage.Visible = true;
			}
		}

		private void rdo_Chevauchement_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdo_Chevauchement.Checked)
			{
				rdo_Decalage.Checked = false;
				f_Affiche_Panel(true);
				// Selecting overlap resets the minimum start to the full passage duration. The
				// maximum-overlap box keeps its current value.
				txt_Duree_Min_Debut_Chevauchement.Valeur = txt_Duree_Passage.Valeur;
				// The layout is recomputed so that only the boxes of the newly selected kind are
				// editable.
				Formulaire_Agencer();
			}
		}

		private void rdo_Decalage_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (rdo_Decalage.Checked)
			{
				rdo_Chevauchement.Checked = false;
				f_Affiche_Panel(false);
				Formulaire_Agencer();
			}
		}

		private void txt_Duree_Max_Chevauchement_Validated(System.Object sender, System.EventArgs e)
		{
			// The two overlap boxes are kept complementary: minimum start + maximum overlap =
			// passage, floored at 0. With a passage of 10 and a maximum of 4, the start becomes 6.
			txt_Duree_Min_Debut_Chevauchement.Valeur = Math.Max((int) txt_Duree_Passage.Valeur - (int) txt_Duree_Max_Chevauchement.Valeur, 0);
		}

		private void txt_Duree_Min_Debut_Chevauchement_Validated(System.Object sender, System.EventArgs e)
		{
			// Same relation in the other direction: with a passage of 10 and a start of 7, the
			// maximum overlap becomes 3. A start above 10 gives 0.
			txt_Duree_Max_Chevauchement.Valeur = Math.Max((int) txt_Duree_Passage.Valeur - (int) txt_Duree_Min_Debut_Chevauchement.Valeur, 0);
		}

		private void txt_Duree_Max_Chevauchement_Validating(System.Object sender, CalreVo.Controls.VSCancelEventArgs e)
		{
			// Rejects a maximum overlap longer than the source passage by marking the box in
			// salmon and cancelling validation. A valid value restores the white background.
			if ((int) e.Value > (int) txt_Duree_Passage.Valeur)
			{
				txt_Duree_Max_Chevauchement.BoxBackColor = System.Drawing.Color.LightSalmon;
				e.Cancel = true;
			}
			else
			{
				txt_Duree_Max_Chevauchement.BoxBackColor = System.Drawing.Color.White;
			}
		}

    }
}
