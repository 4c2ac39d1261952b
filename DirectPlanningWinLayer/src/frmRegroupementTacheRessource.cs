using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Regroupement global : les gammes des tâches planifiées des machines cochées sont regroupées,
    /// tâche par tâche dans l'ordre des débuts (à rebours vers l'amont), comme le regroupement
    /// d'une gamme du Gantt : vers l'amont (les précédentes sont tirées contre la tâche), en entier (les suivantes puis les
    /// précédentes) ou vers l'aval (les suivantes sont poussées contre elle). Une gamme dont une
    /// tâche à déplacer est verrouillée, commencée ou refusée reste où elle est. ColTacheModifiees
    /// donne les tâches déplacées, que la fenêtre principale replanifie (Actualise_Affichage).
    /// </summary>
    public class frmRegroupementTacheRessource : Form
    {
        private readonly claBag _oBag;
        private readonly ClaAppPlanning _oPlanning;
        internal readonly CheckedListBox lst_Ressources = new CheckedListBox { CheckOnClick = true, Location = new Point(12, 30), Size = new Size(300, 200) };
        internal readonly RadioButton rdo_Amont = new RadioButton { AutoSize = true, Tag = 0 };
        internal readonly RadioButton rdo_Tout = new RadioButton { AutoSize = true, Tag = 1 };
        internal readonly RadioButton rdo_Aval = new RadioButton { AutoSize = true, Tag = 2 };
        internal readonly Button btn_OK = new Button { Size = new Size(90, 25) };
        private readonly Button btn_Annuler = new Button { Size = new Size(90, 25), DialogResult = DialogResult.Cancel };
        private readonly Label lbl_Ressources = new Label { AutoSize = true, Location = new Point(12, 10) };

        public frmRegroupementTacheRessource(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(500, 280);
            Text = "DirectPlanning : " + f_Texte("Regroupement de tâches");
            lbl_Ressources.Text = f_Texte("Machines dont les gammes sont regroupées :");
            rdo_Amont.Text = f_Texte("Amont uniquement");
            rdo_Tout.Text = f_Texte("Toute la gamme");
            rdo_Aval.Text = f_Texte("Aval uniquement");
            int w_Y = 30;
            foreach (RadioButton w_rdo in new[] { rdo_Amont, rdo_Tout, rdo_Aval })
            {
                w_rdo.Location = new Point(330, w_Y);
                Controls.Add(w_rdo);
                w_Y += 26;
            }
            btn_OK.Text = f_Texte("OK");
            btn_Annuler.Text = f_Texte("Annuler");
            btn_OK.Location = new Point(ClientSize.Width - 200, ClientSize.Height - 36);
            btn_Annuler.Location = new Point(ClientSize.Width - 102, ClientSize.Height - 36);
            btn_OK.Click += btn_OK_Click;
            Controls.AddRange(new Control[] { lbl_Ressources, lst_Ressources, btn_OK, btn_Annuler });
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
        }

        /// <summary>Les tâches déplacées par le regroupement, enregistrées.</summary>
        public List<dsTache1.TACHERow> ColTacheModifiees { get; } = new List<dsTache1.TACHERow>();

        /// <summary>Des tâches ont été déplacées : la fenêtre principale replanifie et réaffiche.</summary>
        public bool Actualise_Affichage { get; private set; }

        /// <summary>Liste les machines, p_Code_Ressource cochée (vide : aucune), et part du mode de regroupement des déplacements.</summary>
        public void Formulaire_Configurer(string p_Code_Ressource)
        {
            lst_Ressources.Items.Clear();
            foreach (dsRessource0.RESSOURCERow w_Row in _oPlanning.dsRessource.RESSOURCE.Where(r => r.RowState != DataRowState.Deleted).OrderBy(r => r.COD_RESSOURCE))
                lst_Ressources.Items.Add(w_Row.COD_RESSOURCE, string.Equals(w_Row.COD_RESSOURCE, p_Code_Ressource, StringComparison.OrdinalIgnoreCase));
            int w_Mode = _oPlanning.SysRegistre.Mode_Deplacement_Grouper;
            (w_Mode == (int)claAppGestionTache.eTypeDeplacementGrouper.Amont ? rdo_Amont : w_Mode == (int)claAppGestionTache.eTypeDeplacementGrouper.Aval ? rdo_Aval : rdo_Tout).Checked = true;
        }

        private int Type_Regroupement => rdo_Amont.Checked ? (int)claAppGestionTache.eTypeDeplacementGrouper.Amont : rdo_Aval.Checked ? (int)claAppGestionTache.eTypeDeplacementGrouper.Aval : (int)claAppGestionTache.eTypeDeplacementGrouper.Aussi_Grouper;

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (lst_Ressources.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, f_Texte("Cochez au moins une machine."), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                f_Regrouper(lst_Ressources.CheckedItems.Cast<string>().ToList());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            DialogResult = DialogResult.OK;
        }

        // Chaque tâche planifiée des machines, dans l'ordre des débuts (vers l'amont, de la plus tardive, dont les précédentes
        // sont tirées avant d'être atteintes) ; une tâche déjà atteinte par la gamme d'une autre ne repart pas.
        private void f_Regrouper(List<string> p_lstRessources)
        {
            List<long> w_lstTraitees = new List<long>();
            var w_Taches = _oPlanning.dsTache.TACHE
                .Where(t => t.RowState != DataRowState.Deleted && !t.FLAG_TACHE_A_PLANIFIER && p_lstRessources.Contains(t.COD_RESSOURCE, StringComparer.OrdinalIgnoreCase))
                .OrderBy(t => Type_Regroupement == (int)claAppGestionTache.eTypeDeplacementGrouper.Amont ? -t.DATE_DEBUT_TACHE.Ticks : t.DATE_DEBUT_TACHE.Ticks).Select(t => t.ID_TACHE).ToList();
            foreach (long w_IdTache in w_Taches)
            {
                claAppGestionTache w_oTache = null;
                if (w_lstTraitees.Contains(w_IdTache) || !claAppGestionTache.Factory(_oPlanning, w_IdTache, ref w_oTache))
                    continue;
                w_lstTraitees.Add(w_IdTache);
                List<claAppGestionTache> w_Deplacees = f_Regrouper_Gamme(w_oTache, w_lstTraitees);
                if (w_Deplacees == null || w_Deplacees.Count == 0)
                    continue;
                int w_intChamp = -1;
                if (w_Deplacees.All(t => t.Valider(ref w_intChamp)))
                {
                    foreach (claAppGestionTache w_Deplacee in w_Deplacees)
                    {
                        w_Deplacee.Enregistrer();
                        ColTacheModifiees.Add(_oPlanning.dsTache.TACHE.FindByID_TACHE(w_Deplacee.Identifiant));
                    }
                }
                else
                {
                    foreach (claAppGestionTache w_Deplacee in w_Deplacees)
                        w_Deplacee.Annuler();
                }
            }
            Actualise_Affichage = ColTacheModifiees.Count > 0;
        }

        // Les tâches de la gamme déplacées selon le type (0 amont, 1 toute la gamme, 2 aval) ; null quand l'une ne peut pas bouger.
        private List<claAppGestionTache> f_Regrouper_Gamme(claAppGestionTache p_oTache, List<long> p_lstTraitees)
        {
            switch (Type_Regroupement)
            {
                case (int)claAppGestionTache.eTypeDeplacementGrouper.Amont:
                    return p_oTache.Reporter_Parents(true, p_lstTraitees);
                case (int)claAppGestionTache.eTypeDeplacementGrouper.Aval:
                    return p_oTache.Reporter_Enfants(true, p_lstTraitees);
                default:
                    List<claAppGestionTache> w_Suivantes = p_oTache.Reporter_Enfants(true, p_lstTraitees);
                    if (w_Suivantes == null)
                        return null;
                    List<claAppGestionTache> w_Precedentes = p_oTache.Reporter_Parents(true, p_lstTraitees);
                    if (w_Precedentes == null)
                    {
                        w_Suivantes.ForEach(t => t.Annuler());
                        return null;
                    }
                    return w_Suivantes.Concat(w_Precedentes).ToList();
            }
        }

        private string f_Texte(string p_strDefaut) => _oBag.Local.GetText(Asy.Id_Res, null, p_strDefaut);
    }
}
