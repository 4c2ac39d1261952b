using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Zone de filtre des pickers : un code et un libellé saisis comme dans une barre de filtre,
    /// chacun filtrant sa colonne de la liste. Changement_Filtre est levé quand l'une des saisies est validée.
    /// </summary>
    public class ctlFiltreCodeLibelle : UserControl
    {
        public delegate void Changement_FiltreEventHandler(int p_intCode);
        public event Changement_FiltreEventHandler Changement_Filtre;

        internal VSFilterTextBox txt_Code;
        internal VSFilterTextBox txt_Libelle;
        private readonly int _Code;

        public ctlFiltreCodeLibelle(int p_intCode, string p_strLabel, string p_strNomChampCode, string p_strNomChampLibelle)
        {
            _Code = p_intCode;
            txt_Code = new VSFilterTextBox { Name = "txt_Code", ColumnName = p_strNomChampCode, LabelText = p_strLabel, Location = new Point(3, 2), Size = new Size(300, 20), BoxWidth = 75 };
            txt_Libelle = new VSFilterTextBox { Name = "txt_Libelle", ColumnName = p_strNomChampLibelle, Location = new Point(307, 2), Size = new Size(150, 20), BoxWidth = 150 };
            txt_Code.Validated += f_Saisie_Validee;
            txt_Libelle.Validated += f_Saisie_Validee;
            Controls.Add(txt_Code);
            Controls.Add(txt_Libelle);
            Size = new Size(460, 24);
        }

        /// <summary>Numéro de la zone, rendu par Changement_Filtre.</summary>
        public int Code => _Code;

        public string NomChampCode => txt_Code.ColumnName;
        public string NomChampLibelle => txt_Libelle.ColumnName;

        /// <summary>Titres des colonnes code et libellé dans la grille du picker.</summary>
        public string LibelleChampCode { get; set; } = "";
        public string LibelleChampLibelle { get; set; } = "";

        /// <summary>Condition ajoutée par AND au filtre des saisies.</summary>
        public string Filtre_Supplementaire { get; set; } = "";

        public string Code_Filtre
        {
            get => txt_Code.BoxText;
            set => txt_Code.BoxText = value ?? "";
        }

        public string Libelle_Filtre
        {
            get => txt_Libelle.BoxText;
            set => txt_Libelle.BoxText = value ?? "";
        }

        /// <summary>Expression de filtre des deux saisies et du filtre supplémentaire ; une saisie mal formée est ignorée.</summary>
        public string Filtre
        {
            get
            {
                string w_strFiltre = "";
                foreach (VSFilterTextBox w_Saisie in new[] { txt_Code, txt_Libelle })
                {
                    if (w_Saisie.BoxText.Length > 0 && w_Saisie.BuildFilter())
                        SqlTools.addAnd(ref w_strFiltre, w_Saisie.Filter);
                }
                SqlTools.addAnd(ref w_strFiltre, Filtre_Supplementaire);
                return w_strFiltre;
            }
        }

        private void f_Saisie_Validee(object sender, EventArgs e)
        {
            Changement_Filtre?.Invoke(_Code);
        }
    }
}
