/*
 * Adapts the directory page to automatic import. It passes the base class its localisation code,
 * its title, the Import sub-chapter and five registry keys: used, directory, purge, purge delay
 * and hide message. It adds one checkbox, LASTIMPORT_ACTIF, which is read and written under the
 * General chapter through f_Lire and f_Ecrire. This flag is handled before the base load or save,
 * and the base result is what gets returned.
 */
using System;
using System.Drawing;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Page « Import automatique » de la configuration générale : le répertoire où le planning
    /// prend les fichiers d'import, l'épuration de leur historique après un délai (claTraitement),
    /// et le critère rapide des tâches du dernier import.
    /// </summary>
    public class ctlConfigImportExport : ctlConfigRepertoire
    {
        internal VSCheckBox chk_Dernier_Import;

        public ctlConfigImportExport(claBag p_oBag)
            : base(p_oBag, "_#1544", "Import automatique", eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.ImportUtilise, eCleSysRegistre_Import.RepertoireImport, eCleSysRegistre_Import.EpurationImport, eCleSysRegistre_Import.DelaiEpurationImport, eCleSysRegistre_Import.MessageNePasAfficher)
        {
            // The new box takes y = 146, where the base placed chk_Message. chk_Message moves down
            // to 172, and tab indexes 6 and 7 keep the tab order matching the layout.
            chk_Dernier_Import = new VSCheckBox { Name = "chk_Dernier_Import", Location = new Point(4, 146), Size = new Size(620, 20), LabelAutoSize = false, TabIndex = 6 };
            chk_Message.Location = new Point(4, 172);
            chk_Message.TabIndex = 7;
            Controls.Add(chk_Dernier_Import);
            Name = "ctlConfigImportExport";
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            chk_Utilise.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Importer automatiquement les fichiers déposés dans le répertoire d'import");
            chk_Epuration.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Epurer l'historique des imports");
            lbl_Delai_Epuration.Text = Bag.Local.GetText(Asy.Id_Res, null, "Conserver l'historique (jours) :");
            chk_Dernier_Import.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Proposer le critère des tâches du dernier import");
            chk_Message.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Ne pas afficher le message de l'import automatique");
        }

        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            // A missing value reads as false; the base then loads the directory, purge and message
            // settings.
            chk_Dernier_Import.Checked = Convert.ToBoolean(f_Lire(p_oPlanning, eChapitreSysRegistre.General, eCleSysRegistre_Import.LASTIMPORT_ACTIF) ?? false);
            return base.Controle_Charger(p_oPlanning);
        }

        public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            // Written before the base saves its own keys; the base result decides success.
            f_Ecrire(p_oPlanning, eChapitreSysRegistre.General, eCleSysRegistre_Import.LASTIMPORT_ACTIF, chk_Dernier_Import.Checked);
            return base.Controle_Sauvegarder(p_oPlanning);
        }
    }
}
