/*
 * Loads a task's data into the task detail form: its sub-controls, entity pickers, technical
 * elements, markers, needs, time constraints, alert colours and notes.
 * f_Positionne_Donnees_Formulaire is the entry point; it loads the main detail control and then
 * calls one loader per tab in a fixed order, with notes last. Each loader reads the shared
 * ClasseGestion task object and the _oPlanning context, and sets control values, read-only flags,
 * tab visibility and tab highlight colours (CouleurSpecifique). The alert colour methods call each
 * other and the marker and constraint loaders again, so tab colours depend on which method ran
 * last. f_Positionne_Donnees_Enregistrement keeps the saved task's end date and resource, which
 * the next form load can copy onto a new task.
 */
using DirectPlanning.WinLayer.My.Resources;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using CalreVo.Controls;
using DirectPlanning.AppLayer;
using static CalreVo.Controls.VSNotePad;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailTache : frmAdvDetailRoot
    {
        // Formulaire VSDetailsTache

        protected override void f_Positionne_Donnees_Enregistrement()
        {
            // Keeps the end date and resource code of the task being saved.
            // f_Positionne_Donnees_Formulaire reads these two fields on a later load and copies
            // them onto the task when _blnAffecteDate is set.
            _dteFinDerniereTache = ClasseGestion.Date_Fin_Tache;
            _strCodeRessourceDerniereTache = ClasseGestion.Code_Ressource;
            // Resets the record's SUP_A_CONTROLER value to 0 before saving.
            ClasseGestion.Enregistrement.SUP_A_CONTROLER = 0f;
        }

        /// <summary>
        /// Fills every tab from ClasseGestion. The main detail control is loaded first because the
        /// date and resource copied just before it change what that control shows.
        /// </summary>
        protected override void f_Positionne_Donnees_Formulaire()
        {
            // Every loader below dereferences ClasseGestion, so a missing object stops the load
            // here with an exception.
            if (ClasseGestion is null)
                throw new Exception("Internal error : the object doesn't exist");
            if (_ctlDetailTache is not null)
            {
                // Both conditions must hold: a previous task's end date must have been kept, and
                // date assignment must be requested. The new task's start then becomes that end
                // date, and it takes the same resource.
                if (_dteFinDerniereTache is not null && _blnAffecteDate)
                {
                    // The field is nullable. The null test above makes this cast succeed.
                    ClasseGestion.Date_Debut_Tache = (DateTime)_dteFinDerniereTache;
                    ClasseGestion.ChangeCodeRessource(_strCodeRessourceDerniereTache, true, DialogResult.No, true);
                }

                // A user with restricted access always gets the detail control in Consultation
                // mode, whatever _ModeSaisie says.
                if (_oPlanning.Utilisateur_Courant.Test_Acces_Restreint())
                    _ctlDetailTache.Charger(_oPlanning, ClasseGestion, eModeSaisie.Consultation);
                else
                    _ctlDetailTache.Charger(_oPlanning, ClasseGestion, _ModeSaisie);
            }

            // The ticket control, when present, receives the task object itself rather than a copy
            // of its fields.
            if (_ctlTicketTache is not null)
                _ctlTicketTache.Tache = ClasseGestion;

            // The tab loaders run in this order. Notes come last. The gamme loader may stop early
            // when OK has been clicked.
            f_Positionne_Donnees_Formulaire_Informations();
            f_Positionne_Donnees_Formulaire_Quantites();
            f_Positionne_Donnees_Formulaire_Elements_Technique();
            f_Positionne_Donnees_Formulaire_Marqueurs();
            f_Positionne_Donnees_Formulaire_Besoins();
            f_Positionne_Donnees_Formulaire_Contraines_Horaires();
            f_Positionne_Donnes_Formulaire_Gamme();

            f_Positionne_Donnees_Formulaire_Notes();
        }

        /// <summary>
        /// Loads the needs control and shows the needs tab only when the resource is loaded, the
        /// planning allows needs and resources, and the resource has at least one Ressource_Besoin
        /// entry.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Besoins()
        {
            if (_ctlDetailTacheBesoins is not null)
                _ctlDetailTacheBesoins.Charger(_oPlanning, ClasseGestion, _ModeSaisie);

            // Each null check short-circuits, so Ressource.EstCharger is read only when both
            // ClasseGestion and Ressource exist. In every failing case the tab is hidden.
            if (ClasseGestion is not null && ClasseGestion.Ressource is not null && ClasseGestion.Ressource.EstCharger)
            {
                if (_oPlanning.AutoriseBesoinsEtRessources() && ClasseGestion.Ressource.Ressource_Besoin.Count > 0)
                {
                    tab_Besoins.Visible = true;
                    // Invalidate(true) also repaints the tab's child controls after it becomes
                    // visible.
                    tab_Besoins.Invalidate(true);
                }
                else
                    tab_Besoins.Visible = false;
            }
            else
                tab_Besoins.Visible = false;
        }

        /// <summary>
        /// Fills the pickers ENTITE_1 to ENTITE_10 in flp_Entites. The entity code stored on the
        /// task at each index is resolved through claAppGestionEntite.Factory.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Informations()
        {
            // The same reference is passed by ref to Factory on every iteration. Only a true
            // return is taken as meaning it holds the entity for the current index.
            claAppGestionEntite oEntite = null;

            for (var i = 1; i <= 10; i++)
            {
                // When Factory returns true, the picker shows the entity's code and label.
                // Otherwise the picker is cleared, so values from an earlier task do not remain.
                if (claAppGestionEntite.Factory(_oPlanning, i, ClasseGestion.get_Code_Entite(i), ref oEntite, false))
                {
                    // Controls[name] returns null when there is no control with that name, so an
                    // index without a picker is skipped.
                    VsCodeLibellePicker cEntite= (VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + i];
                    if(cEntite is not null)
                    {
                        cEntite.SetCode(oEntite.Enregistrement.COD_ENTITE);
                        cEntite.SetLibelle(oEntite.Enregistrement.LIB_ENTITE);
                        // The picker is read-only in Consultation mode or for a user with
                        // restricted access. The same rule is used in the clearing branch.
                        cEntite.ReadOnly = _ModeSaisie == eModeSaisie.Consultation || _oPlanning.Utilisateur_Courant.Test_Acces_Restreint();
                    }
                }
                else
                {
                    VsCodeLibellePicker cEntite = (VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + i];
                    if (cEntite is not null)
                    {
                        cEntite.SetCode(string.Empty);
                        cEntite.SetLibelle(string.Empty);
                        cEntite.ReadOnly = _ModeSaisie == eModeSaisie.Consultation || _oPlanning.Utilisateur_Courant.Test_Acces_Restreint();
                    }
                }
            }

            // Visibility depends on how many controls the panel holds, not on how many entities
            // Factory resolved. A panel with pickers but no entities still shows the tab.
            if (flp_Entites.Controls.Count == 0)
                tab_Informations.Visible = false;
            else
            {
                tab_Informations.Visible = true;
                tab_Informations.Invalidate(true);
            }
        }

        /// <summary>
        /// Restores the picker last selected by the user, read from user preferences, and then
        /// shows its detail zones. Type 1 means an ENTITE_n picker and type 2 means an
        /// INFORMATION_n picker. Code 0 means the task itself.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Informations_Detail()
        {
            // Runs only when the panel holds at least one control, because several fallbacks check
            // Controls[0].
            if (flp_Entites.Controls.Count > 0 && flp_Entites.Controls[0] != null)
            {
                int intDernierCode =(int)_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.DPDetailsTache,eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.DernierCodeSelect);
                int intDernierType =(int)_oPlanning.Utilisateur_Courant.GetPreference(eChapitreSysRegistreUtilisateur.DPDetailsTache, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.DernierTypeSelect);
                // A stored code of -1 is handled like 0, which selects the task's own information.
                if (intDernierCode == -1)
                {
                    intDernierCode = 0;
                }
                // Type 1 is restored only if a picker named ENTITE_<code> still exists. Otherwise
                // control falls through to the final else, because type 1 does not match the type
                // 2 test.
                if (intDernierCode!=0 && intDernierType==1 && flp_Entites.Controls["ENTITE_" + intDernierCode] != null)
                {
                    ((VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + intDernierCode]).SetCheck();
                    intDernierType = 1;
                }
                else if (intDernierCode != 0 && intDernierType==2)//='PROCESS'
                {
                    // Type 2 first tries the exact INFORMATION_<code> picker.
                    if (flp_Entites.Controls["INFORMATION_" + intDernierCode] != null)
                    {
                        ((VsCodeLibellePicker)flp_Entites.Controls["INFORMATION_" + intDernierCode]).SetCheck();
                        intDernierType = 2;
                    }
                    else
                    {
                        // When that picker is gone, the first INFORMATION_i picker from 1 to 999
                        // is selected instead.
                        bool found=false;
                        for (int i = 1; i < 1000; i++)
                        {
                            Control infoControl = flp_Entites.Controls["INFORMATION_" + i];
                            if (infoControl != null)
                            {
                                ((VsCodeLibellePicker)infoControl).SetCheck();
                                intDernierType = 2;
                                // The number is taken from the control name after its 12-character
                                // prefix "INFORMATION_". For example, "INFORMATION_7" gives 7,
                                // which becomes the current code.
                                intDernierCode= int.Parse(infoControl.Name.Substring(12));
                                found=true;
                                break;
                            }
                        }
                        // When no information picker exists at all, the first control is checked.
                        // The code and type read above are written back to the preferences, and
                        // the local selection is then reset to 0/0.
                        if(!found)
                        {
                            ((VsCodeLibellePicker)flp_Entites.Controls[0]).SetCheck();
                            _oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.DPDetailsTache, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.DernierCodeSelect,intDernierCode);
                            _oPlanning.Utilisateur_Courant.SetPreference(eChapitreSysRegistreUtilisateur.DPDetailsTache, eSousChapitreSysRegistreUtilisateur.DPDetailsTacheInfo, eCleSysRegistreUtilisateur_Fenetre_Detail_Tache.DernierTypeSelect, intDernierType);
                            intDernierCode = 0;
                            intDernierType = 0;
                        }
                    }
                }
                else
                {
                    ((VsCodeLibellePicker)flp_Entites.Controls[0]).SetCheck();
                    // Every other case selects the first control with code 0 and type 0.
                    intDernierCode = 0;
                    intDernierType = 0;
                }
                // These two fields drive
                // f_Positionne_Donnees_Formulaire_Informations_Detail_Zones, which is called right
                // after.
                _intSelectionCourante = intDernierCode;
                _TypeSelectionCourante = intDernierType;
                f_Positionne_Donnees_Formulaire_Informations_Detail_Zones();
            }
        }

        /// <summary>
        /// Shows the zones for the current selection. Code 0 shows the task's information. Type 1
        /// shows an entity. Any other type shows a process. The boolean passed on is the read-only
        /// flag.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Informations_Detail_Zones()
        {
            // A zero code takes priority over the type and shows the task's own information.
            if (_intSelectionCourante == 0)
            {
                f_Tache_Affiche_Informations();
                return;
            }

            // In Consultation mode the zones are read-only. Otherwise they are editable for an
            // administrator or for a user with the ModifQtite role, and read-only for everyone
            // else.
            if (_TypeSelectionCourante == 1)
            {
                if (_ModeSaisie == eModeSaisie.Consultation)
                    f_Entite_Affiche_Informations(_intSelectionCourante, true);
                else if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ModifQtite) && !(_ModeSaisie == eModeSaisie.Consultation)))
                    f_Entite_Affiche_Informations(_intSelectionCourante, false);
                else
                    f_Entite_Affiche_Informations(_intSelectionCourante, true);
            }
            else
            {
                // Same access rule as for entities, applied to process information.
                if (_ModeSaisie == eModeSaisie.Consultation)
                    f_Process_Affiche_Informations(_intSelectionCourante, true);
                else if (_oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.eNivAcces_Administrateur) || (_oPlanning.Utilisateur_Courant.Test_Role(ePrivilegesUtilisateur.ModifQtite) && _ModeSaisie != eModeSaisie.Consultation))
                    f_Process_Affiche_Informations(_intSelectionCourante, false);
                else
                    f_Process_Affiche_Informations(_intSelectionCourante, true);
            }
        }

        /// <summary>
        /// Loads the quantities control. When it reports an alert, tab_Realise takes the user alert
        /// colour. f_Positionne_Couleur_Alerte also sets that tab's colour, so a later call can
        /// replace this one.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Quantites()
        {
            if (_ctlDetailQuantite is not null)
            {
                _ctlDetailQuantite.Charger(_oPlanning, ClasseGestion, _ModeSaisie);
                if (_ctlDetailQuantite.Alerte_Presente)
                    tab_Realise.CouleurSpecifique = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Utilisateur);
            }
        }

        /// <summary>
        /// Fills the pickers TECHNIQUE_1 to TECHNIQUE_20 for each technical element that is active
        /// on the task's resource. The tab is hidden when none is active.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Elements_Technique()
        {
            // One loader object is reused for all 20 indexes. It is unloaded at the end of each
            // handled index, so the next Charger starts empty.
            var oElementTechnique = new claAppGestionElementTechnique(_oBag, _oPlanning);
            // Counts active elements, including those without a matching picker, and decides the
            // tab's visibility.
            int intNbElements = default;
            for (var i = 1; i <= 20; i++)
            {
                if (ClasseGestion.Ressource.EstCharger && ClasseGestion.Ressource.Test_Element_Technique_Actif(i))
                {
                    VsCodeLibellePicker cTechnique=(VsCodeLibellePicker)flp_Elements_Technique.Controls["TECHNIQUE_" + i];


                    // Code, label and colour are set only when the element loads and its picker
                    // exists. A picker whose element fails to load keeps its previous values.
                    if (oElementTechnique.Charger(i, ClasseGestion.get_Code_Element_Technique(i)) && cTechnique is not null)
                    {
                        cTechnique.SetCode(oElementTechnique.Enregistrement.COD_ELEMENT_TECHNIQUE);
                        cTechnique.SetLibelle(oElementTechnique.Enregistrement.LIB_ELEMENT_TECHNIQUE);
                        cTechnique.SetCouleur(Color.FromArgb(oElementTechnique.Enregistrement.COULEUR));
                    }

                    if(cTechnique is not null)
                    {
                        // The non-short-circuit | on these booleans gives the same result as ||.
                        // The picker is read-only when the task is locked, the mode is
                        // Consultation, or modification is restricted.
                        cTechnique.ReadOnly = ClasseGestion.Verrouiller | _ModeSaisie == eModeSaisie.Consultation | _blnModificationRestreinte;
                    }
                    oElementTechnique.Decharger();
                    intNbElements += 1;

                }
            }

            if (intNbElements == 0)
                tab_Technique.Visible = false;
            else
                tab_Technique.Visible = true;

        }

        /// <summary>
        /// Shows the task's time constraints: manual start and end dates with their checkboxes,
        /// read-only computed dates from markers, predecessors, successors, actual dates and gamme
        /// firmness. It then recolours the constraints tab.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Contraines_Horaires()
        {
            // A manual start equal to claGlobalInfo.XGANTT_DATE_NULLE means there is none. The box
            // is then unchecked and its date set to DateTime.MinValue.
            if (ClasseGestion.GetDateContrainte(eTypeContrainte.ManuelDebut, -1) == claGlobalInfo.XGANTT_DATE_NULLE)
            {
                chk_Contrainte_Debut_Manuelle.Checked = false;
                dte_Contrainte_Debut_Manuelle.BoxDate = DateTime.MinValue;
            }
            else
            {
                chk_Contrainte_Debut_Manuelle.Checked = true;
                dte_Contrainte_Debut_Manuelle.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.ManuelDebut, -1);
            }

            // In Consultation mode without restricted modification, the date is always read-only.
            // In every other case it becomes editable only when the task is not locked and the
            // checkbox is ticked.
            if (_ModeSaisie == eModeSaisie.Consultation & !_blnModificationRestreinte)
                dte_Contrainte_Debut_Manuelle.ReadOnly = true;
            else
                dte_Contrainte_Debut_Manuelle.ReadOnly = ClasseGestion.Verrouiller || !chk_Contrainte_Debut_Manuelle.Checked;
            // These dates are derived from markers, predecessors and actual dates, and are only
            // displayed.
            dte_Contrainte_Debut_Marqueur.ReadOnly = true;
            dte_Contrainte_Debut_Predecesseur.ReadOnly = true;
            dte_Contrainte_Debut_Reelle.ReadOnly = true;
            dte_Contrainte_Debut_Marqueur.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.PlusTotQueMarqueur, -1);
            dte_Contrainte_Debut_Predecesseur.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.PlusTotQuePredecesseur, -1);
            dte_Contrainte_Debut_Reelle.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.PlusTotQueReel, -1);

            // Manual end follows the same rules as manual start.
            if (ClasseGestion.GetDateContrainte(eTypeContrainte.ManuelFin, -1) == claGlobalInfo.XGANTT_DATE_NULLE)
            {
                chk_Contrainte_Fin_Manuelle.Checked = false;
                dte_Contrainte_Fin_Manuelle.BoxDate = DateTime.MinValue;
            }
            else
            {
                chk_Contrainte_Fin_Manuelle.Checked = true;
                dte_Contrainte_Fin_Manuelle.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.ManuelFin, -1);
            }

            if (_ModeSaisie == eModeSaisie.Consultation && !_blnModificationRestreinte)
                dte_Contrainte_Fin_Manuelle.ReadOnly = true;
            else
                dte_Contrainte_Fin_Manuelle.ReadOnly = ClasseGestion.Verrouiller || !chk_Contrainte_Fin_Manuelle.Checked;
            dte_Contrainte_Fin_Successeurs.ReadOnly = true;
            dte_Contrainte_Fin_Reelle.ReadOnly = true;
            dte_Contrainte_Fin_Reelle.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.PlusTardQueReelFin, -1);
            dte_Contrainte_Fin_Successeurs.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.PlusTardQueSuccesseur, -1);
            dte_Debut_Gamme_Reelle.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.FermeteDebut, -1);
            dte_Fin_Gamme_Reelle.BoxDate = ClasseGestion.GetDateContrainte(eTypeContrainte.FermeteFin, -1);
            // The alert colour is computed after the dates, from the task's current alerts.
            f_Positionne_Couleur_Contraintes_Horaire();
        }

        /// <summary>
        /// Sets the texts and colours of the too-late and too-early alert boxes, and sets the
        /// constraints tab colour to the last unacknowledged alert colour assigned.
        /// </summary>
        private void f_Positionne_Couleur_Contraintes_Horaire()
        {
            // White stays the tab colour when no unacknowledged alert applies.
            var oCouleur = Color.White;

            // Set only when a too-late marker alert is loaded and active, even if it is
            // acknowledged. It suppresses the risk check below.
            bool blnAlerte = false;
            claAppGestionTacheAlerte oAlerte = ClasseGestion.Alertes.Find(eFamille_Alerte.Contrainte_Temporelle, eClasse_Alerte.Generique, eNumero_Alerte.Contrainte_tache_Marqueur_trop_tard);
            // Both boxes first show the localized "no alert" text on LemonChiffon. Each alert
            // found below replaces these defaults.
            txt_Alerte_trop_tard.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1804", "Aucune alerte");
            txt_Alerte_trop_tard.BoxRoBackColor = Color.LemonChiffon;
            txt_Alerte_trop_tot.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1804", "Aucune alerte");
            txt_Alerte_trop_tot.BoxRoBackColor = Color.LemonChiffon;

            if (oAlerte is not null)
            {
                if (oAlerte.EstCharger && oAlerte.Active)
                {
                    blnAlerte = true;
                    int intNbRisques = 0;
                    txt_Alerte_trop_tard.BoxText = ClasseGestion.Alertes.GetLibAlerte_Tache((int)oAlerte.Numero_Alerte, 0, ref intNbRisques);
                    // An unacknowledged alert colours the box. Its acknowledge button is shown
                    // only in Modification or Ajout mode. An acknowledged alert shows its text
                    // with the button hidden.
                    if (!oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent)
                    {
                        txt_Alerte_trop_tard.BoxRoBackColor = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Trop_Tard);
                        oCouleur = txt_Alerte_trop_tard.BoxRoBackColor;
                        if (!(_ModeSaisie == eModeSaisie.Modification || _ModeSaisie == eModeSaisie.Ajout))
                        {
                            txt_Alerte_trop_tard.RbtnVisible = false;
                            txt_Alerte_trop_tard.RbtnImage = Images.action_annuler16;
                        }
                        else
                        {
                            txt_Alerte_trop_tard.RbtnVisible = true;
                            txt_Alerte_trop_tard.RbtnImage = Images.action_annuler16;
                            txt_Alerte_trop_tard.ToolTipRButton = _oBag.Local.GetText(Asy.Id_Res, "_#3445", "Acquitter cette alerte : supprimer cette alerte du visuel de la tâche sur le planning.");
                        }
                    }
                    else
                    {
                        txt_Alerte_trop_tard.RbtnVisible = false;
                        txt_Alerte_trop_tard.RbtnImage = Images.action_annuler16;
                    }
                }
                else
                {
                    txt_Alerte_trop_tard.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1804", "Aucune alerte");
                    txt_Alerte_trop_tard.BoxRoBackColor = Color.LemonChiffon;
                    txt_Alerte_trop_tard.RbtnVisible = false;
                }
            }

            // The too-early alert belongs to the Realisation_saisie family, Niveau1_Erreur class.
            // Its colour is assigned after the too-late one, so it wins when both are
            // unacknowledged.
            oAlerte = ClasseGestion.Alertes.Find(eFamille_Alerte.Realisation_saisie, eClasse_Alerte.Niveau1_Erreur, eNumero_Alerte.Contrainte_marqueur_tot);
            if (oAlerte is not null)
            {
                if (oAlerte.EstCharger && oAlerte.Active)
                {
                    int intNbRisques = 0;
                    txt_Alerte_trop_tot.BoxText = ClasseGestion.Alertes.GetLibAlerte_Tache((int)oAlerte.Numero_Alerte, 0, ref intNbRisques);
                    if (!oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent)
                    {
                        txt_Alerte_trop_tot.BoxRoBackColor = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Erreurs);
                        oCouleur = txt_Alerte_trop_tot.BoxRoBackColor;
                        if (!(_ModeSaisie == eModeSaisie.Modification || _ModeSaisie == eModeSaisie.Ajout))
                        {
                            txt_Alerte_trop_tot.RbtnVisible = false;
                            txt_Alerte_trop_tot.RbtnImage = Images.action_annuler16;
                        }
                        else
                        {
                            txt_Alerte_trop_tot.RbtnVisible = true;
                            txt_Alerte_trop_tot.RbtnImage = Images.action_annuler16;
                            txt_Alerte_trop_tot.ToolTipRButton = _oBag.Local.GetText(Asy.Id_Res, "_#3445", "Acquitter cette alerte : supprimer cette alerte du visuel de la tâche sur le planning.");
                        }
                    }
                    else
                    {
                        txt_Alerte_trop_tot.RbtnVisible = false;
                        txt_Alerte_trop_tot.RbtnImage = Images.action_annuler16;
                    }
                }
                else
                {
                    txt_Alerte_trop_tot.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1804", "Aucune alerte");
                    txt_Alerte_trop_tot.BoxRoBackColor = Color.LemonChiffon;
                    txt_Alerte_trop_tot.RbtnVisible = false;
                }
            }

            // si l'alerte trop tard est inexistante alors afficher l'alerte de risque de marqueur trop tard

            if (!blnAlerte)
            {
                // The risk alert is checked only when no loaded, active too-late alert was found.
                // Because it runs last, its colour has the highest precedence. Order of
                // precedence: risk, then too early, then too late, then white.
                oAlerte = ClasseGestion.Alertes.Find(eFamille_Alerte.Contrainte_Temporelle, eClasse_Alerte.Generique, eNumero_Alerte.Risque_Contrainte_tache_Marqueur_trop_tard);
                if (oAlerte is not null)
                {
                    if (oAlerte.EstCharger && oAlerte.Active)
                    {
                        int intNbRisques = 0;
                        txt_Alerte_trop_tard.BoxText = ClasseGestion.Alertes.GetLibAlerte_Tache((int)oAlerte.Numero_Alerte, 0, ref intNbRisques);
                        if (!oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent)
                        {
                            txt_Alerte_trop_tard.BoxRoBackColor = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Risque_Trop_Tard);
                            oCouleur = txt_Alerte_trop_tard.BoxRoBackColor;
                            if (!(_ModeSaisie == eModeSaisie.Modification || _ModeSaisie == eModeSaisie.Ajout))
                            {
                                txt_Alerte_trop_tard.RbtnVisible = false;
                                txt_Alerte_trop_tard.RbtnImage = Images.action_annuler16;
                            }
                            else
                            {
                                txt_Alerte_trop_tard.RbtnVisible = true;
                                txt_Alerte_trop_tard.RbtnImage = Images.action_annuler16;
                                txt_Alerte_trop_tard.ToolTipRButton = _oBag.Local.GetText(Asy.Id_Res, "_#3445", "Acquitter cette alerte : supprimer cette alerte du visuel de la tâche sur le planning.");
                            }
                        }
                        else
                        {
                            txt_Alerte_trop_tard.RbtnVisible = false;
                            txt_Alerte_trop_tard.RbtnImage = Images.action_annuler16;
                        }
                    }
                }
                else
                {
                    txt_Alerte_trop_tard.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1804", "Aucune alerte");
                    txt_Alerte_trop_tard.BoxRoBackColor = Color.LemonChiffon;
                    txt_Alerte_trop_tard.RbtnVisible = false;
                }
            }

            // The tab is reassigned only when the colour changes.
            if (oCouleur != tab_Contraintes.CouleurSpecifique)
            {
                tab_Contraintes.CouleurSpecifique = oCouleur;
            }
        }

        /// <summary>
        /// Refreshes the marker controls MARQUEUR_1 to MARQUEUR_10 from the task's marker states,
        /// creates missing marker alerts, and colours the markers tab when an alert is not
        /// acknowledged.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Marqueurs()
        {
            bool blnAlerteMarqueursNonAcquittee = false;
            for (short i = 1; i <= 10; i++)
            {
                ctlDetailTacheMarqueur oMarqueur=(ctlDetailTacheMarqueur)flp_Marqueurs.Controls["MARQUEUR_" + i];

                if (oMarqueur is not null)
                {
                    claEtatMarqueur oEtatMarqueur = ClasseGestion.ColGestionMarqueurs.GetEtatMarqueur(i);
                    oMarqueur.Actualiser(oEtatMarqueur);
                    // The non-short-circuit & combines the two tests. A marker is read-only only
                    // in Consultation mode and when the user does not have restricted access.
                    oMarqueur.ReadOnly = _ModeSaisie == eModeSaisie.Consultation & !_oPlanning.Utilisateur_Courant.Test_Acces_Restreint();
                    oMarqueur.strToolTipAlerte = _oBag.Local.GetText(Asy.Id_Res, "_#3445", "Acquitter cette alerte : supprimer cette alerte du visuel de la tâche sur le planning.");
                    if (oEtatMarqueur.EnAlerte)
                    {
                        claAppGestionTacheAlerte oAlerte = ClasseGestion.Alertes.Find(eFamille_Alerte.Contrainte_Temporelle, eClasse_Alerte.Generique, eNumero_Alerte.Alerte_sur_marqueur, oMarqueur.Num_Marqueur);
                        // A marker in alert without a loaded alert record gets one created for the
                        // task's current start and end dates. The flag is set only when
                        // Ajouter_Alerte returns true.
                        if (oAlerte is null || !oAlerte.EstCharger)
                        {
                            var pblnAlerteExiste = false;
                            if (ClasseGestion.Alertes.Ajouter_Alerte(eFamille_Alerte.Contrainte_Temporelle, eClasse_Alerte.Generique, eNumero_Alerte.Alerte_sur_marqueur, oMarqueur.Num_Marqueur, ClasseGestion.Date_Debut_Tache, ClasseGestion.Date_Fin_Tache, ref pblnAlerteExiste))
                                blnAlerteMarqueursNonAcquittee = true;
                            oMarqueur.Alerte_Active = !(_ModeSaisie == eModeSaisie.Consultation);
                            oMarqueur.Alerte_Acquitter = false;
                        }
                        else if (oAlerte.Active && !oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent)
                        {
                            oMarqueur.Alerte_Active = !(_ModeSaisie == eModeSaisie.Consultation);
                            oMarqueur.Alerte_Acquitter = false;
                            blnAlerteMarqueursNonAcquittee = true;
                            tab_Marqueurs.CouleurSpecifique = oMarqueur.lbl_Information.BackColor;
                        }
                        else
                        {
                            // An inactive or acknowledged alert is shown as acknowledged. The
                            // alert display stays active outside Consultation mode.
                            oMarqueur.Alerte_Active = !(_ModeSaisie == eModeSaisie.Consultation);
                            oMarqueur.Alerte_Acquitter = true;
                        }
                    }
                    else
                    {
                        oMarqueur.Alerte_Active = false;
                        oMarqueur.Alerte_Acquitter = false;
                    }
                }
            }

            // The tab returns to white only when no marker has an unacknowledged alert.
            if (!blnAlerteMarqueursNonAcquittee)
            {
                tab_Marqueurs.CouleurSpecifique = Color.White;
            }
        }

        /// <summary>
        /// Refreshes the alerts list and then every colour that depends on alerts. Along this path
        /// f_Positionne_Couleur_Contraintes_Horaire runs twice: once inside
        /// f_Positionne_Couleur_Alerte and once through the constraints loader.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Alerte_Liste()
        {
            _ctlDetailTacheAlertes.Actualise();
            f_Positionne_Couleur_Alerte();
            f_Positionne_Donnees_Formulaire_Contraines_Horaires();
        }

        /// <summary>
        /// Colours the alerts tab from the qualifying alert with the highest Numero_Alerte. It then
        /// refreshes markers, constraint colours and the realised tab colour, and updates the
        /// alerts tab title with its count.
        /// </summary>
        private void f_Positionne_Couleur_Alerte()
        {
            // Starts at the enum's default value. The strict < comparison keeps the largest
            // qualifying alert number seen.
            eNumero_Alerte eAlerte = default;

            foreach (claAppGestionTacheAlerte oAlerte in ClasseGestion.Alertes)
            {
                // An alert qualifies only if it is loaded, its row is not deleted, it is active,
                // it is not acknowledged either way, it is not flagged for removal, and it is one
                // of the listed realisation, gamme or EVM alerts.
                if (oAlerte.EstCharger &&
                    oAlerte.Enregistrement.RowState != DataRowState.Deleted &&
                    oAlerte.Active &&
                    !oAlerte.Alerte_Acquittee &&
                    !oAlerte.Alerte_Acquittee_Permanent &&
                    !oAlerte.EstSupprimer &&
                    eAlerte < oAlerte.Numero_Alerte &&
                    (oAlerte.Numero_Alerte == eNumero_Alerte.Alerte_reserve_fin_de_gamme ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.Alerte_hors_gamme ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.En_retard_de_realisation ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.En_retard_de_realisation_depart ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.Attention_incoherence_etat_et_date_d_achevement ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.Debut_de_realisation_manquante ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.Fin_de_realisation_manquante ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.Etat_de_realisation_manquant ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.Echeance_de_realisation_manquante ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.Duree_de_realisation_manquante ||
                   oAlerte.Numero_Alerte == eNumero_Alerte.Reste_a_faireTATime_manquant ||
                     oAlerte.Numero_Alerte == eNumero_Alerte.Parametrage_EVM_manquant))
                {
                    eAlerte = oAlerte.Numero_Alerte;
                }
            }

            // Maps the selected alert to a colour from the system registry. Any value not listed,
            // such as the default when no alert qualified, gives white.
            switch (eAlerte)
            {
                case eNumero_Alerte.En_retard_de_realisation_depart:
                    {
                        tab_Alertes.CouleurSpecifique = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Erreurs);
                        break;
                    }
                case eNumero_Alerte.En_retard_de_realisation:
                    {
                        tab_Alertes.CouleurSpecifique = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Manuelle);
                        break;
                    }
                case eNumero_Alerte.Debut_de_realisation_manquante:
                case eNumero_Alerte.Fin_de_realisation_manquante:
                case eNumero_Alerte.Etat_de_realisation_manquant:
                case eNumero_Alerte.Echeance_de_realisation_manquante:
                    {
                        tab_Alertes.CouleurSpecifique = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Notifications);
                        break;
                    }
                case eNumero_Alerte.Duree_de_realisation_manquante:
                case eNumero_Alerte.Reste_a_faireTATime_manquant:
                case eNumero_Alerte.Parametrage_EVM_manquant:
                case eNumero_Alerte.Alerte_reserve_fin_de_gamme:
                case eNumero_Alerte.Alerte_hors_gamme:
                case eNumero_Alerte.Attention_incoherence_etat_et_date_d_achevement:
                    { tab_Alertes.CouleurSpecifique = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Erreurs); break; }
                default:
                    {
                        tab_Alertes.CouleurSpecifique = Color.White;
                        break; 
                    }
                    
            }

            // Markers and the constraints tab are recoloured after the alerts tab, because the
            // alert set may have changed.
            f_Positionne_Donnees_Formulaire_Marqueurs();

            f_Positionne_Couleur_Contraintes_Horaire();
            // The realised tab is white unless a time-constraint risk-too-late alert is active and
            // not acknowledged. This replaces any colour set by
            // f_Positionne_Donnees_Formulaire_Quantites.
            var colAlertes = ClasseGestion.Alertes.getAlertesByFamille(eFamille_Alerte.Contrainte_Temporelle);
            bool blnSet = false;
            foreach (claAppGestionTacheAlerte oAlerte in colAlertes)
            {
                if (oAlerte.Numero_Alerte == eNumero_Alerte.Risque_contrainte_tache_trop_tard)
                {
                    if (oAlerte.Active && !oAlerte.Alerte_Acquittee && !oAlerte.Alerte_Acquittee_Permanent)
                    {
                        tab_Realise.CouleurSpecifique = Color.FromArgb(_oPlanning.SysRegistre.Couleur_Alerte_Utilisateur);
                        blnSet = true;
                        break;
                    }
                }
            }
            if (!blnSet)
            {
                tab_Realise.CouleurSpecifique = Color.White;
            }

            //'Actualise le titre de l'onglet Alerte
            tab_Alertes.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1543", "Alertes");
            // The count is appended only when positive. For example, three alerts give "Alertes
            // (3)".
            if (ClasseGestion.Alertes.get_Count(false) > 0)
            {
                tab_Alertes.Text += " " + $"({ClasseGestion.Alertes.get_Count(false)})";
            }
        }

        /// <summary>
        /// Fills the memo from the task notes or from the record's MEMO_TACHE field, depending on
        /// the planning type, and marks the notes tab when the memo contains text.
        /// </summary>
        private void f_Positionne_Donnees_Formulaire_Notes()
        {
            // For a planning type not listed here, the memo keeps its previous content.
            switch (_oPlanning.Type_Planning)
            {
                case eTypePlanning.eOrdonnancement:
                case eTypePlanning.Temp_Travaux:
                    {
                        pad_Memo.BoxRtf = ClasseGestion.Notes;
                        break;
                    }
                case eTypePlanning.Affaire:
                    {
                        pad_Memo.BoxRtf = ClasseGestion.Enregistrement.MEMO_TACHE;
                        break;
                    }
            }

            // The RTF is assigned, then the derived plain text is tested. An empty memo leaves the
            // tab in its Normal state.
            if (string.IsNullOrEmpty(pad_Memo.BoxText))
                tab_Notes.TabState = VSCustomTabPage.eTabState.Normal;
            else
                tab_Notes.TabState = VSCustomTabPage.eTabState.Information;
        }

        /// <summary>
        /// Loads the WPF gamme view only when the selected tab's Tag is 7. Nothing is loaded after
        /// OK has been clicked.
        /// </summary>
        private void f_Positionne_Donnes_Formulaire_Gamme()
        {
            if (_Btn_OK_clic)
                return;
            if(ctl_Onglets.SelectedTab is not null)
            {
                // Tag is unboxed to int, so the selected tab must hold a boxed int in its Tag.
                if (((int)ctl_Onglets.SelectedTab.Tag == 7))
                {
                    f_Charge_Wpf();
                }
            }
        }

        /// <summary>
        /// Reports pending changes when the task object has modifications or when an entity was
        /// changed on the form.
        /// </summary>
        protected override bool f_Controle_Modification()
        {
            return ClasseGestion.Controle_Modifications() || _blnModificationEntite;
        }

        
    }
}
