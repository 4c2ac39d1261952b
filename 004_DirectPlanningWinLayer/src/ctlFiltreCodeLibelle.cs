using System;
using System.Drawing;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Filtre d'un picker sur une paire de champs code / libellé : le code saisi filtre les codes
    /// qui commencent par lui, le libellé saisi ceux qui le contiennent ; Filtre_Supplementaire
    /// s'y ajoute quand l'un des deux est saisi. Chaque saisie lève Changement_Filtre.
    /// </summary>
    public class ctlFiltreCodeLibelle : UserControl
    {
        private readonly Label lbl_Titre;
        private readonly TextBox txt_Code;
        private readonly TextBox txt_Libelle;

        public delegate void Changement_FiltreEventHandler(int p_intCode);

        public event Changement_FiltreEventHandler Changement_Filtre;

        public ctlFiltreCodeLibelle(int p_intCode, string p_strLabel, string p_strNomChampCode, string p_strNomChampLibelle)
        {
            Code = p_intCode;
            NomChampCode = p_strNomChampCode;
            NomChampLibelle = p_strNomChampLibelle;

            lbl_Titre = new Label { Text = p_strLabel, AutoSize = false, Location = new Point(3, 5), Size = new Size(120, 16) };
            txt_Code = new TextBox { Location = new Point(126, 2), Size = new Size(80, 20) };
            txt_Libelle = new TextBox { Location = new Point(210, 2), Size = new Size(160, 20), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
            Controls.AddRange(new Control[] { lbl_Titre, txt_Code, txt_Libelle });
            Height = 25;
            txt_Code.TextChanged += f_Saisie_Changee;
            txt_Libelle.TextChanged += f_Saisie_Changee;
        }

        /// <summary>Numéro du filtre : il remplit la paire de colonnes 2 x Code et 2 x Code + 1 de la grille.</summary>
        public int Code { get; }

        public string NomChampCode { get; }

        public string NomChampLibelle { get; }

        public string LibelleChampCode { get; set; } = string.Empty;

        public string LibelleChampLibelle { get; set; } = string.Empty;

        public string Filtre_Supplementaire { get; set; } = string.Empty;

        public string Code_Filtre
        {
            get { return txt_Code.Text; }
            set { txt_Code.Text = value ?? string.Empty; }
        }

        public string Libelle_Filtre
        {
            get { return txt_Libelle.Text; }
            set { txt_Libelle.Text = value ?? string.Empty; }
        }

        /// <summary>Condition de filtre des lignes (vide quand rien n'est saisi).</summary>
        public string Filtre
        {
            get
            {
                string w_strFiltre = string.Empty;
                if (Code_Filtre.Trim().Length > 0)
                    SqlTools.addAnd(ref w_strFiltre, NomChampCode + " LIKE " + (f_Motif(Code_Filtre.Trim()) + "*").PrepareString());
                if (Libelle_Filtre.Trim().Length > 0)
                    SqlTools.addAnd(ref w_strFiltre, NomChampLibelle + " LIKE " + ("*" + f_Motif(Libelle_Filtre.Trim()) + "*").PrepareString());
                if (w_strFiltre.Length > 0)
                    SqlTools.addAnd(ref w_strFiltre, Filtre_Supplementaire);
                return w_strFiltre;
            }
        }

        /// <summary>Les jokers * et % et les crochets saisis sont pris comme des caractères.</summary>
        private static string f_Motif(string p_strSaisie)
        {
            return p_strSaisie.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
        }

        private void f_Saisie_Changee(object sender, EventArgs e)
        {
            Changement_Filtre?.Invoke(Code);
        }
    }
}
