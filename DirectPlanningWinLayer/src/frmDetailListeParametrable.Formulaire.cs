/*
 * Drives a form that either edits a saved, parameterised task list or acts as a task search. It
 * loads the list's settings from a serialised XML object into the controls, and writes the
 * controls back out to the same kind of object. Formulaire_Configurer sets the mode flags and
 * builds the list helper. It then adapts the controls to the planning type and the entry mode,
 * builds the export menu, loads the settings, prepares the grid and finally snapshots the
 * serialised state in _Serialize_Origine. Saving compares a fresh serialisation against that
 * snapshot to detect changes, asks the user, checks that the name is unique and writes the row.
 * Search mode keeps its criteria in a user preference instead of a row.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace DirectPlanning.WinLayer
{
    public partial class frmDetailListeParametrable : frmDetailRoot
    {
        /// <summary>
        /// Returns false only when Formulaire_Configurer_Identifiant rejects the mode and
        /// identifier, and then nothing else is set up; otherwise returns true. The order matters:
        /// the helper and its config tables must exist before the settings are loaded, the grid is
        /// prepared after the settings are positioned, and the snapshot is taken last so change
        /// detection compares against the fully loaded form.
        /// </summary>
        public bool Formulaire_Configurer( bool p_ModeRecherche, eModeSaisie p_ModeSaisieListe, bool p_ModeConsultationForce, bool p_LancerAutomatiquement, int p_Identifiant )
        {
            // Set first because Formulaire_Saisie_Initialiser, Formulaire_Saisie_Positionner and
            // Formulaire_Saisie_Serialiser all read this flag.
            _Flag_ModeRecherche = p_ModeRecherche;
            lbl_Compteur.Text = "";
            if ( !Formulaire_Configurer_Identifiant( p_ModeSaisieListe, p_Identifiant ) )
            {
                return false;
            }
            //
            tvw_Ressources.Groupe_SelectedList = new ArrayList();
            tvw_Ressources.Ressource_SelectedList = new ArrayList();
            _Last_Left  = Left;
            _Last_Top   = Top;
            _Last_Height = Height;
            _Last_Width = Width;
            Formulaire_Localiser();
            _Win_Print = new claWinPrint( _oBag, PrintDocument1 );
            _Win_Print.AdjustmentVisible = true;
            // Initialiser must run before dsListeConfig is read on the next two lines, which take
            // the group and column reference tables from it.
            _oListeParam = new DirectPlanning.AppLayer.claAppListeParamTache( _oBag, _oPlanning );
            _oListeParam.Initialiser();
            _dt_Groupe = _oListeParam.dsListeConfig.dtListeGroupe;
            _dt_ChampRef = _oListeParam.dsListeConfig.dtListeChamp;

            // Service plannings have no use for the alert, late, incoherence and finished-task
            // options, so they are hidden and the remaining options are moved up to fill the gap.
            if ( _oPlanning.Type_Planning == eTypePlanning.Service )
            {
                chk_Uniq_Alerte_Retard.Visible = false;
                chk_Uniq_Alerte_RisqueRetard.Visible = false;
                chk_Uniq_Alerte_Utilisateur.Visible = false;
                chk_Uniq_Alerte_Utilisateur.Visible = false;
                chk_Uniq_Alertes_Erreurs_Incoherence.Visible = false;
                chk_Uniq_Alertes_Notification_Incoherence.Visible = false;
                chk_Inclure_Termine.Visible = false;

                f_Place_Controles_Service();
            }

            // The "to check" option is kept only on mixed plannings.
            if ( _oPlanning.Type_Planning != eTypePlanning.eMixte )
            {
                chk_Uniq_AControler.Visible = false;
            }

            // Right-aligns the buttons from the right edge of pan_Bas: Annuler sits 12 px from the
            // edge and each button to its left is 7 px further on. Example: panel width 800 and
            // buttons 75 wide give Annuler at 713, OK at 631 and Suivant at 549.
            btn_Annuler.Left = pan_Bas.Width - btn_Annuler.Width - 12;
            btn_OK.Left = btn_Annuler.Left - btn_OK.Width - 7;
            btn_Suivant.Left = btn_OK.Left - btn_Suivant.Width - 7;

            // Mode recherche :
            // ----------------
            if ( _Flag_ModeRecherche )
            {
                // Search mode has nothing to save. It hides the save, OK and Next controls and the
                // name panel, removes the export tab, and turns Annuler into a close button.
                _Lib_Fenetre = "DirectPlanning : " + _oLocal.GetText(Asy.Id_Res, "_#0961", "Recherche de tâche(s)");
                Text = _Lib_Fenetre;
                mnu_Enregistrer.Visible = false;
                btn_ts_Actions_Enregistrer.Visible = false;
                ts_Actions_Sep_Enregistrer.Visible = false;
                btn_OK.Visible = false;
                btn_Suivant.Visible = false;
                btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
                pan_Nom_Liste.Visible = false;
                ongr_Liste.TabPages.Remove(ong_Export);
            }

            else
                if ( _ModeSaisie == eModeSaisie.Consultation )
                {
                    // Consultation hides saving and the name panel but, unlike search mode, keeps
                    // the export tab.
                    mnu_Enregistrer.Visible = false;
                    btn_ts_Actions_Enregistrer.Visible = false;
                    ts_Actions_Sep_Enregistrer.Visible = false;
                    btn_Annuler.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0684", "Fermer");
                    pan_Nom_Liste.Visible = false;
                }
                else
                {
                    // Editing modes show saving again and put the export tab back if it is
                    // missing, at Count - 1, which makes it the second-to-last tab. Example: with
                    // 4 tabs it goes in at index 3.
                    mnu_Enregistrer.Visible = true;
                    btn_ts_Actions_Enregistrer.Visible = true;
                    ts_Actions_Sep_Enregistrer.Visible = true;
                    ong_Export.Visible = true;
                    if ( !ongr_Liste.TabPages.Contains(ong_Export) )
                    {
                        ongr_Liste.TabPages.Insert( ongr_Liste.TabPages.Count - 1, ong_Export );
                    }
                }

            // This read-only flag comes from the caller or from the planning's own mode,
            // independently of _ModeSaisie of the list. Here it only changes the label of
            // btn_Modifier.
            if ( p_ModeConsultationForce || _oPlanning.ModeSaisie == eModeSaisie.Consultation )
            {
                _Flag_ModeConsultation = true;
            }
            else
            {
                _Flag_ModeConsultation = false;
            }
            if ( _Flag_ModeConsultation )
            {
                btn_Modifier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1474", "Consulter");
            }
            btn_MettreEnEvidence.Enabled = false;

            // A flow break after every control stacks the alerts one per line even though the
            // direction is LeftToRight.
            flp_Alerte.FlowDirection = FlowDirection.LeftToRight;
            foreach ( Control item in flp_Alerte.Controls )
            {
                flp_Alerte.SetFlowBreak(item, true);
            }

            // The export menu is built before the settings are positioned, which gives the export
            // settings their dropdown items and _Id_Tableur.
            Formulaire_Configurer_Export();
            Formulaire_Charger_Liste_Groupements();
            // The settings come from one of three places: the saved search preference in search
            // mode, the defaults for a new list, or the stored row found by p_Identifiant.
            if ( p_ModeRecherche )
            {
                Recherche_Charger();
            }
            else
                if ( _ModeSaisie == eModeSaisie.Ajout )
                {
                    Formulaire_Saisie_Initialiser();
                }
                else
                {
                    Formulaire_Saisie_Charger( p_Identifiant );
                }
            Grille_Initialiser();
            // The grid loads at once when the caller asks for it or a data zone is forced.
            // Otherwise only an empty dataset is built and the criteria tab is shown, so the user
            // sets the filters first.
            if ( p_LancerAutomatiquement  || _ZoneDonnee_Forcee is not null)
            {
                Grille_Charger( false );
            }
            else
            {
                Grille_Creer_Dataset();
                ongr_Liste.SelectedTab = ong_Criteres;
            }
            Formulaire_Agencer();

            // Formulaire_Saisie_Initialiser clears _FormulaireCharge, so it is set back to true
            // only here. The snapshot is taken without window layout, matching the serialisation
            // that ListeParam_Row_Modifie compares against.
            _FormulaireCharge = true;
            Formulaire_Demande_Recalcul();
            _Serialize_Origine = Formulaire_Saisie_Serialiser( false );
            // A new list needs a name first, so focus goes to the name box; otherwise it goes to
            // the highlight button.
            if ( _ModeSaisie == eModeSaisie.Ajout )
            {
                txt_Nom_liste.Focus();
            }
            else
            {
                btn_MettreEnEvidence.Select();
                btn_MettreEnEvidence.Focus();
            }

            return true;
        }

        /// <summary>
        /// Puts the alert panel in the slot of the hidden process-notification checkbox, fixes its
        /// height at 50 and places the import checkbox 6 px below it. Example: a checkbox top of
        /// 120 gives a panel spanning 120 to 170 and the import checkbox at 176.
        /// </summary>
        private void f_Place_Controles_Service()
        {
            chk_Uniq_Alertes_Notification_Process.Visible = false;
            flp_Alerte.Top = chk_Uniq_Alertes_Notification_Process.Top;
            flp_Alerte.Left = chk_Uniq_Alertes_Notification_Process.Left;
            flp_Alerte.Height = 50;

            chk_Uniq_Import.Top = flp_Alerte.Bottom + 6;
        }

        /// <summary>
        /// Adds one dropdown item per export type whose attribute is visible. Each item gets
        /// localised text, built from the parsed source id (default "0"), the code and the
        /// description, and its Tag holds the enum value. Item 0 is then relabelled for the user's
        /// default spreadsheet and made the current export as the Excel type. At least one visible
        /// type is required, since item 0 is indexed directly.
        /// </summary>
        private void Formulaire_Configurer_Export()
        {
            ToolStripItem OneButton2;
            eTypeExportFichier IdExportFichier;
            string stDescription;
            string stCodeLoc;
            string stSourceLoc;
            string stImage;

            foreach ( var enumValue in Enum.GetValues(typeof(eTypeExportFichier)) )
            {
                // Enum.GetValues yields boxed values, so each one is unboxed to int and then cast
                // back to the enum.
                IdExportFichier = (eTypeExportFichier)(int)enumValue;
                if ( claEnumAcces.GetAttribut_Visible(IdExportFichier) )
                {
                    stDescription = claEnumAcces.GetDescription(IdExportFichier);
                    stCodeLoc = claEnumAcces.GetCodeLocalisation(IdExportFichier);
                    stSourceLoc = claEnumAcces.GetSourceLocalisation(IdExportFichier, 0.ToString());

                    stImage = claEnumAcces.GetImageCritere(IdExportFichier);
                    OneButton2 = btn_ts_Actions_Export.DropDownItems.Add( _oBag.Local.GetText( int.Parse(stSourceLoc), stCodeLoc, stDescription) );
                    OneButton2.Name = IdExportFichier.ToString();
                    OneButton2.ToolTipText = OneButton2.Text;
                    OneButton2.Image = (Image)DirectPlanning.WinLayer.My.Resources.Images.ResourceManager.GetObject(stImage);
                    OneButton2.Tag = IdExportFichier;
                }
            }

            // Id 1 selects the first branch below, for the label, image and date format.
            // ListeParam_Modifier_Row reads the same value when it labels an automatic spreadsheet
            // export.
            _Id_Tableur = (int)_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.DefaultSpreadsheet);

            OneButton2 = btn_ts_Actions_Export.DropDownItems[0];
            if ( _Id_Tableur == 1 )
            {
                _Format_Date_Tableur = (string)_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.OpenOfficeDateDefaultFormat);
                OneButton2.Text = _oLocal.GetText(Asy.Id_Res, "_#1648", "Export %1", "OpenOffice");
                OneButton2.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "OpenOffice");
                OneButton2.Image = DirectPlanning.WinLayer.My.Resources.Images.fichier_OpenOfficeCalc16;
            }
            else
            {
                _Format_Date_Tableur = (string)_oBag.UserGlobalSettings.Get_Valeur(eUserGlobalSettings.SpreadsheetDateDefaultFormat);
                OneButton2.Text = _oLocal.GetText(Asy.Id_Res, "_#1648", "Export %1", "Excel");
                OneButton2.ToolTipText = _oBag.Local.GetText(Asy.Id_Res, "_#1648", "Export %1", "Excel");
                OneButton2.Image = DirectPlanning.WinLayer.My.Resources.Images.fichier_Excel16;
            }
            _Id_TypeExport = eTypeExportFichier.Excel;
            Formulaire_Agencer_Export( _Id_TypeExport, OneButton2 );
        }

        /// <summary>
        /// Mirrors the chosen item's text, tooltip and image on the split button and on the menu
        /// entry; a null item leaves both unchanged. Only the Excel item's text already reads
        /// "Export …", so the other types get the localised "Export" prefix on the menu entry.
        /// </summary>
        private void Formulaire_Agencer_Export( eTypeExportFichier p_Id_Export, ToolStripItem p_Item )
        {
            if ( p_Item is not null )
            {
                btn_ts_Actions_Export.Text = p_Item.Text;
                btn_ts_Actions_Export.ToolTipText = p_Item.ToolTipText;
                btn_ts_Actions_Export.Image = p_Item.Image;
                if ( p_Id_Export == eTypeExportFichier.Excel )
                {
                    mnu_ExportTableur.Text = btn_ts_Actions_Export.Text;
                }
                else
                {
                    mnu_ExportTableur.Text = _oLocal.GetText(Asy.Id_Res, "_#3125", "Export") + " " + btn_ts_Actions_Export.Text;
                }
                mnu_ExportTableur.Image = btn_ts_Actions_Export.Image;
            }
        }

        /// <summary>
        /// Runs the base layout, then each options group, and hides the "include unplanned" option
        /// when _blnMasquerAPlanifier is set.
        /// </summary>
        protected override void Formulaire_Agencer()
        {
            base.Formulaire_Agencer();
            Options_Agencer_Restriction();
            Options_Agencer_Uniquement_Famille();
            Options_Agencer_Uniquement();
            Options_Agencer_Impression();
            Options_Agencer_Export();
            if ( _blnMasquerAPlanifier )
            {
                chk_Inclure_NonPlanifie.Visible = false;
            }
        }

        /// <summary>
        /// Only raises _Flag_RecalculerListe; nothing in this file clears it.
        /// </summary>
        private void Formulaire_Demande_Recalcul()
        {
            _Flag_RecalculerListe = true;
        }

        /// <summary>
        /// Sets up a new list. _FormulaireCharge is cleared while the controls are filled. The
        /// title gets the "new list" suffix except in search mode, the name is blanked, and the
        /// default settings from Get_New_ListeParam replace the empty object created at the start.
        /// </summary>
        protected override void Formulaire_Saisie_Initialiser()
        {
            _oXML_Origine = new claXMLListeParamTache();
            _FormulaireCharge = false;
            if ( !_Flag_ModeRecherche )
            {
                _Lib_Fenetre = _oLocal.GetText(Asy.Id_Res, "_#1649", "Liste de tâche(s)");
                Text = _Lib_Fenetre + " - " + _oLocal.GetText(Asy.Id_Res, "_#0974", "Nouvelle liste");
            }
            txt_Nom_liste.BoxText = "";
            Selection_Initialiser_Mode_Affichage();
            _oXML_Origine = _oListeParam.Get_New_ListeParam();
            Formulaire_Saisie_Positionner( _oXML_Origine );
        }

        /// <summary>
        /// Loads the stored list with this id. If no row is found, it returns with _oXML_Origine
        /// still an empty object and the controls untouched. In duplication _RowModif still points
        /// at the source row, which ListeParam_Dupliquer_Row later uses for its ORDRE, while the
        /// name box gets a non-clashing name from DuplicateLibelle.
        /// </summary>
        protected void Formulaire_Saisie_Charger( int p_Id_Liste_Parametrable )
        {
            CalreVo.Kernel.claXmlStream oXMLStream = new CalreVo.Kernel.claXmlStream();
            _oXML_Origine = new claXMLListeParamTache();
            _RowModif = _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.FindByID_LISTE_PARAMETRABLE(p_Id_Liste_Parametrable);
            if ( _RowModif is null )
            {
                return;
            }
            _Lib_Fenetre = _oLocal.GetText(Asy.Id_Res, "_#1649", "Liste de tâche(s)");
            Text = _Lib_Fenetre;
            txt_Nom_liste.BoxText = _RowModif.LIB_LISTE_PARAMETRABLE;
            _strNomListe = _RowModif.LIB_LISTE_PARAMETRABLE;
            if ( _ModeSaisie == eModeSaisie.Duplication )
            {
                Text = Text + " - " + _oLocal.GetText(Asy.Id_Res, "_#1650", "Duplication de") + " : " + _RowModif.LIB_LISTE_PARAMETRABLE;
                txt_Nom_liste.BoxText = _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.DuplicateLibelle(_RowModif.LIB_LISTE_PARAMETRABLE);
            }
            else
            {
                Text = Text + " - " + _RowModif.LIB_LISTE_PARAMETRABLE;
            }
            Selection_Initialiser_Mode_Affichage();
            // Deserialiser fills a ref object, so the target passes through an object variable and
            // is cast back afterwards.
            object vl_xml = _oXML_Origine;
            oXMLStream.Deserialiser( _RowModif.SERIALIZE, ref vl_xml );
            _oXML_Origine = (claXMLListeParamTache) vl_xml;
            Formulaire_Saisie_Positionner( _oXML_Origine );
        }

        /// <summary>
        /// Pushes each section of the settings into its controls. If Selection_Positionner_Champs
        /// rejects the column table, p_oXML is replaced by the defaults and their columns are
        /// applied; the window layout below then also comes from those defaults, while
        /// _oXML_Origine keeps the loaded object.
        /// </summary>
        private void Formulaire_Saisie_Positionner( claXMLListeParamTache p_oXML )
        {
            Selection_Positionner_Restrictions_Temporelles( p_oXML.Restriction );
            Selection_Positionner_Ressources( p_oXML.Liste_Ressources );
            Selection_Positionner_Options( p_oXML.Options );
            Selection_Positionner_Filtres( p_oXML.Tableau_Filtres );
            Selection_Positionner_Export( p_oXML.ExportAutomatique );
            Selection_Positionner_Tri_Impression( p_oXML.Tableau_Tri, p_oXML.Impression );
            if ( !Selection_Positionner_Champs( p_oXML.Tableau_Champs ) )
            {
                p_oXML = _oListeParam.Get_New_ListeParam();
                Selection_Positionner_Champs( p_oXML.Tableau_Champs );
            }
            if ( !_Flag_ModeRecherche )
            {
                Selection_Positionner_Fenetre( p_oXML.Fenetre );
            }
            // _RowModif is set only when a stored row was loaded, so new lists and searches keep
            // the combo's current group.
            if ( _RowModif is not null )
            {
                cbo_Groupe.SelectedKey = _RowModif.ID_GROUPE;
            }
        }

        /// <summary>
        /// Builds a fresh settings object from the controls and serialises it. The window layout is
        /// included only outside search mode and when p_Avec_Environnement is true; otherwise an
        /// empty layout is stored, so moving or resizing the window never makes two snapshots
        /// differ.
        /// </summary>
        private string Formulaire_Saisie_Serialiser( bool p_Avec_Environnement )
        {
            CalreVo.Kernel.claXmlStream oXMLStream = new CalreVo.Kernel.claXmlStream();
            claXMLListeParamTache oxml_Enregistre = new claXMLListeParamTache();
            Formulaire_Positionne_Saisie( ref oxml_Enregistre );
            if ( !_Flag_ModeRecherche & p_Avec_Environnement )
            {
                Selection_Enregistrer_Fenetre( oxml_Enregistre.Fenetre );
            }
            else
            {
                oxml_Enregistre.Fenetre = new claXMLListeParamFenetre();
            }
            return oXMLStream.Serialiser( oxml_Enregistre );
        }

        /// <summary>
        /// Reverse of Formulaire_Saisie_Positionner: copies each control section into the supplied
        /// object, whose sections are filled in place.
        /// </summary>
        private void Formulaire_Positionne_Saisie( ref claXMLListeParamTache p_oxml_Enregistre )
        {
            Selection_Enregistrer_Restrictions( p_oxml_Enregistre.Restriction );
            Selection_Enregistrer_Ressources( p_oxml_Enregistre.Liste_Ressources );
            
            // With a forced data zone the options are not read from the controls, so the object
            // keeps the options it was created with.
            if ( _ZoneDonnee_Forcee is null )
                Selection_Enregistrer_Options( p_oxml_Enregistre.Options );
            
            Selection_Enregistrer_Filtres( p_oxml_Enregistre.Tableau_Filtres );
            Selection_Enregistrer_Tri_Impression( p_oxml_Enregistre );
            Selection_Enregistrer_Champs( p_oxml_Enregistre.Tableau_Champs );
            Selection_Enregistrer_Export( p_oxml_Enregistre.ExportAutomatique );
        }

        private bool Formulaire_Controler_Saisie()        {            return true;        }

        /// <summary>
        /// In search mode the criteria are still written to the user preference when the form is
        /// abandoned; other modes keep nothing.
        /// </summary>
        protected override void Formulaire_Saisie_Abandonner()
        {
            if ( _Flag_ModeRecherche )
            {
                Recherche_Enregistrer();
            }
        }

        /// <summary>
        /// Returns true when the caller may go on (saved, declined, or nothing to save) and false
        /// when the user cancels or validation fails. With p_Confirmer, unchanged new or duplicated
        /// lists return without saving. An unchanged existing list gets no prompt and still goes on
        /// to be saved.
        /// </summary>
        protected override bool Formulaire_Saisie_Enregistrer( bool p_Confirmer )
        {
            bool bModifie = false;
            string stMess;

            // Recherche :
            // ===========
            if ( _Flag_ModeRecherche )
            {
                Recherche_Enregistrer();
                return true;
            }

            // Consultation :
            // ==============
            if ( _ModeSaisie == eModeSaisie.Consultation )
            {
                return true;
            }

            // Contrôle si modification et confirmation d'enregistrement :
            // ===========================================================
            if ( p_Confirmer )
            {
                // Compares the name, the group and the serialised settings against the loaded
                // values.
                bModifie = ListeParam_Row_Modifie();

                if ( _ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication )
                {
                    if ( !bModifie )
                    {
                        return true;
                    }
                }
                if ( bModifie )
                {
                    stMess = _oLocal.GetText(Asy.Id_Res, "_#1560", "Voulez-vous enregistrer les modifications apportées ?");
                    // Yes matches no case here, so it falls through to validation and saving.
                    switch ( MessageBox.Show(this, stMess, Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) )
                    {
                        case System.Windows.Forms.DialogResult.No:
                            {
                                return true;
                            }

                        case System.Windows.Forms.DialogResult.Cancel:
                            {
                                return false;
                            }
                    }
                }
            }

            // Valide avant enregistrement :
            // =============================
            if ( !Formulaire_Saisie_Valider() )
            {
                // Formulaire_Saisie_Valider has already shown its own error and moved focus to the
                // name box.
                return false;
            }

            // Enregistre la modif :
            // =====================
            switch ( _ModeSaisie )
            {
                case eModeSaisie.Ajout:
                {
                    ListeParam_Ajouter_Row();
                    // After an insert the mode becomes Modification, so a second save updates the
                    // same row instead of inserting another copy.
                    _ModeSaisie = eModeSaisie.Modification;
                    break;
                }
                case eModeSaisie.Duplication:
                {
                    ListeParam_Dupliquer_Row();
                    _ModeSaisie = eModeSaisie.Modification;
                    break;
                }
                default:
                {
                    ListeParam_Modifier_Row();
                    break;
                }

            }

            _SaisieEnregistree = true;
            // Only an explicit save, made without the confirmation path, shows the "saved"
            // message; the closing path stays silent.
            if ( !p_Confirmer )
            {
                stMess = _oLocal.GetText(Asy.Id_Res, "_#1651", "La liste a été sauvegardée.");
                MessageBox.Show(this, stMess, _RowModif.LIB_LISTE_PARAMETRABLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            _Lib_Fenetre = _oLocal.GetText(Asy.Id_Res, "_#1649", "Liste de tâche(s)");
            Text = _Lib_Fenetre + " - " + _RowModif.LIB_LISTE_PARAMETRABLE;
            // The parent list is refreshed with the row's ORDRE, which is the position of the
            // saved list.
            if ( _frmListeParent is not null)
            {
                _frmListeParent.Formulaire_Raffraichir_Liste( _RowModif.ORDRE );
            }
            return true;
        }

        /// <summary>
        /// Trims the name inside the box itself, so the trimmed value is the one saved, and rejects
        /// an empty name. The uniqueness check excludes the row's own id when modifying and uses 0
        /// for new or duplicated lists. Example: saving list 12 under its current name finds no
        /// clash, because id 12 is excluded.
        /// </summary>
        private bool Formulaire_Saisie_Valider()
        {
            string stMess;
            int lngId_Exclure;

            // Valide le libellé

            txt_Nom_liste.BoxText = txt_Nom_liste.BoxText.Trim();
            if ( txt_Nom_liste.BoxText.Length == 0 )
            {
                stMess = _oLocal.GetText(Asy.Id_Res, "_#1572", "Le champ '%1' doit être saisi", txt_Nom_liste.LabelText);
                MessageBox.Show(this, stMess, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_Nom_liste.Focus();
                return false;
            }
            if ( _ModeSaisie == eModeSaisie.Ajout || _ModeSaisie == eModeSaisie.Duplication )
            {
                lngId_Exclure = 0;
            }
            else
            {
                lngId_Exclure = _RowModif.ID_LISTE_PARAMETRABLE;
            }
            if ( _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.ExistsLibelle( txt_Nom_liste.BoxText, lngId_Exclure ) )
            {
                stMess = _oLocal.GetText(Asy.Id_Res, "_#1652", "La liste '%1' existe déjà", txt_Nom_liste.BoxText);
                MessageBox.Show(this, stMess, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txt_Nom_liste.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the planning's pending task changes to the grid. Any addition or deletion forces
        /// a full reload. Otherwise each modified task already shown is refreshed in place, and a
        /// modified task that is not shown triggers a full reload when ControleTacheDansListe
        /// accepts it, once per such task. Totals are then recalculated and the task that was
        /// current beforehand is selected again.
        /// </summary>
        public void Formulaire_Mettre_A_Jour_Taches_Modifiees()
        {
            claModifTache oModifTache;
            DataRow oRowListe;
            long lngId_Tache;
            bool blnReload = false;

            try
            {
                lngId_Tache = Grille_Get_Id_Tache_Courant();

                foreach ( claModifTache oModifTache_loopVariable in _oPlanning.ColModifTache.Values )
                {
                    oModifTache = oModifTache_loopVariable;
                    if ( oModifTache.Action == eTypeActionModification.Ajout || oModifTache.Action == eTypeActionModification.Supprimer )
                    {
                        blnReload = true;
                        break;
                    }
                }

                // Au moins une tâche ajoutée ou supprimée -> recharge toute la liste
                if ( blnReload )
                {
                    Grille_Charger( false );
                }

                // Si pas de tâche ajoutée, les tâches modifiées sont actualisées sans recharger complètement la grille
                else
                {
                    foreach ( claModifTache oModifTache_loopVariable in _oPlanning.ColModifTache.Values )
                    {
                        oModifTache = oModifTache_loopVariable;
                        // The id is narrowed to int for the lookup, while the current-task id
                        // above is kept as a long.
                        oRowListe = Liste_Get_Row_by_Id_Tache((int)oModifTache.Id_Tache);
                        if ( oRowListe is not null)
                        {
                            _oListeParam.Refresh_Datarow_Liste( oRowListe );
                        }
                        else

                            if ( _oListeParam.ControleTacheDansListe( oModifTache.Id_Tache ) )
                            {
                                Grille_Charger( false );
                            }
                    }

                    // Recalcul des totaux
                    if (grs_Liste.DataGrid is not null)
                    {
                        // Totals are recalculated only when the grid has a data grid attached.
                        grs_Liste.Calculate();
                    }

                }

                // Resélectionne la ligne d'origine
                Grille_Selectionner_Id_Tache( lngId_Tache );

            }
            catch ( Exception oErr )
            {
                try
                {
                    // Showing the message is wrapped in its own try, so a failure while reporting
                    // is swallowed as well.
                    MessageBox.Show(this, "Internal error : frmDetailListeParametrable.Formulaire_Mettre_A_Jour_Taches_Modifiees" + Environment.NewLine + oErr.Message);
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Reloads the whole grid while keeping the sort string of _dv_Liste and the selected task;
        /// errors are reported in the same way as above.
        /// </summary>
        public void Formulaire_Grille_Actualiser()
        {
            try
            {
                long lngId_Tache;

                lngId_Tache = Grille_Get_Id_Tache_Courant();
                Grille_Enregistre_Tri();
                Grille_Charger( false );
                Grille_Restaure_Tri();

                // Resélectionne la ligne d'origine
                Grille_Selectionner_Id_Tache( lngId_Tache );

            }
            catch ( Exception oErr )
            {
                try
                {
                    MessageBox.Show(this, "Internal error : frmDetailListeParametrable.Formulaire_Mettre_A_Jour_Taches_Modifiees" + Environment.NewLine + oErr.Message);
                }
                catch
                {
                }
            }

        }

        private void Grille_Enregistre_Tri()
        {
            // _strTriCol links this method to Grille_Restaure_Tri; the stored value is only meant
            // to be reapplied right after the reload.
            _strTriCol = _dv_Liste.Sort;
        }

        private void Grille_Restaure_Tri()
        {
            _dv_Liste.Sort = _strTriCol;
        }

        /// <summary>
        /// Reads the saved search criteria from the user's preferences. An empty or missing value
        /// falls back to the defaults of a new list. Otherwise the criteria are deserialised, kept
        /// as _oXML_Origine and positioned into the controls.
        /// </summary>
        private void Recherche_Charger()
        {
            CalreVo.Kernel.claXmlStream oXMLStream = new CalreVo.Kernel.claXmlStream();
            string stXML;
            claXMLListeParamTache oXML_Origine = new claXMLListeParamTache();

            stXML = (string)_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.Gantt, eSousChapitreSysRegistreUtilisateur.DetailList, eCleSysRegistreUtilisateur_Preferences.GANTT_ZONE_RECHERCHE);
            if ( string.IsNullOrEmpty(stXML) )
            {
                Formulaire_Saisie_Initialiser();
            }
            else
            {
                Selection_Initialiser_Mode_Affichage();
                object vl_xml = oXML_Origine;
                oXMLStream.Deserialiser( stXML, ref vl_xml );
                oXML_Origine = (claXMLListeParamTache) vl_xml;
                _oXML_Origine = oXML_Origine;

                Formulaire_Saisie_Positionner( oXML_Origine );
            }
        }

        private void Recherche_Enregistrer()
        {
            string stXML;

            // The preference keeps the full serialisation, and the snapshot is reset at the same
            // time, so change detection restarts from the criteria just saved.
            stXML = Formulaire_Saisie_Serialiser( true );
            _Serialize_Origine = Formulaire_Saisie_Serialiser( false );
            _oPlanning.Utilisateur_Courant.SetPreference( eChapitreSysRegistreUtilisateur.Gantt, eSousChapitreSysRegistreUtilisateur.DetailList, eCleSysRegistreUtilisateur_Preferences.GANTT_ZONE_RECHERCHE, stXML );
        }

        private void ListeParam_Ajouter_Row()
        {
            // The new row is filled by ListeParam_Modifier_Row before it is added to the table, so
            // it is complete when it joins the table.
            _RowModif = _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.InitNewRow();
            ListeParam_Modifier_Row();
            _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.AddLISTE_PARAMETRABLERow( _RowModif );
        }

        private void ListeParam_Dupliquer_Row()
        {
            // The copy is created at the source's ORDRE + 1, for example order 4 gives 5, just
            // after the source. From here on _RowModif points at the copy.
            _RowModif = _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.InitNewRowAt( _RowModif.ORDRE + 1 );
            ListeParam_Modifier_Row();
            _oPlanning.dsListeParametrable.LISTE_PARAMETRABLE.AddLISTE_PARAMETRABLERow( _RowModif );
        }

        /// <summary>
        /// Writes the name, the group, the summary labels for export mode and type, and the
        /// serialised settings into _RowModif. It then resets the snapshot and reloads the
        /// parameterised lists in the main menu. The group label is copied only when the group
        /// relation resolves. If export is active but no mode is selected, SUP_MODE_EXPORT is left
        /// as it was.
        /// </summary>
        private void ListeParam_Modifier_Row()
        {
            string stType;
            eTypeExportFichier oType;
            String stCode;
            Int32 intSource;
            
            var row = _RowModif;

            row.LIB_LISTE_PARAMETRABLE = txt_Nom_liste.BoxText;
            row.ID_GROUPE = Conversions.ToShort(cbo_Groupe.SelectedKey);
            if ( row.GROUPE_LISTE_PARAMETRABLERow is not null)
            {
                row.SUP_LIBELLE_GROUPE = row.GROUPE_LISTE_PARAMETRABLERow.LIB_GROUPE;
            }
            if ( chk_Export_Active.Checked )
            {
                if ( cbo_Export_Mode.SelectedItem is not null)
                {
                    if ( (eModeExportAutomatique)((cboItem)cbo_Export_Mode.SelectedItem).Valeur == eModeExportAutomatique.Automatique )
                    {
                        row.SUP_MODE_EXPORT = _oLocal.GetText(Asy.Id_Res, "_#4092", "Automatique");
                        oType = (eTypeExportFichier)((cboItem)cbo_Export_Type.SelectedItem).Valeur;

                        stType = claEnumAcces.GetDescription(oType);
                        stCode = claEnumAcces.GetCodeLocalisation(oType);
                        // The localisation source falls back to "0" and is parsed to int for
                        // GetText in the default branch.
                        intSource = int.Parse(claEnumAcces.GetSourceLocalisation(oType, 0.ToString()));
                        switch ( ((cboItem)cbo_Export_Type.SelectedItem).Valeur )
                        {
                            case eTypeExportFichier.Excel:
                                // An automatic spreadsheet export is labelled by the same
                                // _Id_Tableur choice as the export menu; every other type uses its
                                // localised description.
                                if ( _Id_Tableur == 1 )
                                {
                                    row.SUP_TYPE_EXPORT = _oLocal.GetText(Asy.Id_Res, "_#1648", "Export %1", "OpenOffice");
                                }
                                else
                                {
                                    row.SUP_TYPE_EXPORT = _oLocal.GetText(Asy.Id_Res, "_#1648", "Export %1", "Excel");
                                }

                                break;

                            default:
                                row.SUP_TYPE_EXPORT = _oBag.Local.GetText( intSource, stCode, stType);
                                break;
                        }
                    }
                    else
                    {
                        row.SUP_MODE_EXPORT = _oLocal.GetText(Asy.Id_Res, "_#4093", "Manuel");
                    }
                }

            }
            else
            {
                row.SUP_MODE_EXPORT = _oLocal.GetText(Asy.Id_Res, "_#0982", "Inactif");
            }
            // The row stores the settings with the window layout, while the snapshot is taken
            // without it to match ListeParam_Row_Modifie.
            row.SERIALIZE = Formulaire_Saisie_Serialiser( true );
            _Serialize_Origine = Formulaire_Saisie_Serialiser( false );

            // Recharge les listes paramétrables du menu
            frmMain.DefInstance.Configuration_Menu_Charger_ListesParametrables();
        }

        /// <summary>
        /// Controle si diff entre paramètres et valeurs d'origine
        /// </summary>
        private bool ListeParam_Row_Modifie()
        {
            // Liste de tâche du planning :
            // ============================
            if(!_Flag_ModeRecherche)
            {
                // Création
                if ( _RowModif is null )
                {
                    // A new list counts as changed once it has a name. With an empty name it falls
                    // to the null-row check below and reports no change.
                    if (!string.IsNullOrEmpty(txt_Nom_liste.BoxText))
                        return true;
                }

                // Modification :
                else if(String.Compare(txt_Nom_liste.BoxText, _RowModif.LIB_LISTE_PARAMETRABLE, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                {
                    // Names are compared ignoring case, kana type and width, so "Tâches" renamed
                    // to "TÂCHES" is not a change.
                    return true;
                }
                
            }

            // Mode recherche ou liste déjà en base :
            // ======================================
            if ( _RowModif is null )
            {
                // Reached in search mode or for an unnamed new list; with no stored row there is
                // nothing else to compare.
                return false;
            }

            // Groupe :
            if ( _RowModif.ID_GROUPE != Conversions.ToShort(cbo_Groupe.SelectedKey) )
            {
                // The combo key is converted to short, the same way it is when the row is written.
                return true;
            }

            // Contrôle si modification des caractéristiques :
            string serialiseActualLayout = Formulaire_Saisie_Serialiser(false);
            // Compares against the snapshot from the last load or save, both serialised without
            // window layout, using the same culture-aware, case-insensitive rule as the name.
            if (string.Compare(serialiseActualLayout, _Serialize_Origine, CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
            {
                return true;
            }

            return false;
        }
    }
}
