/*
 * Edits the start time, end time and colour of four shifts (day, morning, afternoon, night) for
 * secondary resources. Controle_Charger copies these values from p_oPlanning.SysRegistre into the
 * boxes, and Controle_Sauvegarder writes them back. The morning, afternoon and night shifts are
 * chained: changing one shift's start time copies it into the previous shift's end box, so the
 * three cover the day without gaps. Controle_Initialiser disables those three end boxes. The
 * colour boxes are read-only, and the user changes them through the picker opened by their right
 * button.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    public partial class ctlConfigRessourcesSecondaires : ctlConfigBase
    {
        /// <summary>
        /// Palette handed to every colour picker that Action_ColorPicker opens; both constructors
        /// create it.
        /// </summary>
        private claPaletteDP _oPalette;

        /// <summary>
        /// Does not call Controle_Localiser, so the labels keep the designer's French texts.
        /// </summary>
        public ctlConfigRessourcesSecondaires() : base()
        {
            InitializeComponent();

            _oPalette = new claPaletteDP();
        }

        /// <summary>
        /// Controle_Localiser must run after InitializeComponent, because it writes to controls
        /// that only exist once InitializeComponent has created them.
        /// </summary>
        public ctlConfigRessourcesSecondaires(claBag p_obag) : base(p_obag)
        {
            _oPalette = new claPaletteDP();
            InitializeComponent();

            // Ajoutez une initialisation quelconque après l'appel InitializeComponent()
            Controle_Localiser();
        }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            // The localisation code and the title use the same resource key.
            _strCode_Localisation = "_#2853";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2853", "Configuration des ressources");
            // These end boxes are filled by the DateChanged handlers of the next shift's start
            // box, so the user cannot edit them directly.
            txt_Fin_Faction_Matin.Enabled = false;
            txt_Fin_Faction_Apres_Midi.Enabled = false;
            txt_Fin_Faction_Nuit.Enabled = false;
        }

        protected override void Controle_Localiser()
        {
            // Each label is read from Bag.Local, and the French text given is used as the default;
            // the four start boxes share one key and the four end boxes share another.
            base.Controle_Localiser();
            ln_Faction_Jour.Text = Bag.Local.GetText(Asy.Id_Res, "_#2970", "Faction de jour");
            ln_Faction_Matin.Text = Bag.Local.GetText(Asy.Id_Res, "_#2973", "Faction du matin");
            ln_Faction_Apres_Midi.Text = Bag.Local.GetText(Asy.Id_Res, "_#2974", "Faction de l'après-midi");
            ln_Faction_Nuit.Text = Bag.Local.GetText(Asy.Id_Res, "_#2972", "Faction de nuit");
            txt_Debut_Faction_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#4175", "Heure de début de faction :");
            txt_Debut_Faction_Matin.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#4175", "Heure de début de faction :");
            txt_Debut_Faction_Apres_Midi.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#4175", "Heure de début de faction :");
            txt_Debut_Faction_Nuit.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#4175", "Heure de début de faction :");
            txt_Fin_Faction_Jour.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#4176", "Heure de fin de faction :");
            txt_Fin_Faction_Matin.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#4176", "Heure de fin de faction :");
            txt_Fin_Faction_Apres_Midi.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#4176", "Heure de fin de faction :");
            txt_Fin_Faction_Nuit.LabelText = Bag.Local.GetText(Asy.Id_Res, "_#4176", "Heure de fin de faction :");
        }

        public override bool Controle_Charger(AppLayer.ClaAppPlanning p_oPlanning)
        {
            base.Controle_Charger(p_oPlanning);

            // The registry holds TimeSpan values; adding one to today's midnight gives a DateTime
            // the box can show, e.g. 06:30 becomes today at 06:30. Saving keeps only TimeOfDay, so
            // a span of 25:00 would come back as 01:00.
            txt_Debut_Faction_Jour.BoxDate = DateTime.Now.Date.Add(p_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Jour);
            txt_Debut_Faction_Matin.BoxDate = DateTime.Now.Date.Add(p_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Matin);
            txt_Debut_Faction_Apres_Midi.BoxDate = DateTime.Now.Date.Add(p_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Apres_Midi);
            txt_Debut_Faction_Nuit.BoxDate = DateTime.Now.Date.Add(p_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Nuit);
            txt_Fin_Faction_Jour.BoxDate = DateTime.Now.Date.Add(p_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Jour);
            txt_Fin_Faction_Matin.BoxDate = DateTime.Now.Date.Add(p_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Matin);
            txt_Fin_Faction_Apres_Midi.BoxDate = DateTime.Now.Date.Add(p_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Apres_Midi);
            txt_Fin_Faction_Nuit.BoxDate = DateTime.Now.Date.Add(p_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Nuit);
            // Each colour is shown as the read-only box's back colour, and that back colour is the
            // value saved.
            txt_Couleur_Faction_Jour.BoxRoBackColor = p_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Jour;
            txt_Couleur_Faction_Matin.BoxRoBackColor = p_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Matin;
            txt_Couleur_Faction__Apres_Midi.BoxRoBackColor = p_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Apres_Midi;
            txt_Couleur_Faction_Nuit.BoxRoBackColor = p_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Nuit;
            return true;
        }

        public override bool Controle_Sauvegarder(AppLayer.ClaAppPlanning p_oPlanning)
        {
            // The base class saves first, then this control copies its own values.
            base.Controle_Sauvegarder(p_oPlanning);
            try
            {
                p_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Jour = txt_Debut_Faction_Jour.BoxDate.TimeOfDay;
                p_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Matin = txt_Debut_Faction_Matin.BoxDate.TimeOfDay;
                p_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Apres_Midi = txt_Debut_Faction_Apres_Midi.BoxDate.TimeOfDay;
                p_oPlanning.SysRegistre.Heure_Debut_Faction_Ressource_Secondaire_Nuit = txt_Debut_Faction_Nuit.BoxDate.TimeOfDay;
                p_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Jour = txt_Fin_Faction_Jour.BoxDate.TimeOfDay;
                p_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Matin = txt_Fin_Faction_Matin.BoxDate.TimeOfDay;
                p_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Apres_Midi = txt_Fin_Faction_Apres_Midi.BoxDate.TimeOfDay;
                p_oPlanning.SysRegistre.Heure_Fin_Faction_Ressource_Secondaire_Nuit = txt_Fin_Faction_Nuit.BoxDate.TimeOfDay;
                p_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Jour = txt_Couleur_Faction_Jour.BoxRoBackColor;
                p_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Matin = txt_Couleur_Faction_Matin.BoxRoBackColor;
                p_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Apres_Midi = txt_Couleur_Faction__Apres_Midi.BoxRoBackColor;
                p_oPlanning.SysRegistre.Couleur_Faction_Ressource_Secondaire_Nuit = txt_Couleur_Faction_Nuit.BoxRoBackColor;
            }
            catch (Exception ex)
            {
                // The error is only shown; the method returns true whether or not every value was
                // copied.
                MessageBox.Show(ex.Message);
            }
            return true;
        }

        public override bool Controle_Valider(AppLayer.ClaAppPlanning _oPlanning)
        {
            // Calls Validate on every time box first, so the checks below compare the boxes'
            // current values.
            f_Valider_Controles();

            // Equal start and end times pass only at midnight: 00:00–00:00 is accepted, but
            // 08:00–08:00 is rejected.
            if (txt_Debut_Faction_Jour.BoxDate.TimeOfDay == txt_Fin_Faction_Jour.BoxDate.TimeOfDay)
            {
                if (txt_Debut_Faction_Jour.BoxDate.TimeOfDay != TimeSpan.Zero)
                {
                    MessageBox.Show(Formulaire_Conteneur, Bag.Local.GetText(Asy.Id_Res, "_#4177", "L'heure de début de la faction de jour ne peut pas être la même que celle de fin"), "DirectPlanning : " + Bag.Local.GetText(Asy.Id_Res, "_#1277", "Contrôle de validation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // The day shift cannot cross midnight: 22:00–06:00 is rejected because 22:00 is later
            // than 06:00. The morning, afternoon and night shifts are not checked here.
            if (txt_Debut_Faction_Jour.BoxDate.TimeOfDay > txt_Fin_Faction_Jour.BoxDate.TimeOfDay)
            {
                MessageBox.Show(Formulaire_Conteneur, Bag.Local.GetText(Asy.Id_Res, "_#4178", "La faction de jour ne peut pas commencé après son heure de fin"), "DirectPlanning : " + Bag.Local.GetText(Asy.Id_Res, "_#1277", "Contrôle de validation"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void f_Valider_Controles()
        {
            // All eight boxes are validated, including the disabled end boxes.
            txt_Debut_Faction_Jour.Validate();
            txt_Debut_Faction_Matin.Validate();
            txt_Debut_Faction_Apres_Midi.Validate();
            txt_Debut_Faction_Nuit.Validate();
            txt_Fin_Faction_Jour.Validate();
            txt_Fin_Faction_Matin.Validate();
            txt_Fin_Faction_Apres_Midi.Validate();
            txt_Fin_Faction_Nuit.Validate();
            return;
        }

        private void txt_Couleur_Faction_Jour_RightButtonClick(object sender, EventArgs e)
        {
            // The designer attaches this one handler to all four colour boxes; casting sender
            // picks the box being edited.
            Action_ColorPicker((CalreVo.Controls.VSTextBox)sender);
        }

        private void Action_ColorPicker(CalreVo.Controls.VSTextBox p_txtCouleur)
        {
            Rectangle r1;
            CalreVo.Kernel.frmColorPicker oFrmColorPicker = new CalreVo.Kernel.frmColorPicker();

            // The picker is centred horizontally on the box, 8 pixels below its bottom edge. For
            // example, a box at screen x=100 with width 392 and a picker of width 200 gives x =
            // 100 − (200 − 392)/2 = 196.
            r1 = p_txtCouleur.RectangleToScreen(p_txtCouleur.ClientRectangle);
            Rectangle r2 = oFrmColorPicker.RectangleToScreen(oFrmColorPicker.ClientRectangle);
            r1.X = (int)Math.Round(r1.X - (oFrmColorPicker.Width - r1.Width) / 2.0);
            r1.Y += p_txtCouleur.Height + 8;
            oFrmColorPicker.Location = r1.Location;
            oFrmColorPicker.ShowInTaskbar = false;
            // The picker opens with the palette and the box's current colour preselected.
            oFrmColorPicker.Formulaire_Configurer(_oPalette, p_txtCouleur.BoxRoBackColor);

            // Any result other than OK keeps the previous colour.
            if (oFrmColorPicker.ShowDialog()==DialogResult.OK)
            {
                p_txtCouleur.BoxRoBackColor = oFrmColorPicker.CouleurChoisie;
            }
            return;
        }


        /// <summary>
        /// The morning start closes the night shift: setting it to 06:00 sets the night end to
        /// 06:00.
        /// </summary>
        private void txt_Debut_Faction_Matin_DateChanged(object sender, EventArgs e)
        {
            txt_Fin_Faction_Nuit.BoxDate = txt_Debut_Faction_Matin.BoxDate;
        }

        /// <summary>
        /// The afternoon start becomes the morning end, e.g. 14:00 ends the morning shift at 14:00.
        /// </summary>
        private void txt_Debut_Faction_Apres_Midi_DateChanged(object sender, EventArgs e)
        {
            txt_Fin_Faction_Matin.BoxDate = txt_Debut_Faction_Apres_Midi.BoxDate;
        }
        
        /// <summary>
        /// The night start becomes the afternoon end, completing the morning → afternoon → night →
        /// morning chain.
        /// </summary>
        private void txt_Debut_Faction_Nuit_DateChanged(object sender, EventArgs e)
        {
            txt_Fin_Faction_Apres_Midi.BoxDate = txt_Debut_Faction_Nuit.BoxDate;
        }
    }
}
