using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Bandeau des titres de colonnes d'une vue de subdivision (liste des tâches ou subdivision) :
    /// une colonne par claTitre, numérotées à partir de 1. Une colonne AutoSize prend la largeur
    /// que les colonnes de largeur fixe laissent ; ScrollPadding réserve à droite la place de la
    /// barre de défilement des lignes, pour que titres et lignes restent alignés.
    /// </summary>
    public class ctlSubdivision_Element_Titre : UserControl
    {
        private readonly Dictionary<int, claTitre> _dicTitres = new Dictionary<int, claTitre>();
        private readonly Dictionary<int, Label> _dicLabels = new Dictionary<int, Label>();
        private int _intNbColonnes;
        private int _intScrollPadding;

        public ctlSubdivision_Element_Titre()
        {
            BackColor = SystemColors.ControlLight;
            Height = 22;
            Resize += (s, e) => Redessine();
        }

        public int NbColonnes
        {
            get => _intNbColonnes;
            set
            {
                _intNbColonnes = value;
                foreach (Label w_Label in _dicLabels.Values)
                {
                    Controls.Remove(w_Label);
                    w_Label.Dispose();
                }

                _dicLabels.Clear();
                _dicTitres.Clear();
                for (int i = 1; i <= value; i++)
                {
                    _dicTitres.Add(i, new claTitre());
                    var w_Label = new Label { AutoSize = false, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleLeft, Height = Height };
                    _dicLabels.Add(i, w_Label);
                    Controls.Add(w_Label);
                }

                Redessine();
            }
        }

        public int ScrollPadding
        {
            get => _intScrollPadding;
            set
            {
                _intScrollPadding = value;
                Redessine();
            }
        }

        public Dictionary<int, claTitre> Titres => _dicTitres;

        public void Texte_Colonne(int p_intNumColonne, string p_strTexte)
        {
            if (!_dicTitres.ContainsKey(p_intNumColonne))
                return;
            _dicTitres[p_intNumColonne].Titre = p_strTexte;
            Redessine();
        }

        /// <summary>Replace les colonnes : largeurs fixes d'abord, le reste partagé entre les colonnes AutoSize (ou sans largeur).</summary>
        public void Redessine()
        {
            int w_intFixe = 0, w_intAuto = 0;
            foreach (claTitre w_Titre in _dicTitres.Values)
            {
                if (w_Titre.AutoSize || w_Titre.Largeur < 0)
                    w_intAuto++;
                else
                    w_intFixe += w_Titre.Largeur;
            }

            int w_intLibre = Math.Max(0, Width - _intScrollPadding - w_intFixe);
            int w_intX = 0;
            for (int i = 1; i <= _intNbColonnes; i++)
            {
                claTitre w_Titre = _dicTitres[i];
                Label w_Label = _dicLabels[i];
                int w_intLargeur = w_Titre.AutoSize || w_Titre.Largeur < 0 ? w_intLibre / Math.Max(1, w_intAuto) : w_Titre.Largeur;
                w_Label.Text = w_Titre.Titre;
                w_Label.TextAlign = w_Titre.CalageDroite ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                w_Label.SetBounds(w_intX, 0, w_intLargeur, Height);
                w_intX += w_intLargeur;
            }
        }
    }
}
