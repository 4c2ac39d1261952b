/*
 * Event handlers for a display-mode detail form, each passing user actions on lines, colours,
 * markers, restrictions and zoom to the form's layout and calculation methods. Most handlers act
 * only once _FormulaireCharge is true, so changes made while the form is being filled do not
 * trigger layout passes. Repeated per-row controls share one handler and say which row they belong
 * to through their Tag, which is read through dynamic at run time.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
	public partial class frmDetailModeAffichage : frmDetailRoot
	{
		private void txt_Zone_Layer_x_LeftButtonClick(object sender, EventArgs e)
		{
			dynamic vstextBox = sender;
			// The Tag is cast to string and passed as the line key; a non-string Tag fails at run
			// time.
			this.Lignes_Ouvrir_Fenetre_Methode_Calcul((string)vstextBox.Tag);
		}

		private void txt_Zone_Layer_x_RightButtonClick(object sender, EventArgs e)
		{
			dynamic vstextBox = sender;
			this.Lignes_Ouvrir_Picker_Champs(vstextBox.Tag.ToString());
		}

		private void txt_Zone_Layer_x_RightButton2Click(object sender, EventArgs e)
		{
			// Tag.ToString() throws if the control has no Tag.
			this.f_Lignes_Effacer_Champ(((dynamic)sender).Tag.ToString());
		}

		private void pic_echange_Click(object sender, EventArgs e)
		{
			try
			{
				dynamic pictureBox = sender;
				// The Tag holds two 1-based line positions separated by ';'. For example, "2;3"
				// becomes indices 1 and 2 for the swap.
				string[] array = pictureBox.Tag.ToString().Split(';');
				// Exceptions from parsing or swapping are caught and ignored.
				this.Lignes_Echanger(int.Parse(array[0]) - 1, int.Parse(array[1]) - 1);
			}
			catch
			{
			}
		}

		private void cbo_Couleur_x_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Lignes_Agencer();
			}
		}

		private void chk_Couleur_Layer_x_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Lignes_Agencer();
				// Layout is rearranged first. When the layer's own colour is then turned off, its
				// combo is reset to the task colour selection, using the Tag as the index into
				// _tab_cbo_Couleur_Layer.
				if (!((VSCheckBox)sender).Checked)
				{
					this._tab_cbo_Couleur_Layer[(int)((dynamic)sender).Tag].SelectedIndex = this.cbo_Donnee_Couleur_Tache.SelectedIndex;
				}
			}
		}

		private void chk_VisuMarqueur_x_CheckedChanged(object sender, EventArgs e)
		{
			// The Tag is a 0-based marker index while NUM_MARQUEUR is looked up as Tag+1. For
			// example, Tag 0 finds marker 1.
			dsConfigMarqueur0.CONFIG_MARQUEURRow config_MARQUEURRow = this._oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.FindByNUM_MARQUEUR(Conversions.ToShort(Operators.AddObject(((VSCheckBox)sender).Tag, 1)));
			if (config_MARQUEURRow != null)
			{
				this.Ctl_SchemaTache.set_MarqueurBrush(Conversions.ToInteger(((VSCheckBox)sender).Tag), new SolidBrush(Color.FromArgb(config_MARQUEURRow.COULEUR_ETAT)));
			}
			// The brush is replaced only when a config row exists, but the active flag is always
			// set from the checkbox.
			this.Ctl_SchemaTache.set_MarqueurActif(Conversions.ToInteger(((VSCheckBox)sender).Tag), ((VSCheckBox)sender).Checked);
		}

		private void Ctl_SchemaTache_Click(object sender, ctlSchemaTacheClicEventArgs e)
		{
			if (this._FormulaireCharge && e.Zone == eSchemaTableZone.Marqueur)
			{
				// NumMarqueur is 1-based and the checkbox array is 0-based, so clicking marker 1
				// in the schema flips element 0.
				this._tab_chk_VisuMarqueur[e.NumMarqueur - 1].Checked = !this._tab_chk_VisuMarqueur[e.NumMarqueur - 1].Checked;
			}
		}

		private void chk_Affiche_Alerte_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Formulaire_Agencer_Alerte();
			}
		}

		private void chk_Rest_xx_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Formulaire_Agencer_Restriction();
			}
		}

		private void rad_Rest_xxx_xxx_CheckedChanged(object sender, EventArgs e)
		{
			if (this._FormulaireCharge)
			{
				this.Formulaire_Agencer_Restriction();
			}
		}

		private void chk_Rest_Ressource_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chk_Rest_Ressource.Checked)
			{
				this.grp_Ressource.Enabled = true;
				this.tvw_Ressource.Enabled = true;
				// Group scope is used only when groups are selected and no individual resource is;
				// any other checked state uses resource scope.
				if (this.tvw_Ressource.Groupe_SelectedList.Count > 0 && this.tvw_Ressource.Ressource_SelectedList.Count == 0)
				{
					this.tvw_Ressource.PorteeRessource = ePorteeRessource.GROUPE;
					return;
				}
				this.tvw_Ressource.PorteeRessource = ePorteeRessource.Ressource;
				return;
			}
			else
			{
				this.tvw_Ressource.PorteeRessource = ePorteeRessource.SansRessource;
				this.grp_Ressource.Enabled = false;
				this.tvw_Ressource.Enabled = false;
				return;
			}
		}

		private void trk_Zoom_1_ValueChanged(object sender, EventArgs e)
		{
			if (!this._FormulaireCharge)
			{
				return;
			}
			this.f_Calcul_Coefficient();
		}

		private void txt_Couleur_Inactivite_RightButtonClick(object sender, EventArgs e)
		{
			claPaletteDP claPaletteDP = new claPaletteDP();
			frmColorPicker frmColorPicker = new frmColorPicker();
			frmColorPicker.StartPosition = FormStartPosition.CenterScreen;
			// The picker opens on the current inactivity colour, and the textbox colour changes
			// only if the dialog returns OK.
			frmColorPicker.Formulaire_Configurer(claPaletteDP, this.txt_Couleur_Inactivite.BoxRoBackColor);
			if (frmColorPicker.ShowDialog() == DialogResult.OK)
			{
				this.txt_Couleur_Inactivite.BoxRoBackColor = frmColorPicker.CouleurChoisie;
			}
		}

		private void rdo_Couleur_Uni_Inactivite_CheckedChanged(object sender, EventArgs e)
		{
			// _blnCheckChange stops the paired handlers from re-entering each other while each
			// sets the opposite button, keeping exactly one of the two checked.
			if (this._blnCheckChange)
			{
				return;
			}
			this._blnCheckChange = true;
			this.rdo_Couleur_Degrade_Inactivite.Checked = !this.rdo_Couleur_Uni_Inactivite.Checked;
			this._blnCheckChange = false;
		}

		private void rdo_Couleur_Degrade_Inactivite_CheckedChanged(object sender, EventArgs e)
		{
			if (this._blnCheckChange)
			{
				return;
			}
			this._blnCheckChange = true;
			this.rdo_Couleur_Uni_Inactivite.Checked = !this.rdo_Couleur_Degrade_Inactivite.Checked;
			this._blnCheckChange = false;
		}

		private void btn_Echelle_Defaut_Click(object sender, EventArgs e)
		{
			// Restores the default value of each zoom slider and the global zoom, then recomputes
			// the coefficient explicitly.
			this.trk_Zoom_1.Value = 22;
			this.trk_Zoom_2.Value = 2;
			this.trk_Zoom_3.Value = 3;
			this.trk_Zoom_4.Value = 2;
			this.trk_Zoom_5.Value = 2;
			this.txt_Zoom_Global.Valeur = 100;
			this.f_Calcul_Coefficient();
		}

		private void trk_Zoom_1_Scroll(object sender, EventArgs e)
		{
			// Unlike ValueChanged, this handler recomputes without checking _FormulaireCharge.
			this.f_Calcul_Coefficient();
		}
	}
}
