/*
 * Shows the open planning's properties in a modal dialog and writes back only the title. The
 * constructor builds the controls and sets the fixed texts. The caller must then call
 * Formulaire_Configurer before showing the form, or every label stays empty. On OK, btn_OK_Click
 * compares the edited title with the registry's Description value. Only when they differ and the
 * box is editable does it store the title in the registry and in FileInfo.Nom_Courant. Annuler
 * closes with Cancel and changes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Propriétés du planning ouvert : titre (la description de la base au registre), type,
    /// document (fichier ou base d'un serveur), version de la base, utilisateur et nombre de
    /// tâches et de ressources. Le titre se modifie hors consultation ; OK l'écrit au registre du
    /// planning, qui est alors à enregistrer.
    /// </summary>
    public class frmInformationsPlanning : Form
    {
        private readonly claBag _oBag;
        /// <summary>
        /// Taken once from the bag; every text on the form goes through its GetText, with a
        /// fallback wording.
        /// </summary>
        private readonly ClaLocalisation _oLocal;
        private readonly ClaAppPlanning _oPlanning;

        internal VSTextBox txt_Titre;
        internal Label lbl_Type;
        internal Label lbl_Document;
        internal Label lbl_Version;
        internal Label lbl_Utilisateur;
        internal Label lbl_Taches;
        internal Label lbl_Ressources;
        internal Button btn_OK;
        internal Button btn_Annuler;

        /// <summary>
        /// InitializeComponent must create the controls before Formulaire_Localiser sets their
        /// texts, because the localiser writes to the control fields directly.
        /// </summary>
        public frmInformationsPlanning(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            InitializeComponent();
            Formulaire_Localiser();
        }

        /// <summary>
        /// Fixed pixel layout: the labels stack at 24 px steps, except lbl_Document, which is 34 px
        /// high for a long path. Only OK has a handler; Annuler closes through its DialogResult,
        /// and AcceptButton and CancelButton map Enter and Escape to the two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            txt_Titre = new VSTextBox { Location = new Point(12, 12), Size = new Size(460, 20), Name = "txt_Titre", BoxWidth = 330 };
            lbl_Type = new Label { Location = new Point(12, 44), Size = new Size(460, 20), Name = "lbl_Type" };
            lbl_Document = new Label { Location = new Point(12, 68), Size = new Size(460, 34), Name = "lbl_Document" };
            lbl_Version = new Label { Location = new Point(12, 106), Size = new Size(460, 20), Name = "lbl_Version" };
            lbl_Utilisateur = new Label { Location = new Point(12, 130), Size = new Size(460, 20), Name = "lbl_Utilisateur" };
            lbl_Taches = new Label { Location = new Point(12, 154), Size = new Size(460, 20), Name = "lbl_Taches" };
            lbl_Ressources = new Label { Location = new Point(12, 178), Size = new Size(460, 20), Name = "lbl_Ressources" };
            btn_OK = new Button { Location = new Point(316, 210), Size = new Size(75, 23), Name = "btn_OK" };
            btn_Annuler = new Button { Location = new Point(397, 210), Size = new Size(75, 23), Name = "btn_Annuler", DialogResult = DialogResult.Cancel };
            btn_OK.Click += btn_OK_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { txt_Titre, lbl_Type, lbl_Document, lbl_Version, lbl_Utilisateur, lbl_Taches, lbl_Ressources, btn_OK, btn_Annuler });
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            ClientSize = new Size(484, 245);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmInformationsPlanning";
            ResumeLayout(false);
        }

        private void Formulaire_Localiser()
        {
            Text = _oLocal.GetText(Asy.Id_Res, "_#2097", "Propriétés du planning");
            txt_Titre.LabelText = _oLocal.GetText(Asy.Id_Res, "_#1174", "Titre");
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#1026", "OK");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>Remplit les propriétés du planning ; le titre n'est modifiable que hors consultation.</summary>
        public bool Formulaire_Configurer()
        {
            txt_Titre.Text = Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description));
            // The title is read-only exactly when the planning is in consultation mode, and
            // btn_OK_Click tests ReadOnly, so this flag also decides whether OK writes anything.
            txt_Titre.ReadOnly = _oPlanning.ModeSaisie == eModeSaisie.Consultation;
            lbl_Type.Text = f_Libelle_Type(_oPlanning.Type_Planning);
            var w_FileInfo = _oPlanning.FileInfo;
            // A file-based planning shows its path; otherwise the host and database name are
            // joined by a backslash, e.g. host SRV and base PLAN give SRV\PLAN.
            lbl_Document.Text = _oLocal.GetText(Asy.Id_Res, "_#1586", "Fichier") + " : " + (w_FileInfo.Est_Fichier ? w_FileInfo.FilePath : w_FileInfo.HostName + "\\" + w_FileInfo.DataBaseName);
            lbl_Version.Text = _oLocal.GetText(Asy.Id_Res, "_#2307", "Version de la base") + " : " + Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base));
            var w_Utilisateur = _oPlanning.Utilisateur_Courant;
            // With no current user the line stays empty. Otherwise first and last name are
            // trimmed, so a missing first name leaves no leading space, and the login follows in
            // brackets.
            lbl_Utilisateur.Text = w_Utilisateur == null ? string.Empty : (w_Utilisateur.Prenom + " " + w_Utilisateur.Nom).Trim() + " (" + w_Utilisateur.Login + ")";
            // Select() with no filter returns the table's current rows, so the count covers every
            // task row held in memory.
            lbl_Taches.Text = _oLocal.GetText(Asy.Id_Res, "_#2819", "Nombre de tâches") + " : " + _oPlanning.dsTache.TACHE.Select().Length;
            lbl_Ressources.Text = _oLocal.GetText(Asy.Id_Res, "_#1061", "Ressources") + " : " + _oPlanning.dsRessource.RESSOURCE.Select().Length;
            // Always returns true.
            return true;
        }

        /// <summary>Le nom du type de planning, tel que l'assistant de création le propose.</summary>
        private string f_Libelle_Type(eTypePlanning p_Type)
        {
            // Three types map to localised wordings; any other value falls back to the enum
            // member's name.
            switch (p_Type)
            {
                case eTypePlanning.eOrdonnancement:
                    return _oLocal.GetText(Asy.Id_Res, "_#1857", "Un planning de type « Industrie ».");
                case eTypePlanning.eMixte:
                    return _oLocal.GetText(Asy.Id_Res, "_#1858", "Un planning de type « Projet ».");
                case eTypePlanning.Service:
                    return _oLocal.GetText(Asy.Id_Res, "_#1859", "Un planning de type « Service ».");
                default:
                    return p_Type.ToString();
            }
        }

        /// <summary>Un titre changé est écrit au registre du planning.</summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // The stored title is reread at click time rather than kept from
            // Formulaire_Configurer. The edited text is trimmed both for the comparison and for
            // the value stored.
            string w_strAncien = Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description));
            if (!txt_Titre.ReadOnly && txt_Titre.Text.Trim() != w_strAncien)
            {
                _oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description, txt_Titre.Text.Trim());
                // Nom_Courant receives the same trimmed title as the registry.
                _oPlanning.FileInfo.Nom_Courant = txt_Titre.Text.Trim();
            }
            // OK is returned even when nothing was written.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
