/*
 * Lets a user pick a planning file, open it through the planning application object and browse
 * every DataSet table it exposes, one bound grid per tab, with a combo box to jump between tables
 * and a label giving the current table's record count. The file comes from the command line, the
 * open dialog or the text box buttons. f_Controle_Fichier validates the file and stores it in
 * _oclainfo, which Action_Charger_Fichier then opens before rebuilding the tabs by reflecting over
 * the planning object's DataSet-derived properties. _ChargementTerminer is held false during each
 * load so the combo box's change handler ignores the selections the load itself makes. The opened
 * data can be saved under a new name or examined in a separate analysis form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectPlanning;
using CalreVo.Kernel;
using DirectPlanning.WinLayer;

namespace DPL2_File_Viewer
{
    public partial class frm_Visualisator
    {
        /// <summary>
        /// Shared context handed to the planning object; its settings, localisation, progress and
        /// trace services are used throughout the form.
        /// </summary>
        private claBag _oBag;
        private DirectPlanning.AppLayer.ClaAppPlanning _oPlanning;
        /// <summary>
        /// File recorded by the last f_Controle_Fichier call; Action_Charger_Fichier opens whatever
        /// this holds.
        /// </summary>
        private claFileInfo _oclainfo;
        private string _strPwd;
        /// <summary>
        /// False while a load runs, so cbo_Table_SelectedIndexChanged skips the selection changes
        /// that the load makes.
        /// </summary>
        private bool _ChargementTerminer;
        /// <summary>
        /// Tabs keyed by table name, in creation order; the key stops a second tab being made for a
        /// table name already seen.
        /// </summary>
        private Dictionary<string, CalreVo.Controls.VSCustomTabPage> _ListTabPages;

        public frm_Visualisator()
        {
            InitializeComponent();

            // The licence is initialised right after the planning object is built on the bag and
            // before any file is opened.
            _oBag = new claBag();
            _oPlanning = new DirectPlanning.AppLayer.ClaAppPlanning(_oBag, false);
            _oBag.Licence.Initialiser();
            _ChargementTerminer = false;

            _ListTabPages = new Dictionary<string, CalreVo.Controls.VSCustomTabPage>();

            // Opens the first command-line argument ending in .dpl2 or .mdpl2 that passes
            // f_Controle_Fichier; the ending test is case-sensitive and later matches are ignored
            // because of the break.
            var args = Environment.GetCommandLineArgs();
            for (var i = 0; i < args.Length; i++)
            {
                var arg = args[i];

                if (arg.EndsWith(".dpl2") | arg.EndsWith(".mdpl2"))
                {
                    if (f_Controle_Fichier(arg))
                    {
                        txt_Fichier.BoxText = arg;
                        Action_Charger_Fichier();
                        break;
                    }
                }
            }

            // Raised only after any startup load, so the flag stays false during it, as it does in
            // btn_Charger_Click.
            _ChargementTerminer = true;
        }

        private void txt_Fichier_RightButtonClick(object sender, EventArgs e)
        {
            Action_Recherche_Fichier();
        }

        /// <summary>
        /// Reloads the file already held in _oclainfo, with the flag lowered around the load as in
        /// btn_Charger_Click.
        /// </summary>
        private void txt_Fichier_RightButton2Click()
        {
            _ChargementTerminer = false;
            Action_Charger_Fichier();
            _ChargementTerminer = true;
        }

        private void txt_Fichier_LeftButtonClick(object sender, EventArgs e)
        {
            Action_Explorer_Repertoire();
        }

        /// <summary>
        /// Shows an open dialog starting in the last directory stored by f_Controle_Fichier, or in
        /// the user's documents folder when none is stored.
        /// </summary>
        private void Action_Recherche_Fichier()
        {
            FileDialog oboitedialogue;
            string strTitre;
            string strMessage;

            strTitre = _oBag.Local.GetText(int.Parse(DPL2_File_Viewer.My.Resources.Resources.ID_RES), "_#0000", "Erreur de fichier");
            strMessage = _oBag.Local.GetText(int.Parse(DPL2_File_Viewer.My.Resources.Resources.ID_RES), "_#0000", "L'extension du fichier sélectionné n'est pas conforme à celle attendue %1", "(*.dpl2)");

            oboitedialogue = new OpenFileDialog();
            if (!string.IsNullOrEmpty(_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.eDernierRepertoire).ToString()))
            {
                oboitedialogue.InitialDirectory = _oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.eDernierRepertoire).ToString();
            }
            else
            {
                oboitedialogue.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            oboitedialogue.Filter = _oBag.Local.GetText(int.Parse(DPL2_File_Viewer.My.Resources.Resources.ID_RES), "_#0000", "Fichiers DirectPlanning 4 (*.dpl2)|*.dpl2|Fichiers DPL2 (*.dpl2)|*.dpl2");
            oboitedialogue.RestoreDirectory = true;
            // On OK, f_Controle_Fichier both checks the extension and records the file, its
            // directory and the text box value; a refused file shows the localised error and
            // returns before Charger is enabled.
            if (oboitedialogue.ShowDialog() == DialogResult.OK)
            {
                // Vérifier l'extension 
                if (!f_Controle_Fichier(oboitedialogue.FileName))
                {
                    MessageBox.Show(strMessage, strTitre, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            btn_Charger.Enabled = true;
        }

        /// <summary>
        /// Accepts only the exact, case-sensitive extensions .dpl2 and .mdpl2, so plan.DPL2 is
        /// refused, and returns false on any exception.
        /// </summary>
        private bool f_Controle_Fichier(string p_strFichier)
        {
            // A fresh claFileInfo replaces the previous one even when the file is then refused.
            _oclainfo = new claFileInfo();
            try
            {
                if (Path.GetExtension(p_strFichier) == ".dpl2")
                {
                    _oclainfo.FilePath = p_strFichier;
                    _oclainfo.Est_Fichier = true;
                    _strPwd = "";
                }
                else if (Path.GetExtension(p_strFichier) == ".mdpl2")
                {
                    _oclainfo.FilePath = p_strFichier;
                    _oclainfo.Est_Fichier = true;
                    _strPwd = "PASSWORD_PLACEHOLDER";
                }
                else
                {
                    return false;
                }

                // The containing directory becomes the starting folder of the next open or save
                // dialog.
                var fileinfo = new FileInfo(p_strFichier);
                _oBag.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.eDernierRepertoire, fileinfo.DirectoryName);
                txt_Fichier.BoxText = p_strFichier;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Opens the file in _oclainfo under a progress display; on success it rebuilds the tabs
        /// and the record count label, otherwise the planning is closed.
        /// </summary>
        private void Action_Charger_Fichier()
        {
            SuspendLayout();

            _oBag.Progression.Titre = "Chargement";
            _oBag.Progression.ModifierProgression1(0, "Chargement en cours ...");
            _oBag.Progression.Start();

            try
            {
                // Tabs are cleared before opening, so a failed open leaves no tabs from the
                // previous file.
                ctlTabControl.TabPages.Clear();
                if (_oPlanning.Ouvrir(_oclainfo, this, false))
                {
                    var result = _oPlanning.CodeRetourOuverture;
                    Charger_Onglets_DataSet();
                    Charger_Informations_Courantes();
                }
                else
                {
                    _oPlanning.Fermer(false);
                }
            }
            catch (claException ex)
            {
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
                }
                _oBag.Progression.Stop();
                frmErreurSimple.afficherErreur(ref ex, _oBag.Local.GetText(int.Parse(DPL2_File_Viewer.My.Resources.Resources.ID_RES), "_#0445", "Erreur fichier %1", _oclainfo.FileName));
            }
            catch (Exception ex)
            {
                if (claGlobalInfo.ModeTrace)
                {
                    _oBag.Trace.StopChrono("frmMain  : Exit  Planning_Ouvrir");
                }
                _oBag.Progression.Stop();
                var ex2 = new claException(ex, "");
                frmErreurSimple.afficherErreur(ref ex2, _oBag.Local.GetText(int.Parse(DPL2_File_Viewer.My.Resources.Resources.ID_RES), "_#0445", "Erreur fichier %1", _oclainfo.FileName));
            }

            _oBag.Progression.Stop();
            ResumeLayout(true);
            btn_Enregistrer.Enabled = true;
        }

        /// <summary>
        /// Creates one tab with a bound grid for each table of every DataSet-derived property on
        /// the planning object, adding each table name to the combo box.
        /// </summary>
        private void Charger_Onglets_DataSet()
        {
            try
            {
                cbo_Table.ClearKeys();
                _ListTabPages.Clear();
                foreach (var prop in _oPlanning.GetType().GetProperties())
                {
                    // Only properties whose type derives directly from DataSet qualify; a type one
                    // more level down is not matched, since only BaseType is compared.
                    if (prop.PropertyType.BaseType == typeof(DataSet))
                    {
                        bool ignoreThisProperty = false;
                        // Scanning stops at the first NonSerialized or DatasetVideAttibut
                        // attribute found; only NonSerialized excludes the property, and one
                        // placed after a DatasetVideAttibut is not seen.
                        foreach (var attr in prop.GetCustomAttributes(false))
                        {
                            if (attr.GetType() == typeof(NonSerializedAttribute))
                            {
                                ignoreThisProperty = true;
                                break;
                            }
                            else if (attr.GetType() == typeof(DatasetVideAttibut))
                            {
                                break;
                            }
                        }

                        if (!ignoreThisProperty)
                        {
                            var oDs = (DataSet)prop.GetValue(_oPlanning, null);
                            foreach (DataTable oTable in oDs.Tables)
                            {
                                // A table name already present from an earlier DataSet keeps its
                                // first tab and grid.
                                if (!_ListTabPages.ContainsKey(oTable.TableName))
                                {
                                    var oTabPage = new CalreVo.Controls.VSCustomTabPage();
                                    oTabPage.Name = oTable.TableName;
                                    oTabPage.Text = oTable.TableName;
                                    ctlTabControl.TabPages.Add(oTabPage);

                                    var oDgView = new DataGridView();
                                    // The grid's name is dv_ plus the table name, which
                                    // Charger_Informations_Courantes uses to find it again.
                                    oDgView.Name = "dv_" + oTable.TableName;
                                    ctlTabControl.TabPages[oTable.TableName].Controls.Add(oDgView);
                                    oDgView.DataSource = oDs;
                                    oDgView.DataMember = oTable.TableName;
                                    oDgView.Dock = DockStyle.Fill;
                                    oDgView.Visible = true;
                                    oTabPage.Visible = true;
                                    // Columns are sized to all cells once the binding is complete: Mono's grid
                                    // fails when the AllCells mode is on while the binding adds its columns.
                                    oDgView.DataBindingComplete += (s, e) => ((DataGridView)s).AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                                    _ListTabPages.Add(oTabPage.Text, oTabPage);
                                    // OriginalIndex is the zero-based creation position, e.g. 0
                                    // for the first table and 2 for the third.
                                    oTabPage.OriginalIndex = _ListTabPages.Count - 1;
                                    cbo_Table.AddKey(oTabPage.Text, oTabPage.Text);
                                }
                            }

                            // Runs after each DataSet property; selecting index 0 raises
                            // cbo_Table_SelectedIndexChanged, which does nothing while
                            // _ChargementTerminer is false.
                            if (_ListTabPages.Count > 0)
                            {
                                cbo_Table.SelectedIndex = 0;
                                _ListTabPages.Values.ElementAtOrDefault(0).Visible = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Action_Charger_Fichier shows the error, so a partial set of tabs is not taken
                // for the whole file.
                throw;
            }
        }

        /// <summary>
        /// Finds the tab whose name equals the combo box's selected key and shows its grid's record
        /// count.
        /// </summary>
        private void Charger_Informations_Courantes()
        {
            for (var i = 0; i <= _ListTabPages.Values.Count - 1; i++)
            {
                var oTabPage = _ListTabPages.Values.ElementAtOrDefault(i);
                if ((oTabPage.Name ?? "") == (cbo_Table.SelectedKey.ToString() ?? ""))
                {
                    var oCtrl = oTabPage.Controls["dv_" + oTabPage.Name];
                    // The grid's placeholder row for new entries is not counted: RowCount 11 with
                    // NewRowIndex 10 gives 10 records, while NewRowIndex -1 leaves 11.
                    if (oCtrl is DataGridView oGrille)
                        lbl_Informations.Text = "Nombre d'enregistrements : " + (oGrille.RowCount - (oGrille.NewRowIndex >= 0 ? 1 : 0)).ToString();
                    oTabPage.Select();
                    oTabPage.Focus();
                }
            }
        }

        private void Action_Explorer_Repertoire()
        {
        }

        /// <summary>
        /// Saves the open planning through claFichierDP under a name chosen in a save dialog,
        /// suggested as the loaded name with _corrigé before the extension, e.g. plan.dpl2 becomes
        /// plan_corrigé.dpl2.
        /// </summary>
        private void Action_Enregistrer_Fichier()
        {
            FileDialog oboitedialogue;
            claFichierDP oFichier = new claFichierDP(_oPlanning, false);
            string strTitre;
            string strMessage;

            strTitre = _oBag.Local.GetText(int.Parse(DPL2_File_Viewer.My.Resources.Resources.ID_RES), "_#0000", "Erreur de fichier");
            strMessage = _oBag.Local.GetText(int.Parse(DPL2_File_Viewer.My.Resources.Resources.ID_RES), "_#0000", "L'extension du fichier sélectionné n'est pas conforme à celle attendue %1", "(*.dpl2), (*.mdpl2)");

            _oclainfo = new claFileInfo();
            oboitedialogue = new SaveFileDialog();
            if (!string.IsNullOrEmpty(_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.eDernierRepertoire).ToString()))
            {
                oboitedialogue.InitialDirectory = _oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.eDernierRepertoire).ToString();
            }
            else
            {
                oboitedialogue.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            oboitedialogue.Filter = _oBag.Local.GetText(int.Parse(DPL2_File_Viewer.My.Resources.Resources.ID_RES), "_#0000", "Fichiers DirectPlanning 4 (*.dpl2)|*.dpl2|Fichiers DPL2 (*.dpl2)|*.dpl2");
            oboitedialogue.RestoreDirectory = true;
            oboitedialogue.FileName = Path.GetFileNameWithoutExtension(_oPlanning.FileInfo.FileName) + "_corrigé" + Path.GetExtension(_oPlanning.FileInfo.FileName);
            if (oboitedialogue.ShowDialog() == DialogResult.OK)
            {
                // The storage type follows the loaded file's extension, compared
                // case-insensitively, not the name typed in the dialog: .dpl2 gives SQLite, any
                // other extension SQL Server.
                if (Path.GetExtension(_oPlanning.FileInfo.FileName).ToUpper() == ".DPL2")
                {
                    oFichier.Type_Fichier = ((int)enumTypeBase.SQLite).ToString();
                }
                else
                {
                    oFichier.Type_Fichier = ((int)enumTypeBase.SQLServer).ToString();
                }
                // Header values come from the planning's system registry and file info; the
                // creation date is written as day/month/year hours:minutes.
                oFichier.Titre_Document = _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description).ToString();
                oFichier.Base_Origine = _oPlanning.FileInfo.DataBaseName;
                oFichier.Machine_Origine = _oPlanning.FileInfo.HostName;
                oFichier.Version_Base = _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Version_Base).ToString();
                oFichier.Version_Logicielle = Application.ProductVersion;
                oFichier.Description = _oPlanning.FileInfo.Nom_Courant;
                oFichier.Date_Creation_Fichier = DateTime.Now.ToString("dd/MM/yyyy HH:mm");
                oFichier.Sauvegarde(oboitedialogue.FileName);
            }
        }

        /// <summary>
        /// Ignored while a load runs; otherwise brings the tab matching the selected key to the
        /// front and then refreshes the record count.
        /// </summary>
        private void cbo_Table_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_ChargementTerminer)
            {
                Cursor = Cursors.WaitCursor;
                SuspendLayout();
                _oBag.Progression.Titre = "Chargement";
                _oBag.Progression.ModifierProgression1(0, "Chargement en cours ...");
                _oBag.Progression.Start();

                // Matching is on the tab Name, which equals the table name used as the combo key.
                for (var i = 0; i <= _ListTabPages.Values.Count - 1; i++)
                {
                    var oTabPage = _ListTabPages.Values.ElementAtOrDefault(i);
                    if ((oTabPage.Name ?? "") == (cbo_Table.SelectedKey.ToString() ?? ""))
                    {
                        oTabPage.Select();
                        oTabPage.Focus();
                        ctlTabControl.SelectedTab = oTabPage;
                    }
                }

                ResumeLayout(true);
                _oBag.Progression.Stop();
                Cursor = Cursors.Default;

                Charger_Informations_Courantes();
            }
        }

        private void btn_Charger_Click(object sender, EventArgs e)
        {
            // The flag is lowered around the load so that the combo selections made while building
            // the tabs are not handled.
            _ChargementTerminer = false;
            Action_Charger_Fichier();
            _ChargementTerminer = true;
        }

        private void btn_Enregistrer_Click(object sender, EventArgs e)
        {
            Action_Enregistrer_Fichier();
        }

        private void btn_Analyser_Click(object sender, EventArgs e)
        {
            // The analysis form is modal and disposed once closed.
            var oform = new frm_Analyser();
            oform.ShowDialog();
            oform.Dispose();
        }

        /// <summary>
        /// Event signature for the text box's second right button; it forwards to the parameterless
        /// overload that does the reload.
        /// </summary>
        private void txt_Fichier_RightButton2Click(object sender, EventArgs e)
        {
            txt_Fichier_RightButton2Click();
        }
    }
}
