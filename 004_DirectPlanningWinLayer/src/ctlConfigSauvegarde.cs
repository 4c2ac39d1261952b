using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Page « Copies de sauvegarde » de la configuration générale : à chaque enregistrement
    /// automatique, une copie datée du planning va dans le répertoire choisi, et les copies plus
    /// anciennes que le délai sont épurées (claTraitement).
    /// </summary>
    public class ctlConfigSauvegarde : ctlConfigBase
    {
        internal VSLine ln_Sauvegarde;
        internal VSCheckBox chk_Backup_Utilise;
        internal VSTextBox txt_Repertoire_Backup;
        internal VSCheckBox chk_Epuration_Backup;
        internal Label lbl_Delai_Epuration;
        internal NumericUpDown nud_Delai_Epuration;
        internal VSCheckBox chk_Message;

        public ctlConfigSauvegarde(claBag p_oBag) : base(p_oBag)
        {
            ln_Sauvegarde = new VSLine { Name = "ln_Sauvegarde", Location = new Point(3, 2), Size = new Size(671, 26), ForeColor = Color.CornflowerBlue, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabStop = false };
            chk_Backup_Utilise = new VSCheckBox { Name = "chk_Backup_Utilise", Location = new Point(4, 32), Size = new Size(620, 20), LabelAutoSize = false };
            txt_Repertoire_Backup = new VSTextBox { Name = "txt_Repertoire_Backup", Location = new Point(22, 58), Size = new Size(600, 20), RbtnVisible = true };
            chk_Epuration_Backup = new VSCheckBox { Name = "chk_Epuration_Backup", Location = new Point(22, 86), Size = new Size(440, 20), LabelAutoSize = false };
            lbl_Delai_Epuration = new Label { Name = "lbl_Delai_Epuration", Location = new Point(40, 114), Size = new Size(300, 20) };
            nud_Delai_Epuration = new NumericUpDown { Name = "nud_Delai_Epuration", Location = new Point(344, 112), Size = new Size(70, 20), Maximum = 3650 };
            chk_Message = new VSCheckBox { Name = "chk_Message", Location = new Point(4, 146), Size = new Size(620, 20), LabelAutoSize = false };
            txt_Repertoire_Backup.RightButtonClick += (s, e) => f_Choisir_Repertoire(txt_Repertoire_Backup);
            chk_Backup_Utilise.CheckedChanged += (s, e) => f_Agencer();
            chk_Epuration_Backup.CheckedChanged += (s, e) => f_Agencer();
            Controls.AddRange(new Control[] { ln_Sauvegarde, chk_Backup_Utilise, txt_Repertoire_Backup, chk_Epuration_Backup, lbl_Delai_Epuration, nud_Delai_Epuration, chk_Message });
            MinimumSize = new Size(690, 300);
            Size = new Size(690, 367);
            Name = "ctlConfigSauvegarde";
        }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = "_#1545";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#1545", "Copies de sauvegarde");
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            ln_Sauvegarde.Text = Bag.Local.GetText(Asy.Id_Res, "_#1545", "Copies de sauvegarde");
            chk_Backup_Utilise.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Copier le planning dans un répertoire de sauvegarde à chaque enregistrement automatique");
            txt_Repertoire_Backup.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Répertoire");
            chk_Epuration_Backup.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Epurer les anciennes copies");
            lbl_Delai_Epuration.Text = Bag.Local.GetText(Asy.Id_Res, null, "Conserver les copies (jours) :");
            chk_Message.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Ne pas afficher le message des copies de sauvegarde");
        }

        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Charger(p_oPlanning);
            chk_Backup_Utilise.Checked = Convert.ToBoolean(f_Lire(p_oPlanning, eCleSysRegistre_Backup.BackupUtilise) ?? false);
            txt_Repertoire_Backup.BoxText = Convert.ToString(f_Lire(p_oPlanning, eCleSysRegistre_Backup.RepertoireBackup));
            chk_Epuration_Backup.Checked = Convert.ToBoolean(f_Lire(p_oPlanning, eCleSysRegistre_Backup.EpurationBackup) ?? false);
            nud_Delai_Epuration.Value = Math.Min(nud_Delai_Epuration.Maximum, Convert.ToDecimal(f_Lire(p_oPlanning, eCleSysRegistre_Backup.DelaiEpuration) ?? 0));
            chk_Message.Checked = Convert.ToBoolean(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.MessageNePasAfficher) ?? false);
            f_Agencer();
            return true;
        }

        /// <summary>Une sauvegarde active demande un répertoire qui existe.</summary>
        public override bool Controle_Valider(ClaAppPlanning p_oPlanning)
        {
            if (chk_Backup_Utilise.Checked && !Directory.Exists(txt_Repertoire_Backup.BoxText))
            {
                MessageBox.Show(this, Bag.Local.GetText(Asy.Id_Res, "_#1156", "Le répertoire %1 n'existe pas.", new[] { txt_Repertoire_Backup.BoxText }), _strTitre, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return base.Controle_Valider(p_oPlanning);
        }

        public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Sauvegarder(p_oPlanning);
            f_Ecrire(p_oPlanning, eCleSysRegistre_Backup.BackupUtilise, chk_Backup_Utilise.Checked);
            f_Ecrire(p_oPlanning, eCleSysRegistre_Backup.RepertoireBackup, txt_Repertoire_Backup.BoxText);
            f_Ecrire(p_oPlanning, eCleSysRegistre_Backup.EpurationBackup, chk_Epuration_Backup.Checked);
            f_Ecrire(p_oPlanning, eCleSysRegistre_Backup.DelaiEpuration, (int)nud_Delai_Epuration.Value);
            p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.MessageNePasAfficher, chk_Message.Checked);
            return true;
        }

        private static object f_Lire(ClaAppPlanning p_oPlanning, eCleSysRegistre_Backup p_Cle) => p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, p_Cle);

        private static void f_Ecrire(ClaAppPlanning p_oPlanning, eCleSysRegistre_Backup p_Cle, object p_Valeur) => p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Backup, p_Cle, p_Valeur);

        private void f_Agencer()
        {
            txt_Repertoire_Backup.Enabled = chk_Backup_Utilise.Checked && !ReadOnly;
            chk_Epuration_Backup.Enabled = chk_Backup_Utilise.Checked && !ReadOnly;
            nud_Delai_Epuration.Enabled = chk_Backup_Utilise.Checked && chk_Epuration_Backup.Checked && !ReadOnly;
        }

        /// <summary>Choix d'un répertoire pour la zone p_txt.</summary>
        internal static void f_Choisir_Repertoire(VSTextBox p_txt)
        {
            using (var w_Choix = new FolderBrowserDialog { ShowNewFolderButton = true })
            {
                if (Directory.Exists(p_txt.BoxText))
                    w_Choix.SelectedPath = p_txt.BoxText;
                if (w_Choix.ShowDialog(p_txt.FindForm()) == DialogResult.OK)
                    p_txt.BoxText = w_Choix.SelectedPath;
            }
        }
    }
}
