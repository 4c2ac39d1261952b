using System;
using System.Data;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Description d'une colonne de grille (liste ou picker) : nom, colonne liée, titre, type,
    /// largeur, ordre et visibilité ; une colonne de relation lit sa valeur dans la table parente.
    /// </summary>
    public class Colonne
    {
        public string strNom;
        public string strMapping;
        public string strTitre;
        public Type typType;
        public int intWidth;
        public bool blnAutoSize;
        public int intOrdre;
        public int intGroupe;
        public bool blnVisible;
        public bool blnVisualisable;
        public bool blnModifiable;
        public bool blnValeurVisible;
        public bool blnFiltreVisible;
        public eTextBoxZero ZeroValue;
        public string StringFormat;
        public bool blnColonneRelation;
        public DataColumn datColonneRelation;
        public string strNomRelation;
    }
}
