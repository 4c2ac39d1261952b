/*
 * Starts the WinForms application: it sets up the dependency-injection container, the journal, the
 * UI culture and the localisation resources, then shows a splash form while it reads the product
 * version, checks the licence and initialises the application. It then builds the main form,
 * chooses which document to open (a crash backup, a command-line file or a recent document) and
 * runs the message loop. After the loop ends, it saves the screen working area the main form was
 * on and disposes shared objects. The claBag created at the start of Main is handed to claWinMain
 * and frmMain as shared state for journal, settings, licence and localisation.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using CommunityToolkit.Mvvm.DependencyInjection;
using DpWpf;

namespace DirectPlanning.WinLayer;

internal static class MainType
{
    [STAThread]
    public static void Main()
    {
        // Constructs the service provider...
        Ioc.Default.ConfigureServices(DpWpfIocBuilder.BuildServicesProvider());
        // ...and uses it to just resolve the services you need
        claBag claBag1 = Ioc.Default.GetRequiredService<claBag>();
        claWinMain _WinMain = null;
        frmMain frmMain1 = null;
        frmDemarrage _frmDemarrage1;
        var _Temps = default(TimeSpan);
        var dtStart = DateTime.Now;

        claBag1 = new claBag();
        claBag1.AjouterJournalSeparateur();
        claBag1.AjouterJournalEtTrace("Démarrage de Directplanning");
        // The UI culture is set before any form is created, so forms built afterwards use the
        // configured language.
        Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(claBag1.Local.Language);

        var _Assemblies = AppDomain.CurrentDomain.GetAssemblies();
        claBag1.Local.AddRessource(0, "DirectPlanning.WinLayer.DirectPlanning 4", "DirectPlanning 4", _Assemblies); // Resources de l'exe
        claBag1.Local.AddRessource(1, "DirectPlanning.DPAppData", "DPAppData", _Assemblies); // DPAppData
        claBag1.Local.AddRessource(2, "DpWpf.DPWPF", "DpWpf", _Assemblies); // DpWpf
        claBag1.AjouterTrace("Localisation initialisée");

        Application.EnableVisualStyles();
        // DoEvents lets pending paint messages run before the long synchronous startup work
        // continues, here and after the splash is shown.
        Application.DoEvents();

        _frmDemarrage1 = new frmDemarrage();
        _frmDemarrage1.Show();
        Application.DoEvents();
        var _Version = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
        claGlobalInfo.Version_Produit = string.Format("{0}.{1}.{2}.{3}", _Version.ProductMajorPart, _Version.ProductMinorPart, My.Resources.Resources.Revision, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build.ToString());
        claBag1.AjouterJournalEtTrace("Version détectée : " + claGlobalInfo.Version_Produit);

        _WinMain = new claWinMain(claBag1);
        claBag1.AjouterTrace("Objet WinMain créé");
        // Handlers are attached before licence and application initialisation so failures there
        // reach claWinMain; they are detached once Application.Run returns.
        AppDomain.CurrentDomain.UnhandledException += _WinMain.OnUnhandledException;
        Application.ThreadException += _WinMain.OnThreadException;

        claBag1.Licence.Initialiser();
        claBag1.AjouterTrace("Licence initialisée");

        // An invalid licence ends the process with code 0 before any licence message is shown.
        if (!claBag1.Licence.Valide)
        { Environment.Exit(0); }
        if (!String.IsNullOrWhiteSpace(claBag1.Licence.Message))
        { MessageBox.Show(claBag1.Licence.Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
        if (!_WinMain.Initialiser_Application())
        { Environment.Exit(0); }
        claBag1.AjouterTrace("Application initialisée");

        frmMain1 = new frmMain(claBag1);
        frmMain1.WinMain = _WinMain;
        // The form stays hidden while it is initialised behind the splash.
        frmMain1.Hide();
        claBag1.AjouterTrace("frmMain créé");
        frmMain1.Formulaire_Initialiser();
        claBag1.AjouterTrace("frmMain initialisé");

        // Pumps messages until at least three seconds have passed since dtStart, so the splash
        // stays up for that long in total; the loop body runs at least once because _Temps starts
        // at zero.
        while (_Temps.TotalSeconds < 3)
        {
            var dtTemps = DateTime.Now;
            _Temps = dtTemps.Subtract(dtStart);
            Application.DoEvents();
        }

        _frmDemarrage1.Close();
        _frmDemarrage1.Dispose();
        _frmDemarrage1 = null;
        // The saved rectangle is a working area stored at exit; the form is moved only if a
        // connected screen has exactly that working area.
        var rActu = (System.Drawing.Rectangle)claBag1.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.StartApp_ScreenselectedArea);
        if (!rActu.IsEmpty) // if the selected area is empty, put the maximum form on the primary screan
        {
            foreach (Screen currentScreen in Screen.AllScreens) // Scan all the screens for matching the saved working area, if the screen is not connected, we let the form on his default position
            {
                if (currentScreen.WorkingArea == rActu) // compare the current monitoring work area with the last location work area
                {
                    frmMain1.Top = rActu.Top;
                    frmMain1.Left = rActu.Left;
                }
            }
        }

        // To avoid interface error
        frmMain1.WindowState = FormWindowState.Maximized;
        claBag1.AjouterTrace("Affichage de frmMain…");
        // Progress reporting is pointed at the main form before the form is shown.
        claBag1.Progression.Formulaire_Principal = frmMain1;
        frmMain1.Show();
        // to avoid interface error
        frmMain1.WindowState = FormWindowState.Normal;
        frmMain1.WindowState = FormWindowState.Maximized;
        claBag1.AjouterTrace("frmMain affiché");
        // A pending crash backup takes precedence over any command-line argument, and both flags
        // are cleared whatever the user answers.
        if (claBag1.UserGlobalSettings.Last_Exit_In_Error && !string.IsNullOrEmpty(claBag1.UserGlobalSettings.Last_Backup_In_Error))
        {
            if (MessageBox.Show(frmMain1, claBag1.Local.GetText(Asy.Id_Res, "_#3559", "Le programme s'est terminé en erreur. Voulez-vous ouvrir le fichier de backup associé ?"), claBag1.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                var _Fichier_DocumentRecent = new claFileInfo();
                _Fichier_DocumentRecent.FilePath = claBag1.UserGlobalSettings.Last_Backup_In_Error;
                _Fichier_DocumentRecent.Est_Fichier = true;
                frmMain1.Fichier_Ouvrir_DocumentRecent(_Fichier_DocumentRecent);
            }
            claBag1.UserGlobalSettings.Last_Exit_In_Error = false;
            claBag1.UserGlobalSettings.Last_Backup_In_Error = String.Empty;
        }
        else if (_WinMain.Argument_Fichier.Length > 0 && (Control.ModifierKeys & Keys.Control) != Keys.Control)
        {
            // This branch runs only when Ctrl is not held; holding Ctrl at startup falls through
            // to opening with null.
            if (_WinMain.Argument_Fichier.ToUpper().StartsWith("/P:"))
            {
                // The existence check runs on the uppercased path with the prefix removed; quotes
                // are stripped only after the check passes.
                if (System.IO.File.Exists(_WinMain.Argument_Fichier.ToUpper().Replace("/P:", "")))
                {
                    _WinMain.Argument_Fichier = _WinMain.Argument_Fichier.ToUpper().Replace("/P:", "");
                    _WinMain.Argument_Fichier = _WinMain.Argument_Fichier.Replace("\"", "");
                    frmMain1.Fichier_Ouvrir_Par_ArgumentLigneCommande();
                }
                else
                {
                    // A /P: argument that is not an existing file is split on backslashes; for
                    // example "/P:ABC\DEF" yields "ABC" and "DEF" for the recent-document search,
                    // and any other part count opens with null.
                    _WinMain.Argument_Fichier = _WinMain.Argument_Fichier.ToUpper().Replace("/P:", "");
                    var _TabNomFichier = _WinMain.Argument_Fichier.Split('\\');
                    if (_TabNomFichier.Length == 2)
                    { frmMain1.Fichier_Ouvrir_DocumentRecent(frmMain1.Recherche_DocumentRecent(_TabNomFichier[0], _TabNomFichier[1])); }
                    else { frmMain1.Fichier_Ouvrir_DocumentRecent(null); }
                }
            }
            else
            {
                // Arguments without the /P: prefix are opened as given.
                frmMain1.Fichier_Ouvrir_Par_ArgumentLigneCommande();
            }
        }
        else
        { frmMain1.Fichier_Ouvrir_DocumentRecent(null); }
        claBag1.AjouterTrace("RUN…");
        Application.Run(frmMain1);
        AppDomain.CurrentDomain.UnhandledException -= _WinMain.OnUnhandledException;
        Application.ThreadException -= _WinMain.OnThreadException;

        // Sauvegarde des dimensions de la fenêtre et des éléments du mainform
        if (frmMain1 is not null)
        {
            // The rectangle stays empty if no screen contains the probe point, so the next start
            // skips repositioning.
            var _ScreenActuelMainForm = new System.Drawing.Rectangle();
            var screenPoint = frmMain1.Location;
            // The probe point is moved 8 pixels right and down from the form's top-left corner,
            // toward the inside of the form.
            screenPoint.X = screenPoint.X + 8;
            screenPoint.Y = screenPoint.Y + 8;

            foreach (Screen _Screen in Screen.AllScreens)
            {
                // If several working areas contain the point, the last one in the screen list
                // wins.
                if (_Screen.WorkingArea.Contains(screenPoint))
                { _ScreenActuelMainForm = _Screen.WorkingArea; }
            }
            claBag1.UserGlobalSettings.Set_Valeur(eUserGlobalSettings.StartApp_ScreenselectedArea, _ScreenActuelMainForm);
            claBag1.UserGlobalSettings.Save();
            frmMain1.Dispose();
            frmMain1.Close();
        }
        if (claBag1 is not null)
        {
            claBag1.Dispose();
            claBag1 = null;
        }
        if (_WinMain is not null)
            _WinMain = null;

        // End of application
        Application.Exit();
        // Environment.Exit ends the process with code 0 after the message loop has already
        // finished.
        Environment.Exit(0);
    }
}
