/*
 * Defines what the picker control needs from a window that lets the user choose a code from a
 * code/label list, so any form implementing it can serve. The caller hands over a DataSet and the
 * names of the table and columns to read, and sets the initial code, filter, options and title. It
 * then shows the window with ShowDialog, and the choice comes back in Code_Choisi and
 * Libelle_Choisi. The window raises Ajoute_Element and Duplique_Element to its owner, and the
 * second event carries a CodeEventArg.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    /// <summary>
    /// Fenêtre de choix d'un code dans une liste (code, libellé) ouverte par un VsCodeLibellePicker.
    /// L'application fournit la fenêtre (frmPickerCodeLib, frmPickerLibree).
    /// </summary>
    public interface IfrmPickerCodeLib
    {
        delegate void Ajoute_ElementEventHandler(object sender, EventArgs e);
        delegate void Duplique_ElementEventHandler(object sender, CodeEventArg e);

        event Ajoute_ElementEventHandler Ajoute_Element;
        event Duplique_ElementEventHandler Duplique_Element;

        string[] Code_Choisi { get; set; }
        string[] Libelle_Choisi { get; set; }
        string Code_Initial { get; set; }
        string FiltreGrille { get; set; }
        DataSet ds_ListeCodes { get; set; }
        string Nom_DataTable { get; set; }
        string Nom_Colonne_Code { get; set; }
        string Nom_Colonne_Libelle { get; set; }
        bool Options_Visible { get; set; }
        bool Autorise_Ajout { get; set; }
        string Titre { get; set; }
        /// <summary>
        /// Location, Height and Width have the same names and types as Form's own properties, so a
        /// Form-based window satisfies them without extra code.
        /// </summary>
        Point Location { get; set; }
        int Height { get; set; }
        int Width { get; set; }

        /// <summary>
        /// Calls made through this interface use these empty-string defaults, whatever defaults the
        /// implementing class declares.
        /// </summary>
        bool Ajoute_Option(int p_intCode, string p_strLabel, bool p_blnEtat, string p_strFiltre = "", string p_strRelationFiltreLier = "", string p_strColonneLier = "", string p_strFiltreLier = "");
        bool Ajoute_Filtre_Code_Libelle(int p_intCode, string p_strLabel, string p_strNomChampCodeFiltrage, string p_strNomChampLibFiltrage, string p_strLibelleChampCode, string p_strLibelleChampLibelle, string p_strFiltreCodeDefaut = "", string p_strFiltreLibelleDefaut = "", string p_strFiltreOptionnel = "");
        void Codes_Filtrer_Liste();
        void Formulaire_Configurer();
        DialogResult ShowDialog(object Owner);
    }
}
