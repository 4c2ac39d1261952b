using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Filtre d'un sélecteur (frmPickerRessource, frmPickerLibre) sur un couple de colonnes code et
    /// libellé : un titre et deux boîtes de filtrage. Filtre rend la condition des deux boîtes, jointe
    /// au filtre supplémentaire ; Changement_Filtre annonce, avec le numéro du filtre, qu'une boîte a changé.
    /// </summary>
    public class ctlFiltreCodeLibelle : UserControl
    {
        public delegate void Changement_FiltreEventHandler(int p_intCode);

        public event Changement_FiltreEventHandler Changement_Filtre;

        internal Label lbl_Titre;
        internal VSFilterTextBox txt_Code;
        internal VSFilterTextBox txt_Libelle;

        public ctlFiltreCodeLibelle(int p_intCode, string p_strLabel, string p_strNomChampCode, string p_strNomChampLibelle)
        {
            Code = p_intCode;
            lbl_Titre = new Label { Text = p_strLabel, Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleLeft };
            txt_Code = new VSFilterTextBox { ColumnName = p_strNomChampCode, Dock = DockStyle.Left, Width = 150 };
            txt_Libelle = new VSFilterTextBox { ColumnName = p_strNomChampLibelle, Dock = DockStyle.Fill };
            var w_pnlBoites = new Panel { Dock = DockStyle.Top, Height = 24 };
            w_pnlBoites.Controls.Add(txt_Libelle);
            w_pnlBoites.Controls.Add(txt_Code);
            Controls.Add(w_pnlBoites);
            Controls.Add(lbl_Titre);
            Height = lbl_Titre.Height + w_pnlBoites.Height;
            txt_Code.Validated += f_Boite_Validated;
            txt_Libelle.Validated += f_Boite_Validated;
        }

        /// <summary>Numéro du filtre dans son sélecteur.</summary>
        public int Code { get; }

        public string NomChampCode => txt_Code.ColumnName;

        public string NomChampLibelle => txt_Libelle.ColumnName;

        /// <summary>Titre de la colonne du code.</summary>
        public string LibelleChampCode
        {
            get { return txt_Code.LabelText; }
            set { txt_Code.LabelText = value; }
        }

        /// <summary>Titre de la colonne du libellé.</summary>
        public string LibelleChampLibelle
        {
            get { return txt_Libelle.LabelText; }
            set { txt_Libelle.LabelText = value; }
        }

        public string Code_Filtre
        {
            get { return txt_Code.BoxText; }
            set { txt_Code.BoxText = value ?? string.Empty; }
        }

        public string Libelle_Filtre
        {
            get { return txt_Libelle.BoxText; }
            set { txt_Libelle.BoxText = value ?? string.Empty; }
        }

        /// <summary>Condition toujours jointe à celle des boîtes (vide : aucune).</summary>
        public string Filtre_Supplementaire { get; set; } = string.Empty;

        /// <summary>Condition des boîtes remplies et du filtre supplémentaire, jointes par AND ; vide quand rien ne filtre.</summary>
        public string Filtre
        {
            get
            {
                string w_strFiltre = Filtre_Supplementaire ?? string.Empty;
                foreach (VSFilterTextBox w_Boite in new[] { txt_Code, txt_Libelle })
                {
                    if (w_Boite.BoxText.Trim().Length > 0 && w_Boite.BuildFilter())
                        SqlTools.addAnd(ref w_strFiltre, w_Boite.Filter);
                }
                return w_strFiltre;
            }
        }

        private void f_Boite_Validated(object sender, EventArgs e)
        {
            Changement_Filtre?.Invoke(Code);
        }
    }
}
