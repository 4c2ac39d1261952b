/*
 * Sets up the Windows Forms layer from a shared bag object and handles crashes. At startup it
 * picks a planning file argument from the command line and pushes localized messages into static
 * text fields of the input controls. Its two exception handlers match the signatures of
 * AppDomain.UnhandledException and Application.ThreadException, and both lead into
 * OnApplicationError. That method stops the licence session, logs the crash, backs up and closes
 * the open planning, optionally attaches the backup to the error form, records the crash in user
 * settings and exits the process.
 */
using System;
using System.Windows.Forms;
using CalreVo.Controls;
using CalreVo.Kernel;


namespace DirectPlanning.WinLayer
{
    public class claWinMain
    {
        /// <summary>
        /// Shared application context, supplying localisation, licence, user settings and crash-log
        /// writing.
        /// </summary>
        private claBag _oBag;
        /// <summary>
        /// Cached once in the constructor, so a later replacement of the bag's Local is not seen
        /// here.
        /// </summary>
        private ClaLocalisation _oLocal;
        /// <summary>
        /// Empty until f_Lire_ArgumentLigneCommande finds a matching argument; a later match
        /// overwrites an earlier one.
        /// </summary>
        private string _Argument_Fichier = "";

        public claWinMain(claBag p_oBag)
        {
            _oBag = p_oBag;
            _oLocal = _oBag.Local;
        }

        ~claWinMain()
        {
        }

        public string Argument_Fichier
        {
            get { return _Argument_Fichier; }
            set { _Argument_Fichier = value; }
        }

        /// <summary>
        /// Reads the command line before loading texts, and returns true unconditionally, so a
        /// failure shows up only as an exception.
        /// </summary>
        public bool Initialiser_Application()
        {
            f_Lire_ArgumentLigneCommande();

            f_Init_Textes_recurents();

            return true;
        }

        #region "Gestion erreurs"

        /// <summary>
        /// The cast to Exception throws if the thrown object is not an Exception, which lands in
        /// the catch and shows the raw fallback box, parented to the first open form when there is
        /// one.
        /// </summary>
        public void OnUnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            try
            {
                OnApplicationError((Exception)e.ExceptionObject);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null, "Unhandled Exception Catch Failed : " + ex.ToString(), "DirectPlanning : Fatal error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Unlike OnUnhandledException this has no wrapper, so it relies on OnApplicationError's
        /// own catch and finally.
        /// </summary>
        public void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            OnApplicationError(e.Exception);
        }

