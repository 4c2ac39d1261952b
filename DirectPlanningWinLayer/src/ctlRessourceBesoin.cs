using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Un besoin dans la fiche d'une machine (frmDetailRessource) : coché, il est associé à la
    /// machine avec la quantité que demande par défaut une tâche de la machine, ou la méthode de
    /// calcul programmée (QuantiteRS) qui la donne ; les flèches changent son rang parmi les besoins
    /// de la machine. Les choix sont écrits par Controle_Enregistrer ; Actualiser_Liste demande à la
    /// fiche de ranger de nouveau ses besoins.
    /// </summary>
    public class ctlRessourceBesoin : UserControl
    {
        public delegate void Actualiser_ListeEventHandler(ref object sender, EventArgs e);

        /// <summary>Le besoin a été associé, retiré ou a changé de rang.</summary>
        public event Actualiser_ListeEventHandler Actualiser_Liste;

        private claBag _oBag;
        private ClaAppPlanning _oPlanning;
        private eModeSaisie _ModeSaisie;

        internal readonly CheckBox chk_Besoin;
        internal readonly NumericUpDown num_Quantite;
        internal readonly CheckBox chk_Formule;
        internal readonly ComboBox cbo_Methode;
        internal readonly Button btn_Monter;
        internal readonly Button btn_Descendre;

        public ctlRessourceBesoin()
        {
            chk_Besoin = new CheckBox { Location = new Point(3, 5), Size = new Size(200, 20), AutoEllipsis = true };
            num_Quantite = new NumericUpDown { Location = new Point(208, 4), Size = new Size(80, 20), DecimalPlaces = 2, Maximum = 1000000, TextAlign = HorizontalAlignment.Right };
            chk_Formule = new CheckBox { Location = new Point(296, 5), Size = new Size(130, 20) };
            cbo_Methode = new ComboBox { Location = new Point(430, 4), Size = new Size(160, 21), DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Libelle", ValueMember = "Identifiant" };
            btn_Monter = new Button { Location = new Point(596, 3), Size = new Size(24, 23), Image = My.Resources.Images.ordre_haut_16 };
            btn_Descendre = new Button { Location = new Point(622, 3), Size = new Size(24, 23), Image = My.Resources.Images.ordre_bas_16 };
            Controls.AddRange(new Control[] { chk_Besoin, num_Quantite, chk_Formule, cbo_Methode, btn_Monter, btn_Descendre });
            Size = new Size(650, 30);

            chk_Besoin.CheckedChanged += (s, e) => { f_Agencer(); f_Actualiser(); };
            chk_Formule.CheckedChanged += (s, e) => f_Agencer();
            btn_Monter.Click += (s, e) => f_Changer_Ordre(false);
            btn_Descendre.Click += (s, e) => f_Changer_Ordre(true);
        }

        /// <summary>La machine de la fiche.</summary>
        public claAppGestionRessource Ressource { get; set; }

        /// <summary>Le besoin montré.</summary>
        public claAppGestionBesoin Besoin { get; private set; }

        /// <summary>L'association du besoin à la machine telle qu'elle est enregistrée ; null quand le besoin n'est pas associé.</summary>
        public claAppGestionRessourceBesoin RessourceBesoin { get; private set; }

        public void Controle_Initialiser(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            _oBag = p_oBag;
            _oPlanning = p_oPlanning;
            chk_Formule.Text = _oBag.Local.GetText(Asy.Id_Res, null, "Formule programmable");
            cbo_Methode.DataSource = _oPlanning.MethodesCalculPlanning.FindByType(eTypeMethodeCalcul.QuantiteRS);
        }

        public void Controle_Configurer(eModeSaisie p_Mode)
        {
            _ModeSaisie = p_Mode;
        }

        /// <summary>Montre le besoin p_Besoin et son association p_RessourceBesoin à la machine (null : non associé).</summary>
        public void Controler_Charger(claAppGestionBesoin p_Besoin, claAppGestionRessourceBesoin p_RessourceBesoin)
        {
            Besoin = p_Besoin;
            RessourceBesoin = p_RessourceBesoin;
            chk_Besoin.Text = p_Besoin.Libelle;
            chk_Besoin.Checked = p_RessourceBesoin != null;
            num_Quantite.Value = p_RessourceBesoin == null ? 0 : (decimal)p_RessourceBesoin.Quantite_Defaut;
            chk_Formule.Checked = p_RessourceBesoin != null && p_RessourceBesoin.Methode_Calcul_Active;
            cbo_Methode.SelectedValue = p_RessourceBesoin == null ? 0 : p_RessourceBesoin.ID_Methode_Calcul;
            if (p_RessourceBesoin == null || cbo_Methode.SelectedValue == null)
                cbo_Methode.SelectedIndex = -1;
            f_Agencer();
        }

        /// <summary>Vrai quand les choix montrés diffèrent de l'association enregistrée.</summary>
        public bool EstModifier()
        {
            if (chk_Besoin.Checked != (RessourceBesoin != null))
                return true;
            return RessourceBesoin != null && ((double)num_Quantite.Value != RessourceBesoin.Quantite_Defaut
                || chk_Formule.Checked != RessourceBesoin.Methode_Calcul_Active || f_Methode() != RessourceBesoin.ID_Methode_Calcul);
        }

        /// <summary>
        /// Ecrit les choix : le besoin décoché quitte la machine, le besoin coché y est associé (après
        /// les autres quand il est nouveau) avec sa quantité et sa méthode. Faux quand la méthode est
        /// demandée sans être choisie.
        /// </summary>
        public bool Controle_Enregistrer()
        {
            if (_ModeSaisie == eModeSaisie.Consultation || Besoin == null || Ressource == null)
                return true;
            if (!chk_Besoin.Checked)
            {
                RessourceBesoin?.Supprimer();
                RessourceBesoin = null;
                f_Agencer();
                return true;
            }
            if (RessourceBesoin == null)
            {
                var w_oNouveau = new claAppGestionRessourceBesoin(_oBag, _oPlanning) { Active_Evenement_Message = false };
                if (!w_oNouveau.Ajouter(Ressource.Code_Ressource, Besoin.Identifiant))
                    return false;
                RessourceBesoin = w_oNouveau;
            }
            RessourceBesoin.Quantite_Defaut = (double)num_Quantite.Value;
            RessourceBesoin.Methode_Calcul_Active = chk_Formule.Checked;
            RessourceBesoin.ID_Methode_Calcul = f_Methode();
            int w_NumChamp = -1;
            if (!RessourceBesoin.Valider(ref w_NumChamp) || !RessourceBesoin.Enregistrer())
                return false;
            f_Agencer();
            return true;
        }

        private int f_Methode()
        {
            return cbo_Methode.SelectedValue is int w_Id ? w_Id : 0;
        }

        private void f_Agencer()
        {
            bool w_blnSaisie = _ModeSaisie != eModeSaisie.Consultation;
            chk_Besoin.Enabled = w_blnSaisie;
            num_Quantite.Enabled = w_blnSaisie && chk_Besoin.Checked && !chk_Formule.Checked;
            chk_Formule.Enabled = w_blnSaisie && chk_Besoin.Checked;
            cbo_Methode.Enabled = w_blnSaisie && chk_Besoin.Checked && chk_Formule.Checked;
            btn_Monter.Enabled = btn_Descendre.Enabled = w_blnSaisie && RessourceBesoin != null && chk_Besoin.Checked;
        }

        private void f_Changer_Ordre(bool p_blnDescendre)
        {
            if (RessourceBesoin != null && Ressource.Change_Ordre_Besoin(Besoin.Identifiant, p_blnDescendre))
                f_Actualiser();
        }

        private void f_Actualiser()
        {
            object w_Sender = this;
            Actualiser_Liste?.Invoke(ref w_Sender, EventArgs.Empty);
        }
    }
}
