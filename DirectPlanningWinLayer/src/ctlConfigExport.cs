/*
 * Shows, read-only, every configurable list whose stored XML settings have automatic export turned
 * on, with its mode and target file. The only value the page edits is the registry flag that hides
 * the export message. Controle_Charger rebuilds the list from the planning's dataset each time it
 * runs. Controle_Sauvegarder writes only that flag back. The columns are created with empty
 * headers in the constructor, and Controle_Localiser fills them in by index 0 to 2.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Page « Export automatique » de la configuration générale : les listes paramétrables dont
    /// l'export est actif (le fichier de chacune, écrit à l'enregistrement du planning ou à la
    /// demande, se règle dans la liste), et le message de l'export.
    /// </summary>
    public class ctlConfigExport : ctlConfigBase
    {
        internal VSLine ln_Export;
        internal ListView lvw_Listes;
        internal VSCheckBox chk_Message;

        public ctlConfigExport(claBag p_oBag) : base(p_oBag)
        {
            ln_Export = new VSLine { Name = "ln_Export", Location = new Point(3, 2), Size = new Size(671, 26), ForeColor = Color.CornflowerBlue, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabStop = false };
            lvw_Listes = new ListView { Name = "lvw_Listes", Location = new Point(4, 32), Size = new Size(670, 240), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            // Headers stay empty here; Controle_Localiser sets them by index, so the column order
            // must not change.
            lvw_Listes.Columns.Add("", 220);
            lvw_Listes.Columns.Add("", 110);
            lvw_Listes.Columns.Add("", 330);
            chk_Message = new VSCheckBox { Name = "chk_Message", Location = new Point(4, 280), Size = new Size(620, 20), LabelAutoSize = false };
            Controls.AddRange(new Control[] { ln_Export, lvw_Listes, chk_Message });
            MinimumSize = new Size(690, 300);
            Size = new Size(690, 367);
            Name = "ctlConfigExport";
        }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = "_#2916";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#2916", "Export automatique");
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            ln_Export.Text = Bag.Local.GetText(Asy.Id_Res, null, "Listes paramétrables exportées");
            lvw_Listes.Columns[0].Text = Bag.Local.GetText(Asy.Id_Res, null, "Liste");
            lvw_Listes.Columns[1].Text = Bag.Local.GetText(Asy.Id_Res, null, "Export");
            lvw_Listes.Columns[2].Text = Bag.Local.GetText(Asy.Id_Res, null, "Fichier");
            chk_Message.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Ne pas afficher le message de l'export automatique");
        }

        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Charger(p_oPlanning);
            // Cleared first so that loading again does not duplicate rows.
            lvw_Listes.Items.Clear();
            var w_oXmlStream = new claXmlStream();
            // An empty filter keeps every current row, which excludes deleted ones, and the rows
            // are sorted by ORDRE.
            foreach (dsListeParametrable.LISTE_PARAMETRABLERow w_Liste in p_oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.Select(string.Empty, "ORDRE", DataViewRowState.CurrentRows))
            {
                // IsNull is tested first because a typed row property throws on DBNull. Lists with
                // no stored settings are skipped.
                if (w_Liste.IsNull("SERIALIZE") || string.IsNullOrEmpty(w_Liste.SERIALIZE))
                    continue;
                // Deserialiser takes the target by ref, so it is seeded with an instance of the
                // expected type before being cast back.
                object w_Xml = new claXMLListeParamTache();
                w_oXmlStream.Deserialiser(w_Liste.SERIALIZE, ref w_Xml);
                var w_Export = ((claXMLListeParamTache)w_Xml).ExportAutomatique;
                // A list with no export block, or with export turned off, is not listed.
                if (w_Export == null || !w_Export.Activer)
                    continue;
                // Any mode other than Automatique is shown as "Sur demande".
                string w_strMode = w_Export.Mode == eModeExportAutomatique.Automatique ? Bag.Local.GetText(Asy.Id_Res, null, "A l'enregistrement") : Bag.Local.GetText(Asy.Id_Res, null, "Sur demande");
                // A null directory becomes empty, so Combine returns the name alone. An empty file
                // name falls back to the list label, so directory "Exports" with label "Stock"
                // gives "Exports\Stock".
                string w_strFichier = System.IO.Path.Combine(w_Export.Repertoire ?? string.Empty, string.IsNullOrEmpty(w_Export.Nom_Fichier) ? w_Liste.LIB_LISTE_PARAMETRABLE : w_Export.Nom_Fichier);
                lvw_Listes.Items.Add(new ListViewItem(new[] { w_Liste.LIB_LISTE_PARAMETRABLE, w_strMode, w_strFichier }));
            }
            // A missing registry value reads as false.
            chk_Message.Checked = Convert.ToBoolean(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Export, eCleSysRegistre_Export.MessageNePasAfficher) ?? false);
            return true;
        }

        public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Sauvegarder(p_oPlanning);
            // Only the checkbox is saved, because the list cannot be edited on this page.
            p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Export, eCleSysRegistre_Export.MessageNePasAfficher, chk_Message.Checked);
            return true;
        }
    }
}