        /// <summary>
        /// The flag is set before anything else in the try and again in the catch, so the finally
        /// ends the process with exit code 0 after disposing the error form.
        /// </summary>
        public void OnApplicationError(Exception ex)
        {
            frmErreur oFrm = null;
            bool bExitToShell = false;
            string path = "";

            try
            {
                // Failures here are swallowed so a broken licence client cannot stop the crash
                // report.
                if (_oBag.Licence.ClientVLS != null)
                {
                    _oBag.Licence.ClientVLS.Arreter_Session();
                }
            }
            catch { }

            try
            {
                bExitToShell = true;

                // The error form needs the main form and its bag; without them only the raw
                // exception text, tagged (3), is shown.
                if (frmMain.DefInstance != null &&
                    frmMain.DefInstance.Bag != null)
                {
                    oFrm = new frmErreur(frmMain.DefInstance.Bag);

                    oFrm.AppName = "DirectPlanning";
                    oFrm.Version = claGlobalInfo.Version_Produit;
                    oFrm.SupportEmail = "support@vendor.example";
                    oFrm.Formulaire_Configurer(ex, "");

                    // Logging happens before the planning is touched, so the crash is recorded
                    // even if backup or close then throws.
                    _oBag.Create_Error_LogFile("Crash-log", ex.ToString());

                    if (frmMain.DefInstance.Planning != null)
                    {
                        // The lock session (a base's; a file has none) is ended before the backup and close.
                        frmMain.DefInstance.Planning.Lock?.Termine_Session(true, ex.ToString());

                        // creer un fichier de back-up
                        path = frmMain.DefInstance.Planning.Enregistrer_BackupErreur();

                        // Runs only after the backup path is obtained; when no planning is open,
                        // path stays empty.
                        frmMain.DefInstance.Planning_Fermer(true, true);

                        // Each text is looked up by resource key, with the French literal as the
                        // default.
                        string point = frmMain.DefInstance.Bag.Local.GetText(Asy.Id_Res, "_#3290", "Voulez-vous nous envoyer la sauvegarde de votre planning ?%/(Ceci va nous permettre de mieux comprendre l'origine de cette erreur.)");
                        string titre = frmMain.DefInstance.Bag.Local.GetText(Asy.Id_Res, "_#3291", "Envoi de votre planning");

                        if (MessageBox.Show(point, "DirectPlanning : " + titre, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The backup is attached only when the user answers Yes.
                            oFrm.AddFile(path);
                        }
                    }

                    oFrm.ShowDialog();

                    // Close may clear DefInstance, hence the second null check before Dispose.
                    if (frmMain.DefInstance != null)
                    {
                        frmMain.DefInstance.Close();
                        if (frmMain.DefInstance != null)
                            frmMain.DefInstance.Dispose();
                    }

                    // Saved so the next start can tell the last run crashed and where its backup
                    // is; the path is empty when no planning was open.
                    _oBag.UserGlobalSettings.Last_Exit_In_Error = true;
                    _oBag.UserGlobalSettings.Last_Backup_In_Error = path;
                    _oBag.UserGlobalSettings.Save();
                }
                else
                {
                    MessageBox.Show(Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null, "Application Fatal error : (3) " + ex.ToString(), "DirectPlanning : Fatal error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            catch (Exception ex2)
            {
                // Reports both the handler's own failure (2) and the original exception (1).
                try
                {
                    MessageBox.Show(Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null, "Application Fatal error : (2) " + ex2.ToString() + Environment.NewLine + "(1) " + ex.ToString(), "DirectPlanning : Fatal error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    bExitToShell = true;
                }
            }
            finally
            {
                // The form is disposed before the exit, which does not return.
                if (oFrm != null)
                    oFrm.Dispose();
                if (bExitToShell)
                    Environment.Exit(0);
            }
        }

        #endregion

        #region "Initialisation Argument ligne de commande"

        /// <summary>
        /// Scans every argument, including the executable path at index 0. The extension test is
        /// case-sensitive, while the "/P:" prefix test is not, and the whole argument, prefix
        /// included, is stored. For "app.exe a.dpl2 /p:x" the last match wins, giving "/p:x".
        /// </summary>
        private void f_Lire_ArgumentLigneCommande()
        {
            string[] oArg = Environment.GetCommandLineArgs();

            foreach (string s in oArg)
            {
                if (s.EndsWith(".dpl2") | s.EndsWith(".mdpl2"))
                {
                    _Argument_Fichier = s;
                }
                else if (s.ToUpper().StartsWith("/P:"))
                {
                    _Argument_Fichier = s;
                }
            }

        }

        #endregion

        #region "Initialisation des textes"

        /// <summary>
        /// These are static fields on the control classes, so they apply to every instance created
        /// afterwards. Key _#0622 is reused here for the week abbreviation and later for the
        /// underline caption.
        /// </summary>
        private void f_Init_Textes_recurents()
        {
            // textes récurrent
            _oBag.GlobalInfo.Text_ReadOnly = _oLocal.GetText(Asy.Id_Res, "_#1160", "Lecture seule");

            _oBag.GlobalInfo.Text_S_Semaine = _oLocal.GetText(Asy.Id_Res, "_#0622", "S");

            // input csx
            VSTextBox.Msg_IncorrectValue = _oLocal.GetText(Asy.Id_Res, "_#2899", "Valeur incorrecte.");
            VSTextBox.Msg_MinMax = _oLocal.GetText(Asy.Id_Res, "_#2900", "La valeur doit être comprise entre %1 et %2.");
            VSTextBox.Msg_Copy = _oLocal.GetText(Asy.Id_Res, "_#1048", "Copier");
            VSTextBox.Msg_Overflow = _oLocal.GetText(Asy.Id_Res, "_#2901", "Le texte est trop long pour être affiché");

            VSUniteTextBox.Msg_IncorrectValue = _oLocal.GetText(Asy.Id_Res, "_#2899", "Valeur incorrecte.");
            VSUniteTextBox.Msg_MinMax = _oLocal.GetText(Asy.Id_Res, "_#2900", "La valeur doit être comprise entre %1 et %2.");
            VSUniteTextBox.Msg_Copy = _oLocal.GetText(Asy.Id_Res, "_#1048", "Copier");
            VSUniteTextBox.Msg_IncorrectDuree = _oLocal.GetText(Asy.Id_Res, "_#2927", "Valeur incorrecte. Veuillez saisir au format Heures - Minutes.");

            VSEmailTextBox.Msg_IncorrectEmail = _oLocal.GetText(Asy.Id_Res, "_#2902", "Adresse email incorrecte.");

            VSDateTimeBox.Msg_IncorrectValue = _oLocal.GetText(Asy.Id_Res, "_#2903", "Date incorrecte.");
            VSDateTimeBox.Msg_MinMax = _oLocal.GetText(Asy.Id_Res, "_#2904", "La date doit être comprise entre le %1 et le %2.");

            VSPhoneTextBox.Txt_Indicatifs = _oLocal.GetText(Asy.Id_Res, "_#2905", "Indicatifs");

        }

        #endregion

        /// <summary>
        /// Sets one tooltip per notepad control, then the bold, italic and underline captions, and
        /// finally the style label with its two entries, all localized through the cached
        /// localisation.
        /// </summary>
        public void Localiser_NotePad(VSNotePad p_NotePad)
        {
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.cbo_Style, _oLocal.GetText(Asy.Id_Res, "_#1161", "Modifier le style"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_Bold, _oLocal.GetText(Asy.Id_Res, "_#1162", "Mettre le texte sélectionné en gras"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_Italic, _oLocal.GetText(Asy.Id_Res, "_#1163", "Mettre le texte sélectionné en italique"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_Underline, _oLocal.GetText(Asy.Id_Res, "_#1164", "Souligner"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_BackColor, _oLocal.GetText(Asy.Id_Res, "_#1165", "Modifier la couleur de surbrillance"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_ForeColor, _oLocal.GetText(Asy.Id_Res, "_#1166", "Modifier la couleur du texte"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_Bullet, _oLocal.GetText(Asy.Id_Res, "_#1167", "Liste à puces"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_Copy, _oLocal.GetText(Asy.Id_Res, "_#1048", "Copier"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_Cut, _oLocal.GetText(Asy.Id_Res, "_#0564", "Couper"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_Paste, _oLocal.GetText(Asy.Id_Res, "_#1168", "Coller"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_Delete, _oLocal.GetText(Asy.Id_Res, "_#1169", "Supprimer"));
            p_NotePad.SetToolTip(VSNotePad.eVSNotePadControl.btn_InsertLink, _oLocal.GetText(Asy.Id_Res, "_#1170", "Insérer un lien vers un ou plusieurs fichiers"));

            p_NotePad.SetFontText(
                _oLocal.GetText(Asy.Id_Res, "_#1171", "G"),
                _oLocal.GetText(Asy.Id_Res, "_#1172", "I"),
                _oLocal.GetText(Asy.Id_Res, "_#0622", "S"));

            p_NotePad.SetStyleText(
                _oLocal.GetText(Asy.Id_Res, "_#1173", "Style"),
                _oLocal.GetText(Asy.Id_Res, "_#0919", "Normal"),
                _oLocal.GetText(Asy.Id_Res, "_#1174", "Titre"));

        }


    }
}
