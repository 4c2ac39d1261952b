/*
 * Shows the families of secondary (quantitative) resources as a sortable list, and lets the user
 * add, rename or delete a family through a one-field input dialog. Every change goes through a
 * claAppGestionFamilleRessourceSecondaire object in the order Ajouter/Libelle/Supprimer, Valider,
 * Enregistrer. The list is then reloaded and the Actualise_Affichage flag is raised. That object's
 * Message and Message_Court events are shown as message boxes owned by this form, so the handlers
 * are moved whenever the object is replaced. The constructor fills the base-class settings;
 * Formulaire_Configurer must then be called to build the columns and grid.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{

	[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public class frmListeFamilleRessourcesSecondaires : frmAdvListeRoot
	{
		private System.ComponentModel.IContainer components;

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose (disposing true); the
			// base class is disposed in both cases.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Sizes and places the controls inherited from frmAdvListeRoot, shows the column, colour
		/// and search buttons, and hooks FormClosing so the business-object handlers are detached
		/// when the form closes.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListeFamilleRessourcesSecondaires));
			pan_Bas.SuspendLayout();
			gri_Liste.BeginInit();
			SuspendLayout();
			// 
			// pan_Bas
			// 
			pan_Bas.Location = new System.Drawing.Point(0, 351);
			pan_Bas.Size = new System.Drawing.Size(629, 36);
			// 
			// btn_Fermer
			// 
			btn_Fermer.Location = new System.Drawing.Point(586, 7);
			// 
			// grf_Liste
			// 
			grf_Liste.BtnVisible = true;
			grf_Liste.Size = new System.Drawing.Size(629, 24);
			// 
			// gri_Liste
			// 
			gri_Liste.Size = new System.Drawing.Size(629, 270);
			// 
			// pnl_Filtres
			// 
			pnl_Filtres.Size = new System.Drawing.Size(629, 30);
			// 
			// btn_Selectionner
			// 
			btn_Selectionner.Location = new System.Drawing.Point(489, 7);
			// 
			// frmListeFamilleRessourcesSecondaires
			// 
			Affiche_Bouton_Colonnes = true;
			Affiche_Bouton_Couleur = true;
			Affiche_Bouton_Recherche_Taches = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			ClientSize = new System.Drawing.Size(629, 413);
			Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			MinimumSize = new System.Drawing.Size(596, 353);
			Name = "frmListeFamilleRessourcesSecondaires";
			ShowIcon = true;
			Controls.SetChildIndex(this.pnl_Filtres, 0);
			Controls.SetChildIndex(this.grf_Liste, 0);
			Controls.SetChildIndex(this.pan_Bas, 0);
			Controls.SetChildIndex(this.gri_Liste, 0);
			pan_Bas.ResumeLayout(false);
			gri_Liste.EndInit();
			FormClosing += frmListeFamilleRessourcesSecondaires_Closing;
			ResumeLayout(false);
			PerformLayout();
		}

		#region Variables

		private int _intNumFamille;

		/// <summary>
		/// Current business object for a family; it is replaced by new or by Factory, and the
		/// Message handlers must follow it each time.
		/// </summary>
		private claAppGestionFamilleRessourceSecondaire _oclaGestionFamilleRS;
		private System.Collections.Generic.SortedList<int, int> _tabIdxColonneCodes = new SortedList<int, int>();
		/// <summary>
		/// Set after a successful add, rename or delete, or after an order change; read through
		/// Actualise_Affichage.
		/// </summary>
		private bool _blnActualiseAffichage;
		// Nom du champ qui contient la valeur à retourner dans le cas d'une sélection
		private string _ColumnName_Code;


		#endregion

		#region Propriétés

		/// <summary>
		/// Lets the caller know, once the dialog is closed, whether the families changed and its
		/// own display needs reloading.
		/// </summary>
		public bool Actualise_Affichage
		{
			get
			{
				return _blnActualiseAffichage;
			}
		}

		#endregion


		public frmListeFamilleRessourcesSecondaires(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
		{
			InitializeComponent();


			_oBag = p_oBag;
			_intNumFamille = 0;
			// The list is bound to the family table of dsRessourceSecondaire and sorted by its
			// ORDRE column.
			_strMapping = _oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.TableName;
			_ColumnIdx_Couleur = -1;
			// Code column index starts at 0 and is set to 1 when the column list is generated.
			_IdxColonneCode = 0;
			_NomColonneCode = _oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.ID_FAMILLEColumn.ColumnName;
			_dsSource = _oPlanning.dsRessourceSecondaire;
			_blnAfficheBoutonOrdre = true;
			_blnGestionInactif = false;
			_strMappingInactif = "";
			_strFiltre = string.Empty;
			_strTri = _oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.ORDREColumn.ColumnName;
			_strColonneOrdre = "ORDRE";

			// Task search and duplicate commands do not apply to families, so their toolbar items
			// are hidden.
			ts_btn_Recherche_Taches.Visible = false;
			ts_pop_Recherche_Taches.Visible = false;
			ts_pop_sep_taches.Visible = false;
			ts_btn_Liste_Dupliquer.Visible = false;

			// Created here so the message handlers are attached before any action runs.
			_oclaGestionFamilleRS = new claAppGestionFamilleRessourceSecondaire(_oBag, _oPlanning);
			f_AddHandlers_GestionFamille();

			_blnActualiseAffichage = false;
			_SaisieEnregistree = false;

			Formulaire_Initialiser();
		}

		/// <summary>
		/// Returns false at the first step that fails. _blnFormulaireCharger stays false while
		/// columns and grid are built and turns true just before the base configuration.
		/// </summary>
		public bool Formulaire_Configurer(eModeSaisie p_ModeSaisie)
		{
			_strTri = _oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.ORDREColumn.ColumnName;
			// The requested mode is overridden: this list always opens in single selection.
			_ModeSaisie = eModeSaisie.SelectionSimple;
			_strFiltre = string.Empty;
			_strNomColonneFiltre = "ID_FAMILLE";
			_blnFormulaireCharger = false;
			if ((!Formulaire_Generer_ListeChamp()))
			{
				return false;
			}
			if ((!Formulaire_Initialiser_Grille()))
			{
				return false;
			}
			this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4250", "Liste des familles des ressources quantitatives");
			_blnFormulaireCharger = true;
			if ((!base.Formulaire_Configurer(_ModeSaisie)))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// After the base builds the column list, sets three columns: the identifier is hidden at
		/// position 1, ORDRE is shown as "#" at position 2, and the label fills the remaining width
		/// at position 3.
		/// </summary>
		protected override bool Formulaire_Generer_ListeChamp()
		{
			if ((base.Formulaire_Generer_ListeChamp() == true))
			{
				Colonne oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.ID_FAMILLEColumn.ColumnName);
				oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#");
				oColonne.intWidth = 30;
				oColonne.blnModifiable = false;
				oColonne.blnAutoSize = false;

				//Colonne colonne code
				_IdxColonneCode = 1;
				_tabListeColonnes.Set_Ordre_Colonne(oColonne, _IdxColonneCode);
				oColonne.blnVisible = false;

				oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.ORDREColumn.ColumnName);
				oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#2845", "#");
				oColonne.intWidth = 30;
				oColonne.blnModifiable = false;
				oColonne.blnAutoSize = false;

				_IdxColonneCode = 1;
				_tabListeColonnes.Set_Ordre_Colonne(oColonne, 2);
				oColonne.blnVisible = true;

				oColonne = _tabListeColonnes.Find(_oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.LIB_FAMILLEColumn.ColumnName);
				oColonne.strTitre = _oBag.Local.GetText(Asy.Id_Res, "_#3040", "Libellé");
				oColonne.intWidth = 200;
				oColonne.blnModifiable = false;
				oColonne.blnAutoSize = true;
				_tabListeColonnes.Set_Ordre_Colonne(oColonne, 3);
				oColonne.blnVisible = true;

				// Edit and delete read the family identifier from this column of the current row.
				_ColumnName_Code = _oPlanning.dsRessourceSecondaire.Famille_Ressource_Secondaire.ID_FAMILLEColumn.ColumnName;

			}
			else
			{
				return false;
			}
			return true;
		}

		protected override void Formulaire_Localiser()
		{

			base.Formulaire_Localiser();

		}

		/// <summary>
		/// A reorder only raises the flag; the caller decides when to redraw.
		/// </summary>
		public override void Change_Ordre()
		{
			_blnActualiseAffichage = true;
		}

		protected override void Action_Modifier(bool p_Dupliquer, object p_Code)
		{
			int intIdFamille;
			int intIdx;
			string strLibelleFamille;

			// -1 means the grid has no current row, so there is nothing to edit.
			if ((gri_Liste.CurrentRowIndex == -1))
			{
				return;
			}
			DataRowView ovwrFamille = _dv_Liste[gri_Liste.CurrentRowIndex];
			// These casts expect the identifier, order and label cells to hold an int, an int and
			// a string.
			intIdFamille = (int)ovwrFamille.Row[_ColumnName_Code];
			intIdx = (int)ovwrFamille.Row["ORDRE"];
			strLibelleFamille = (string)ovwrFamille.Row["LIB_FAMILLE"];
			// The dialog starts with the current label; a cancel returns an empty string, which
			// stops the edit just like a blank name.
			strLibelleFamille = Affiche_FormulaireSaisie(_oBag.Local.GetText(Asy.Id_Res, "_#4251", "Modification de la famille '%1' ", strLibelleFamille), strLibelleFamille);
			if (!string.IsNullOrWhiteSpace(strLibelleFamille))
			{
				// Factory takes the field by ref and may leave it on a different object, so
				// handlers are removed first and reattached only after it succeeds.
				f_RemoveHadlers_GestionFamille();
				if (claAppGestionFamilleRessourceSecondaire.Factory(_oPlanning, intIdFamille, ref _oclaGestionFamilleRS, false))
				{
					f_AddHandlers_GestionFamille();
					_oclaGestionFamilleRS.Libelle = strLibelleFamille;
					int intErreur = -1;
					if ((_oclaGestionFamilleRS.Valider(ref intErreur)))
					{
						if ((_oclaGestionFamilleRS.Enregistrer()))
						{
							// Reloads the list and reselects the saved family by its identifier.
							Formulaire_Raffraichir_Liste(_oclaGestionFamilleRS.Identifiant);
							_blnActualiseAffichage = true;
						}
					}
				}
			}
		}

		protected override void Action_Nouveau()
		{
			string strLibelleFamille;
			strLibelleFamille = Affiche_FormulaireSaisie(_oBag.Local.GetText(Asy.Id_Res, "_#4252", "Ajout d'une famille de ressource quantitative"));
			if (!string.IsNullOrWhiteSpace(strLibelleFamille))
			{
				f_RemoveHadlers_GestionFamille();
				// Each addition uses a fresh business object, with handlers moved from the old one
				// to the new one.
				_oclaGestionFamilleRS = new claAppGestionFamilleRessourceSecondaire(_oBag, _oPlanning);
				f_AddHandlers_GestionFamille();
				if (_oclaGestionFamilleRS.Ajouter(strLibelleFamille))
				{
					int intErreur = -1;
					if ((_oclaGestionFamilleRS.Valider(ref intErreur)))
					{
						if ((_oclaGestionFamilleRS.Enregistrer()))
						{
							Formulaire_Raffraichir_Liste();
							_blnActualiseAffichage = true;
						}
					}
				}
			}
		}

		protected override void Action_Supprimer(object p_Code)
		{

			if ((gri_Liste.CurrentRowIndex == -1))
			{
				return;
			}
			int intIdFamille;
			int intIdx;
			DataRowView ovwrFamille = _dv_Liste[gri_Liste.CurrentRowIndex];
			intIdFamille = (int)ovwrFamille.Row[_ColumnName_Code];
			intIdx = (int)ovwrFamille.Row["ORDRE"];
			// Confirmation, deletion and reload are done in ListeFamille_Supprimer; the flag is
			// raised even if the user answers No.
			ListeFamille_Supprimer(intIdFamille, (string)ovwrFamille.Row["LIB_FAMILLE"]);
			Formulaire_Raffraichir_Liste();
			_blnActualiseAffichage = true;
		}

		private void Actualise_Liste(ref object sender, ref System.EventArgs e)
		{
			Formulaire_Raffraichir_Liste();
		}

		/// <summary>
		/// Shows a modal input centred on this form and returns the entered value, or an empty
		/// string unless the user pressed OK.
		/// </summary>
		private string Affiche_FormulaireSaisie(string p_Titre, string p_Valeur = "")
		{
			string strLibelleFamille = string.Empty;
			frmSaisieUnique frmSaisie;
			frmSaisie = new frmSaisieUnique();
			frmSaisie.Titre = p_Titre;
			frmSaisie.Libelle = _oBag.Local.GetText(Asy.Id_Res, "_#4253", "Nom de la famille");
			frmSaisie.Valeur = p_Valeur;
			frmSaisie.StartPosition = FormStartPosition.CenterParent;
			if ((frmSaisie.ShowDialog(this) == System.Windows.Forms.DialogResult.OK))
			{
				strLibelleFamille = frmSaisie.Valeur.ToString();
			}
			return strLibelleFamille;
		}

		private void ListeFamille_Supprimer(int p_IdFamille, string p_libFamille)
		{
			string Title;
			string Message;
			Title = _oLocal.GetText(Asy.Id_Res, "_#4254", "Suppression d'une famille de ressource secondaire");
			Message = _oLocal.GetText(Asy.Id_Res, "_#4255", "êtes-vous sûr de vouloir supprimer la famille '%1' ?", p_libFamille);
			System.Windows.Forms.DialogResult Reponse = MessageBox.Show(this, Message, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			// On No nothing is loaded or changed and _SaisieEnregistree is left as it was.
			if (Reponse == System.Windows.Forms.DialogResult.No)
			{
				return;
			}

			f_RemoveHadlers_GestionFamille();

			if (claAppGestionFamilleRessourceSecondaire.Factory(_oPlanning, p_IdFamille, ref _oclaGestionFamilleRS, false))
			{
				f_AddHandlers_GestionFamille();
				_oclaGestionFamilleRS.Supprimer();

				int intErreur = -1;
				// Valider runs first; Enregistrer is reached only when validation passes, and the
				// list reloads only when both succeed.
				if ((_oclaGestionFamilleRS.Valider(ref intErreur)) && (_oclaGestionFamilleRS.Enregistrer()))
				{
					Formulaire_Raffraichir_Liste();
				}
			}

			f_RemoveHadlers_GestionFamille();

			// Set once the user confirmed, whatever the outcome of the save.
			_SaisieEnregistree = true;
		}

		/// <summary>
		/// Shows a business-layer message modally over this form and stores the pressed button in
		/// p_Args.Retour so the business object can act on the answer.
		/// </summary>
		private void _oGestionFamilleRS_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon, p_BouttonDefaut, p_Options);
		}

		private void _oGestionFamilleRS_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons, MessageBoxIcon p_Icon, AppGestionArg p_Args)
		{
			p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
		}

		private void f_AddHandlers_GestionFamille()
		{
			// Guards against a null business object.
			if ((_oclaGestionFamilleRS != null))
			{
				_oclaGestionFamilleRS.Message_Court += _oGestionFamilleRS_Message_Court;
				_oclaGestionFamilleRS.Message += _oGestionFamilleRS_Message;
			}
		}

		private void f_RemoveHadlers_GestionFamille()
		{
			if ((_oclaGestionFamilleRS != null))
			{
				_oclaGestionFamilleRS.Message_Court -= _oGestionFamilleRS_Message_Court;
				_oclaGestionFamilleRS.Message -= _oGestionFamilleRS_Message;
			}
		}

		/// <summary>
		/// Detaches the handlers so the business object keeps no reference back to a closed form.
		/// </summary>
		private void frmListeFamilleRessourcesSecondaires_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			f_RemoveHadlers_GestionFamille();
		}
	}
}
