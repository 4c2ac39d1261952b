using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Page « Copies de sauvegarde » de la configuration générale : à chaque enregistrement
    /// automatique, une copie datée du planning va dans le répertoire choisi, et les copies plus
    /// anciennes que le délai sont épurées (claTraitement).
    /// </summary>
    public class ctlConfigSauvegarde : ctlConfigRepertoire
    {
        public ctlConfigSauvegarde(claBag p_oBag)
            : base(p_oBag, "_#1545", "Copies de sauvegarde", eSousChapitreSysRegistre_General.Backup, eCleSysRegistre_Backup.BackupUtilise, eCleSysRegistre_Backup.RepertoireBackup, eCleSysRegistre_Backup.EpurationBackup, eCleSysRegistre_Backup.DelaiEpuration, eCleSysRegistre_Backup.MessageNePasAfficher)
        {
            Name = "ctlConfigSauvegarde";
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            chk_Utilise.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Copier le planning dans un répertoire de sauvegarde à chaque enregistrement automatique");
            chk_Epuration.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Epurer les anciennes copies");
            lbl_Delai_Epuration.Text = Bag.Local.GetText(Asy.Id_Res, null, "Conserver les copies (jours) :");
            chk_Message.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Ne pas afficher le message des copies de sauvegarde");
        }
    }
}
