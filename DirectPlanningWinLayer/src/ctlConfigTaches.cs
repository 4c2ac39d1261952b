/*
 * Builds the "Tasks" settings page in code and moves three registry values between it and the
 * planning. Load reads the default pass duration and the completed-quantity flag from the general
 * chapter, and the drag step from the AffectationCasGenerals chapter. Each value gets a fallback
 * when it is missing. Save writes each one back to the exact chapter, sub-chapter and key it was
 * read from, so the two methods must be kept in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Page « Tâches » de la configuration générale : la durée de passage qu'une nouvelle tâche
    /// reçoit, le pas (en minutes) où se cale une tâche déplacée à la souris, et la saisie des
    /// quantités réalisées dans le détail d'une tâche.
    /// </summary>
    public class ctlConfigTaches : ctlConfigBase
    {
        internal VSLine ln_Taches;
        internal Label lbl_Duree_Passage;
        internal NumericUpDown nud_Duree_Passage;
        internal Label lbl_Pas_Deplacement;
        internal NumericUpDown nud_Pas_Deplacement;
        internal VSCheckBox chk_Desactivation_Realise;

        public ctlConfigTaches(claBag p_oBag) : base(p_oBag)
        {
            // Controls are placed by fixed pixel positions. The line's right anchor makes it
            // stretch when the page is resized.
            ln_Taches = new VSLine { Name = "ln_Taches", Location = new Point(3, 2), Size = new Size(671, 26), ForeColor = Color.CornflowerBlue, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabStop = false };
            lbl_Duree_Passage = new Label { Name = "lbl_Duree_Passage", Location = new Point(4, 34), Size = new Size(460, 20) };
            // Minimum is left at the NumericUpDown default of 0, so the duration ranges from 0 to
            // 100000.
            nud_Duree_Passage = new NumericUpDown { Name = "nud_Duree_Passage", Location = new Point(470, 32), Size = new Size(80, 20), Maximum = 100000 };
            lbl_Pas_Deplacement = new Label { Name = "lbl_Pas_Deplacement", Location = new Point(4, 62), Size = new Size(460, 20) };
            // A maximum of 1440 minutes limits the step to one day.
            nud_Pas_Deplacement = new NumericUpDown { Name = "nud_Pas_Deplacement", Location = new Point(470, 60), Size = new Size(80, 20), Maximum = 1440 };
            chk_Desactivation_Realise = new VSCheckBox { Name = "chk_Desactivation_Realise", Location = new Point(4, 90), Size = new Size(620, 20), LabelAutoSize = false };
            Controls.AddRange(new Control[] { ln_Taches, lbl_Duree_Passage, nud_Duree_Passage, lbl_Pas_Deplacement, nud_Pas_Deplacement, chk_Desactivation_Realise });
            // A minimum size keeps the 470-pixel label column and the spinners from overlapping
            // when the page shrinks.
            MinimumSize = new Size(690, 300);
            Size = new Size(690, 367);
            Name = "ctlConfigTaches";
        }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            // The localisation code and the title use the same resource code as the title line
            // below.
            _strCode_Localisation = "_#1054";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#1054", "Tâches");
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            ln_Taches.Text = Bag.Local.GetText(Asy.Id_Res, "_#1054", "Tâches");
            lbl_Duree_Passage.Text = Bag.Local.GetText(Asy.Id_Res, null, "Durée de passage d'une nouvelle tâche (minutes) :");
            // The label promises that 0 means 30 minutes. The value is stored as 0 all the same,
            // so code that reads the key must apply that rule.
            lbl_Pas_Deplacement.Text = Bag.Local.GetText(Asy.Id_Res, null, "Pas de calage d'une tâche déplacée à la souris (minutes, 0 : 30 minutes) :");
            chk_Desactivation_Realise.LabelText = Bag.Local.GetText(Asy.Id_Res, null, "Désactiver la saisie des quantités réalisées dans le détail des tâches");
        }

        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Charger(p_oPlanning);
            // A missing value falls back to 0. A value above 100000 is capped, because setting
            // Value out of range would throw.
            nud_Duree_Passage.Value = Math.Min(nud_Duree_Passage.Maximum, Convert.ToDecimal(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.DPTaches_DureePassage_Defaut) ?? 0));
            nud_Pas_Deplacement.Value = Math.Min(nud_Pas_Deplacement.Maximum, Convert.ToDecimal(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.AffectationCasGenerals, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Temps_DragNDrop) ?? 0));
            chk_Desactivation_Realise.Checked = Convert.ToBoolean(p_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees) ?? false);
            return true;
        }

        public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Sauvegarder(p_oPlanning);
            // Spinner values are stored as int, and the cast drops any fractional part.
            p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.DPTaches_DureePassage_Defaut, (int)nud_Duree_Passage.Value);
            p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.AffectationCasGenerals, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Temps_DragNDrop, (int)nud_Pas_Deplacement.Value);
            p_oPlanning.SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Desactivation_Quantite_Realisees, chk_Desactivation_Realise.Checked);
            return true;
        }
    }
}
