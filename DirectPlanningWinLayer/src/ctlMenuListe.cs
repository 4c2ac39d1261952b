using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>Une entrée du menu des pages d'une configuration : son texte, et si elle est la page montrée.</summary>
    public class MenuItem
    {
        public MenuItem(string p_strText)
        {
            Text = p_strText;
        }

        public string Text { get; set; }

        public bool Actif { get; set; }
    }

    /// <summary>
    /// Menu vertical des pages d'une configuration (frmAdvConfigRoot) : une ligne par entrée, l'entrée
    /// active en gras. Un clic rend l'entrée active et la signale par Selection.
    /// </summary>
    public class ctlMenuListe : UserControl
    {
        public event Action<int> Selection;

        public List<MenuItem> ListeElement { get; } = new List<MenuItem>();

        private readonly List<Label> _lstLignes = new List<Label>();

        /// <summary>Ajoute l'entrée en bas du menu et rend son index.</summary>
        public int Add(MenuItem p_Item)
        {
            ListeElement.Add(p_Item);
            Label w_Ligne = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(6, 0, 0, 0), Cursor = Cursors.Hand };
            w_Ligne.Click += (s, e) => Selectionner(_lstLignes.IndexOf((Label)s));
            _lstLignes.Add(w_Ligne);
            Controls.Add(w_Ligne);
            w_Ligne.BringToFront();
            Refresh();
            return ListeElement.Count - 1;
        }

        public void Remove(int p_Index)
        {
            ListeElement.RemoveAt(p_Index);
            Controls.Remove(_lstLignes[p_Index]);
            _lstLignes[p_Index].Dispose();
            _lstLignes.RemoveAt(p_Index);
            Refresh();
        }

        /// <summary>Rend l'entrée p_Index seule active et la signale.</summary>
        public void Selectionner(int p_Index)
        {
            for (int i = 0; i < ListeElement.Count; i++)
                ListeElement[i].Actif = i == p_Index;
            Refresh();
            Selection?.Invoke(p_Index);
        }

        /// <summary>Lignes redessinées d'après les entrées (texte, entrée active en gras).</summary>
        public override void Refresh()
        {
            for (int i = 0; i < _lstLignes.Count; i++)
            {
                _lstLignes[i].Text = ListeElement[i].Text;
                _lstLignes[i].Font = new Font(Font, ListeElement[i].Actif ? FontStyle.Bold : FontStyle.Regular);
            }
            base.Refresh();
        }
    }
}
