/*
 * Event handlers for the task-detail tab. They pick the inactivity colour, show a floating legend
 * of link colours, and send check-box, combo and text-box button events to shared routines. Most
 * handlers end in Formulaire_Agencer_Onglet_Detail_Tache, so the tab's layout follows the current
 * choices. The check-box handlers return early while _blnCheckChange is set, which the constructor
 * does while the controls are being built. Text boxes hold their field key in Tag and combos hold
 * it in SelectedValue. The left button turns that key into a method id and shows it; the right
 * buttons pick or clear the field.
 */
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailModeAffichage : frmDetailRoot
    {
        private void txt_Couleur_Inactivite_RightButtonClick_1(object sender, System.EventArgs e)
        {
            var oPalette = new claPaletteDP();

            var oPicker = new frmColorPicker();
            oPicker.StartPosition = FormStartPosition.CenterScreen;
            // The picker starts from the box's current colour, so closing it any other way leaves
            // the value as it was.
            oPicker.Formulaire_Configurer(oPalette, txt_Couleur_Inactivite.BoxRoBackColor);
            
            var result = oPicker.ShowDialog();
            // Only DialogResult.OK writes CouleurChoisie back to the box.
            if (result == DialogResult.OK)
            {
                txt_Couleur_Inactivite.BoxRoBackColor = oPicker.CouleurChoisie;
            }
        }

        private void pic_Tool_Liens_Click(object sender, System.EventArgs e)
        {
            // Builds a non-modal legend with one label per link state, each in its own colour
            // (blue, green, orange, red) on white; the first label is also bold.
            var oPopup = new frmPopUpMessage(string.Empty, _oBag.Local.GetText(Asy.Id_Res, "_#3945", "Légende des couleurs des liens"), eTypePopUpMessage.Popup);
            var oLabel01 = oPopup.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#3396", "Lien sur une gamme non commencée"), false);
            oLabel01.ForeColor = System.Drawing.Color.Blue;
            oLabel01.BackColor = System.Drawing.Color.White;
            oLabel01.Font = new System.Drawing.Font(oLabel01.Font, System.Drawing.FontStyle.Bold);
            var oLabel02 = oPopup.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#3397", "Lien sur une gamme dont une tâche est commencée"), false);
            oLabel02.ForeColor = System.Drawing.Color.Green;
            oLabel02.BackColor = System.Drawing.Color.White;
            var oLabel03 = oPopup.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#3946", "Lien dont la tâche en amont est commencée"), false);
            oLabel03.ForeColor = System.Drawing.Color.Orange;
            oLabel03.BackColor = System.Drawing.Color.White;
            var oLabel04 = oPopup.AddText(_oBag.Local.GetText(Asy.Id_Res, "_#3947", "Lien dont la tâche en amont est terminée"), false);
            oLabel04.ForeColor = System.Drawing.Color.Red;
            oLabel04.BackColor = System.Drawing.Color.White;
            
            // Left and Bottom are read in pan_Tache_Bas coordinates and converted to screen ones,
            // which puts the popup 2 pixels below the icon. For example, Left=40 and Bottom=60 in
            // a panel whose client origin is at screen (100,200) gives (140,262).
            oPopup.Location = this.pan_Tache_Bas.PointToScreen(new System.Drawing.Point(this.pic_Tool_Liens.Left, this.pic_Tool_Liens.Bottom + 2));
            oPopup.TopMost = true;
            // The popup is shown with this form as owner and as TopMost, so it stays above the
            // form without blocking input to it.
            oPopup.Show(this);
        }

        private void chk_Afficher_Detail_Tache_CheckedChanged(object sender, System.EventArgs e)
        {
            // While _blnCheckChange is true, check changes made by code skip both the data
            // positioning and the layout.
            if (_blnCheckChange)
            {
                return;
            }

            // Data is positioned only when the option is turned on; turning it off only lays out
            // the tab again.
            if (this.chk_Afficher_Detail_Tache.Checked)
            {
                Formulaire_Positionne_Donnees_Onglet_Detail_Tache(true);
            }

            Formulaire_Agencer_Onglet_Detail_Tache();
        }

        private void chk_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_blnCheckChange)
            {
                return;
            }
            Formulaire_Agencer_Onglet_Detail_Tache();
        }

        private void txt_Visuel_Ligne_1_RightButtonClick(object sender, System.EventArgs e)
        {
            // Lignes_Ouvrir_Picker_Champs takes the box by ref, and a ref argument must be a
            // variable, so the cast sender is stored first.
            var txt = (VSTextBox)sender;
            Lignes_Ouvrir_Picker_Champs(ref txt);
        }

        private void txt_Visuel_Ligne_1_RightButton2Click(object sender, System.EventArgs e)
        {
            f_Lignes_Effacer_Champ((VSTextBox)sender);
        }

        private void txt_Couleur_Ligne_1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Formulaire_Agencer_Onglet_Detail_Tache();
        }

        private void cbo_Couleur_Fond_Ticket_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Formulaire_Agencer_Onglet_Detail_Tache();
        }

        private void txt_Visuel_Ligne_1_LeftButtonClick(object sender, System.EventArgs e)
        {
            var databox = (VSTextBox)sender;
            // Tag must hold a string or null with the field key; any other type makes the cast
            // throw.
            var idmethode = f_getIdentifiantMethode((string)databox.Tag);

            f_Affiche_Methode_Calcul(idmethode, DirectPlanning.eTypeMethodeCalcul.DonneeProgrammable);
        }

        private void txt_Couleur_Ligne_1_LeftButtonClick(object sender, System.EventArgs e)
        {
            var databox = (VSComboBox)sender;
            // Combos keep the key in SelectedValue rather than in Tag, and they ask for a Couleur
            // method instead of DonneeProgrammable.
            var idmethode = f_getIdentifiantMethode((string)databox.SelectedValue);

            f_Affiche_Methode_Calcul(idmethode, DirectPlanning.eTypeMethodeCalcul.Couleur);
        }

        private void chk_Navigation_Texte_CheckedChanged(object sender, System.EventArgs e)
        {
            Formulaire_Agencer_Onglet_Detail_Tache();
        }

        private void chk_Navigation_Couleur_CheckedChanged(object sender, System.EventArgs e)
        {
            Formulaire_Agencer_Onglet_Detail_Tache();
        }

        private void txt_Navigation_Texte_RightButtonClick(object sender, System.EventArgs e)
        {
            var txt = (VSTextBox)sender;
            Lignes_Ouvrir_Picker_Champs(ref txt);
        }

        private void txt_Navigation_Texte_RightButton2Click(object sender, System.EventArgs e)
        {
            // The right-hand second button clears the field that the first button picked.
            f_Lignes_Effacer_Champ((VSTextBox)sender);
        }

        private void txt_Navigation_Texte_LeftButtonClick(object sender, System.EventArgs e)
        {
            var databox = (VSTextBox)sender;

            f_Affiche_Methode_Calcul(f_getIdentifiantMethode((string)databox.Tag), DirectPlanning.eTypeMethodeCalcul.DonneeProgrammable);
        }

    }
}
