using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using VelneTro;
using System.Linq;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, IMainWindow
    {
        /// <summary>
        /// The status list works as a stack whose last entry is the current state. Removing an
        /// entry replays the one now on top, so the tray falls back to the previous state.
        /// </summary>
        private void f_Efface_Statut_Notification(string p_Statut)
        {
            // With one entry or none, the list is left as it is and only the default icon is
            // restored.
            if (_lstStatusNofication.Count > 1)
            {
                try
                {
                    // Walks backwards so RemoveAt does not shift entries that are still to be
                    // visited.
                    for (int i = _lstStatusNofication.Count - 1; i >= 0; i--)
                    {

                        if (String.Compare(_lstStatusNofication[i], p_Statut, StringComparison.CurrentCulture) == 0)
                        {
                            //dernier statut
                            if (i == _lstStatusNofication.Count - 1)
                            {
                                SetNotifyIconText(nti_DirectPlanning, string.Empty);
                            }

                            _lstStatusNofication.RemoveAt(i);
                            // The previous state is taken off the stack so the once-only rule lets
                            // it be shown again, then put back if the replay did not add it.
                            string strPrecedent = _lstStatusNofication[_lstStatusNofication.Count - 1];
                            _lstStatusNofication.RemoveAt(_lstStatusNofication.Count - 1);
                            // Passing false replays the previous state without adding it to the
                            // notification history again.
                            f_Statut_Notification(strPrecedent, "", "", false);
                            if (!_lstStatusNofication.Contains(strPrecedent))
                                _lstStatusNofication.Add(strPrecedent);
                        }

                    }
                }
                catch (Exception ex)
                { }
            }
            else
            {
                try
                {
                    Bitmap bmp = DirectPlanning.WinLayer.My.Resources.Images.notification_dp2;
                    nti_DirectPlanning.Icon = CreateIcon(ref bmp);
                    SetNotifyIconText(nti_DirectPlanning, string.Empty);
                }
                catch (Exception ex) { }

            }
        }

        /// <summary>
        /// Affiche un balloon comportant un message lié à un statut.
        /// </summary>
        /// <param name="p_Statut"></param>
        private void f_Statut_Notification(string p_Statut, string p_strComp1, string p_strComp2, bool p_blnAjoute_Notification)
        {
            // Nothing is shown until a planning is loaded.
            if (_oPlanning == null) return;

            //premier statut en cours
            System.Drawing.Icon icon = f_getIconeMessageTraitement(p_Statut);
            // Only a new state shows a balloon and updates the tray. Statuses that leave the icon
            // null, or leave this flag false, change nothing visible.
            var ce_changement_est_un_nouvel_etat = false;

            switch (p_Statut)
            {
                // Progress and error statuses clear the icon, so this method shows nothing for
                // them.
                case "_#1152" // "Création d'une copie de sauvegarde en cours…"
                    :
                    { icon?.Dispose(); icon = null; break; }

                case "_#1143" //"Répertoire d'import non trouvé"
                    :
                    { icon?.Dispose(); icon = null; break; }

                case "_#1157" // "Epuration des imports archivés en cours…"
                    :
                    { icon?.Dispose(); icon = null; break; }

                case "_#1155" // "Epuration des copies de sauvegarde en cours…"
                    :
                    { icon?.Dispose(); icon = null; break; }

                case "_#1153" // "Centralisation de la copie de sauvegarde en cours…"
                    :
                    { icon?.Dispose(); icon = null; break; }

                case "_#1154" // "Impossible d'enregistrer le planning vers %1"
                    :
                    { icon?.Dispose(); icon = null; break; }

                case "_#1151" // "Le planning a été modifié, vous pouvez l'actualiser (F5) pour afficher les modifications."
                    :
                    {
                        icon?.Dispose();
                        Bitmap bmp = DirectPlanning.WinLayer.My.Resources.Images.notification_actualise_bleu;
                        icon = CreateIcon(ref bmp);
                        ce_changement_est_un_nouvel_etat = true;
                        break;
                    }

                case "_#1146": //"Vous n'êtes plus détenteur du verrou sur le planning, vous ne pourrez pas enregistrer vos modifications.";
                    {
                        icon?.Dispose();
                        Bitmap bmp = DirectPlanning.WinLayer.My.Resources.Images.Verrou;
                        icon = CreateIcon(ref bmp);
                        // Added once only, so repeated lock-lost calls do not show the balloon
                        // again.
                        if (!_lstStatusNofication.Contains(p_Statut))
                        {
                            _lstStatusNofication.Add(p_Statut);
                            ce_changement_est_un_nouvel_etat = true;
                        }
                        break;
                    }

                case "_#1144": // " De nouveaux éléments à importer sont en attente."
                    {
                        icon?.Dispose();
                        Bitmap bmp = DirectPlanning.WinLayer.My.Resources.Images.notification_import_long;
                        icon = CreateIcon(ref bmp);
                        ce_changement_est_un_nouvel_etat = true;
                        break;
                    }


                case "_#1159": // "%1 %2 a tenté de modifier le planning."
                    {
                        icon?.Dispose();
                        Bitmap bmp = DirectPlanning.WinLayer.My.Resources.Images.notification_tentative_modification_orange;
                        icon = CreateIcon(ref bmp);
                        ce_changement_est_un_nouvel_etat = true;
                        break;
                    }

                case "_#1147": //"Disponible pour modification":
                    {
                        // Only users with access level 3 or more get this state. It empties the
                        // status stack, so earlier lock or modifier states are dropped. Below that
                        // level the flag stays false and nothing is shown.
                        if ((int)_oPlanning.Utilisateur_Courant.Niveau_Acces >= 3)
                        {
                            icon?.Dispose();
                            Bitmap bmp = DirectPlanning.WinLayer.My.Resources.Images.notification_planning_disponible_vert;
                            icon = CreateIcon(ref bmp);
                            _lstStatusNofication.Clear();
                            ce_changement_est_un_nouvel_etat = true;
                        }
                        break;
                    }

                case "_#1148": //"En maintenance":
                    {
                        icon?.Dispose();
                        Bitmap bmp = My.Resources.Images.Maintenance;
                        icon = CreateIcon(ref bmp);
                        ce_changement_est_un_nouvel_etat = true;
                        break;
                    }

                case "_#1149": //"En cours de modification par %1 %2
                    {
                        // While the lock-lost status is on the stack, "being modified" is ignored
                        // so the lock icon stays in place.
                        if (!_lstStatusNofication.Contains("_#1146")) //verrou
                        {
                            icon?.Dispose();
                            Bitmap bmp = DirectPlanning.WinLayer.My.Resources.Images.notification_dp2;
                            icon = CreateIcon(ref bmp);

                            if (_oPlanning.Utilisateur_Courant != null)
                                if (!_lstStatusNofication.Contains(p_Statut))
                                {
                                    // Recorded only when another user holds the planning. Names
                                    // compare ignoring case, kana type and width, and a null name
                                    // counts as empty.
                                    if (string.Compare(_oPlanning.Utilisateur_Courant.Nom ?? "", p_strComp1 ?? "", CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                                    {
                                        _lstStatusNofication.Add(p_Statut);
                                        ce_changement_est_un_nouvel_etat = true;
                                    }

                                }
                        }
                        break;
                    }

                case "_#1150" /*"Pensez à sauvegarder régulièrement votre planning.*/:
                    {
                        icon?.Dispose();
                        Bitmap bmp = My.Resources.Images.notification_a_sauvegarder;
                        icon = CreateIcon(ref bmp);
                        ce_changement_est_un_nouvel_etat = true;
                        break;
                    }

                case "_#2176": //"Une nouvelle version de DirectPlanning est disponible, veuillez vous reporter vers le menu <à propos (?)> pour de plus amples informations"
                    {
                        icon?.Dispose();
                        Bitmap bmp = My.Resources.Images.Software_Update;
                        icon = CreateIcon(ref bmp);
                        // Same once-only rule as the lock status, so the update notice is shown a
                        // single time.
                        if (!_lstStatusNofication.Contains(p_Statut))
                        {
                            _lstStatusNofication.Add(p_Statut);
                            ce_changement_est_un_nouvel_etat = true;
                        }
                        break;
                    }

                default:
                    {
                        icon?.Dispose();
                        icon = null;
                        break;
                    }
            }

            if (icon != null)
            {
                if (ce_changement_est_un_nouvel_etat)
                {
                    string strText = f_getMessageTraitement(p_Statut, p_strComp1, p_strComp2);

                    try
                    {
                        // The tray gets its own clone because the local icon is disposed just
                        // after this block.
                        nti_DirectPlanning.Icon = (System.Drawing.Icon)icon.Clone();
                        nti_DirectPlanning.ShowBalloonTip(10/*sec*/ * 1000, "DirectPlanning 4", strText, ToolTipIcon.Info);
                        SetNotifyIconText(nti_DirectPlanning, strText);

                        if (p_blnAjoute_Notification)
                        {
                            // The history entry is skipped when the status equals _LastStatus, but
                            // the balloon is still shown.
                            if (String.Compare(p_Statut, _LastStatus, StringComparison.CurrentCulture) != 0)
                            {
                                f_Ajoute_Texte_Notification(DateTime.Now, p_Statut, p_strComp1, p_strComp2);
                            }
                        }


                    }
                    catch (Exception EX)
                    { }
                }
                // The local icon is disposed whether or not it was shown; only the clone given to
                // the tray stays alive.
                icon.Dispose();
            }


            icon = null;
        }


        /// <summary>
        /// Sets the balloon title and text rather than the hover text. A null or empty text leaves
        /// the previous values untouched. Text longer than 255 characters is cut to 250 plus "...",
        /// so a 300-character message becomes 253 characters.
        /// </summary>
        public static void SetNotifyIconText(NotifyIcon ni, string text)
        {
            try
            {
                if (String.IsNullOrEmpty(text))
                    return;

                if (text.Length > 255)
                    text = text.Substring(0, 250) + "...";

                ni.BalloonTipTitle = "Direct Planning";
                ni.BalloonTipText = text;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Affiche un MsgBox permettant de signaler l'erreur éventuellement rencontrée par un thread secondaire.
        /// </summary>
        /// <param name="p_strMessage"></param>
        private void f_Affiche_MessageErreur(string p_strMessage, string p_strComp1, string p_strComp2)
        {
            // Blank or whitespace-only messages show nothing.
            if (p_strMessage.Trim().Length > 0)
            {
                string strText;
                // %1 becomes a line break and %2 the resolved detail text, so the box reads as
                // three lines. Unknown IDs appear as the raw ID and extras.
                strText = _oBag.Local.GetText(Asy.Id_Res, "_#2177", "Une erreur a été rencontrée pendant l\'exécution d\'une tâche." + "%1" + "Merci de contacter votre administrateur." + "%1" + "Détail : %2", new string[] { Environment.NewLine, f_getMessageTraitement(p_strMessage, p_strComp1, p_strComp2) });
                MessageBox.Show(this, strText, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The same text is also written to the journal as an error entry.
                _oBag.AjouterJournal(strText, eCodeTrace.Erreur);
            }
        }

        /// <summary>
        /// Affiche le message d'alerte lié à l'icone de la barre des tâches.
        /// </summary>
        /// <param name="p_strMessage"></param>
        private void f_Affiche_ToolTip(string p_strMessage, string p_strComp1, string p_strComp2)
        {
            try
            {
                string strText = f_getMessageTraitement(p_strMessage, p_strComp1, p_strComp2);
                Bitmap bmp = My.Resources.Images.notification_a_sauvegarder;
                nti_DirectPlanning.Icon = CreateIcon(ref bmp);
                // The hover text gets a "Direct Planning : " prefix, unlike the balloon body.
                SetNotifyIconText(nti_DirectPlanning, "Direct Planning : " + strText);
                nti_DirectPlanning.ShowBalloonTip(10/*sec*/ * 1000, "DirectPlanning 4", strText, ToolTipIcon.Info);


            }
            catch (Exception EX)
            { }
        }

        private void f_Affiche_Notification()
        {
        }

        /// <summary>
        /// Affiche le formulaire semi-modal regroupant les informations d'état.
        /// </summary>
        public void Affiche_Formulaire_Notification()
        {
            // A closed panel is disposed, so it is created again before use.
            if (_frmProcessus == null || _frmProcessus.IsDisposed)
                _frmProcessus = new frmProcessus(); ;

            // The active window is saved here and restored at the end, so showing the panel does
            // not take focus from the user.
            IntPtr hWnd = GetActiveWindow();

            _frmProcessus.Contenu = _strNotifications;

            _frmProcessus.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2178", "Notifications DirectPlanning");

            int intLargeurEcran = SystemInformation.VirtualScreen.Width;
            int intHauteurEcran = SystemInformation.VirtualScreen.Height;

            Rectangle r = Screen.FromControl(this).WorkingArea;
            // Places the panel in the bottom-right corner of the working area of the screen that
            // shows the main form, which keeps it clear of the taskbar.
            _frmProcessus.Top = r.Bottom - _frmProcessus.Height;
            _frmProcessus.Left = r.Right - _frmProcessus.Width;

            // A visible panel is not shown again; its content and position are updated in place.
            if (!_frmProcessus.Visible)
            {
                frmProcessus.ShowInactiveTopmost(_frmProcessus);
            }

            SetActiveWindow(hWnd);
        }

        /// <summary>
        /// Converts a bitmap to an icon through a temporary native handle that is always destroyed
        /// afterwards. Returns null if the conversion throws, so callers must allow for a null
        /// icon.
        /// </summary>
        private System.Drawing.Icon CreateIcon(ref Bitmap p_bitmap)
        {
            IntPtr hHandle = IntPtr.Zero;
            try
            {
                hHandle = p_bitmap.GetHicon();
                using (System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(hHandle))
                {
                    // The icon from FromHandle does not own the native handle, and the finally
                    // block destroys that handle, so a clone is returned to give the caller an
                    // icon that stays valid.
                    return (System.Drawing.Icon)icon.Clone();
                }
            }
            catch (Exception ex)
            { }
            finally
            {
                // The handle is a Windows icon only on Windows; elsewhere GetHicon's handle is the bitmap's own.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    DestroyIcon(hHandle);
            }

            return null;


        }

        /// <summary>
        /// Augmente le statut avec la valeur passée en paramètre.
        /// </summary>
        /// <param name="p_Etat"></param>
        private void f_SetStatut(eTabEtat p_Etat)
        {
            // The status only ever rises. A lower value is ignored, which relies on the order of
            // eTabEtat values.
            if (rtb_Statut.Etat < p_Etat)
            {
                rtb_Statut.Etat = p_Etat;
            }
        }

        /// <summary>
        /// retourne le clé contenue dans la collection éponyme
        /// </summary>
        /// <param name="p_IdMessage"></param>
        /// <returns></returns>
        private string f_getMessageTraitement(string p_IdMessage, string p_strComp1, string p_strComp2)
        {
            string strMessage;

            // The keys here must match those in f_Statut_Notification, or the tray shows the
            // diagnostic text from the default case.
            switch (p_IdMessage)
            {
                case "_#1152": //"Création d'une copie de sauvegarde en cours…":

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1152", "Création d\'une copie de sauvegarde en cours…");
                        break;
                    }

                case "_#1143": //"Répertoire d'import non trouvé":

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1143", " Le répertoire d'import %1 n'existe pas.", p_strComp1);
                        break;
                    }

                case "_#1157": //"Epuration des imports en cours…":

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1157", "Epuration des imports archivés en cours…");
                        break;
                    }

                case "_#1155": //"Epuration des copies de sauvegarde en cours…":

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1155", "Epuration des copies de sauvegarde en cours…");
                        break;
                    }

                case "_#1153": // "Centralisation de la copie de sauvegarde en cours…"

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1153", "Centralisation de la copie de sauvegarde en cours…");
                        break;
                    }

                case "_#1154": //"Impossible d'enregistrer le planning vers %1"

                    {
                        // Both path parts are joined with a line break into the single %1
                        // placeholder.
                        string strPath = p_strComp1 + Environment.NewLine + p_strComp2;
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1154", "Impossible d\'enregistrer le planning vers %1", strPath);
                        break;
                    }

                case "_#1151": //"Le planning a été modifié, vous pouvez l'actualiser (F5) pour afficher les modifications."

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1151", "Le planning a été modifié, vous pouvez l\'actualiser (F5) pour afficher les modifications.");
                        break;
                    }

                case "_#1146": //"Vous n'êtes plus détenteur du verrou sur le planning, vous ne pourrez pas enregistrer vos modifications.";

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1146", "Vous n\'êtes plus détenteur du verrou sur le planning, vous ne pourrez pas enregistrer vos modifications.");
                        break;
                    }

                case "_#1144": //" De nouveaux éléments à importer sont en attente."

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1144", " De nouveaux éléments à importer sont en attente.");
                        break;
                    }

                case "_#1159": //"%1 %2 a tenté de modifier le planning." :
                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1159", "%1 %2 a tenté de modifier le planning.", p_strComp1, p_strComp2); ;
                        break;
                    }

                case "_#1147": //"Disponible pour modification":

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1147", "Disponible pour modification");
                        break;
                    }

                case "_#1148": //"En maintenance":

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1148", "En maintenance");
                        break;
                    }

                case "_#1149": //"En cours de modification par %1 %2":

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1149", "En cours de modification par %1 %2", p_strComp1, p_strComp2);
                        break;
                    }

                case "_#1150": //"Pensez à sauvegarder régulièrement votre planning. Il n'a pas été sauvegardé depuis plus d'une heure.";

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#1150", "Pensez à sauvegarder régulièrement votre planning. Il n\'a pas été sauvegardé depuis plus d\'une heure.");
                        break;
                    }

                case "_#2176":  //"Une nouvelle version de DirectPlanning est disponible, veuillez vous reporter vers le menu <à propos (?)> pour de plus amples informations"

                    {
                        strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#2176", "Une nouvelle version de DirectPlanning est disponible, veuillez vous reporter vers le menu <à propos (?)> pour de plus amples informations");
                        break;
                    }

                default:

                    {
                        // An unknown ID produces a readable diagnostic containing the ID and both
                        // extras instead of throwing.
                        strMessage = "Error : " + p_IdMessage + Environment.NewLine + "Add 1 : " + p_strComp1 + Environment.NewLine + "Add 2 : " + p_strComp2;
                        break;
                    }
            }

            return strMessage;
        }
    }
}
