/*
 * Windows Forms dialog that configures up to twenty technical elements of a planning, one list
 * menu entry per element, each shown by a ctlConfigElementTechnique control kept in
 * _olstConfigControles under its element number (menu index plus one). Formulaire_Configurer
 * builds the entries and controls, Formulaire_Localiser labels the entries from the planning
 * dataset, and control events rename entries and raise message boxes owned by this form. Saving
 * goes through Formulaire_Sauvegarder and then clears the planning history, and closing detaches
 * the controls' handlers.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

#endregion

namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class frmConfigElementTechnique : frmAdvConfigRoot
    {
        private IContainer components;
        /// <summary>
        /// Number of elements: menu entries and dataset lookups both run from 1 to this value, and
        /// element n always sits at menu index n - 1.
        /// </summary>
        private const int _MaxElements = 20;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(frmConfigElementTechnique));
            ((ISupportInitialize)splContenu).BeginInit();
            splContenu.SuspendLayout();
            pnlListe.SuspendLayout();
            SuspendLayout();
            //
            // _oMenuListe
            //
            _oMenuListe.BackColor = System.Drawing.SystemColors.InactiveCaption;
            //
            // frmConfigElementTechnique
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(474, 298);
            Code_Localisation = "_#2506";
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmConfigElementTechnique";
            Text = "Configuration des éléments techniques";
            Titre = "Configuration des éléments techniques";
            ((ISupportInitialize)splContenu).EndInit();
            splContenu.ResumeLayout(false);
            pnlListe.ResumeLayout(false);
            Closing += frmConfigElementTechnique_Closing;
            ResumeLayout(false);
        }

        public frmConfigElementTechnique(claBag p_oBag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) :
            base(p_oBag)
        {
            InitializeComponent();
            // Saving, labelling and control creation all read _oPlanning, so it has to be set
            // before Formulaire_Configurer runs.
            _oPlanning = p_oPlanning;
            pnlListe.Width = 250;
            _blnEnregistrementInverse = true;
        }

        public override bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            // For i = 1 to 20, one menu entry is added with i as its text argument, and the
            // control for key i is created at index i - 1.
            for (var i = 1; i <= _MaxElements; i++)
            {
                _oMenuListe.Add(new MenuItem(_oBag.Local.GetText(Asy.Id_Res, "_#3943",
                    "Eléments techniques %1", i.ToString())));
                f_Creation_Controle(i - 1);
            }

            _oMenuListe.ListeElement[0].Actif = true;
            base.Formulaire_Configurer(p_Mode);
            // Key 1 already exists by now, so this call only displays the first control again
            // through f_AfficheControle(1, null) and rebinds its handlers.
            f_Creation_Controle(0);
            _FormulaireCharge = true;
            return true;
        }

        protected override bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            // DialogResult is set to Cancel here, and this method does not change it afterwards,
            // whatever the save outcome.
            DialogResult = DialogResult.Cancel;
            if (p_Confirmer)
            {
                // When confirmation is asked and the user answers No, nothing is saved and
                // _SaisieEnregistree keeps its previous value.
                if (MessageBox.Show(this,
                        _oBag.Local.GetText(Asy.Id_Res, "_#1530",
                            "Etes-vous sûr de vouloir enregistrer ces valeurs ?"),
                        _oBag.Local.GetText(Asy.Id_Res, "_#1531", "Configuration des éléments techniques"),
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _SaisieEnregistree = Formulaire_Sauvegarder(_oPlanning);
                }
            }
            else
            {
                _SaisieEnregistree = Formulaire_Sauvegarder(_oPlanning);
            }

            if (_SaisieEnregistree)
            {
                // After a successful save, the planning history is cleared, and a refresh is
                // forced if at least one element control reports Actualise_Planning.
                _oPlanning.Historique.Effacer_Tout();
                Force_Actualisation = _olstConfigControles.Values.OfType<ctlConfigElementTechnique>().Any(c => c.Actualise_Planning);
            }

            return _SaisieEnregistree;
        }

        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#2506", "Configuration des éléments techniques");

            dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow oElem;
            // Each element number is looked up in the dataset. A found row supplies its label, and
            // a missing one gets the "not configured" text; for example, a missing element 3 sets
            // menu index 2 with "3" as the argument.
            for (var i = 1; i <= _MaxElements; i++)
            {
                oElem = _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUE(
                    (short)i);

                if (oElem != null)
                {
                    _oMenuListe.ListeElement[i - 1].Text = oElem.LABEL_ELEMENT_TECHNIQUE;
                }
                else
                {
                    _oMenuListe.ListeElement[i - 1].Text = _oBag.Local.GetText(Asy.Id_Res, "_#1532",
                        "Elément technique %1 non configuré", i.ToString());
                }
            }
        }

        protected override bool f_Creation_Controle(int p_index)
        {
            SuspendLayout();
            splContenu.SuspendLayout();

            _oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE((short)(p_index + 1));
            // An existing control is shown again by passing null, and otherwise a new one is
            // created. Its third argument is true when the current user lacks the
            // ModifierElementTechniques privilege.
            if (_olstConfigControles.ContainsKey(p_index + 1))
            {
                if (!f_AfficheControle(p_index + 1, null))
                    return false;
            }
            else
            {
                if (!f_AfficheControle(p_index + 1,
                        new ctlConfigElementTechnique(_oBag, p_index + 1,
                            !_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ModifierElementTechniques))))
                    return false;
            }

            var ctl = (ctlConfigElementTechnique)_olstConfigControles[p_index + 1];
            // Each handler is removed before it is added, so repeated calls for the same control,
            // such as the second call for index 0, leave exactly one subscription.
            ctl.ChangeNom -= f_ChangeNom;
            ctl.ChangeNom += f_ChangeNom;
            ctl.Confirmation -= f_Confirmation;
            ctl.Confirmation += f_Confirmation;
            ctl.Active -= f_Active;
            ctl.Active += f_Active;
            ctl.Message_Court -= f_Message_Court;
            ctl.Message_Court += f_Message_Court;
            ctl.Message -= f_Message;
            ctl.Message += f_Message;

            splContenu.ResumeLayout();
            ResumeLayout();
            return true;
        }

        protected override string GetTitre()
        {
            // The title is localized under Code_Localisation, with Titre passed as the default
            // text.
            return _oBag.Local.GetText(Asy.Id_Res, Code_Localisation, Titre);
        }

        private void f_ChangeNom(int p_Num_Entite, string p_Nom)
        {
            // Element numbers beyond the menu count are ignored. A blank or whitespace-only name
            // falls back to the "not configured" label.
            if (_oMenuListe.ListeElement.Count >= p_Num_Entite)
            {
                if (p_Nom.Trim().Length > 0)
                {
                    _oMenuListe.ListeElement[p_Num_Entite - 1].Text = p_Nom;
                }
                else
                {
                    _oMenuListe.ListeElement[p_Num_Entite - 1].Text =
                        _oBag.Local.GetText(Asy.Id_Res, "_#1532", "Elément technique %1 non configuré",
                            p_Num_Entite.ToString());
                }
            }

            Refresh();
        }

        private void f_Confirmation(EventConfigConfirmation e)
        {
            // Only confirmations whose Objet is an int reach the switch, and it has no case
            // besides default.
            if (!(e.Objet is int)) return;

            switch (e.TypeConfirmation)
            {
                default:
                    break;
            }
        }

        private void f_Active(int p_Num_Entite, bool p_blnActif)
        {
            // Deactivating an element resets its label, while activating it leaves the current
            // label unchanged.
            if (p_blnActif == false)
            {
                _oMenuListe.ListeElement[p_Num_Entite - 1].Text =
                    _oBag.Local.GetText(Asy.Id_Res, "_#1532", "Elément technique %1 non configuré",
                        p_Num_Entite.ToString());
            }

            Refresh();
        }

        private void frmConfigElementTechnique_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each control removes its own handlers, then this form's subscriptions are detached
            // so the closed form no longer receives its events.
            foreach (var oConfigTechnique in _olstConfigControles.Values.Cast<ctlConfigElementTechnique>())
            {
                oConfigTechnique.Ctl_RemoveHandlers();
                oConfigTechnique.ChangeNom -= f_ChangeNom;
                oConfigTechnique.Confirmation -= f_Confirmation;
                oConfigTechnique.Active -= f_Active;
            }
        }

        private void f_Message(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons,
            MessageBoxOptions p_Options, MessageBoxDefaultButton p_BouttonDefaut, MessageBoxIcon p_Icon,
            AppGestionArg p_Args)
        {
            // The box is owned by this form, and the user's answer is handed back to the raising
            // control through p_Args.Retour.
            var oRetour = System.Windows.Forms.MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons,
                p_Icon, p_BouttonDefaut, p_Options);
            p_Args.Retour = oRetour;
        }

        private void f_Message_Court(string p_strMessage, string p_strTitre, MessageBoxButtons p_Boutons,
            MessageBoxIcon p_Icon, AppGestionArg p_Args)
        {
            // Shorter variant with no default button or options, which also returns the answer
            // through p_Args.Retour.
            p_Args.Retour = MessageBox.Show(this, p_strMessage, p_strTitre, p_Boutons, p_Icon);
        }
    }
}
