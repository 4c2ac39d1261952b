/*
 * Edits one holiday list kept as XML: a Holidays root holding a Declarations element (Country,
 * Designation and Year attributes) and a Days element with one child per holiday. The constructor
 * fills the country combo and builds the grid's DataTable. Formulaire_Configurer must be called
 * next: it loads an existing file or creates an empty document, then copies the declarations into
 * the header fields and each day into a table row. The grid edits those rows. Saving rewrites the
 * attributes, rebuilds Days from the rows, writes the file and closes the form with OK.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using System.Xml;
using System.Data;

namespace DirectPlanning.WinLayer
{
    public partial class frmGestionFichierJoursFerie
    {
        /// <summary>
        /// Supplies Local.GetText, which gives every translated caption here; the third argument is
        /// the text used when no translation is found.
        /// </summary>
        claBag _obag;
        /// <summary>
        /// Supplies SysRegistre.GetDateNow, which gives the default Year of a new document and the
        /// default date of an added day.
        /// </summary>
        ClaAppPlanning _oPlanning;

        /// <summary>
        /// In-memory document that is loaded or created by Formulaire_Configurer, read into the
        /// grid, then modified and saved by f_Action_Enregistrer.
        /// </summary>
        private XmlDocument _xmlDoc;
        /// <summary>
        /// Path of the file loaded in modification mode; while it is null or blank, saving builds a
        /// new path from the year and the selected country.
        /// </summary>
        private string _strFichier;
        private eModeSaisie _eModeSaisie;
        /// <summary>
        /// Backing table of the grid, with columns Id (int), Date (DateTime) and Libelle (string);
        /// created once in f_Configurer_Grille and refilled on every load.
        /// </summary>
        private DataTable _dtSource;
        private claAppGestionFeriesAnneePays _claFerie;

        /// <summary>
        /// InitializeComponent must run first so the controls exist before they are captioned,
        /// filled and bound; the grid table is ready before Formulaire_Configurer can load rows
        /// into it.
        /// </summary>
        public frmGestionFichierJoursFerie(claBag p_oBag, ClaAppPlanning p_oPlanning)
        {
            InitializeComponent();
            _obag = p_oBag;
            _oPlanning = p_oPlanning;
            _claFerie = new claAppGestionFeriesAnneePays(_obag, _oPlanning);
            Formulaire_Localiser();
            Formulaire_Initialiser();
        }

        /// <summary>
        /// Must be called after construction and before the user saves, because saving reads
        /// _xmlDoc.
        /// </summary>
        public void Formulaire_Configurer(eModeSaisie p_ModeSaisie, string p_Fichier)
        {
            // In modification mode a blank path or a missing file returns at once, before _xmlDoc,
            // _eModeSaisie or the grid are touched.
            if (p_ModeSaisie == eModeSaisie.Modification)
            {
                if (p_Fichier.Trim().Length > 0)
                {
                    if (File.Exists(p_Fichier) == false)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }

                // A null XmlResolver stops the reader from fetching external DTDs or entities that
                // the file refers to.
                XmlReader xmlDoc = new XmlTextReader(p_Fichier) { XmlResolver = null };
                _xmlDoc = new XmlDocument();
                _xmlDoc.Load(xmlDoc);
                xmlDoc.Close();
                xmlDoc = null;
                _strFichier = p_Fichier;
            }
            else
            {
                // Any other mode starts from an empty document whose Year is the current year, so
                // loading it shows that year and an empty grid.
                _xmlDoc = f_Creation_Xml_Vide();
            }

            _eModeSaisie = p_ModeSaisie;
            // Loads the header fields and rows from whichever document was just set.
            f_Charger_Grille();

            Formulaire_Agencer();
        }

        /// <summary>
        /// Runs in the constructor after InitializeComponent, so it replaces the designer's
        /// placeholder captions such as "Button1" and "Import xxx".
        /// </summary>
        private void Formulaire_Localiser()
        {
            // Pour chaque composant, il faut introduire la traduction
            btn_Annuler.Text = _obag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
            btn_Ok.Text = _obag.Local.GetText(Asy.Id_Res, "_#1081", "Enregistrer");
            Text = _obag.Local.GetText(Asy.Id_Res, "_#3018", "Gestion des jours fériés");
            txt_Annee.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#0807", "Année");
            cbo_Pays.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#3123", "Pays");
            txt_Designation.LabelText = _obag.Local.GetText(Asy.Id_Res, "_#0273", "Désignation");
            ts_btn_Import.Text = _obag.Local.GetText(Asy.Id_Res, "_#3124", "Import");
            ts_btn_Export.Text = _obag.Local.GetText(Asy.Id_Res, "_#3125", "Export");
        }

        private void Formulaire_Agencer()
        {
        }

        /// <summary>
        /// Each item's Valeur is written to the Country attribute and used in a new file's name; on
        /// load the Country attribute is matched against these Valeur strings exactly.
        /// </summary>
        private void f_Charger_Pays()
        {
            cbo_Pays.DisplayMember = "Affichage";
            cbo_Pays.ValueMember = "Valeur";

            cboItem c = new cboItem(_obag.Local.GetText(Asy.Id_Res, "_#3031", "France"), "French");
            cbo_Pays.Items.Add(c);
            c = new cboItem(_obag.Local.GetText(Asy.Id_Res, "_#3032", "Angleterre"), "England");
            cbo_Pays.Items.Add(c);
            c = new cboItem(_obag.Local.GetText(Asy.Id_Res, "_#3033", "Allemagne"), "Deutchland");
            cbo_Pays.Items.Add(c);
            c = new cboItem(_obag.Local.GetText(Asy.Id_Res, "_#3034", "Etats Unis"), "United_States");
            cbo_Pays.Items.Add(c);
            c = new cboItem(_obag.Local.GetText(Asy.Id_Res, "_#3035", "Italie"), "Italia");
            cbo_Pays.Items.Add(c);
            c = new cboItem(_obag.Local.GetText(Asy.Id_Res, "_#3036", "Espagne"), "Spain");
            cbo_Pays.Items.Add(c);

            // The first country stays selected when a loaded file's Country matches none of the
            // items.
            cbo_Pays.SelectedIndex = 0;
        }

        /// <summary>
        /// Grid columns are bound by data property name, so "Id", "Date" and "Libelle" must match
        /// the DataTable column names.
        /// </summary>
        private void f_Configurer_Grille()
        {
            _dtSource = new DataTable("Jours");
            _dtSource.Columns.Add("Id", typeof(int));
            _dtSource.Columns.Add("Date", typeof(DateTime));
            _dtSource.Columns.Add("Libelle", typeof(string));

            gri_Liste.Datasource = _dtSource;
            gri_Liste.DataMember = "Jours";

            gri_Liste.RowHeadersVisible = false;
            gri_Liste.ReadOnly = false;
            // Id is hidden from the user but kept in each row, because saving turns it into the
            // element name of the day.
            VSDataGridViewColumn col = gri_Liste.AddColumn(_obag.Local.GetText(Asy.Id_Res, "_#3038", "Id"), "Id", eTextBoxColumnType.Integer, eDataGridViewTypeSaisie.Standard, 60);
            col.Selectable = false;
            col.Visible = false;
            col.ReadOnly = false;
            gri_Liste.AddColumn(_obag.Local.GetText(Asy.Id_Res, "_#0932", "Date"), "Date", eTextBoxColumnType.Date, eDataGridViewTypeSaisie.Standard, 110);
            col = gri_Liste.AddColumn(_obag.Local.GetText(Asy.Id_Res, "_#3040", "Libellé"), "Libelle", eTextBoxColumnType.String, eDataGridViewTypeSaisie.Standard, 150);
            // The Libelle column takes whatever width the other columns leave.
            col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            col.ReadOnly = false;
            gri_Liste.AllowGridManageCopyPasteCut = true;
            gri_Liste.AlternatingRowsDefaultCellStyle.BackColor = Color.LightGray;
        }

        private void Formulaire_Initialiser()
        {
            f_Charger_Pays();
            f_Configurer_Grille();
        }

        private void btn_Ok_Click(object sender, EventArgs e)
        {
            f_Action_Enregistrer();
        }

        private void btn_Annuler_Click(object sender, EventArgs e)
        {
            f_Action_Annuler();
        }

        private void f_Action_Enregistrer()
        {
            XmlNode noeudHoliday;
            string strFichier;
            bool bNouveauFichier;

            // A new file is assumed when no file path was loaded.
            if (_strFichier is null || _strFichier.Trim().Length == 0)
            {
                // A new file goes to StartupPath\Xml\Holidays\<year>\Holidays_<Valeur>.xml, for
                // example Holidays_French.xml. The year folder is created before saving if it
                // does not exist yet.
                strFichier = Application.StartupPath + "\\Xml\\Holidays\\" + txt_Annee.BoxText + @"\Holidays_" + ((cboItem)cbo_Pays.SelectedItem).Valeur + ".xml";
                bNouveauFichier = true;
            }
            else
            {
                strFichier = _strFichier;
                bNouveauFichier = false;
            }

            // Récupère le bloc déclaration
            noeudHoliday = f_Recherche_Noeud("Declarations");
            if (noeudHoliday is null)
            {
                return;
            }

            foreach (XmlAttribute d in noeudHoliday.Attributes)
            {
                // Country and Year are only rewritten for a new file; a loaded file keeps its own
                // values and only its Designation follows the text box.
                if (bNouveauFichier)
                {
                    // Attribute and element names are compared in the current culture ignoring
                    // case, kana type and width, so "country" also matches.
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(d.Name, "Country", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        d.InnerText = ((cboItem)cbo_Pays.SelectedItem).Valeur.ToString();
                    }
                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(d.Name, "Year", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                    {
                        d.InnerText = txt_Annee.BoxText;
                    }
                }

                if (CultureInfo.CurrentCulture.CompareInfo.Compare(d.Name, "Designation", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    d.InnerText = txt_Designation.BoxText;
                }
            }

            // Récupère le bloc jours
            noeudHoliday = f_Recherche_Noeud("Days");

            // Efface les jours créés
            for (int i = noeudHoliday.ChildNodes.Count - 1; i >= 0; i -= 1)
            {
                noeudHoliday.RemoveChild(noeudHoliday.ChildNodes[i]);
            }

            // Recréer les jours fériés
            foreach (DataRow d in _dtSource.Rows)
            {
                // The element name is the row's Id with an x_ prefix, since an XML element name
                // may not start with a digit: Id 3 becomes element x_3.
                string strAttributeName = d["id"].ToString();
                if (strAttributeName.StartsWith("x_") == false)
                {
                    strAttributeName = "x_" + strAttributeName;
                }
                // A row whose date was never filled is left out of the file.
                if (d["date"] is DBNull)
                {
                    continue;
                }
                f_Add_Jour(ref _xmlDoc, ref noeudHoliday, strAttributeName, d["Libelle"].ToString(), (DateTime)d["date"]);
            }

            // Met à jour le fichier
            Directory.CreateDirectory(Path.GetDirectoryName(strFichier));
            _xmlDoc.Save(strFichier);
            // Setting DialogResult lets the calling code see that the file was saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void f_Action_Annuler()
        {
            // Nothing is written; changes made in the grid and text boxes are lost.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Builds Holidays &gt; Declarations (Country and Designation empty, Year set to the
        /// current year) followed by an empty Days element, with an XML declaration of version 1.0,
        /// UTF-8, standalone.
        /// </summary>
        private XmlDocument f_Creation_Xml_Vide()
        {
            XmlDocument xmlMemory = new XmlDocument();

            xmlMemory.AppendChild(xmlMemory.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            XmlNode xmlRoot = xmlMemory.CreateNode(XmlNodeType.Element, "Holidays", "");
            xmlMemory.AppendChild(xmlRoot);

            XmlNode xmlEnfant, xmlEnfant2;

            // Créé les informations de l'entête
            xmlEnfant = xmlMemory.CreateNode(XmlNodeType.Element, "Declarations", "");
            xmlRoot.AppendChild(xmlEnfant);

            // Ajout du pays
            xmlEnfant2 = xmlMemory.CreateNode(XmlNodeType.Attribute, "Country", "");
            xmlEnfant2.InnerText = "";
            xmlEnfant.Attributes.Append((XmlAttribute)xmlEnfant2);
            // Ajout du libellé
            xmlEnfant2 = xmlMemory.CreateNode(XmlNodeType.Attribute, "Designation", "");
            xmlEnfant2.InnerText = "";
            xmlEnfant.Attributes.Append((XmlAttribute)xmlEnfant2);
            // Ajout de l'année
            xmlEnfant2 = xmlMemory.CreateNode(XmlNodeType.Attribute, "Year", "");
            xmlEnfant2.InnerText = _oPlanning.SysRegistre.GetDateNow().Year.ToString();
            xmlEnfant.Attributes.Append((XmlAttribute)xmlEnfant2);

            xmlEnfant = xmlMemory.CreateNode(XmlNodeType.Element, "Days", "");
            xmlRoot.AppendChild(xmlEnfant);

            return xmlMemory;
        }

        /// <summary>
        /// Appends an element named p_Name to p_xmlElement, with a Designation attribute holding
        /// the label and a Date attribute holding the date formatted by
        /// DateTimeTools.DateTimeToISO.
        /// </summary>
        private void f_Add_Jour(ref XmlDocument p_xml, ref XmlNode p_xmlElement, string p_Name, string p_Libelle, DateTime p_Date)
        {
            XmlNode xmlEnfant;

            xmlEnfant = p_xml.CreateNode(XmlNodeType.Element, p_Name, "");
            XmlNode xmlEnfant2 = p_xml.CreateNode(XmlNodeType.Attribute, "Designation", "");
            xmlEnfant2.InnerText = p_Libelle;
            XmlNode xmlEnfant3 = p_xml.CreateNode(XmlNodeType.Attribute, "Date", "");
            xmlEnfant3.InnerText = DateTimeTools.DateTimeToISO(p_Date);
            xmlEnfant.Attributes.Append((XmlAttribute)xmlEnfant2);
            xmlEnfant.Attributes.Append((XmlAttribute)xmlEnfant3);
            p_xmlElement.AppendChild(xmlEnfant);
        }

        private string f_getCodeJour()
        {
            int i = 0;
            return "User_Day_" + (i + 1).ToString();
        }

        /// <summary>
        /// Looks only at the direct children of the Holidays root and returns the first whose name
        /// matches p_Name ignoring case; returns null when there is no Holidays root or no such
        /// child.
        /// </summary>
        private XmlNode f_Recherche_Noeud(string p_Name)
        {
            foreach (XmlNode d in _xmlDoc.ChildNodes)
            {
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(d.Name, "Holidays", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    // Recherche de la bonne branche dans l'arbre
                    foreach (XmlNode e in d.ChildNodes)
                    {
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(e.Name ?? "", p_Name ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            return e;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Rows are cleared first so that reloading does not add them to the earlier rows.
        /// </summary>
        private void f_Charger_Grille()
        {
            _dtSource.Rows.Clear();
            f_Chargement_Fichier();
        }

        /// <summary>
        /// Reads the Declarations attributes into the header fields and turns each child of Days
        /// into one grid row.
        /// </summary>
        private void f_Chargement_Fichier()
        {
            string _strPays = string.Empty;
            string _strDesignation = string.Empty;
            int _intAnnee = 0;
            bool _bError = false;

            // With no document, or an empty one, the header fields and the country selection stay
            // as they were.
            if (_xmlDoc is null)
            {
                return;
            }
            if (_xmlDoc.ChildNodes.Count == 0)
            {
                return;
            }

            foreach (XmlNode d in _xmlDoc.ChildNodes)
            {
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(d.Name, "Holidays", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                {
                    foreach (XmlNode e in d.ChildNodes)
                    {
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(e.Name, "Declarations", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            foreach (XmlAttribute f in e.Attributes)
                            {
                                if (CultureInfo.CurrentCulture.CompareInfo.Compare(f.Name, "Country", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                {
                                    _strPays = f.InnerText;
                                }

                                if (CultureInfo.CurrentCulture.CompareInfo.Compare(f.Name, "Designation", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                {
                                    _strDesignation = f.InnerText;
                                }

                                if (CultureInfo.CurrentCulture.CompareInfo.Compare(f.Name, "Year", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                {
                                    // A Year that is not an integer leaves _intAnnee at 0, stops
                                    // reading the declaration attributes and, through the check
                                    // further down, any later block such as Days.
                                    if (int.TryParse(f.InnerText, out _intAnnee) == false)
                                    {
                                        _bError = true;
                                        break;
                                    }
                                }
                                if (_bError)
                                {
                                    break;
                                }
                            }
                        }
                        else if (CultureInfo.CurrentCulture.CompareInfo.Compare(e.Name, "Days", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                        {
                            foreach (XmlNode eDays in e.ChildNodes)
                            {
                                var ligne = _dtSource.NewRow();

                                // Removing x_ turns element x_3 back into Id 3; the string is
                                // converted to the int column type when it is assigned.
                                ligne["id"] = eDays.Name.ToString().Replace("x_", "");

                                foreach (XmlAttribute eNode in eDays.Attributes)
                                {
                                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(eNode.Name, "Designation", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                    {
                                        // A day with no Designation or Date attribute keeps DBNull
                                        // in that column; a row without a date is not written
                                        // again on save.
                                        ligne["libelle"] = eNode.InnerText;
                                    }

                                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(eNode.Name, "Date", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                                    {
                                        ligne["date"] = DateTime.Parse(eNode.InnerText);
                                    }
                                }
                                _dtSource.Rows.Add(ligne);
                            }
                        }

                        if (_bError)
                        {
                            break;
                        }
                    }
                }
            }

            // Shows the year read from the file, or 0 when Year was missing or not an integer.
            txt_Annee.Text = _intAnnee.ToString();
            txt_Designation.BoxText = _strDesignation;

            // Selects the first item whose Valeur equals the file's Country exactly, with case
            // counted.
            for (int i = 0, loopTo = cbo_Pays.Items.Count - 1; i <= loopTo; i++)
            {
                if (((cboItem)cbo_Pays.Items[i]).Valeur.ToString() == _strPays)
                {
                    cbo_Pays.SelectedIndex = i;
                    break;
                }
            }
        }

        private void f_Supprime_Jour(ref object sender, ref EventArgs e)
        {
        }

        private void f_Ajoute_Controle_Jour()
        {
        }

        private void tlb_Ajouter_Click(object sender, EventArgs e)
        {
            f_Action_Ajouter();
        }

        private void tlb_Supprimer_Click(object sender, EventArgs e)
        {
            f_Action_Supprimer();
        }

        private void f_Action_Ajouter()
        {
            // The new Id is one more than the largest Id in the table, or 1 when the table is
            // empty: with Ids 1, 2 and 5, the new row gets 6.
            DataRow r = _dtSource.NewRow();
            object o = _dtSource.Compute("MAX(id)", "");
            int newId;
            if (o is DBNull)
            {
                newId = 1;
            }
            else
            {
                newId = (int)o + 1;
            }

            r["id"] = newId;
            // The new day starts on today's date, so it is written on save even if the user does
            // not change it.
            r["date"] = _oPlanning.SysRegistre.GetDateNow();
            _dtSource.Rows.Add(r);
        }

        private void f_Action_Supprimer()
        {
            // Nothing happens when the grid has no current cell, for example when it holds no
            // rows.
            if (gri_Liste.CurrentCell is null)
            {
                return;
            }
            // The row bound to the current grid line is deleted from the table.
            if (gri_Liste.Rows[gri_Liste.CurrentCell.RowIndex].DataBoundItem is DataRowView drv)
            {
                drv.Row.Delete();
            }
        }

        /// <summary>
        /// The grid's own menu items are removed and replaced with add, plus delete when the grid
        /// has a selection.
        /// </summary>
        private void gri_Liste_ContextMenuShow(object sender, VSDataGridViewContextMenuEventArg e)
        {
            e.ContextMenu.Items.Clear();
            e.ContextMenu.Items.Add(_obag.Local.GetText(Asy.Id_Res, "_#3127", "Ajouter un jour férié"), My.Resources.Images.fichier_nouveau16, (_, __) => f_Action_Ajouter());
            if (gri_Liste.CurrentSelectionType !=  eDataGridViewTypeSelection.Aucun)
            {
                e.ContextMenu.Items.Add(_obag.Local.GetText(Asy.Id_Res, "_#3128", "Supprimer un jour férié"), My.Resources.Images.fichier_nouveau16, (_, __) => f_Action_Supprimer());
            }
        }

        private void ts_btn_Export_XML_Click(object sender, EventArgs e)
        {

        }

        private void ts_btn_Menu_Export_CSV_Click(object sender, EventArgs e)
        {

        }

        private void ts_btn_Export_ICAL_Click(object sender, EventArgs e)
        {

        }

        private void ts_btn_Menu_Import_XML_Click(object sender, EventArgs e)
        {

        }

        private void ts_btn_Menu_Import_CSV_Click(object sender, EventArgs e)
        {

        }

        private void ts_btn_Menu_Import_ICAL_Click(object sender, EventArgs e)
        {

        }
    }
}
