/*
 * Connects one settings page to five registry keys that a subclass supplies, all under one
 * sub-chapter. Controle_Charger reads the values through f_Lire: four come from the user chapter
 * and the message flag from the general chapter. It then calls f_Agencer so that controls
 * depending on other controls start in the right enabled state. Controle_Valider must pass before
 * Controle_Sauvegarder writes the same keys back through f_Ecrire. The title that
 * Controle_Initialiser resolves is the caption of the validation message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Socle des pages « Import automatique » et « Copies de sauvegarde » de la configuration
    /// générale : un répertoire utilisé ou non, l'épuration de son historique après un délai
    /// (claTraitement) et le message du traitement. Chaque page donne son sous-chapitre du registre
    /// et ses clés : l'utilisation, le répertoire, l'épuration et son délai dans le chapitre de
    /// l'utilisateur, le message dans le chapitre général.
    /// </summary>
    public partial class ctlConfigRepertoire : ctlConfigBase
    {
        /// <summary>
        /// Resource code and default text of the page title, resolved on initialisation and again
        /// on each localisation.
        /// </summary>
        private readonly string _strCode_Titre;
        private readonly string _strTitre_Defaut;
        /// <summary>
        /// Sub-chapter shared by every key of the page; f_Lire and f_Ecrire always pass it, so a
        /// page cannot reach another sub-chapter.
        /// </summary>
        private readonly Enum _SousChapitre;
        private readonly Enum _Cle_Utilise;
        private readonly Enum _Cle_Repertoire;
        private readonly Enum _Cle_Epuration;
        private readonly Enum _Cle_Delai;
        private readonly Enum _Cle_Message;

        /// <summary>
        /// The keys are stored before InitializeComponent, so they are already set if designer code
        /// raises events.
        /// </summary>
        public ctlConfigRepertoire(claBag p_oBag, string p_strCode_Titre, string p_strTitre, Enum p_SousChapitre, Enum p_Cle_Utilise, Enum p_Cle_Repertoire, Enum p_Cle_Epuration, Enum p_Cle_Delai, Enum p_Cle_Message)
            : base(p_oBag)
        {
            _strCode_Titre = p_strCode_Titre;
            _strTitre_Defaut = p_strTitre;
            _SousChapitre = p_SousChapitre;
            _Cle_Utilise = p_Cle_Utilise;
            _Cle_Repertoire = p_Cle_Repertoire;
            _Cle_Epuration = p_Cle_Epuration;
            _Cle_Delai = p_Cle_Delai;
            _Cle_Message = p_Cle_Message;
            InitializeComponent();
        }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = _strCode_Titre;
            // _strTitre is the caption of the message box that Controle_Valider shows.
            _strTitre = Bag.Local.GetText(Asy.Id_Res, _strCode_Titre, _strTitre_Defaut);
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            ln_Titre.Text = Bag.Local.GetText(Asy.Id_Res, _strCode_Titre, _strTitre_Defaut);
            txt_Repertoire.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Répertoire");
        }

        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Charger(p_oPlanning);
            // A missing key (null) is read as false through the ?? fallback. The other flags below
            // are read the same way.
            chk_Utilise.Checked = Convert.ToBoolean(f_Lire(p_oPlanning, eChapitreSysRegistre.USER, _Cle_Utilise) ?? false);
            // A missing directory becomes an empty string, because Convert.ToString(null) returns
            // "".
            txt_Repertoire.BoxText = Convert.ToString(f_Lire(p_oPlanning, eChapitreSysRegistre.USER, _Cle_Repertoire));
            chk_Epuration.Checked = Convert.ToBoolean(f_Lire(p_oPlanning, eChapitreSysRegistre.USER, _Cle_Epuration) ?? false);
            // A stored delay above the spinner's Maximum is cut down to Maximum, because
            // NumericUpDown.Value throws when given a value out of range. A missing delay is read
            // as 0.
            nud_Delai_Epuration.Value = Math.Min(nud_Delai_Epuration.Maximum, Convert.ToDecimal(f_Lire(p_oPlanning, eChapitreSysRegistre.USER, _Cle_Delai) ?? 0));
            chk_Message.Checked = Convert.ToBoolean(f_Lire(p_oPlanning, eChapitreSysRegistre.General, _Cle_Message) ?? false);
            // Called explicitly because chk_Utilise_CheckedChanged only runs when the value
            // actually changes, and it may not change on load.
            f_Agencer();
            return true;
        }

        /// <summary>Un répertoire utilisé doit exister.</summary>
        public override bool Controle_Valider(ClaAppPlanning p_oPlanning)
        {
            // An unchecked page is never checked for its directory. Directory.Exists returns false
            // for an empty path, so a checked box with a blank path is refused.
            if (chk_Utilise.Checked && !Directory.Exists(txt_Repertoire.BoxText))
            {
                // %1 in the message is replaced by the path that was typed. Returning false keeps
                // the page from being saved.
                MessageBox.Show(this, Bag.Local.GetText(Asy.Id_Res, "_#1156", "Le répertoire %1 n'existe pas.", new[] { txt_Repertoire.BoxText }), _strTitre, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return base.Controle_Valider(p_oPlanning);
        }

        public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            // The base result is ignored, and this method always reports success.
            base.Controle_Sauvegarder(p_oPlanning);
            f_Ecrire(p_oPlanning, eChapitreSysRegistre.USER, _Cle_Utilise, chk_Utilise.Checked);
            f_Ecrire(p_oPlanning, eChapitreSysRegistre.USER, _Cle_Repertoire, txt_Repertoire.BoxText);
            f_Ecrire(p_oPlanning, eChapitreSysRegistre.USER, _Cle_Epuration, chk_Epuration.Checked);
            // The cast drops any fractional part of the spinner value, so an int is stored.
            f_Ecrire(p_oPlanning, eChapitreSysRegistre.USER, _Cle_Delai, (int)nud_Delai_Epuration.Value);
            f_Ecrire(p_oPlanning, eChapitreSysRegistre.General, _Cle_Message, chk_Message.Checked);
            return true;
        }

        /// <summary>Valeur de la clé p_Cle du sous-chapitre de la page, dans le chapitre p_Chapitre.</summary>
        protected object f_Lire(ClaAppPlanning p_oPlanning, eChapitreSysRegistre p_Chapitre, Enum p_Cle) => p_oPlanning.SysRegistre.Get_Valeur_Registre(p_Chapitre, _SousChapitre, p_Cle);

        /// <summary>
        /// Writes to the same chapter, sub-chapter and key path that f_Lire reads, so a saved value
        /// loads back unchanged.
        /// </summary>
        protected void f_Ecrire(ClaAppPlanning p_oPlanning, eChapitreSysRegistre p_Chapitre, Enum p_Cle, object p_Valeur) => p_oPlanning.SysRegistre.Set_Valeur_Registre(p_Chapitre, _SousChapitre, p_Cle, p_Valeur);

        private void f_Agencer()
        {
            // When the directory is not used, the path and purge box are disabled. The delay also
            // needs purging checked. For example, used with purge off leaves only the path and
            // purge box enabled. ReadOnly disables all three.
            txt_Repertoire.Enabled = chk_Utilise.Checked && !ReadOnly;
            chk_Epuration.Enabled = chk_Utilise.Checked && !ReadOnly;
            nud_Delai_Epuration.Enabled = chk_Utilise.Checked && chk_Epuration.Checked && !ReadOnly;
        }

        private void chk_Utilise_CheckedChanged(object sender, EventArgs e)
        {
            f_Agencer();
        }

        /// <summary>Choix du répertoire.</summary>
        private void txt_Repertoire_RightButtonClick(object sender, EventArgs e)
        {
            // The using block disposes the dialog. The new-folder button lets the user create the
            // target folder from the dialog.
            using (var w_Choix = new FolderBrowserDialog { ShowNewFolderButton = true })
            {
                // The current path is preselected only when it exists. Otherwise the dialog opens
                // at its default location.
                if (Directory.Exists(txt_Repertoire.BoxText))
                    w_Choix.SelectedPath = txt_Repertoire.BoxText;
                // Cancelling leaves the typed path untouched.
                if (w_Choix.ShowDialog(FindForm()) == DialogResult.OK)
                    txt_Repertoire.BoxText = w_Choix.SelectedPath;
            }
        }
    }
}
