using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    /// <summary>Une colonne d'une liste : la colonne de données montrée, son titre, sa largeur et son rang.</summary>
    public class Colonne
    {
        public string strNom = string.Empty;
        public string strMapping = string.Empty;
        public string strTitre = string.Empty;
        public Type typType = typeof(string);
        public int intWidth = 100;
        public int intOrdre;
        public int intGroupe;
        public bool blnVisible;
        /// <summary>La colonne peut être montrée (par le choix des colonnes).</summary>
        public bool blnVisualisable = true;
        public bool blnModifiable;
        public bool blnAutoSize;
        /// <summary>Faux : la cellule ne montre pas sa valeur (colonne de couleur).</summary>
        public bool blnValeurVisible = true;
        /// <summary>Faux : la barre de filtre n'offre pas de case pour la colonne.</summary>
        public bool blnFiltreVisible = true;
        public eTextBoxZero ZeroValue = eTextBoxZero.ZeroYes;
        /// <summary>Format d'affichage des valeurs (« #,##0 », « d »...) ; vide : celui du type.</summary>
        public string StringFormat = string.Empty;
        /// <summary>La colonne montre, par la relation strNomRelation, la colonne datColonneRelation de la ligne parente.</summary>
        public bool blnColonneRelation;
        public DataColumn datColonneRelation;
        public string strNomRelation = string.Empty;
    }

    /// <summary>Colonnes d'une liste (frmAdvListeRoot), rangées par intOrdre.</summary>
    public class claListeColonnes : IEnumerable<Colonne>
    {
        private readonly List<Colonne> _lstColonnes = new List<Colonne>();

        /// <summary>Une colonne par colonne de p_Table, cachées, dans l'ordre de la table.</summary>
        public claListeColonnes(DataTable p_Table)
        {
            foreach (DataColumn w_Colonne in p_Table.Columns)
            {
                Colonne w_Nouvelle = new Colonne { strNom = w_Colonne.ColumnName, strMapping = w_Colonne.ColumnName, strTitre = w_Colonne.ColumnName, typType = w_Colonne.DataType };
                Add(ref w_Nouvelle);
            }
        }

        public void Add(ref Colonne p_Colonne)
        {
            _lstColonnes.Add(p_Colonne);
        }

        /// <summary>Nombre de colonnes ; p_blnVisiblesSeulement : celles montrées seulement.</summary>
        public int Count(bool p_blnVisiblesSeulement)
        {
            return p_blnVisiblesSeulement ? _lstColonnes.Count(c => c.blnVisible) : _lstColonnes.Count;
        }

        /// <summary>La colonne de rang p_intIndex (dans l'ordre des colonnes).</summary>
        public Colonne Item(int p_intIndex)
        {
            return _lstColonnes.OrderBy(c => c.intOrdre).ElementAt(p_intIndex);
        }

        /// <summary>La colonne de nom p_strNom (casse ignorée, comme les colonnes d'une table), null quand la liste ne l'a pas.</summary>
        public Colonne Find(string p_strNom)
        {
            return _lstColonnes.FirstOrDefault(c => string.Equals(c.strNom, p_strNom, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Place p_Colonne au rang p_intOrdre ; les colonnes suivantes reculent d'un rang.</summary>
        public void Set_Ordre_Colonne(Colonne p_Colonne, int p_intOrdre)
        {
            List<Colonne> w_Ordre = _lstColonnes.OrderBy(c => c.intOrdre).Where(c => c != p_Colonne).ToList();
            w_Ordre.Insert(Math.Min(Math.Max(p_intOrdre, 0), w_Ordre.Count), p_Colonne);
            for (int i = 0; i < w_Ordre.Count; i++)
                w_Ordre[i].intOrdre = i;
        }

        public IEnumerator<Colonne> GetEnumerator()
        {
            return _lstColonnes.OrderBy(c => c.intOrdre).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
