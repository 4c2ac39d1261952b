using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

// Code spécifique à DirectPlanning
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailChangementOrdreRessourcesSecondaires : Form, IFormulaireDP
	{
		// Bag de l'application
		private claBag _oBag;
		private ClaAppPlanning _oPlanning;
		private List<claAppGestionBesoinRessourceSecondaire> _oLstOrdreBesoinRessource;

		private Cursor _dragCursor = Cursors.Default;
		private int _hoverCursorX = Cursor.Position.X;
		private ListViewItem _hoverItemDrag;
		private Color _hoverItemDragColor;
		private List<ListViewItem> _lstSelectedItem;

		// Mode de saisie
		private eModeSaisie _ModeSaisie;

		private int indexOfItemUnderMouseToDrop;

		public frmDetailChangementOrdreRessourcesSecondaires(claBag p_oBag, ClaAppPlanning p_oPlanning) : base()
		{

			//Cet appel est requis par le concepteur Windows Form.
			InitializeComponent();

			_oBag = p_oBag;
			_oPlanning = p_oPlanning;

			lstOrdre.View = View.Details;
			_oLstOrdreBesoinRessource = new List<claAppGestionBesoinRessourceSecondaire>();
			// Created here because f_Charger_Liste reads it during Formulaire_Configurer. It is
			// empty on the first load, so no row is selected there.
			_lstSelectedItem = new List<ListViewItem>();
		}

		#region Gestion de l'interface

		public bool Formulaire_Configurer(eModeSaisie p_Mode, object p_Code)
		{
			// Positionner le mode
			_ModeSaisie = p_Mode;

			lstOrdre.ContextMenuStrip = new ContextMenuStrip();
			lstOrdre.ContextMenuStrip.Items.Add("Monter", My.Resources.Images.fleche_up, (_, __) => f_Monter());
			lstOrdre.ContextMenuStrip.Items.Add("Descendre", My.Resources.Images.fleche_up, (_, __) => f_Descendre());

			// On remplit la liste des ordres de besoins en ressources
			f_Charger_Dictionnaire();
			f_Charger_Liste();

			// Attribuer les libellés
			Formulaire_Localiser();

			// Starts with the first row selected. Formulaire_Agencer runs afterwards because it
			// enables the move buttons based on the selection.
			if (lstOrdre.Items.Count > 0)
			{
				lstOrdre.Items[0].Selected = true;
				lstOrdre.Items[0].Focused = true;
			}

			// S'occuper des controles
			Formulaire_Agencer();

			return true;
		}

		public bool Formulaire_Saisie_Initialiser()
		{
			return true;
		}

		private void f_Monter()
		{
			_lstSelectedItem.Clear();
			foreach (ListViewItem olVI in lstOrdre.SelectedItems)
			{
				// The target index is taken from the first selected row, and one call moves
				// the whole selection.
				_lstSelectedItem.Add(olVI);

			}
			if (_lstSelectedItem.Count > 0) f_Retire_Insere_Item(_lstSelectedItem.Min(x => x.Index) - 1);
			f_trier_Ordre();
		}

		private void f_Descendre()
		{
			_lstSelectedItem.Clear();
			foreach (ListViewItem olVI in lstOrdre.SelectedItems)
			{
				_lstSelectedItem.Add(olVI);
			}
			if (_lstSelectedItem.Count > 0) f_Retire_Insere_Item(_lstSelectedItem.Min(x => x.Index) + 1);
			f_trier_Ordre();
		}

		/// <summary>
		/// Charge les libellés associés au formulaire
		/// </summary>
		/// <returns></returns>
		public bool Formulaire_Localiser()
		{
			// Le titre du formulaire
			Text = _oBag.Local.GetText(Asy.Id_Res, "_#4197", "Ordre d'affectation des ressources aux besoins");

			// Boutons monter / descendre
			btn_Monter.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#4198", "Monter dans l'ordre d'affectation des ressources");
			btn_Descendre.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#4199", "Descendre dans l'ordre d'affectation des ressources");

			// Valider des modifications
			btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3643", "Enregistrer et fermer");

			// Bouton annuler
			if (_ModeSaisie == eModeSaisie.Consultation)
			{
				btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
			}
			else
			{
				btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			}

			lbl_explication.Text = _oBag.Local.GetText(Asy.Id_Res, "_#4200", "Choisissez l'ordre de priorité à l'utilisation des ressources dans les besoins");
			// These headers replace the designer's order so that they match the subitems: subitem
			// 1 is the need, subitem 2 the resource. Subitems 3 and 4 hold identifiers and have no
			// column.
			lstOrdre.Columns[2].Text = _oBag.Local.GetText(Asy.Id_Res, "_#4201", "Ressource à utiliser en priorité");
			lstOrdre.Columns[1].Text = _oBag.Local.GetText(Asy.Id_Res, "_#4202", "Besoin à satisfaire en priorité");
			lstOrdre.Columns[0].Text = _oBag.Local.GetText(Asy.Id_Res, "_#4158", "Ordre");

			return true;
		}

		/// <summary>
		/// Agence le contrôle
		/// </summary>
		/// <returns></returns>
		public bool Formulaire_Agencer()
		{
			if (_ModeSaisie != eModeSaisie.Consultation)
			{
				if (lstOrdre.SelectedItems.Count > 0)
				{
					btn_Monter.Enabled = true;
					btn_Descendre.Enabled = true;
				}
				else
				{
					btn_Monter.Enabled = false;
					btn_Descendre.Enabled = false;
				}

				if (lstOrdre.SelectedItems.Count == 1 && lstOrdre.SelectedItems[0].Index == 0)
				{
					btn_Monter.Enabled = false;
				}
				else if (lstOrdre.SelectedItems.Count > 0 && lstOrdre.SelectedItems[lstOrdre.SelectedItems.Count - 1].Index == lstOrdre.SelectedItems.Count - 1 && lstOrdre.SelectedItems[0].Index == 0)
				{
					btn_Monter.Enabled = false;
				}

				if (lstOrdre.SelectedItems.Count == 1 && lstOrdre.SelectedItems[0].Index == lstOrdre.Items.Count - 1)
				{
					btn_Descendre.Enabled = false;
				}
				else if (lstOrdre.SelectedItems.Count > 1 && lstOrdre.SelectedItems.Count - 1 == lstOrdre.SelectedItems[lstOrdre.SelectedItems.Count - 1].Index && lstOrdre.SelectedItems[lstOrdre.SelectedItems.Count - 1].Index == lstOrdre.Items[lstOrdre.Items.Count - 1].Index)
				{
					btn_Descendre.Enabled = false;
				}
			}
			else
			{
				// Griser les boutons d'action
				btn_Descendre.Enabled = false;
				btn_Monter.Enabled = false;
				// In consultation mode nothing can be saved, so only the close button remains.
				btn_OK.Visible = false;
			}

			f_calcul_with_colonnes();

			return true;
		}

		#endregion

		#region Gestion de la saisie principal

		/// <summary>
		/// Charge les valeurs du dictionnaire en mémoire
		/// </summary>
		/// <param name="p_Code"></param>
		/// <returns></returns>
		public bool Formulaire_Saisie_Charger(object p_Code)
		{
			// On complète le dictionnaire global
			f_Charger_Dictionnaire();

			return true;
		}

		/// <summary>
		/// Enregistre les informations de la saisie dans les bases de données.
		/// </summary>
		/// <param name="p_Confirmer">Détermine si oui ou non la confirmation de l'insertion doit être demandée avant d'enregistrer réellement</param>
		/// <returns></returns>
		public bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
		{
			// Stops at the first invalid or failed entry. Entries already saved before it stay
			// saved.
			foreach (claAppGestionBesoinRessourceSecondaire oOrdreBesoinRessource in _oLstOrdreBesoinRessource)
			{
				if (oOrdreBesoinRessource.EstValide)
				{
					if (!oOrdreBesoinRessource.Enregistrer()) return false;
				}
				else
				{
					return false;
				}
			}
			return true;

		}

		/// <summary>
		/// Effectuer la validation des données.
		/// </summary>
		public bool Formulaire_Saisie_Valider(ref string p_strMessage)
		{
			// On passe en revue tous les besoins en ressources pour contrôler leur validité
			foreach (claAppGestionBesoinRessourceSecondaire oOrdreBesoinRessource in _oLstOrdreBesoinRessource)
			{
				int li_Position = -1;
				if (!oOrdreBesoinRessource.Valider(ref li_Position))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Vrai quand un ordre de besoin en ressource a changé depuis son chargement
		/// </summary>
		public bool Formulaire_Controle_Modification()
		{
			return _oLstOrdreBesoinRessource.Any(x => x.EstModifie);
		}

		/// <summary>
		/// Revenir sur les valeurs précédentes
		/// </summary>
		public bool Formulaire_Saisie_Annuler()
		{
			// On passe en revue tous les ordres de besoins en ressources pour annuler les modif
			foreach (claAppGestionBesoinRessourceSecondaire oOrdreBesoinRessource in _oLstOrdreBesoinRessource)
			{
				oOrdreBesoinRessource.Annuler();
			}
			return true;
		}

		#endregion

		#region Gestion de la saisie détaillée

		/// <summary>
		/// Charge en mémoire la liste des ordre de besoins en ressources
		/// </summary>
		private void f_Charger_Dictionnaire()
		{
			_oLstOrdreBesoinRessource.Clear();

			// Pour chaque ordre de besoin en ressources
			foreach (claAppGestionBesoinRessourceSecondaire oOrdreBesoinRessource in _oPlanning.Collection_Besoins_Ressources_Secondaires.Values)
				_oLstOrdreBesoinRessource.Add(oOrdreBesoinRessource);

			_oLstOrdreBesoinRessource.OrderBy(x => x.Ordre);
		}

		private void f_Charger_Liste()
		{
			lstOrdre.Items.Clear();
			foreach (claAppGestionBesoinRessourceSecondaire oBesoinRessource in _oLstOrdreBesoinRessource.OrderBy(x => x.Ordre))
			{

				var item = new ListViewItem(oBesoinRessource.Ordre.ToString());
				item.Tag = oBesoinRessource;
				item.SubItems.Add(oBesoinRessource.Besoin.Libelle);
				item.SubItems.Add(oBesoinRessource.RessourceSecondaire.Libelle);
				item.SubItems.Add(oBesoinRessource.Besoin.Identifiant.ToString());
				item.SubItems.Add(oBesoinRessource.RessourceSecondaire.Identifiant.ToString());

				if (_lstSelectedItem != null && _lstSelectedItem.Count > 0)
				{
					foreach (ListViewItem olst in _lstSelectedItem)
					{
						// Matches by object reference on Tag, because the rebuilt rows are new
						// ListViewItem instances.
						if ((claAppGestionBesoinRessourceSecondaire)olst.Tag == oBesoinRessource)
						{
							item.Selected = true;
						}
					}
				}

				lstOrdre.Items.Add(item);
			}
		}

		/// <summary>
		/// Renumbers the business objects 1..n in on-screen order and then rebuilds the list. These
		/// Ordre values are what gets saved, so any reordering must end here. Callers fill
		/// _lstSelectedItem first, because the rebuild clears the items and restores the selection
		/// from that list.
		/// </summary>
		private void f_trier_Ordre()
		{
			var li_ordre = 0;
			foreach (ListViewItem olVI in lstOrdre.Items)
			{
				var oBesRess = (claAppGestionBesoinRessourceSecondaire)olVI.Tag;
				li_ordre += 1;
				// MAJ de l'objet métier
				oBesRess.Ordre = li_ordre;
			}
			f_Charger_Liste();
		}

		/// <summary>
		/// Moves every selected row, sorted by f_Tri_Ordre_selectedItem, so the rows sit one after
		/// another starting at p_index, counted once they are all taken out. nb shifts each later
		/// insert by one. A negative p_index leaves the rows where they are, which is what stops
		/// the first row from moving up.
		/// </summary>
		private void f_Retire_Insere_Item(int p_index)
		{
			List<ListViewItem> lsti = f_Tri_Ordre_selectedItem();
			int nb = 0;
			foreach (ListViewItem olVI in lsti)
			{
				if (p_index >= 0)
					lstOrdre.Items.Remove(olVI);
			}
			foreach (ListViewItem olVI in lsti)
			{
				if (p_index >= 0)
				{
					if (lstOrdre.Items.Count > p_index)
					{
						lstOrdre.Items.Insert(p_index + nb, olVI);
					}
					else if (lstOrdre.Items.Count == p_index)
					{
						lstOrdre.Items.Insert(p_index, olVI);
					}
					else
					{
						lstOrdre.Items.Add(olVI);
					}

					nb++;
				}

			}
		}

		private void f_Retire_Ajoute_Item()
		{
			foreach (ListViewItem olVI in f_Tri_Ordre_selectedItem())
			{
				lstOrdre.Items.Remove(olVI);
				lstOrdre.Items.Add(olVI);
			}
		}

		private List<ListViewItem> f_Tri_Ordre_selectedItem()
		{
			List<ListViewItem> lst = new List<ListViewItem>();
			List<ListViewItem> result = new List<ListViewItem>();
			foreach (ListViewItem olVI in lstOrdre.SelectedItems)
			{
				lst.Add(olVI);
			}
			foreach (ListViewItem olVI in lst.OrderBy(x => x.Index))
			{
				result.Add(olVI);
			}
			return result;
		}

		private void f_calcul_with_colonnes()
		{
			int sc_width = 0;
			if (lstOrdre.Items.Count > 0)
			{
				// Reserves 14 px when the top visible row's text matches the first row's, or when
				// the last row extends below the bottom of the list.
				if (string.Compare(lstOrdre.TopItem.Text ?? "", lstOrdre.Items[0].Text ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth | CompareOptions.IgnoreKanaType) == 0 || (lstOrdre.Top < lstOrdre.Items[lstOrdre.Items.Count - 1].Position.Y) && (lstOrdre.Top + lstOrdre.Height < lstOrdre.Items[lstOrdre.Items.Count - 1].Position.Y + lstOrdre.Items[lstOrdre.Items.Count - 1].Bounds.Height))
				{
					sc_width = 14;
				}
			}
			// Column 1 gets half of the space left by column 0, minus 5, and column 2 takes the
			// rest minus 7. Both also lose sc_width. For example, with a width of 591 and column 0
			// at 50: 541/2-5 = 265.5, which rounds to 266, and column 2 gets 591-50-266-7 = 268.
			// With sc_width at 14 the values are 252 and 268.
			lstOrdre.Columns[1].Width = Convert.ToInt32(Math.Round(((lstOrdre.Width - lstOrdre.Columns[0].Width) / (double)2) - 5 - sc_width));
			lstOrdre.Columns[2].Width = lstOrdre.Width - lstOrdre.Columns[0].Width - lstOrdre.Columns[1].Width - 7 - sc_width;
		}

		#endregion

		#region Controle & évènement

		/// <summary>
		/// Clic droit sur la liste : affiche le menu contextuel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lstOrdre_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				lstOrdre.ContextMenuStrip.Show(lstOrdre, e.Location);
			}
		}

		private void lstOrdre_MouseUp(object sender, MouseEventArgs e)
		{
			lstOrdre.Cursor = Cursors.Default;
			// Refreshes the button states after a mouse selection.
			this.Formulaire_Agencer();
		}

		private void lstOrdre_MouseLeave(object sender, EventArgs e)
		{
			lstOrdre.Cursor = Cursors.Default;
		}

		private void btn_Descendre_Click(object sender, EventArgs e)
		{
			f_Descendre();
			this.Formulaire_Agencer();
		}

		private void btn_Monter_Click(object sender, EventArgs e)
		{
			f_Monter();
			this.Formulaire_Agencer();
		}

		private void btn_OK_Click(object sender, EventArgs e)
		{
			string lstrMessage = "";
			// The form stays open when validation or saving fails.
			if (Formulaire_Saisie_Valider(ref lstrMessage))
			{
				if (Formulaire_Saisie_Enregistrer(false))
				{
					Close();
				}
			}

		}

		private void btn_Annuler_Click(object sender, EventArgs e)
		{
			// Closes only if every entry rolled back its changes.
			if (Formulaire_Saisie_Annuler())
			{
				Close();
			}
		}

		private void key_escape_pressed(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				if (Formulaire_Saisie_Annuler())
				{
					Close();
				}
			}
		}

		private void frmDetailChangementOrdreRessourcesSecondaires_SizeChanged(object sender, EventArgs e)
		{
			f_calcul_with_colonnes();
		}

		private void lstOrdre_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			Formulaire_Agencer();
		}


		#endregion
	}
}
