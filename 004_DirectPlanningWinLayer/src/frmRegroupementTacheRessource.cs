using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Regroupement global des gammes d'une ressource : pour chaque tâche planifiée et non commencée
    /// de la ressource, dans l'ordre de leurs débuts, les tâches de sa gamme (en amont seulement,
    /// toutes, ou en aval seulement) sont ramenées contre elle, comme le regroupement d'une gamme
    /// du Gantt. Les tâches enregistrées sont dans ColTacheModifiees ; Actualise_Affichage dit à
    /// l'appelant qu'il a à replanifier et à actualiser le Gantt.
    /// </summary>
    public class frmRegroupementTacheRessource : Form
    {
        /// <summary>Types de regroupement, comme ceux du menu de gamme du Gantt.</summary>
        public const int REGROUPER_AMONT = 0, REGROUPER_TOUTES = 1, REGROUPER_AVAL = 2;

        private readonly claBag _oBag;
        private readonly ClaLocalisation _oLocal;
        private readonly ClaAppPlanning _oPlanning;
        private string _strCodeRessource = string.Empty;

        internal Label lbl_Ressource;
        internal RadioButton opt_Amont;
        internal RadioButton opt_Toutes;
        internal RadioButton opt_Aval;
        internal Button btn_OK;
        internal Button btn_Annuler;

        public frmRegroupementTacheRessource(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
            InitializeComponent();
            Formulaire_Localiser();
        }

        private void InitializeComponent()
        {
            lbl_Ressource = new Label { Location = new Point(12, 12), Size = new Size(360, 20), Name = "lbl_Ressource" };
            opt_Amont = new RadioButton { Location = new Point(24, 40), Size = new Size(340, 20), Name = "opt_Amont" };
            opt_Toutes = new RadioButton { Location = new Point(24, 64), Size = new Size(340, 20), Name = "opt_Toutes", Checked = true };
            opt_Aval = new RadioButton { Location = new Point(24, 88), Size = new Size(340, 20), Name = "opt_Aval" };
            btn_OK = new Button { Location = new Point(216, 122), Size = new Size(75, 23), Name = "btn_OK" };
            btn_Annuler = new Button { Location = new Point(297, 122), Size = new Size(75, 23), Name = "btn_Annuler", DialogResult = DialogResult.Cancel };
            btn_OK.Click += btn_OK_Click;
            SuspendLayout();
            Controls.AddRange(new Control[] { lbl_Ressource, opt_Amont, opt_Toutes, opt_Aval, btn_OK, btn_Annuler });
            AcceptButton = btn_OK;
            CancelButton = btn_Annuler;
            ClientSize = new Size(384, 157);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = "frmRegroupementTacheRessource";
            ResumeLayout(false);
        }

        /// <summary>Lignes des tâches que le regroupement a enregistrées.</summary>
        public List<dsTache1.TACHERow> ColTacheModifiees { get; } = new List<dsTache1.TACHERow>();

        /// <summary>Vrai quand au moins une tâche a été déplacée.</summary>
        public bool Actualise_Affichage { get; private set; }

        /// <summary>Le type de regroupement choisi (REGROUPER_AMONT, REGROUPER_TOUTES, REGROUPER_AVAL).</summary>
        public int Type_Regroupement
        {
            get { return opt_Amont.Checked ? REGROUPER_AMONT : opt_Aval.Checked ? REGROUPER_AVAL : REGROUPER_TOUTES; }
            set
            {
                opt_Amont.Checked = value == REGROUPER_AMONT;
                opt_Toutes.Checked = value == REGROUPER_TOUTES;
                opt_Aval.Checked = value == REGROUPER_AVAL;
            }
        }

        private void Formulaire_Localiser()
        {
            Text = _oLocal.GetText(Asy.Id_Res, "_#3568", "Regroupement de tâches");
            opt_Amont.Text = _oLocal.GetText(Asy.Id_Res, null, "Regrouper les tâches de la gamme en amont uniquement");
            opt_Toutes.Text = _oLocal.GetText(Asy.Id_Res, null, "Regrouper toutes les tâches de la gamme");
            opt_Aval.Text = _oLocal.GetText(Asy.Id_Res, null, "Regrouper les tâches de la gamme en aval uniquement");
            btn_OK.Text = _oLocal.GetText(Asy.Id_Res, "_#0680", "OK");
            btn_Annuler.Text = _oLocal.GetText(Asy.Id_Res, "_#0681", "Annuler");
        }

        /// <summary>Prépare le regroupement des tâches de la ressource p_strCodeRessource.</summary>
        public bool Formulaire_Configurer(string p_strCodeRessource)
        {
            _strCodeRessource = p_strCodeRessource ?? string.Empty;
            claAppGestionRessource w_Ressource = (claAppGestionRessource)_oPlanning.Collection_Ressources[(object)_strCodeRessource];
            lbl_Ressource.Text = w_Ressource == null ? _strCodeRessource : _strCodeRessource + " - " + w_Ressource.Libelle;
            ColTacheModifiees.Clear();
            Actualise_Affichage = false;
            return true;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            int w_NbRefus;
            try
            {
                w_NbRefus = Regrouper(Type_Regroupement);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            if (w_NbRefus > 0)
                MessageBox.Show(this, _oLocal.GetText(Asy.Id_Res, "_#3527", "Le regroupement n'est pas possible, une tâche commencée ou verrouillée ne permet pas d'effectuer cette action."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Regroupe les gammes des tâches de la ressource ; une gamme dont une tâche à déplacer est
        /// commencée ou verrouillée, ou ne se valide pas, reste où elle est. Rend le nombre de ces refus.
        /// </summary>
        public int Regrouper(int p_intType)
        {
            var w_lstTaches = new List<claAppGestionTache>();
            claAppGestionTache w_oTache = null;
            foreach (dsTache1.TACHERow w_Row in _oPlanning.dsTache.TACHE.Rows.Cast<dsTache1.TACHERow>().Where(r => r.RowState != System.Data.DataRowState.Deleted && string.Equals(r.COD_RESSOURCE, _strCodeRessource, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                if (claAppGestionTache.Factory(_oPlanning, w_Row.ID_TACHE, ref w_oTache, true) && !w_oTache.A_Planifier && !w_oTache.Commencer)
                    w_lstTaches.Add(w_oTache);
                w_oTache = null;
            }
            int w_NbRefus = 0;
            var w_lstTraitees = new List<long>();
            foreach (claAppGestionTache w_Tache in w_lstTaches.OrderBy(t => t.Date_Debut_Tache))
            {
                if (w_lstTraitees.Contains(w_Tache.Identifiant))
                    continue;
                List<claAppGestionTache> w_lstDeplacees = f_Regrouper_Gamme(w_Tache, p_intType, w_lstTraitees);
                if (w_lstDeplacees == null)
                {
                    w_NbRefus++;
                    continue;
                }
                int w_intErreur = -1;
                if (!w_lstDeplacees.All(t => t.Valider(ref w_intErreur)))
                {
                    foreach (claAppGestionTache w_Deplacee in w_lstDeplacees)
                        w_Deplacee.Annuler();
                    w_NbRefus++;
                    continue;
                }
                foreach (claAppGestionTache w_Deplacee in w_lstDeplacees)
                {
                    w_Deplacee.Calcul_Alertes();
                    w_Deplacee.Enregistrer();
                    if (!ColTacheModifiees.Contains(w_Deplacee.Enregistrement))
                        ColTacheModifiees.Add(w_Deplacee.Enregistrement);
                }
            }
            Actualise_Affichage = ColTacheModifiees.Count > 0;
            return w_NbRefus;
        }

        // Les tâches de la gamme de p_Tache ramenées contre elle (amont : les précédentes ; toutes :
        // les suivantes puis les précédentes ; aval : les suivantes), la tâche et les précédentes
        // comptées comme traitées ; null quand une tâche à déplacer est commencée ou verrouillée.
        private static List<claAppGestionTache> f_Regrouper_Gamme(claAppGestionTache p_Tache, int p_intType, List<long> p_lstTraitees)
        {
            p_lstTraitees.Add(p_Tache.Identifiant);
            switch (p_intType)
            {
                case REGROUPER_AMONT:
                    return p_Tache.Reporter_Parents(true, p_lstTraitees, 1);
                case REGROUPER_AVAL:
                    p_lstTraitees.AddRange(p_Tache.getListeTachePrecedentes());
                    return p_Tache.Reporter_Enfants(true, p_lstTraitees, 2);
                default:
                    List<claAppGestionTache> w_lstTaches = p_Tache.Reporter_Enfants(true, p_lstTraitees, 0);
                    List<claAppGestionTache> w_lstParents = w_lstTaches == null ? null : p_Tache.Reporter_Parents(true, p_lstTraitees, 0);
                    if (w_lstParents == null)
                        return null;
                    w_lstTaches.AddRange(w_lstParents);
                    return w_lstTaches;
            }
        }
    }
}
