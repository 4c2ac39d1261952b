/*
 * Lists the planning's ten markers, one claAppgestionConfigMarqueur per slot in _tabMarqueurs. A
 * marker the planning does not yet hold is prepared as an inactive type 1. The selected slot is
 * edited in frmConfigMarqueur, after which the whole list is rebuilt. Saving writes every loaded
 * marker except new ones left inactive. Cancelling reverts each marker and then reloads from the
 * kept planning. Controle_Charger must run before the list is shown or a marker is configured,
 * because f_Afficher_Liste reads every slot.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Page « Marqueurs » de la configuration générale : les dix marqueurs du planning, chacun
    /// configuré dans frmConfigMarqueur (double-clic ou bouton) ; leurs configurations sont écrites
    /// avec la page, ou oubliées si la configuration est annulée.
    /// </summary>
    public class ctlConfigMarqueurs : ctlConfigBase
    {
        /// <summary>
        /// Sets both the array size and the marker numbers, 1 to 10.
        /// </summary>
        public const int NB_MARQUEURS = 10;
        internal VSLine ln_Marqueurs;
        internal ListView lvw_Marqueurs;
        internal Button btn_Configurer;
        /// <summary>
        /// Slot i holds marker number i + 1, and row i of the list shows slot i.
        /// </summary>
        private readonly claAppgestionConfigMarqueur[] _tabMarqueurs = new claAppgestionConfigMarqueur[NB_MARQUEURS];
        /// <summary>
        /// Kept for the configuration dialog and for reloading on cancel.
        /// </summary>
        private ClaAppPlanning _oPlanning;

        public ctlConfigMarqueurs(claBag p_oBag) : base(p_oBag)
        {
            ln_Marqueurs = new VSLine { Name = "ln_Marqueurs", Location = new Point(3, 2), Size = new Size(671, 26), ForeColor = Color.CornflowerBlue, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabStop = false };
            lvw_Marqueurs = new ListView { Name = "lvw_Marqueurs", Location = new Point(4, 32), Size = new Size(670, 240), View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            lvw_Marqueurs.Columns.Add("", 40);
            lvw_Marqueurs.Columns.Add("", 300);
            lvw_Marqueurs.Columns.Add("", 240);
            lvw_Marqueurs.Columns.Add("", 70);
            btn_Configurer = new Button { Name = "btn_Configurer", Location = new Point(4, 280), Size = new Size(220, 23) };
            lvw_Marqueurs.DoubleClick += (s, e) => Action_Configurer_Marqueur();
            btn_Configurer.Click += (s, e) => Action_Configurer_Marqueur();
            Controls.AddRange(new Control[] { ln_Marqueurs, lvw_Marqueurs, btn_Configurer });
            MinimumSize = new Size(690, 300);
            Size = new Size(690, 367);
            Name = "ctlConfigMarqueurs";
        }

        /// <summary>Vrai quand l'affichage d'un marqueur a changé : le Gantt doit être redessiné.</summary>
        public bool Force_Actualisation { get; private set; }

        public override void Controle_Initialiser()
        {
            base.Controle_Initialiser();
            _strCode_Localisation = "_#1542";
            _strTitre = Bag.Local.GetText(Asy.Id_Res, "_#1542", "Marqueurs");
        }

        protected override void Controle_Localiser()
        {
            base.Controle_Localiser();
            ln_Marqueurs.Text = Bag.Local.GetText(Asy.Id_Res, "_#1542", "Marqueurs");
            lvw_Marqueurs.Columns[0].Text = "N°";
            lvw_Marqueurs.Columns[1].Text = Bag.Local.GetText(Asy.Id_Res, null, "Marqueur");
            lvw_Marqueurs.Columns[2].Text = Bag.Local.GetText(Asy.Id_Res, "_#1551", "Type de marqueur");
            lvw_Marqueurs.Columns[3].Text = Bag.Local.GetText(Asy.Id_Res, null, "Actif");
            btn_Configurer.Text = Bag.Local.GetText(Asy.Id_Res, null, "Configurer le marqueur...");
        }

        /// <summary>Chaque marqueur est chargé ; un marqueur encore absent du planning est préparé, inactif.</summary>
        public override bool Controle_Charger(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Charger(p_oPlanning);
            _oPlanning = p_oPlanning;
            for (int i = 0; i < NB_MARQUEURS; i++)
            {
                var w_oMarqueur = new claAppgestionConfigMarqueur(Bag, p_oPlanning);
                // When Charger finds no marker with this number, one is prepared under that
                // number, inactive and of type 1, which is listed as "Indicatif".
                if (!w_oMarqueur.Charger(i + 1))
                {
                    w_oMarqueur.Ajouter((i + 1).ToString());
                    w_oMarqueur.Enregistrement.FLAG_ACTIF = false;
                    w_oMarqueur.Enregistrement.TYPE_MARQUEUR = 1;
                }
                _tabMarqueurs[i] = w_oMarqueur;
            }
            f_Afficher_Liste();
            return true;
        }

        /// <summary>Ecrit la configuration de chaque marqueur actif ou déjà présent dans le planning.</summary>
        public override bool Controle_Sauvegarder(ClaAppPlanning p_oPlanning)
        {
            base.Controle_Sauvegarder(p_oPlanning);
            foreach (claAppgestionConfigMarqueur w_oMarqueur in _tabMarqueurs)
            {
                // Skips empty slots, markers that did not load, and new markers that are still
                // inactive, so activating a new marker is what makes it saved.
                if (w_oMarqueur == null || !w_oMarqueur.EstCharger || w_oMarqueur.EstNouveau && !w_oMarqueur.Enregistrement.FLAG_ACTIF)
                    continue;
                // Returns false at the first failure, and the markers after it are not written.
                if (!w_oMarqueur.Enregistrer())
                    return false;
            }
            return true;
        }

        /// <summary>Les configurations reprennent leurs valeurs d'avant la saisie.</summary>
        public override bool Controle_Annuler()
        {
            foreach (claAppgestionConfigMarqueur w_oMarqueur in _tabMarqueurs)
                w_oMarqueur?.Annuler();
            // With no planning loaded there is nothing to restore. Otherwise the reload replaces
            // every slot with a freshly loaded marker.
            return _oPlanning == null || Controle_Charger(_oPlanning);
        }

        /// <summary>Ouvre la configuration du marqueur choisi dans la liste.</summary>
        public void Action_Configurer_Marqueur()
        {
            if (lvw_Marqueurs.SelectedIndices.Count == 0)
                return;
            int w_Index = lvw_Marqueurs.SelectedIndices[0];
            using (var w_frm = new frmConfigMarqueur(Bag, _oPlanning))
            {
                // On a read-only page the dialog opens in consultation mode.
                w_frm.Formulaire_Configurer(ReadOnly ? eModeSaisie.Consultation : eModeSaisie.Modification, _tabMarqueurs[w_Index]);
                if (w_frm.ShowDialog(FindForm()) == DialogResult.OK)
                    Force_Actualisation |= w_frm.Force_Actualisation;
            }
            f_Afficher_Liste();
            // The same row index stays valid because the list always holds ten rows.
            lvw_Marqueurs.Items[w_Index].Selected = true;
        }

        private void f_Afficher_Liste()
        {
            lvw_Marqueurs.Items.Clear();
            foreach (claAppgestionConfigMarqueur w_oMarqueur in _tabMarqueurs)
            {
                var w_Row = w_oMarqueur.Enregistrement;
                // Type 3 and type 2 have their own labels, and any other value shows as
                // "Indicatif".
                string w_strType = w_Row.TYPE_MARQUEUR == 3 ? Bag.Local.GetText(Asy.Id_Res, "_#2676", "Multi-état avec attente de réception d'un élément")
                    : w_Row.TYPE_MARQUEUR == 2 ? Bag.Local.GetText(Asy.Id_Res, "_#2675", "Multi-état") : Bag.Local.GetText(Asy.Id_Res, "_#1553", "Indicatif");
                lvw_Marqueurs.Items.Add(new ListViewItem(new[] { w_Row.NUM_MARQUEUR.ToString(), w_Row.LABEL_MARQUEUR ?? string.Empty, w_strType, w_Row.FLAG_ACTIF ? "X" : string.Empty }));
            }
        }
    }
}
