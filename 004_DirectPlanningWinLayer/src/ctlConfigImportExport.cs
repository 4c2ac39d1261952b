using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Page « Import automatique » de la configuration générale : le répertoire où le planning
    /// prend les fichiers d'import, l'épuration de leur historique après un délai (claTraitement),
    /// et le critère rapide des tâches du dernier import.
    /// </summary>
    public class ctlConfigImportExport : ctlConfigBase
    {
        internal VSLine ln_Import;
        internal VSCheckBox chk_Import_Utilise;
        internal VSTextBox txt_Repertoire_Import;
        internal VSCheckBox chk_Epuration_Import;
        internal Label lbl_Delai_Epuration;
        internal NumericUpDown nud_Delai_Epuration;
        internal VSCheckBox chk_Dernier_Import;
        internal VSCheckBox chk_Message;

        public ctlConfigImportExport(claBag p_oBag) : base(p_oBag)
        {
            ln_Import = new VSLine { Name = "ln_Import", Location = new Point(3, 2), Size = new Size(671, 26), ForeColor = Color.CornflowerBlue, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabStop = false };
            chk_Import_Utilise = new VSCheckBox { Name = "chk_Import_Utilise", Location = new Point(4, 32), Size = new Size(620, 20), LabelAutoSize = false };
            txt_Repertoire_Import = new VSTextBox { Name = "txt_Repertoire_Import", Location = new Point(22, 58), Size = new Size(600, 20), RbtnVisible = true };
            chk_Epuration_Import = new VSCheckBox { Name = "chk_Epuration_Import", Location = new Point(22, 86), Size = new Size(440, 20), LabelAutoSize = false };
            lbl_Delai_Epuration = new Label { Name = "lbl_Delai_Epuration", Location = new Point(40, 114), Size = new Size(300, 20) };
            nud_Delai_Epuration = new NumericUpDown { Name = "nud_Delai_Epuration", Location = new Point(344, 112), Size = new Size(70, 20), Maximum = 3650 };
            chk_Dernier_Import = new VSCheckBox { Name = "chk_Dernier_Import", Location = new Point(4, 146), Size = new Size(620, 20), LabelAutoSize = false };
            chk_Message = new VSCheckBox { Name = "chk_Message", Location = new Point(4, 172), Size = new Size(620, 20), LabelAutoSize = false };
            txt_Repertoire_Import.RightButtonClick += (s, e) => ctlConfigSauvegarde.f_Choisir_Repertoire(txt_Repertoire_Import);
            chk_Import_Utilise.CheckedChanged += (s, e) => f_Agencer();
            chk_Epuration_Import.CheckedChanged += (s, e) => f_Agencer();
            Controls.AddRange(new Control[] { ln_Import, chk_Import_Utilise, txt_Repertoire_Import, chk_Epuration_Import, lbl_Delai_Epuration, nud_Delai_Epuration, chk_Dernier_Import, chk_Message });
            MinimumSize = new Size(690, 300);
            Size = new Size(690, 367);
            Name = "ctlConfigImportExport";
        }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = "_#1544";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#1544", "Import automatique");
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            ln_Import.Text = Bag.Local.GetText(Asy.Id_Res, "_#1544", "Import automatique");
            chk_Import_Utilise.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Importer automatiquement les fichiers déposés dans le répertoire d'import");
            txt_Repertoire_Import.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Répertoire");
            chk_Epuration_Import.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Epurer l'historique des imports");
            lbl_Delai_Epuration.Text = Bag.Local.GetText(Asy.Id_Res, null, "Conserver l'historique (jours) :");
            chk_Dernier_Import.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Proposer le critère des tâches du dernier import");
            chk_Message.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Ne pas afficher le message de l'import automatique");
        }

        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Charger(p_oPlanning);
            chk_Import_Utilise.Checked = Convert.ToBoolean(f_Lire(p_oPlanning, eCleSysRegistre_Import.ImportUtilise) ?? false);
            txt_Repertoire_Import.BoxText = Convert.ToString(f_Lire(p_oPlanning, eCleSysRegistre_Import.RepertoireImport));
            chk_Epuration_Import.Checked = Convert.ToBoolean(f_Lire(p_oPlanning, eCleSysRegistre_Import.EpurationImport) ?? false);
            nud_Delai_Epuration.Value = Math.Min(nud_Delai_Epuration.Maximum, Convert.ToDecimal(f_Lire(p_oPlanning, eCleSysRegistre_Import.DelaiEpurationImport) ?? 0));
            chk_Dernier_Import.Checked = Convert.ToBoolean(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.LASTIMPORT_ACTIF) ?? false);
            chk_Message.Checked = Convert.ToBoolean(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.MessageNePasAfficher) ?? false);
            f_Agencer();
            return true;
        }

        /// <summary>Un import actif demande un répertoire qui existe.</summary>
        public override bool Controle_Valider(ClaAppPlanning p_oPlanning)
        {
            if (chk_Import_Utilise.Checked && !Directory.Exists(txt_Repertoire_Import.BoxText))
            {
                MessageBox.Show(this, Bag.Local.GetText(Asy.Id_Res, "_#1156", "Le répertoire %1 n'existe pas.", new[] { txt_Repertoire_Import.BoxText }), _strTitre, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return base.Controle_Valider(p_oPlanning);
        }

        public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Sauvegarder(p_oPlanning);
            f_Ecrire(p_oPlanning, eCleSysRegistre_Import.ImportUtilise, chk_Import_Utilise.Checked);
            f_Ecrire(p_oPlanning, eCleSysRegistre_Import.RepertoireImport, txt_Repertoire_Import.BoxText);
            f_Ecrire(p_oPlanning, eCleSysRegistre_Import.EpurationImport, chk_Epuration_Import.Checked);
            f_Ecrire(p_oPlanning, eCleSysRegistre_Import.DelaiEpurationImport, (int)nud_Delai_Epuration.Value);
            p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.LASTIMPORT_ACTIF, chk_Dernier_Import.Checked);
            p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.MessageNePasAfficher, chk_Message.Checked);
            return true;
        }

        private static object f_Lire(ClaAppPlanning p_oPlanning, eCleSysRegistre_Import p_Cle) => p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, p_Cle);

        private static void f_Ecrire(ClaAppPlanning p_oPlanning, eCleSysRegistre_Import p_Cle, object p_Valeur) => p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, p_Cle, p_Valeur);

        private void f_Agencer()
        {
            txt_Repertoire_Import.Enabled = chk_Import_Utilise.Checked && !ReadOnly;
            chk_Epuration_Import.Enabled = chk_Import_Utilise.Checked && !ReadOnly;
            nud_Delai_Epuration.Enabled = chk_Import_Utilise.Checked && chk_Epuration_Import.Checked && !ReadOnly;
        }
    }
}
