using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Socle des listes dont la fille monte elle-même la grille (Formulaire_Liste_Charger, _dv_Liste) :
    /// barre d'outils et menu contextuel Nouveau, Modifier, Dupliquer, Supprimer, ordre (monter,
    /// descendre), barre de filtre, barre d'état. Les boutons lancent les actions de la fille, puis la
    /// liste se rafraîchit.
    /// </summary>
    public abstract class frmListeRoot : Form
    {
        protected claBag _oBag;
        protected CalreVo.Kernel.ClaLocalisation _oLocal;
        protected ClaAppPlanning _oPlanning;
        protected eModeSaisie _ModeSaisie = eModeSaisie.Modification;
        protected DataView _dv_Liste;
        protected bool _FormulaireCharge;
        /// <summary>Vrai quand une action de la liste a écrit dans le planning.</summary>
        protected bool _SaisieEnregistree;
        /// <summary>Vrai : l'échange d'ordre (monter, descendre) passe les deux lignes à Interne_ActionChangeOrdre.</summary>
        protected bool _blnActionEchangeOrdre;
        /// <summary>Colonne de l'identifiant passé à Interne_ActionChangeOrdre ; vide : la clé de la table.</summary>
        protected string _strColonneID = string.Empty;

        protected internal Panel pan_Bas;
        protected internal VSDataGrid gri_Liste;
        protected internal VSDataGridFilterBar grf_Liste;
        protected internal Button btn_Fermer;
        protected internal ToolStrip ts_bar_Liste;
        protected internal ToolStripButton ts_btn_Liste_Nouveau;
        protected internal ToolStripButton ts_btn_Liste_Modifier;
        protected internal ToolStripButton ts_btn_Liste_Dupliquer;
        protected internal ToolStripButton ts_btn_Liste_Supprimer;
        protected internal ToolStripButton ts_btn_Liste_Up;
        protected internal ToolStripButton ts_btn_Liste_Down;
        protected internal ContextMenuStrip ts_popr_Liste;
        protected internal ToolStripMenuItem ts_pop_Liste_Nouveau;
        protected internal ToolStripMenuItem ts_pop_Liste_Modifier;
        protected internal ToolStripMenuItem ts_pop_Liste_Dupliquer;
        protected internal ToolStripMenuItem ts_pop_Liste_Supprimer;
        protected internal StatusStrip bar_Status;
        protected internal ToolStripStatusLabel bar_Status_pan_0;
        protected internal ToolStripStatusLabel bar_Status_pan_1;

        protected frmListeRoot()
        {
            InitializeComponent();
        }

        protected frmListeRoot(claBag p_oBag, ClaAppPlanning p_oPlanning) : this()
        {
            _oBag = p_oBag;
            _oLocal = p_oBag.Local;
            _oPlanning = p_oPlanning;
        }

        private void InitializeComponent()
        {
            pan_Bas = new Panel();
            gri_Liste = new VSDataGrid();
            grf_Liste = new VSDataGridFilterBar();
            btn_Fermer = new Button();
            ts_bar_Liste = new ToolStrip();
            ts_btn_Liste_Nouveau = new ToolStripButton(My.Resources.Images.Ajout_Rond);
            ts_btn_Liste_Modifier = new ToolStripButton();
            ts_btn_Liste_Dupliquer = new ToolStripButton();
            ts_btn_Liste_Supprimer = new ToolStripButton();
            ts_btn_Liste_Up = new ToolStripButton();
            ts_btn_Liste_Down = new ToolStripButton();
            ts_popr_Liste = new ContextMenuStrip();
            ts_pop_Liste_Nouveau = new ToolStripMenuItem();
            ts_pop_Liste_Modifier = new ToolStripMenuItem();
            ts_pop_Liste_Dupliquer = new ToolStripMenuItem();
            ts_pop_Liste_Supprimer = new ToolStripMenuItem();
            bar_Status = new StatusStrip();
            bar_Status_pan_0 = new ToolStripStatusLabel();
            bar_Status_pan_1 = new ToolStripStatusLabel();
            ((ISupportInitialize)gri_Liste).BeginInit();
            pan_Bas.SuspendLayout();
            SuspendLayout();
            ts_bar_Liste.Items.AddRange(new ToolStripItem[] { ts_btn_Liste_Nouveau, ts_btn_Liste_Modifier, ts_btn_Liste_Dupliquer, ts_btn_Liste_Supprimer, ts_btn_Liste_Up, ts_btn_Liste_Down });
            ts_bar_Liste.Dock = DockStyle.Top;
            ts_bar_Liste.Name = "ts_bar_Liste";
            ts_popr_Liste.Items.AddRange(new ToolStripItem[] { ts_pop_Liste_Nouveau, ts_pop_Liste_Modifier, ts_pop_Liste_Dupliquer, ts_pop_Liste_Supprimer });
            bar_Status.Items.AddRange(new ToolStripItem[] { bar_Status_pan_0, bar_Status_pan_1 });
            bar_Status.Dock = DockStyle.Bottom;
            grf_Liste.Dock = DockStyle.Top;
            grf_Liste.Name = "grf_Liste";
            gri_Liste.Dock = DockStyle.Fill;
            gri_Liste.Name = "gri_Liste";
            gri_Liste.ContextMenuStrip = ts_popr_Liste;
            pan_Bas.Dock = DockStyle.Bottom;
            pan_Bas.Height = 36;
            pan_Bas.Name = "pan_Bas";
            btn_Fermer.Name = "btn_Fermer";
            btn_Fermer.Size = new Size(75, 23);
            btn_Fermer.Top = 7;
            btn_Fermer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pan_Bas.Controls.Add(btn_Fermer);
            Controls.Add(gri_Liste);
            Controls.Add(grf_Liste);
            Controls.Add(ts_bar_Liste);
            Controls.Add(pan_Bas);
            Controls.Add(bar_Status);
            CancelButton = btn_Fermer;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            btn_Fermer.Click += (s, e) => Close();
            ts_btn_Liste_Nouveau.Click += (s, e) => f_Action(Action_Nouveau);
            ts_pop_Liste_Nouveau.Click += (s, e) => f_Action(Action_Nouveau);
            ts_btn_Liste_Modifier.Click += (s, e) => f_Action(() => Action_Modifier(false));
            ts_pop_Liste_Modifier.Click += (s, e) => f_Action(() => Action_Modifier(false));
            ts_btn_Liste_Dupliquer.Click += (s, e) => f_Action(() => Action_Modifier(true));
            ts_pop_Liste_Dupliquer.Click += (s, e) => f_Action(() => Action_Modifier(true));
            ts_btn_Liste_Supprimer.Click += (s, e) => f_Action(Action_Supprimer);
            ts_pop_Liste_Supprimer.Click += (s, e) => f_Action(Action_Supprimer);
            ts_btn_Liste_Up.Click += (s, e) => f_Changer_Ordre(-1);
            ts_btn_Liste_Down.Click += (s, e) => f_Changer_Ordre(1);
            grf_Liste.DataGrid = gri_Liste;
            grf_Liste.FilterChanged += FilterChanged;
            gri_Liste.DoubleClick += Grille_DoubleClick;
            gri_Liste.SelectionChanged += Grille_Selection_Changed;
            ((ISupportInitialize)gri_Liste).EndInit();
            pan_Bas.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>Met la liste dans le mode p_Mode ; en consultation, rien ne se crée ni ne se supprime.</summary>
        public virtual bool Formulaire_Configurer(eModeSaisie p_Mode)
        {
            _ModeSaisie = p_Mode;
            bool w_blnEcriture = p_Mode != eModeSaisie.Consultation && p_Mode != eModeSaisie.ModeChoix;
            foreach (ToolStripItem w_Item in new ToolStripItem[] { ts_btn_Liste_Nouveau, ts_btn_Liste_Dupliquer, ts_btn_Liste_Supprimer, ts_btn_Liste_Up, ts_btn_Liste_Down, ts_pop_Liste_Nouveau, ts_pop_Liste_Dupliquer, ts_pop_Liste_Supprimer })
                w_Item.Enabled = w_blnEcriture;
            return true;
        }

        protected virtual void Formulaire_Localiser()
        {
            btn_Fermer.Text = _oLocal.GetText(Asy.Id_Res, "_#0684", "Fermer");
            ts_btn_Liste_Nouveau.Text = ts_pop_Liste_Nouveau.Text = _oLocal.GetText(Asy.Id_Res, "_#0606", "Nouveau");
            ts_btn_Liste_Modifier.Text = ts_pop_Liste_Modifier.Text = _oLocal.GetText(Asy.Id_Res, "_#1401", "Modifier");
            ts_btn_Liste_Dupliquer.Text = ts_pop_Liste_Dupliquer.Text = _oLocal.GetText(Asy.Id_Res, "_#1640", "Dupliquer");
            ts_btn_Liste_Supprimer.Text = ts_pop_Liste_Supprimer.Text = _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer");
        }

        /// <summary>Monte la grille et sa vue _dv_Liste.</summary>
        protected abstract void Formulaire_Liste_Charger();

        /// <summary>Rafraîchit la liste, placée sur l'élément p_Code quand il est donné.</summary>
        public abstract void Formulaire_Raffraichir_Liste(object p_Code = null);

        /// <summary>Le filtre de la barre a changé.</summary>
        public abstract void FilterChanged();

        public abstract void Grille_DoubleClick(object sender, VSCellPositionEventArgs e);

        /// <summary>Création ; Nouveau n'est offert que par les listes qui la redéfinissent.</summary>
        protected virtual void Action_Nouveau()
        {
        }

        protected abstract void Action_Modifier(bool p_Dupliquer = false);

        /// <summary>Suppression ; Supprimer n'est offert que par les listes qui la redéfinissent.</summary>
        protected virtual void Action_Supprimer()
        {
        }

        /// <summary>Les actions que la liste fille ne redéfinit pas ne sont pas offertes ; Fermer se range à droite du panneau du bas (12 px du bord), quelle que soit la position que la liste fille lui donne.</summary>
        protected override void OnLoad(EventArgs e)
        {
            btn_Fermer.Left = pan_Bas.Width - btn_Fermer.Width - 12;
            ts_btn_Liste_Nouveau.Available = ts_pop_Liste_Nouveau.Available = f_Redefinie(nameof(Action_Nouveau));
            ts_btn_Liste_Supprimer.Available = ts_pop_Liste_Supprimer.Available = f_Redefinie(nameof(Action_Supprimer));
            base.OnLoad(e);
        }

        /// <summary>La liste se ferme sur OK quand une de ses actions a écrit dans le planning : l'appelant recharge alors ce qui en dépend.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_SaisieEnregistree)
                DialogResult = DialogResult.OK;
            base.OnFormClosing(e);
        }

        private bool f_Redefinie(string p_strNom)
        {
            return GetType().GetMethod(p_strNom, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null).DeclaringType != typeof(frmListeRoot);
        }

        /// <summary>Une ligne n'est modifiable, duplicable ou supprimable que quand la grille en a une courante.</summary>
        protected virtual void Grille_Selection_Changed()
        {
            bool w_blnLigne = gri_Liste.CurrentRowIndex >= 0 && _dv_Liste != null && _dv_Liste.Count > 0;
            ts_btn_Liste_Modifier.Enabled = ts_pop_Liste_Modifier.Enabled = w_blnLigne;
        }

        /// <summary>Donne l'ordre p_Ordre à l'élément p_Id, dont la ligne porte une colonne ORDRE.</summary>
        protected virtual void Interne_ActionChangeOrdre(string p_Id, int p_Ordre)
        {
            DataRow w_Row = _dv_Liste.Table.Rows.Find(p_Id);
            if (w_Row != null)
                w_Row["ORDRE"] = Convert.ChangeType(p_Ordre, w_Row.Table.Columns["ORDRE"].DataType);
        }

        /// <summary>Echange l'ordre de la ligne courante avec sa voisine (p_Sens -1 : au-dessus, 1 : en dessous).</summary>
        private void f_Changer_Ordre(int p_Sens)
        {
            int w_Ligne = gri_Liste.CurrentRowIndex;
            int w_Voisine = w_Ligne + p_Sens;
            if (_dv_Liste == null || w_Ligne < 0 || w_Voisine < 0 || w_Voisine >= _dv_Liste.Count || !_dv_Liste.Table.Columns.Contains("ORDRE"))
                return;
            DataRow w_RowVoisine = _dv_Liste[w_Voisine].Row;
            DataRow w_Row = _dv_Liste[w_Ligne].Row;
            int w_Ordre = Convert.ToInt32(w_Row["ORDRE"]);
            int w_OrdreVoisine = Convert.ToInt32(w_RowVoisine["ORDRE"]);
            DataColumn w_ColonneID = string.IsNullOrEmpty(_strColonneID) ? _dv_Liste.Table.PrimaryKey[0] : _dv_Liste.Table.Columns[_strColonneID];
            object w_Code = w_Row[w_ColonneID];
            Interne_ActionChangeOrdre(Convert.ToString(w_Code), w_OrdreVoisine);
            if (_blnActionEchangeOrdre)
                Interne_ActionChangeOrdre(Convert.ToString(w_RowVoisine[w_ColonneID]), w_Ordre);
            else
                w_RowVoisine["ORDRE"] = Convert.ChangeType(w_Ordre, w_RowVoisine.Table.Columns["ORDRE"].DataType);
            _SaisieEnregistree = true;
            Formulaire_Raffraichir_Liste(w_Code);
        }

        private void f_Action(Action p_Action)
        {
            p_Action();
            Formulaire_Raffraichir_Liste(null);
        }
    }
}
