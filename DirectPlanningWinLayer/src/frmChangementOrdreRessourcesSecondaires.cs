/*
 * Shows the need and secondary-resource pairs held by the planning, lets the user reorder them and
 * saves each pair's rank. Formulaire_Configurer sets the mode and wires the buttons. It then loads
 * the pairs into a list sorted by their current Ordre and into a grid bound to a table built in
 * that same order, then sets texts and layout. On OK the pairs are validated, each grid row's
 * position becomes its pair's new Ordre, and the pair is saved; Cancel reverts every pair.
 * f_Couple links a grid row back to its pair through that shared order.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using System.Windows.Forms.VisualStyles;

namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class frmChangementOrdreRessourcesSecondaires : Form, IFormulaireDP
    {
        public frmChangementOrdreRessourcesSecondaires()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Calls InitializeComponent itself because it does not chain to the parameterless
        /// constructor; controls are null until then.
        /// </summary>
        public frmChangementOrdreRessourcesSecondaires(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            InitializeComponent();
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
        }

        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        private eModeSaisie _ModeSaisie;
        /// <summary>
        /// Pairs sorted by Ordre; index i in this list matches row i of the bound table, which
        /// f_Couple relies on.
        /// </summary>
        private readonly List<claAppGestionBesoinRessourceSecondaire> _oLstOrdreBesoinRessource = new List<claAppGestionBesoinRessourceSecondaire>();

        public bool Formulaire_Configurer(eModeSaisie p_Mode, object p_Code)
        {
            // Set first because Formulaire_Localiser and Formulaire_Agencer read the mode to pick
            // the Cancel label and hide OK.
            _ModeSaisie = p_Mode;
            Formulaire_Saisie_Initialiser();
            // Loads before Formulaire_Agencer, which needs the grid columns created here.
            Formulaire_Saisie_Charger(p_Code);
            Formulaire_Localiser();
            return Formulaire_Agencer();
        }

        /// <summary>Les boutons du bas : enregistrer et fermer, annuler.</summary>
        public bool Formulaire_Saisie_Initialiser()
        {
            btn_OK.Click += (s, e) =>
            {
                string lstrMessage = "";
                // Validation reads the pairs as loaded, since Ordre changes only inside
                // Formulaire_Saisie_Enregistrer; the form stays open if either step returns false.
                if (Formulaire_Saisie_Valider(ref lstrMessage) && Formulaire_Saisie_Enregistrer(false))
                    Close();
            };
            btn_Annuler.Click += (s, e) =>
            {
                if (Formulaire_Saisie_Annuler())
                    Close();
            };
            return true;
        }

        public bool Formulaire_Localiser()
        {
            Text = _oBag.Local.GetText(Asy.Id_Res, "_#4197", "Ordre d'affectation des ressources aux besoins");
            btn_OK.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3643", "Enregistrer et fermer");
            btn_Annuler.Text = _ModeSaisie == eModeSaisie.Consultation
                ? _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer")
                : _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
            return true;
        }

        public bool Formulaire_Agencer()
        {
            btn_OK.Visible = _ModeSaisie != eModeSaisie.Consultation;
            // Indexes 1 and 2 are the BESOIN and RESSOURCE columns added in
            // Formulaire_Saisie_Charger.
            grd_Ordre.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grd_Ordre.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            return true;
        }

        /// <summary>Une ligne par couple (besoin, ressource secondaire), dans leur ordre.</summary>
        public bool Formulaire_Saisie_Charger(object p_Code)
        {
            _oLstOrdreBesoinRessource.Clear();
            _oLstOrdreBesoinRessource.AddRange(_oPlanning.Collection_Besoins_Ressources_Secondaires.Values.Cast<claAppGestionBesoinRessourceSecondaire>().OrderBy(x => x.Ordre));
            var dt_Ordre = new DataTable("Ordre");
            dt_Ordre.Columns.Add("ORDRE", typeof(int));
            dt_Ordre.Columns.Add("BESOIN", typeof(string));
            dt_Ordre.Columns.Add("RESSOURCE", typeof(string));
            foreach (claAppGestionBesoinRessourceSecondaire oBesoinRessource in _oLstOrdreBesoinRessource)
                dt_Ordre.Rows.Add(oBesoinRessource.Ordre, oBesoinRessource.Besoin.Libelle, oBesoinRessource.RessourceSecondaire.Libelle);
            // Unbinding and clearing the columns before adding them keeps a reload from doubling
            // the columns.
            grd_Ordre.Datasource = null;
            grd_Ordre.Columns.Clear();
            grd_Ordre.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#4158", "Ordre"), "ORDRE", eTextBoxColumnType.Integer, 50, true);
            grd_Ordre.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#4202", "Besoin à satisfaire en priorité"), "BESOIN", eTextBoxColumnType.String, 250, true);
            grd_Ordre.AddColumn(_oBag.Local.GetText(Asy.Id_Res, "_#4201", "Ressource à utiliser en priorité"), "RESSOURCE", eTextBoxColumnType.String, 250, true);
            grd_Ordre.Datasource = dt_Ordre;
            return true;
        }

        /// <summary>Le couple de la ligne p_Ligne de la grille : celui du rang montré par la ligne.</summary>
        private claAppGestionBesoinRessourceSecondaire f_Couple(DataGridViewRow p_Ligne)
        {
            // Uses the row's index in the table, not its index in the grid: the grid's display
            // order can differ from the table's, while the table keeps the list's order.
            return _oLstOrdreBesoinRessource[((DataRowView)p_Ligne.DataBoundItem).Row.Table.Rows.IndexOf(((DataRowView)p_Ligne.DataBoundItem).Row)];
        }

        /// <summary>Chaque couple prend le rang de sa ligne dans la grille.</summary>
        public bool Formulaire_Saisie_Enregistrer(bool p_Confirmer)
        {
            foreach (DataGridViewRow oLigne in grd_Ordre.Rows)
            {
                claAppGestionBesoinRessourceSecondaire oBesoinRessource = f_Couple(oLigne);
                // Pairs loaded with Ordre 2, 5, 9 sit in table rows 0, 1, 2; if the grid shows the
                // row of 9 first, that pair gets Ordre 1 and the others get 2 and 3.
                oBesoinRessource.Ordre = oLigne.Index + 1;
                // Stops at the first failed save; pairs handled before it were already saved with
                // their new Ordre.
                if (!oBesoinRessource.Enregistrer())
                    return false;
            }
            return true;
        }

        public bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            foreach (claAppGestionBesoinRessourceSecondaire oBesoinRessource in _oLstOrdreBesoinRessource)
            {
                int li_Position = -1;
                // The position filled in is not read here; only the first failing pair's message
                // is passed back.
                if (!oBesoinRessource.Valider(ref li_Position))
                {
                    p_strMessage = oBesoinRessource.Dernier_Message;
                    return false;
                }
            }
            return true;
        }

        /// <summary>Vrai quand une ligne n'est plus au rang de son couple, ou qu'un couple a changé.</summary>
        public bool Formulaire_Controle_Modification()
        {
            // Stored ranks that do not run 1, 2, 3 in grid order, such as 2, 5, 9, count as
            // changes even when no row was moved.
            return grd_Ordre.Rows.Cast<DataGridViewRow>().Any(oLigne => f_Couple(oLigne).Ordre != oLigne.Index + 1)
                || _oLstOrdreBesoinRessource.Any(x => x.EstModifie);
        }

        public bool Formulaire_Saisie_Annuler()
        {
            // Reverts each loaded pair; the method always returns true, so Cancel always closes
            // the form.
            foreach (claAppGestionBesoinRessourceSecondaire oBesoinRessource in _oLstOrdreBesoinRessource)
                oBesoinRessource.Annuler();
            return true;
        }
    }
}
