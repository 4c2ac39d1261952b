using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Tête du détail d'une tâche d'un planning industriel : celle d'un planning mixte
    /// (ctlDetailTacheProjet : section, machine, libellé, verrou, à planifier, avancement,
    /// dates, durée, marqueurs) et l'opération de la tâche. Un changement de machine ou
    /// d'opération est demandé au détail (Change_Code_Ressource, Change_Code_Activite), qui
    /// l'applique ou le refuse.
    /// </summary>
    public class ctlDetailTacheIndustrie : ctlDetailTacheProjet, IDetailTacheBase
    {
        public new event IDetailTacheBase.Change_Code_RessourceEventHandler Change_Code_Ressource;
        public new event IDetailTacheBase.Change_Code_ActiviteEventHandler Change_Code_Activite;

        internal VsCodeLibellePicker ctl_Activite;

        private claBag _oBagIndustrie;
        private claAppGestionTache _oTache;

        public ctlDetailTacheIndustrie(claBag p_oBag, ClaAppPlanning p_oPlanning) : base(p_oBag, p_oPlanning)
        {
            ctl_Activite = new VsCodeLibellePicker
            {
                Name = "ctl_Activite",
                BorderStyle = BorderStyle.FixedSingle,
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                Location = new Point(chk_APlanifier.Right + 6, chk_APlanifier.Top),
                Size = new Size(pnl_Haut_Droite.Width - chk_APlanifier.Right - 9, 20),
                BoxLeft = 100,
                LibelleBoxText_Width = 170,
                CharacterCasing = CharacterCasing.Upper,
                Table = "ACTIVITE",
                Colonne_Code = "COD_ACTIVITE",
                Colonne_Libelle = "LIB_ACTIVITE",
                Nom_Colonne_Couleur = "COULEUR",
                Affiche_Couleur = true,
                RbtnVisible = true,
                Selectionnable = false,
                LibelleSeul = false,
                Code_Localisation = string.Empty,
                Filtre_Permanent = string.Empty,
                TabIndex = 2,
            };
            pnl_Haut_Droite.Controls.Add(ctl_Activite);
            ctl_Activite.NouveauCodeLibellePicker += f_Nouveau_Picker_Activite;
            ctl_Activite.Avant_Changement_Code += ctl_Activite_Avant_Changement_Code;
            ctl_Ressource.Avant_Changement_Code += ctl_Ressource_Avant_Changement_Code;
        }

        /// <summary>La machine choisie est demandée au détail, qui l'annule quand la tâche ne peut pas y passer.</summary>
        private void ctl_Ressource_Avant_Changement_Code(object sender, VsCodeLibellePicker.eventCancelCodeLibelle e)
        {
            Change_Code_Ressource?.Invoke(this, e);
        }

        /// <summary>L'opération choisie est demandée au détail, qui l'annule quand elle est refusée ; sinon la durée montrée suit.</summary>
        private void ctl_Activite_Avant_Changement_Code(object sender, VsCodeLibellePicker.eventCancelCodeLibelle e)
        {
            Change_Code_Activite?.Invoke(this, e);
            if (!e.blnCancel && _oTache != null)
                base.Actualise_Affichage(eTypeActualisation.DurPrev | eTypeActualisation.DurAct | eTypeActualisation.DateVal);
        }

        private void f_Nouveau_Picker_Activite(object sender, EventArgs e)
        {
            ctl_Activite.Picker = new frmPickerCodeLib(_oBagIndustrie);
        }

        public new void Localiser(claBag p_oBag)
        {
            _oBagIndustrie = p_oBag;
            base.Localiser(p_oBag);
            ctl_Activite.Label_Texte = p_oBag.Local.GetText(Asy.Id_Res, null, "Opération");
            ctl_Activite.TitrePicker = p_oBag.Local.GetText(Asy.Id_Res, "_#1569", "Liste de sélection de '%1'", ctl_Activite.Label_Texte);
        }

        public new bool Charger(ClaAppPlanning p_oPlanning, claAppGestionTache p_oDetail, eModeSaisie p_ModeSaisie)
        {
            _oTache = p_oDetail;
            ctl_Activite.Source = p_oPlanning.dsActivite;
            bool w_blnCharge = base.Charger(p_oPlanning, p_oDetail, p_ModeSaisie);
            f_Afficher_Activite();
            return w_blnCharge;
        }

        public new void Actualise_Affichage(eTypeActualisation eType)
        {
            base.Actualise_Affichage(eType);
            if (_oTache != null && _oTache.EstCharger)
                f_Afficher_Activite();
        }

        // L'opération de la tâche ; modifiable comme la machine (pas sur une tâche verrouillée ou commencée).
        private void f_Afficher_Activite()
        {
            ctl_Activite.SetCode(_oTache.Code_Activite ?? string.Empty);
            ctl_Activite.SetLibelle(_oTache.Libelle_Activite);
            ctl_Activite.ReadOnly = txt_NomTache.ReadOnly || _oTache.Commencer;
        }
    }
}
