/*
 * Builds the ribbon drop-down menus that offer quick criteria, entity forms and reference data,
 * using the open planning's configuration. AjoutDansListe first empties one target list: the
 * selection extension list, the context list or the Gantt form's menu. It then walks every
 * eCleCriteresRapides value and reads that value's attributes through claEnumAcces. For each value
 * it keeps, it creates an entry through CreationBoutonList or CreationDropDownBoutonListReference,
 * which build VSRibbonButtons and attach rbtSelection_Click or rbtContexte_Click. The two
 * Configuration_Menu_Charger methods rebuild the entity and reference-data drop-downs from dataset
 * rows, hide an empty drop-down, then refresh the quick criteria and the data panel. Every rebuild
 * detaches handlers and disposes the old buttons before clearing, so repeated reloads do not leave
 * stale buttons still subscribed to events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DirectPlanning.WinLayer.My;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using VelneTro;
using System.Management;
using System.Linq;
using VelneTro.AppLayer;

namespace DirectPlanning.WinLayer
{
    public partial class frmMain : System.Windows.Forms.RibbonForm, VelneTro.IMainWindow
    {
        /// <summary>
        /// Rebuilds one quick-criteria list, chosen by p_type, from scratch. The list is cleared
        /// first, then one entry is added per enum key that passes the planning-type filter and the
        /// rules for its criterion type. Keys of type Entite, DataSet, Charge_Reference,
        /// UserControlLine, NumerotationRessourceMemeApres and LibreEnfant can produce entries; any
        /// other type is skipped.
        /// </summary>
        private void AjoutDansListe(eTypeChargementListe p_type)
        {
            eCleCriteresRapides eCleCourante;
            Enum eEnum = null;
            // Used only through eCle.GetType(), to turn each integer key back into an
            // eCleCriteresRapides value.
            eCleCriteresRapides eCle = default;
            string value, value2;
            eTypesCriteresRapides et;
            string imageCritere;
            // typeDataSet and strProperty are declared outside the loop and filled by reference on
            // each pass. A key whose attribute call does not overwrite them sees the previous
            // key's values.
            Type typeDataSet = null;
            string strProperty = string.Empty;
            Type gestionConfig;
            int iValue;
            string localisation;
            string strInfoText = string.Empty;

            // Nettoyage de la liste.
            switch (p_type)
            {
                // Only VSRibbonButton items have a Click handler to detach and are disposed here;
                // separators are removed by the Clear below. The collection is cleared after the
                // loop, so it is not modified while it is being enumerated.
                case eTypeChargementListe.Selection:
                    {
                        foreach (var item in rbtEdition_Etendre_selection.DropDownItems)
                        {
                            if (item is VSRibbonButton)
                            {
                                item.Click -= rbtSelection_Click;
                                item.Dispose();
                            }
                        }
                        rbtEdition_Etendre_selection.DropDownItems.Clear();
                        break;
                    }

                // Same cleanup as for the selection list, but for the context combo, whose buttons
                // carry rbtContexte_Click.
                case eTypeChargementListe.Contextuel:
                    {
                        foreach (var item in rbcAccueil_Contexte.DropDownItems)
                        {
                            if (item is VSRibbonButton)
                            {
                                item.Click -= rbtContexte_Click;
                                item.Dispose();
                            }
                        }
                        rbcAccueil_Contexte.DropDownItems.Clear();
                        break;
                    }
                // The Gantt menu lives on another form, so its cleanup is delegated to that form,
                // and only when the form exists.
                case eTypeChargementListe.SelectionGantt:
                    {
                        if (_frmGantt is object)
                            _frmGantt.DisposeMenu_EtendreTache(false);
                        break;
                    }
            }

            // Chargement de la liste.
            foreach (int iCle in Enum.GetValues(typeof(eCleCriteresRapides)))
            {
                eEnum = (Enum)Enum.ToObject(eCle.GetType(), iCle);
                // The description is the default label, and value2 names the resource source later
                // used to localise it.
                value = claEnumAcces.GetDescription(eEnum);
                value2 = claEnumAcces.GetSourceLocalisation(eEnum, My.Resources.Resources.ID_RES);
                et = claEnumAcces.GetTypesCriteresRapides(eEnum);
                imageCritere = claEnumAcces.GetImageCritere(eEnum);
                string strChamp1 = "";
                string strChamp2 = "";
                string strChamp3 = "";
                // Fills the dataset type, the table name, the column holding the info text and
                // three further fields (left unused here) from the key's data-select attribute.
                claEnumAcces.GetAttribut_Data_Select(eEnum, ref typeDataSet, ref strProperty, ref strInfoText, ref strChamp1, ref strChamp2, ref strChamp3);

                // Gestion non automatique.
                gestionConfig = claEnumAcces.GetGestionConfig(eEnum);
                // iValue identifies which configuration record the management class must load for
                // this key.
                iValue = claEnumAcces.GetNumeroDataSelect(eEnum);

                // Filtrage en fonction du type de planning.
                if ((int)claEnumAcces.GetAttribut_TypePlanning(eEnum) >= (int)_oPlanning.Type_Planning)
                {
                    eCleCourante = (eCleCriteresRapides)iCle;
                    switch (et)
                    {

                        // ****************************************
                        // Cas d'une gestion config entite.
                        // ****************************************

                        case eTypesCriteresRapides.Entite:
                            {
                                // Without a management class type there is nothing to load, so an
                                // Entite key with no class produces no entry.
                                if (gestionConfig is object)
                                {
                                    try
                                    {
                                        // The class is built through its (_oBag, _oPlanning)
                                        // constructor. If no such constructor exists, or the
                                        // object is not a claAppGestionRoot, the exception is
                                        // caught by the handler below.
                                        var claConfig = (claAppGestionRoot)Activator.CreateInstance(gestionConfig, _oBag, _oPlanning);
                                        if (claConfig is object)
                                        {
                                            // The key's special attribute decides how the
                                            // configuration is loaded and what kind of menu entry
                                            // it becomes.
                                            var specialConfFiche = (eTypeSpecial)claEnumAcces.GetAttribut_Special(eCleCourante);
                                            var chargementOk = default(bool);
                                            if (specialConfFiche == eTypeSpecial.ConfigEntite)
                                            {
                                                var confEntite = (claAppGestionConfigEntite)claConfig;
                                                // Factory receives the instance by reference and may
                                                // replace it, so claConfig is reassigned from
                                                // confEntite afterwards.
                                                chargementOk = claAppGestionConfigEntite.Factory(_oPlanning, iValue, ref confEntite, false);
                                                claConfig = confEntite;
                                            }
                                            else if (specialConfFiche == eTypeSpecial.ConfigInfoProcess)
                                            {
                                                var tgtConfInfoProcess = (claAppGestionConfigInformationProcess)claConfig;
                                                chargementOk = claAppGestionConfigInformationProcess.Factory(_oPlanning, iValue, ref tgtConfInfoProcess, false);
                                                claConfig = tgtConfInfoProcess;
                                            }
                                            else
                                            {
                                                // Any other special type loads its record directly
                                                // with Charger, passing the data-select number.
                                                chargementOk = claConfig.Charger(iValue);
                                            }

                                            // ConfigInfoProcess continues even when its loading
                                            // fails, because its submenu is built from
                                            // ListeInformationsProcess rather than from this
                                            // instance.
                                            if (chargementOk || specialConfFiche == eTypeSpecial.ConfigInfoProcess)
                                            {
                                                localisation = claEnumAcces.GetCodeLocalisation(eCleCourante);
                                                switch (specialConfFiche)
                                                {
                                                    // Import keys are loaded but deliberately add no
                                                    // menu entry.
                                                    case eTypeSpecial.Import:
                                                        {
                                                            break;
                                                        }

                                                    case eTypeSpecial.ConfigEntite:
                                                        {
                                                            string textInfo = string.Empty;
                                                            // The info text is read only when a record is loaded
                                                            // and the column named by strInfoText is not DBNull;
                                                            // otherwise an empty string is passed.
                                                            if (claConfig.EstCharger && !(claConfig.Enregistrement[strInfoText] is DBNull))
                                                                textInfo = claConfig.Enregistrement[strInfoText].ToString();

                                                            CreationDropDownBoutonListReference(ref claConfig, specialConfFiche, localisation, value, textInfo, imageCritere, p_type, iCle, value2);
                                                            break;
                                                        }

                                                    case eTypeSpecial.InformationTache:
                                                    case eTypeSpecial.ConfigInfoProcess:
                                                    case eTypeSpecial.RessourceGenericOrTechno:
                                                        {
                                                            // These three special types pass no info text. Their
                                                            // labels and submenus are built inside
                                                            // CreationDropDownBoutonListReference.
                                                            CreationDropDownBoutonListReference(ref claConfig, specialConfFiche, localisation, value, "", imageCritere, p_type, iCle, value2);
                                                            break;
                                                        }

                                                    default:
                                                        {
                                                            string textInfo = string.Empty;
                                                            if (claConfig.EstCharger && !(claConfig.Enregistrement[strInfoText] is DBNull))
                                                                textInfo = claConfig.Enregistrement[strInfoText].ToString();

                                                            // A plain configuration becomes a single button with
                                                            // no submenu.
                                                            CreationBoutonList(localisation, value, textInfo, imageCritere, p_type, iCle, value2);
                                                            break;
                                                        }
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception eEx)
                                    {
                                        // A failure while building or loading one configuration
                                        // shows its message and moves on, so the remaining keys
                                        // are still processed.
                                        MessageBox.Show(eEx.Message);
                                    }
                                }
                                break;
                            }

                        // ****************************************
                        // Cas d'une recherche automatique dans le dataset.
                        // ****************************************

                        case eTypesCriteresRapides.DataSet:
                            {
                                // Every public instance property of the planning whose type equals
                                // the attribute's dataset type is checked. If several properties
                                // match, each one can add its own button.
                                foreach (PropertyInfo pDS in _oPlanning.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty))
                                {
                                    if (pDS.PropertyType == typeDataSet)
                                    {
                                        // The dataset is read through reflection, using the name
                                        // of the matching property.
                                        var oDS = (DataSet)_oPlanning.GetType().InvokeMember(pDS.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty, null, _oPlanning, null);
                                        // The button appears only when the table named by
                                        // strProperty holds at least one row.
                                        if (oDS is object && oDS.Tables[strProperty].Rows.Count > 0)
                                        {
                                            // Code particulier pour le Croise Visuel.
                                            if (eCleCourante == eCleCriteresRapides.CrVi_DenutionRessourceMememe)
                                            {
                                                // For these two keys, the label and localisation
                                                // code are replaced. The lowercased resource label
                                                // from the registry is inserted into a "Même %1"
                                                // pattern, so a label "Machine" gives "Même
                                                // machine".
                                                localisation = "_#2112";
                                                value2 = My.Resources.Resources.ID_RES;
                                                value = _oBag.Local.GetText(Asy.Id_Res, "_#2112", "Même %1", ((string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleRessource)).ToLower());
                                            }
                                            else if (eCleCourante == eCleCriteresRapides.CrVi_DenutionRessourceMemeApres)
                                            {
                                                localisation = "_#2113";
                                                value2 = My.Resources.Resources.ID_RES;
                                                value = _oBag.Local.GetText(Asy.Id_Res, "_#2113", "Même %1 après la tâche courante", ((string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LibelleRessource)).ToLower());
                                            }
                                            else
                                            {
                                                // Every other DataSet key uses the localisation code
                                                // from its attribute and keeps its description as
                                                // the default text.
                                                localisation = claEnumAcces.GetCodeLocalisation(eCleCourante);
                                            }

                                            CreationBoutonList(localisation, value, "", imageCritere, p_type, iCle, value2);

                                        }
                                    }
                                }
                                break;
                            }
                        // ****************************************
                        // Cas d'une gestion cas par cas.
                        // ****************************************

                        case eTypesCriteresRapides.Charge_Reference:
                        case eTypesCriteresRapides.UserControlLine:
                        case eTypesCriteresRapides.NumerotationRessourceMemeApres:
                            {
                                localisation = claEnumAcces.GetCodeLocalisation(eCleCourante);
                                // This button is only offered while an advanced search list is
                                // current, and its label then shows that list's name. For example,
                                // a list named "Urgent" gives "<label> : Urgent".
                                if (Planning_Ouvert && iCle == (int)eCleCriteresRapides.NumerotationRessourceMemeApres)
                                {
                                    // Test pour savoir s'il y a une liste de de recherche avancée actif.
                                    if (_strNomListeRechercheCourante.Trim().Length > 0)
                                    {
                                        var btnRecherche = CreationBoutonList(localisation, value, "", imageCritere, p_type, iCle, value2);
                                        // CreationBoutonList returns null for the Gantt list; in
                                        // that case there is no text to extend, so the key is
                                        // skipped.
                                        if (btnRecherche is null)
                                            continue;

                                        btnRecherche.Text += " : " + _strNomListeRechercheCourante;
                                    }
                                }
                                else if (Planning_Ouvert && iCle == (int)eCleCriteresRapides.ImportModification)
                                {
                                    // The "import modification" entry requires all of these: the
                                    // Edition_Accord_Auto input mode, modification rights, the
                                    // LASTIMPORT_ACTIF registry flag, and a non-empty list of
                                    // tasks from the last import.
                                    bool modeEdition = _oPlanning.ModeSaisie == eModeSaisie.Edition_Accord_Auto;
                                    if (modeEdition && _oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.Modification) && Convert.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.LASTIMPORT_ACTIF)) && _ListeTaches_DernierImport is object && _ListeTaches_DernierImport.Count > 0)
                                    {
                                        CreationBoutonList(localisation, value, "", imageCritere, p_type, iCle, value2);
                                    }
                                }
                                else if (Planning_Ouvert && iCle == (int)eCleCriteresRapides.SupprimeARelancer)
                                {
                                    // Either of the two editing modes allows this entry. It also
                                    // requires modification rights and at least one current task
                                    // row with SUP_A_CONTROLER equal to 1.
                                    bool modeEdition = _oPlanning.ModeSaisie == eModeSaisie.Edition_Accord_Majuscule | _oPlanning.ModeSaisie == eModeSaisie.Edition_Accord_Auto;
                                    if (modeEdition && _oPlanning.Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.Modification) && _oPlanning.dsTache.TACHE.Select("SUP_A_CONTROLER = 1".ToLowerInvariant().ToUpperInvariant(), "", DataViewRowState.CurrentRows).Length > 0)
                                    {
                                        CreationBoutonList(localisation, value, "", imageCritere, p_type, iCle, value2);
                                    }
                                }
                                else
                                {
                                    // This branch covers every other key of these three types. It
                                    // also covers the three special keys above when no planning is
                                    // open, and then adds their button without any of those
                                    // checks.
                                    CreationBoutonList(localisation, value, "", imageCritere, p_type, iCle, value2);
                                }

                                break;
                            }
                        // ****************************************
                        // Cas d'une section
                        // ****************************************

                        case eTypesCriteresRapides.LibreEnfant:
                            {
                                // A LibreEnfant key becomes a separator that carries the key in
                                // its Value. The selection list only gets it when the key's
                                // list-selection attribute is set, the context list always gets
                                // it, and the Gantt list never does.
                                var sep = new System.Windows.Forms.RibbonSeparator();
                                sep.Value = iCle;
                                if (p_type == eTypeChargementListe.Selection)
                                {
                                    if (claEnumAcces.GetAttribut_ListeSelection(eEnum))
                                    {
                                        rbtEdition_Etendre_selection.DropDownItems.Add(sep);
                                    }
                                }
                                else if (p_type == eTypeChargementListe.Contextuel)
                                {
                                    rbcAccueil_Contexte.DropDownItems.Add(sep);
                                }

                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Creates one button, or one Gantt menu entry, for a criterion key. For the Gantt list it
        /// returns null. For the other lists it returns the new button, even when the selection
        /// list declined to add it.
        /// </summary>
        private VSRibbonButton CreationBoutonList(string p_localisation, string p_text, string p_infoText, string p_image, eTypeChargementListe p_type, int p_value, string p_strSourceLocalisation = "")
        {
            VSRibbonButton buttonTestReturn = null;
            eCleCriteresRapides eCle = default;
            // An empty source falls back to the application's own resource id. The source is later
            // passed to int.Parse, so it must be a numeric string.
            if (string.IsNullOrEmpty(p_strSourceLocalisation))
            {
                p_strSourceLocalisation = My.Resources.Resources.ID_RES;
            }

            // Cas du remplissage de la liste des étendre taches.
            switch (p_type)
            {
                case eTypeChargementListe.SelectionGantt:
                    {
                        // Gantt entries are limited to keys flagged for the selection list, just
                        // like the ribbon selection list below.
                        if (claEnumAcces.GetAttribut_ListeSelection((Enum)Enum.ToObject(eCle.GetType(), p_value)))
                        {
                            // Here the resource image is passed to the Gantt form as returned,
                            // without cloning it.
                            var defaultImage = (Image)My.Resources.Images.ResourceManager.GetObject(p_image);
                            _frmGantt.AddMEnu_EtendreTache(_oLocal.GetText(int.Parse(p_strSourceLocalisation), p_localisation, p_text, p_infoText), defaultImage, p_value);
                        }
                        break;
                    }

                default:
                    {
                        var button = new VSRibbonButton();
                        buttonTestReturn = button;
                        button.Value = p_value;
                        button.Code_Localisation = p_localisation;
                        // The text comes from the localisation service, using the code, the
                        // default description and the info text.
                        button.Text = _oLocal.GetText(int.Parse(p_strSourceLocalisation), p_localisation, p_text, p_infoText);
                        if (!string.IsNullOrEmpty(p_image))
                        {
                            // Each button receives its own clone of the resource image instead of
                            // sharing the object held by the resource manager.
                            button.SmallImage = (Image)((Image)My.Resources.Images.ResourceManager.GetObject(p_image)).Clone();
                        }

                        // Affectation des actions.
                        switch (p_type)
                        {
                            // The selection list accepts only keys flagged with the list-selection
                            // attribute, while the context list accepts every key it is given.
                            case eTypeChargementListe.Selection:
                                {
                                    if (claEnumAcces.GetAttribut_ListeSelection((Enum)Enum.ToObject(eCle.GetType(), p_value)))
                                    {
                                        rbtEdition_Etendre_selection.DropDownItems.Add(button);
                                        button.Click += rbtSelection_Click;
                                    }

                                    break;
                                }

                            case eTypeChargementListe.Contextuel:
                                {
                                    rbcAccueil_Contexte.DropDownItems.Add(button);
                                    button.Click += rbtContexte_Click;
                                    break;
                                }
                        }
                        break;
                    }
            }
            return buttonTestReturn;
        }

        private VSRibbonButton CreationDropDownBoutonListReferenceIP(ref claAppGestionRoot p_claConfig, string p_localisation, string p_text, string p_infoText, string p_image, eTypeChargementListe p_type, int p_value, string p_strSourceLocalisation = "")
        {
            VSRibbonButton retour = null;
            return retour;
        }

        /// <summary>
        /// Builds the menu entry for a key whose configuration carries reference fields. For the
        /// context list it can create a parent drop-down whose children are "Même &lt;zone&gt;"
        /// buttons, one per reference element. The return value is null, the main button, or the
        /// last child button created, depending on the branch. p_claConfig is passed by reference
        /// but is not reassigned here.
        /// </summary>
        private VSRibbonButton CreationDropDownBoutonListReference(ref claAppGestionRoot p_claConfig, eTypeSpecial p_eTypeSpecial, string p_localisation, string p_text, string p_infoText, string p_image, eTypeChargementListe p_type, int p_value, string p_strSourceLocalisation = "")
        {
            VSRibbonButton button = null;
            eCleCriteresRapides eCle = default;
            if (string.IsNullOrEmpty(p_strSourceLocalisation))
            {
                p_strSourceLocalisation = My.Resources.Resources.ID_RES;
            }

            if (p_type == eTypeChargementListe.SelectionGantt)
            {
                // Gantt handling matches CreationBoutonList, except that the image is cloned here.
                if (claEnumAcces.GetAttribut_ListeSelection((Enum)Enum.ToObject(eCle.GetType(), p_value)))
                {
                    var defaultImage = (Image)((Image)My.Resources.Images.ResourceManager.GetObject(p_image)).Clone();
                    _frmGantt.AddMEnu_EtendreTache(_oLocal.GetText(int.Parse(p_strSourceLocalisation), p_localisation, p_text, p_infoText), defaultImage, p_value);
                }

            }
            else
            {
                // Menu principal.
                button = new VSRibbonButton();
                // The main button carries the positive key and the localised label. Some branches
                // below change its text or move it into the parent drop-down.
                button.Value = p_value;
                button.Code_Localisation = p_localisation;
                button.Text = _oLocal.GetText(int.Parse(p_strSourceLocalisation), p_localisation, p_text, p_infoText);
                if (!string.IsNullOrEmpty(p_image))
                {
                    button.SmallImage = (Image)((Image)My.Resources.Images.ResourceManager.GetObject(p_image)).Clone();
                }

                // Affectation des actions.
                switch (p_type)
                {
                    // In the selection list this behaves like a plain button; no submenu is built.
                    case eTypeChargementListe.Selection:
                        {
                            if (claEnumAcces.GetAttribut_ListeSelection((Enum)Enum.ToObject(eCle.GetType(), p_value)))
                            {
                                rbtEdition_Etendre_selection.DropDownItems.Add(button);
                                button.Click += rbtSelection_Click;
                            }

                            break;
                        }

                    case eTypeChargementListe.Contextuel:
                        {
                            // The parent drop-down carries the negated key, so key 12 gives -12,
                            // and its Value never equals the main button's Value for a nonzero
                            // key.
                            var button2 = new VSRibbonButton();
                            button2.Value = -p_value;
                            button2.Code_Localisation = p_localisation;
                            button2.Style = VSRibbonButtonStyle.DropDown;
                            button2.ShowDropDownAutomatique = true;
                            switch (p_eTypeSpecial)
                            {
                                // Titre du menu.
                                // Recuperation de la liste des valeurs et assignation en fonction du type de requete.
                                case eTypeSpecial.InformationTache:
                                case eTypeSpecial.ConfigEntite:
                                case eTypeSpecial.RessourceGenericOrTechno:
                                    {
                                        switch (p_eTypeSpecial)
                                        {
                                            case eTypeSpecial.ConfigEntite:
                                                {
                                                    // The title uses the loaded record's LABEL_ENTITE
                                                    // field. It is read before the EstCharger test
                                                    // below, so the record must already be reachable at
                                                    // this point.
                                                    button2.Text = _oLocal.GetText(Asy.Id_Res, "_#3684", "Fiche « %1 »", p_claConfig.Enregistrement["LABEL_ENTITE"].ToString());
                                                    break;
                                                }

                                            case eTypeSpecial.RessourceGenericOrTechno:
                                                {
                                                    // In an ordonnancement planning, the parent and main
                                                    // labels use the fixed word "Machine". Otherwise
                                                    // both use the resource denomination from the
                                                    // registry.
                                                    if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                                                    {
                                                        button2.Text = _oLocal.GetText(Asy.Id_Res, "_#3685", "Fiche %1", "Machine");
                                                        button.Text = _oLocal.GetText(Asy.Id_Res, "_#3686", "Même machine");
                                                    }
                                                    else
                                                    {
                                                        button2.Text = _oLocal.GetText(Asy.Id_Res, "_#3685", "Fiche %1", (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.DenominationRessource));
                                                        button.Text = _oLocal.GetText(Asy.Id_Res, "_#2112", "Même %1", (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.DenominationRessource));
                                                    }

                                                    break;
                                                }

                                            case eTypeSpecial.InformationTache:
                                                {
                                                    button2.Text = _oLocal.GetText(Asy.Id_Res, "_#3687", "Informations sur la tâche");
                                                    break;
                                                }
                                        }

                                        // When there is no loaded configuration, nothing is added
                                        // to the context list and null is returned; any text set
                                        // above is discarded.
                                        if (p_claConfig is null || ! p_claConfig.EstCharger)
                                        {
                                            return null;
                                        }

                                        // Rajout des sous-menu.
                                        var lstElementSource = p_claConfig.getListeReference();
                                        // The parent drop-down is only built when the
                                        // configuration has reference elements. With none, the
                                        // fallback branches below apply.
                                        if (lstElementSource.Count > 0)
                                        {
                                            button.SmallImage = RibbonItem.CreateImage(16);

                                            // Attribution des sous-menu
                                            if (p_eTypeSpecial != eTypeSpecial.InformationTache)
                                            {
                                                button2.DropDownItems.Add(button);
                                                if (!string.IsNullOrEmpty(p_image))
                                                {
                                                    button2.SmallImage = (Image)((Image)My.Resources.Images.ResourceManager.GetObject(p_image)).Clone();
                                                }

                                                button.Click += rbtContexte_Click;
                                            }

                                            // Each reference element becomes a child whose Value
                                            // is the element's string form and whose label is
                                            // "Même <Nom_Zone>". Because button is reassigned
                                            // here, the method later returns the last child
                                            // created.
                                            foreach (var donneesClaRefrence in lstElementSource)
                                            {
                                                button = new VSRibbonButton();
                                                button.Value = donneesClaRefrence.ToString();
                                                button.Code_Localisation = p_localisation;
                                                button.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2112", "Même %1", donneesClaRefrence.Nom_Zone);
                                                button.Style = VSRibbonButtonStyle.Normal;
                                                button2.DropDownItems.Add(button);
                                                button.Click += rbtContexte_Click;
                                            }

                                            // The parent is added to the context combo only after
                                            // all its children are in place.
                                            rbcAccueil_Contexte.DropDownItems.Add(button2);
                                        }
                                        else if (p_eTypeSpecial != eTypeSpecial.InformationTache)
                                        {
                                            rbcAccueil_Contexte.DropDownItems.Add(button);
                                            button.Click += rbtContexte_Click;
                                            return button;
                                        }
                                        else
                                        {
                                            return null;
                                        }

                                        break;
                                    }

                                // Information-process entries ignore p_claConfig. They are built
                                // from every information-process configuration of the planning.
                                case eTypeSpecial.ConfigInfoProcess:
                                    {
                                        button2.Text = _oLocal.GetText(Asy.Id_Res, "_#3662", "Informations process");
                                        if (!string.IsNullOrEmpty(p_image))
                                        {
                                            button2.SmallImage = (Image)((Image)My.Resources.Images.ResourceManager.GetObject(p_image)).Clone();
                                        }

                                        // Recupération des configs.
                                        {
                                            var lstConf = claAppGestionConfigInformationProcess.ListeInformationsProcess(_oBag, _oPlanning);
                                            {
                                                var withBlock = lstConf;
                                                // This flag becomes true as soon as any
                                                // configuration has at least one reference element.
                                                bool aucunConfigure = false;
                                                foreach (var cfFI in withBlock)
                                                {
                                                    if (cfFI.getListeReference().Count > 0)
                                                    {
                                                        aucunConfigure = true;
                                                        break;
                                                    }
                                                }

                                                // When no configuration exists, no entry is added at
                                                // all.
                                                if (lstConf.Count == 0)
                                                {
                                                    return null;
                                                }

                                                // When configurations exist but none has reference
                                                // elements, the main button is added on its own, yet
                                                // null is still returned.
                                                if (!aucunConfigure)
                                                {
                                                    rbcAccueil_Contexte.DropDownItems.Add(button);
                                                    button.Click += rbtContexte_Click;
                                                    return null;
                                                }

                                                // Each configuration with reference elements gets an
                                                // intermediate drop-down, labelled with its Libelle,
                                                // holding one "Même <zone>" child per element.
                                                // Configurations without elements are skipped.
                                                foreach (var conf in lstConf)
                                                {
                                                    var lstElementSource = conf.getListeReference();
                                                    if (lstElementSource.Count > 0)
                                                    {
                                                        var button3 = new VSRibbonButton();
                                                        // The intermediate level carries Value 0 and no
                                                        // localisation code; only its children get a click
                                                        // handler.
                                                        button3.Value = 0;
                                                        button3.Code_Localisation = "";
                                                        button3.Text = conf.Libelle;
                                                        button3.Style = VSRibbonButtonStyle.DropDown;
                                                        button3.ShowDropDownAutomatique = true;
                                                        button3.Tag = null;
                                                        button2.DropDownItems.Add(button3);
                                                        foreach (var t in lstElementSource)
                                                        {
                                                            button = new VSRibbonButton();
                                                            button.Value = t.ToString();
                                                            button.Code_Localisation = p_localisation;
                                                            button.Text = _oBag.Local.GetText(Asy.Id_Res, "_#2112", "Même %1", t.Nom_Zone);
                                                            button.Style = VSRibbonButtonStyle.Normal;
                                                            button3.DropDownItems.Add(button);
                                                            button.Click += rbtContexte_Click;
                                                        }
                                                    }
                                                }

                                                // Only the parent drop-down is added to the combo
                                                // here. The value returned is the last child created
                                                // in the loop above.
                                                rbcAccueil_Contexte.DropDownItems.Add(button2);
                                            }
                                        }

                                        break;
                                    }
                            }

                            break;
                        }
                }
            }

            // Null for the Gantt list; the main button for the selection list; in the context
            // list, either the main button or the last child that was built.
            return button;
        }

        /// <summary>
        /// Rebuilds the entity drop-down from the planning's CONFIG_ENTITE rows, then refreshes the
        /// entity data panel and the quick criteria. When no planning is loaded, the list is only
        /// cleared: its visibility is left as it was and neither refresh runs.
        /// </summary>
        public void Configuration_Menu_Charger_Entites()
        {
            VSRibbonButton button;

            // Nettoyage de la liste.
            {
                var withBlock = rbtEntites_Entites.DropDownItems;
                for (int i = 0, loopTo = withBlock.Count - 1; i <= loopTo; i++)
                {
                    // Every item is cast to VSRibbonButton, so this list must contain only such
                    // buttons.
                    button = (VSRibbonButton)withBlock[i];
                    button.Click -= rbtDonnee_Entite_Click;
                    button.Dispose();
                }

                withBlock.Clear();
            }

            if (_oPlanning is not null)
            {
                // An empty filter selects all current rows, sorted by NUM_ENTITE in ascending
                // order.
                foreach (dsConfigEntite0.CONFIG_ENTITERow oConfigEntiteRow in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Select("", _oPlanning.dsConfigEntite.CONFIG_ENTITE.NUM_ENTITEColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
                {
                    button = new VSRibbonButton();
                    // The label shows the entity number as a keyboard hint, so "Client" with
                    // NUM_ENTITE 3 gives "Client (Ctrl+3)".
                    button.Text = oConfigEntiteRow.LABEL_ENTITE + " (Ctrl+" + oConfigEntiteRow.NUM_ENTITE.ToString() + ")";
                    button.Value = oConfigEntiteRow.NUM_ENTITE;
                    button.Style = VSRibbonButtonStyle.Normal;
                    rbtEntites_Entites.DropDownItems.Add(button);
                    button.Click += rbtDonnee_Entite_Click;
                }

                // The entity button is hidden when no entity is configured.
                if (rbtEntites_Entites.DropDownItems.Count == 0)
                {
                    rbtEntites_Entites.Visible = false;
                }
                else
                {
                    rbtEntites_Entites.Visible = true;
                }

                // The data panel is refreshed first, then the quick-criteria lists are rebuilt so
                // that entity-based criteria match the new configuration.
                f_Configuration_Menu_Panel_Donnees_Entites();
                Configuration_Menu_Charger_Criteres_Rapides();
            }
        }

        /// <summary>
        /// Rebuilds the reference-data drop-down from CONFIG_DONNEE_REF rows sorted by ORDRE.
        /// Unlike the entity version, it hides the button when no planning is loaded and always
        /// refreshes the data panel at the end.
        /// </summary>
        public void Configuration_Menu_Charger_Donnees_Reference()
        {
            {
                var withBlock = rbtEntites_DonneesRef.DropDownItems;
                for (int i = 0, loopTo = withBlock.Count - 1; i <= loopTo; i++)
                {
                    var button = (VSRibbonButton)withBlock[i];
                    button.Click -= rbtEntites_DonneesRef_Click;
                    button.Dispose();
                }

                withBlock.Clear();
            }

            if (_oPlanning is not null)
            {
                foreach (dsDonneesReference.CONFIG_DONNEE_REFRow oConfigEntiteRow in _oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.Select("", _oPlanning.dsDonneesReference.CONFIG_DONNEE_REF.ORDREColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
                {
                    var button = new VSRibbonButton();
                    // Here the button joins the collection before its properties are set, the
                    // reverse of the entity menu's order.
                    rbtEntites_DonneesRef.DropDownItems.Add(button);
                    button.Text = oConfigEntiteRow.LABEL_DONNEE_REF;
                    button.Value = oConfigEntiteRow.NUM_DONNEE_REF;
                    // Size modes of None and a left-pointing arrow are applied to every
                    // reference-data entry.
                    button.MinSizeMode = RibbonElementSizeMode.None;
                    button.MaxSizeMode = RibbonElementSizeMode.None;
                    button.Style = VSRibbonButtonStyle.Normal;
                    button.DropDownArrowDirection = RibbonArrowDirection.Left;
                    button.Click += rbtEntites_DonneesRef_Click;
                }

                if (rbtEntites_DonneesRef.DropDownItems.Count == 0)
                {
                    rbtEntites_DonneesRef.Visible = false;
                }
                else
                {
                    rbtEntites_DonneesRef.Visible = true;
                }

                // The quick criteria are reloaded only when a planning exists, and before the
                // panel refresh below.
                Configuration_Menu_Charger_Criteres_Rapides();
            }
            else
            {
                rbtEntites_DonneesRef.Visible = false;
            }

            // This runs in both branches, so the panel is refreshed even when no planning is open.
            f_Configuration_Menu_Panel_Donnees_Entites();
        }
    }
}
