/*
 * Ribbon handlers for the main form's secondary-resource, dataset and action commands. The
 * statistics and calendar commands first check _oPlanning.AutoriseBesoinsEtRessources() and show a
 * licensing message when it is refused. Each command opens a modal form, and for the statistics
 * and calendar forms the menus are rebuilt after it closes, before the form is disposed. The
 * dataset viewer is filled by reflection over the planning object's properties. Win32 window-flash
 * and window-navigation declarations and several delegate signatures are also declared here.
 */
using CommunityToolkit.Mvvm.Input;
using DirectPlanning.AppLayer;
using VelneTro;
using IWshRuntimeLibrary;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Management.Instrumentation;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Xml.XPath;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : RibbonForm, IMainWindow
    {
        /// <summary>
        /// Opens the statistics form only when the planning allows the needs-and-resources option,
        /// otherwise shows the licensing message.
        /// </summary>
        private void rbt_res_sec_calcul_Click(object sender, EventArgs e)
        {
            if (_oPlanning.AutoriseBesoinsEtRessources())
            {
                Action_Statistiques();
            }
            else
            {
                f_Message_Licence_RS();
            }
        }

        private void Action_Statistiques()
        {
            Cursor = Cursors.WaitCursor;
            var argoFormulaire = new frmStatistique(_oBag, _oPlanning);
            argoFormulaire.Formulaire_Configurer();
            // The wait cursor covers only configuration; it is reset before ShowDialog, which
            // blocks until the dialog closes.
            Cursor = Cursors.Default;
            argoFormulaire.ShowDialog(this);
            // Menus are rebuilt after the modal dialog returns and before the form is disposed.
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            argoFormulaire.Dispose();
        }

        private void rbt_res_sec_calendriers_Click(object sender, EventArgs e)
        {
            if (_oPlanning.AutoriseBesoinsEtRessources())
            {
                Action_Calendrier_RS();
            }
            else
            {
                f_Message_Licence_RS();
            }
        }

        private void Action_Calendrier_RS()
        {
            frmListeCalendriersRessourcesSec oFormulaireCalendriers = new frmListeCalendriersRessourcesSec(_oBag, _oPlanning);
            // Edit mode needs both conditions: the planning is neither in consultation nor
            // restricted mode, and the user is an administrator or holds Tout_Planifier. For
            // example, an administrator in a restricted planning still gets Consultation.
            if ((Planning_Consultation || Planning_Restreint) == false)
            {
                if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || _oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.Tout_Planifier))
                {
                    oFormulaireCalendriers.Formulaire_Configurer(eModeSaisie.Modification, default(System.DateTime));
                }
                else
                {
                    oFormulaireCalendriers.Formulaire_Configurer(eModeSaisie.Consultation, default(System.DateTime));
                }
            }
            else
            {
                oFormulaireCalendriers.Formulaire_Configurer(eModeSaisie.Consultation, default(System.DateTime));
            }

            oFormulaireCalendriers.ShowDialog(this);
            Configuration_Menu_Rapide();
            Configuration_Menu_Fichier();
            // Unlike the statistics command, this one also reloads the quick-criteria menu after
            // the dialog closes.
            Configuration_Menu_Charger_Criteres_Rapides();
            oFormulaireCalendriers.Dispose();
            oFormulaireCalendriers = null;
        }

        private void rbt_datasets_Click(object sender, EventArgs e)
        {
            Action_Ouvrir_Datasets();
        }

        private void Action_Ouvrir_Datasets()
        {
            try
            {
                frmTableViewer argoFormulaire = new frmTableViewer();

                // Only properties whose type derives directly from DataSet are kept, so typed
                // datasets qualify. A property declared as plain DataSet does not, since DataSet's
                // own base type is MarshalByValueComponent.
                foreach (var item in typeof(ClaAppPlanning).GetProperties().Where(_ => _.PropertyType.BaseType == typeof(DataSet)))
                {
                    Console.WriteLine(item.PropertyType.BaseType);
                    try
                    {
                        // The property name serves as the dataset's label in the viewer.
                        argoFormulaire.Ajouter_Dataset((DataSet)item.GetValue(_oPlanning), item.Name);
                        Console.WriteLine(item.PropertyType);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                        // The rethrow carries only the stack trace text. The outer catch writes it
                        // to the console, so one failing property stops the viewer from being
                        // shown at all.
                        throw new Exception(e.StackTrace);
                    }
                }

                argoFormulaire.Formulaire_Configurer();
                argoFormulaire.ShowDialog(this);
                argoFormulaire.Dispose();
                argoFormulaire = null;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        private void f_Message_Licence_RS()
        {
            // Both texts are looked up by resource id, with the French strings as defaults; the
            // results are converted to string for the message box.
            MessageBox.Show(this, Conversions.ToString(_oBag.Local.GetText(Asy.Id_Res, "_#4241", "Les fonctionnalités de gestion des 'besoins et ressources' sont soumises à une clé d'activation facturable.%/Contactez notre équipe commerciale pour plus d'informations.")), Conversions.ToString(_oBag.Local.GetText(Asy.Id_Res, "_#4242", "Option Besoins et Ressources")), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void f_fermer_fenetres_stats()
        {
            // Closes every non-null statistics window, then stops the shared progress indicator.
            foreach (IStatistiques _fenetre in ListeFenetresStatistiques)
            {
                if (_fenetre != null)
                {
                    _fenetre.Close();
                }
            }
            _oBag.Progression.Stop();
        }

        /// <summary>
        /// Field names follow the Win32 FLASHWINFO structure, and dwFlags takes FlashWindowFlags
        /// values.
        /// </summary>
        public struct FLASHWINFO
        {
            public long cbSize;

            public long hwnd;

            public FlashWindowFlags dwFlags;

            public long uCount;

            public long dwTimeout;
        }

        /// <summary>
        /// Values combine as bits: FLASHW_ALL is 3 = CAPTION (1) | TRAY (2), and FLASHW_TIMERNOFG
        /// is 12 = TIMER (4) | 8.
        /// </summary>
        public enum FlashWindowFlags : uint
        {
            FLASHW_STOP = 0U,
            FLASHW_CAPTION = 1U,
            FLASHW_TRAY = 2U,
            FLASHW_ALL = 3U,
            FLASHW_TIMER = 4U,
            FLASHW_TIMERNOFG = 12U
        }

        /// <summary>
        /// Members take the implicit values 0 to 6, in the order of the Win32 GetWindow command
        /// codes.
        /// </summary>
        public enum GetWindow_Cmd : int
        {
            GW_HWNDFIRST,
            GW_HWNDLAST,
            GW_HWNDNEXT,
            GW_HWNDPREV,
            GW_OWNER,
            GW_CHILD,
            GW_ENABLEDPOPUP
        }



        private void frmMain_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the TACHE_ACTION table in a modal viewer. It returns silently when no planning is
        /// loaded, and any exception is swallowed.
        /// </summary>
        private void rib_Actions_Click(object sender, EventArgs e)
        {
            try
            {
                if (_oPlanning == null)
                    return;

                frmTableViewer argoFormulaire = new frmTableViewer();
                argoFormulaire.Ajouter_Datatable(_oPlanning.dsTache.TACHE_ACTION, "");
                argoFormulaire.Formulaire_Configurer();
                argoFormulaire.ShowDialog(this);
                argoFormulaire.Dispose();
            }
            catch
            {
            }
        }

        private bool f_Verifier_Mise_A_Jour()
        {
            // A fresh Version is passed by ref; whatever Recherche_Mise_A_Jour writes into it is
            // discarded, and only the boolean result is returned.
            var argu = new Version();
            return Recherche_Mise_A_Jour(true, ref argu);
        }

        private void f_Masquer_Alertes()
        {
            f_Masquer_Liste_Alertes();
        }

        private void f_Afficher_Alerte()
        {
            this.RunFormAlerte();
        }

        public delegate void dAffiche();

        public delegate void dDesactiveEvidenceFiltrage();

        public delegate void dStatut(eTabEtat p_Etat);

        public delegate void dToolTip(string p_String, string p_strComp1, string p_strComp2);

        public delegate void dActualise(bool pBool);

        public delegate void dAjouteNoficiation(DateTime p_date, string p_str, string p_strComp1, string p_strComp2);

    }
}
