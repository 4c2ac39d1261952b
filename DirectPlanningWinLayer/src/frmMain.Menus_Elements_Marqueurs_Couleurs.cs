
/*
 * Rebuilds the main form's ribbon menus from the current planning's configuration datasets and the
 * active Gantt display. It toggles the entity data panel, refills the technical-element and marker
 * dropdowns, and marks the markers set on the current task. It also builds the task colour
 * criteria and syncs the display option checkboxes from a Gantt form status. The colour criteria
 * are first built as a tree of claZoneDonneeItem, then turned into nested ribbon buttons by a
 * recursive helper. The methods share _oPlanning and _frmGantt, and the colour method also uses
 * _tab_cbo_Xgantt_Parcourir and the one-shot _blnAlerteCouleur flag.
 * Configuration_Menu_Checker_Marqueurs only updates buttons that already exist, so
 * Configuration_Menu_Charger_Marqueurs must run first.
 */
namespace DirectPlanning.WinLayer
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DirectPlanning.AppLayer;
    using DirectPlanning.WinLayer.My.Resources;
    using global::VelneTro;
    using LiveCharts;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.VisualBasic.Devices;
    using CalreVo.Kernel;

    public partial class frmMain : RibbonForm, IMainWindow
    {

        // Gestion de la visibilité du Menu des données d'entrée
        private void f_Configuration_Menu_Panel_Donnees_Entites()
        {

            // The whole panel is hidden only when both dropdowns are empty; each button is then
            // shown or hidden on its own, so a panel with one filled dropdown shows just that
            // button.
            if (rbtEntites_Entites.DropDownItems.Count == 0
                && rbtEntites_DonneesRef.DropDownItems.Count == 0)
            {
                rpl_Donnees_Entites.Visible = false;
            }
            else
            {
                rpl_Donnees_Entites.Visible = true;
            }

            if (rbtEntites_DonneesRef.DropDownItems.Count == 0)
            {
                rbtEntites_DonneesRef.Visible = false;
            }
            else
            {
                rbtEntites_DonneesRef.Visible = true;
            }

            if (rbtEntites_Entites.DropDownItems.Count == 0)
            {
                rbtEntites_Entites.Visible = false;
            }
            else
            {
                rbtEntites_Entites.Visible = true;
            }
        }

        /// <summary>
        /// Clears the technical-element dropdown, then refills it with one button per configured
        /// element, but only for a scheduling (ordonnancement) planning. For any other planning
        /// type the method returns right after clearing, leaving the dropdown empty and its Visible
        /// state as it was.
        /// </summary>
        public void Configuration_Menu_Charger_Elements_Techniques()
        {
            // Libère les boutons
            foreach (RibbonItem item in rbtDonnees_Technique.DropDownItems)
            {
                // Retire l'événement de clic
                item.Click -= rbtDonnees_Technique_Click;

                // Nettoie les ressources associées à l'élément
                item?.Dispose();
            }

            // Vide le conteneur après le nettoyage
            rbtDonnees_Technique.DropDownItems.Clear();

            VSRibbonButton vbtClick;

            // A null planning passes this test and falls through to the else branch below, which
            // hides the button.
            if (_oPlanning != null && _oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
            {
                // Sort si c'est pas un planning de Planif
                return;
            }
            if (_oPlanning != null)
            {
                // An empty filter selects every row; the sort orders the buttons by ascending
                // element number, and CurrentRows leaves deleted rows out.
                foreach (dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow row in
                         _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Select("", _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.NUM_ELEMENT_TECHNIQUEColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
                {
                    // The button is added to the dropdown before its properties are set, so it is
                    // already in the list when the properties change.
                    vbtClick = new VSRibbonButton();
                    rbtDonnees_Technique.DropDownItems.Add(vbtClick);
                    vbtClick.Text = row.LABEL_ELEMENT_TECHNIQUE;
                    // Value holds the element number, which is the only thing that tells the
                    // buttons apart since they all share the same click handler.
                    vbtClick.Value = row.NUM_ELEMENT_TECHNIQUE;
                    vbtClick.MinSizeMode = RibbonElementSizeMode.None;
                    vbtClick.MaxSizeMode = RibbonElementSizeMode.None;
                    vbtClick.Style = VSRibbonButtonStyle.Normal;
                    vbtClick.DropDownArrowDirection = RibbonArrowDirection.Left;
                    vbtClick.Click += rbtDonnees_Technique_Click;
                }

                // With a planning but no configured element the button is hidden rather than left
                // with an empty dropdown.
                if (rbtDonnees_Technique.DropDownItems.Count == 0)
                {
                    rbtDonnees_Technique.Visible = false;
                }
                else
                {
                    rbtDonnees_Technique.Visible = true;
                }
                // The quick criteria are reloaded only on this path, that is when a scheduling
                // planning is loaded.
                Configuration_Menu_Charger_Criteres_Rapides();
            }
            else
            {
                rbtDonnees_Technique.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the marker dropdown from the planning's marker configuration, keeping only
        /// markers with a label that the active Gantt display shows. Needs both a planning and a
        /// Gantt form; otherwise the dropdown is simply left empty.
        /// </summary>
        public void Configuration_Menu_Charger_Marqueurs()
        {
            VSRibbonButton vbtClick;
            RibbonSeparator separator;
            bool blnPremier = false;

            // Libère les marqueurs
            for (int intIndex = 0, loopTo = rbtEdition_Marqueurs.DropDownItems.Count - 1; intIndex <= loopTo; intIndex++)
            {
                // Only exact VSRibbonButton items had a click handler attached, so only they are
                // unhooked and disposed; separators are just dropped by the Clear below.
                if ((rbtEdition_Marqueurs.DropDownItems[intIndex]).GetType() == typeof(VSRibbonButton))
                {
                    vbtClick = (VSRibbonButton)rbtEdition_Marqueurs.DropDownItems[intIndex];
                    vbtClick.Click -= rbtMarqueur_Click;
                    vbtClick.Dispose();
                }
            }
            rbtEdition_Marqueurs.DropDownItems.Clear();

            // The Gantt form is required because the choice of shown markers comes from its active
            // display record.
            if ((_oPlanning != null) && (_frmGantt != null))
            {
                // Rows are sorted by marker number (ascending, as no direction is given), which
                // the separator rule below relies on.
                foreach (dsConfigMarqueur0.CONFIG_MARQUEURRow rowMarq in _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.Select("", _oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.NUM_MARQUEURColumn.ColumnName, DataViewRowState.CurrentRows))
                {
                    // A label made only of spaces counts as empty, so such markers never get a
                    // button.
                    if ((rowMarq.RowState != DataRowState.Deleted) &&
                        !string.IsNullOrEmpty(rowMarq.LABEL_MARQUEUR.Trim())
                        && _frmGantt.FormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(rowMarq.NUM_MARQUEUR))
                    {

                        vbtClick = new VSRibbonButton();
                        vbtClick.Value = rowMarq.NUM_MARQUEUR;
                        vbtClick.Style = VSRibbonButtonStyle.Normal;
                        // Markers of type 1 keep their label as is; every other type gets an
                        // ellipsis appended.
                        if (rowMarq.TYPE_MARQUEUR == 1)
                        {
                            vbtClick.Text = rowMarq.LABEL_MARQUEUR;
                        }
                        else
                        {
                            vbtClick.Text = rowMarq.LABEL_MARQUEUR + "…";
                        }

                        // One separator goes before the first shown marker numbered above 5.
                        // Example: shown markers 2, 4, 7, 9 give 2, 4, separator, 7, 9; if none is
                        // above 5 there is no separator, and if all are, it sits at the top.
                        if ((rowMarq.NUM_MARQUEUR > 5) && !blnPremier)
                        {
                            blnPremier = true;
                            separator = new RibbonSeparator();
                            rbtEdition_Marqueurs.DropDownItems.Add(separator);
                        }

                        rbtEdition_Marqueurs.DropDownItems.Add(vbtClick);
                        // Value carries the marker number, which
                        // Configuration_Menu_Checker_Marqueurs reads back to test the current
                        // task.
                        vbtClick.Click += rbtMarqueur_Click;
                    }
                }
            }
        }

        /// <summary>
        /// Marks each marker button for the task currently selected in the Gantt: a check image
        /// when the marker is active on that task, a blank image otherwise. Does nothing without a
        /// Gantt form or a selected task.
        /// </summary>
        private void Configuration_Menu_Checker_Marqueurs()
        {
            if ((_frmGantt == null) || (_frmGantt.getCurrent_Tache == null))
            {
                return;
            }

            VSRibbonButton rbtMenu;
            long lngIdTache = _frmGantt.getCurrent_Tache.ID_TACHE;

            for (int intIndex = 0, loopTo = rbtEdition_Marqueurs.DropDownItems.Count - 1; intIndex <= loopTo; intIndex++)
            {
                // Separators are skipped; only marker buttons carry a marker number in Value.
                if ((rbtEdition_Marqueurs.DropDownItems[intIndex]).GetType() == typeof(VSRibbonButton))
                {
                    rbtMenu = (VSRibbonButton)rbtEdition_Marqueurs.DropDownItems[intIndex];
                    // The button Value was set from NUM_MARQUEUR when the dropdown was built and
                    // is converted to Int16 for the lookup.
                    if (_oPlanning.dsTache.TACHE_MARQUEUR.IsActif(lngIdTache, Convert.ToInt16(rbtMenu.Value)))
                    {
                        rbtMenu.SmallImage = (Image)Images.Check_16_bleu;
                        // An active marker is always enabled, so the user can see and remove it.
                        rbtMenu.Enabled = true;
                    }
                    else
                    {
                        // An inactive marker is disabled only in consultation mode for users
                        // without full rights; in other cases its Enabled state is left as it was.
                        // Both sides of the & are always evaluated.
                        if ((_oPlanning.ModeSaisie == eModeSaisie.Consultation) & (int)_oPlanning.Utilisateur_Courant.Niveau_Acces != (int)eNiveau.Tous_Droits)
                        {
                            rbtMenu.Enabled = false;
                        }
                        // A new empty 16 by 16 bitmap replaces the check image on each call.
                        rbtMenu.SmallImage = new Bitmap(16, 16);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the colour criteria combo. A list of top-level criteria is filled in a fixed
        /// order: resource group, resource, entities, scheduling data, task parameters, process
        /// information, then custom colour methods. Each criterion becomes a button, with dropdowns
        /// for its children. Finally the zone saved in the active display is selected, with a
        /// fallback to the resource colour.
        /// </summary>
        public void Configuration_Menu_Charger_Couleurs()
        {
            var tabCriteres = new List<claZoneDonneeItem>();

            claZoneDonneeItem zdiLigne = null;
            claZoneDonneeItem zdiSousLigne = null;
            claZoneDonneeItem zdiLigneParam = null;

            bool blnUODispoDefinie = false;

            string strMemeLabel = _oLocal.GetText(Asy.Id_Res, "_#0305", "Même") ?? "";

            rcbAffichage_Couleur.TextBoxText = string.Empty;

            // Both the combo and the traversal list are cleared before the planning check, so with
            // no planning they stay empty.
            rcbAffichage_Couleur.DropDownItems.Clear();
            _tab_cbo_Xgantt_Parcourir.Clear();

            if (_oPlanning == null)
            {
                return;
            }

            // Données Spécifiques Ressource
            if (_oPlanning.Mode_Service)
            {
                // The resource group entry is always added, so the criteria list is never empty
                // once this point is reached.
                zdiLigne = new claZoneDonneeItem("COD", "GROUPE_RESSOURCE", 1, 0, (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Label));
                tabCriteres.Add(zdiLigne);
            }
            else
            {
                zdiLigne = new claZoneDonneeItem("COD", "GROUPE_RESSOURCE", 1, 0, _oBag.Local.GetText(Asy.Id_Res, "_#0196", "Section"));
                tabCriteres.Add(zdiLigne);
            }

            string strTitreRessource;

            if (_oPlanning.Mode_Service)
            {
                strTitreRessource = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.LabelSingulier);
            }
            else
            {
                strTitreRessource = _oBag.Local.GetText(Asy.Id_Res, "_#3572", "Machine");
            }
            bool ressourceLigne = false;

            // Each of the ten resource parameter slots is offered only if its type is a
            // single-choice list. The type is read at registry key 16 + i - 1 (slot 1 gives 16,
            // slot 10 gives 25).
            for (int intIndex = 1; intIndex <= 10; intIndex++)
            {
                var intIndexFini = intIndex;
                var cleSysRegistre = (eCleSysRegistre_Ressource)(16 + intIndex - 1);
                if (claDataZoneParametrable.GetTypeZone
                    (
                        Convert.ToInt64(_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.RESSOURCE,
                            cleSysRegistre
                        ))) ==
                    eNumTypeZone.CHOIX_LISTE_SIMPLE)
                {
                    // The first qualifying slot creates a parent entry, whose first child points
                    // at the resource itself (parameter index 0). Example: if slots 2 and 5
                    // qualify, the children are the resource, slot 2, then slot 5.
                    if (!ressourceLigne)
                    {
                        ressourceLigne = true;
                        zdiLigne =
                            new claZoneDonneeItem(
                                "COD",
                                "RESSOURCE",
                                1,
                                0,
                                _oBag.Local.GetText(Asy.Id_Res, "_#3688", "Fiche")
                                  + " "
                                  + strTitreRessource);
                        tabCriteres.Add(zdiLigne);

                        zdiLigneParam =
                            new claZoneDonneeItem(
                                "COD",
                                "RESSOURCE",
                                1,
                                0,
                                strTitreRessource);

                        zdiLigne.SubItems.Add(zdiLigneParam);
                    }

                    // The slot's column label is read at key 6 + i - 1, so slot 1 uses key 6 and
                    // slot 10 uses key 15.
                    cleSysRegistre = (eCleSysRegistre_Ressource)(6 + intIndexFini - 1);
                    string columnLabel = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(
                              eChapitreSysRegistre.General,
                              eSousChapitreSysRegistre_General.RESSOURCE,
                              cleSysRegistre
                          );
                    zdiLigneParam = new claZoneDonneeItem(
                            "PARAM",
                            "RESSOURCE",
                            1,
                            intIndexFini,
                            columnLabel
                        );

                    zdiLigne.SubItems.Add(zdiLigneParam);
                }
            }

            // With no qualifying parameter the resource is a plain entry without children.
            if (!ressourceLigne)
            {
                zdiLigne = new claZoneDonneeItem("COD", "RESSOURCE", 1, 0, strTitreRessource);
                tabCriteres.Add(zdiLigne);
            }

            // Données entité
            foreach (dsConfigEntite0.CONFIG_ENTITERow rowEntite in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Select("", _oPlanning.dsConfigEntite.CONFIG_ENTITE.NUM_ENTITEColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
            {
                if ((rowEntite.RowState != DataRowState.Deleted) && (rowEntite.RowState != DataRowState.Detached))
                {
                    blnUODispoDefinie = false;
                    int intTry = 0;
                    bool blnLireBase;
                    // The entity number is read up to twice. If the first read throws, intTry
                    // becomes 1 and it is retried; if the second throws too, intTry reaches 2 and
                    // the entity is skipped entirely.
                    do
                    {
                        try
                        {
                            blnLireBase = true;
                            _ = rowEntite.NUM_ENTITE;
                        }
                        catch (System.Exception)
                        {
                            blnLireBase = false;
                            intTry = intTry + 1;
                        }
                    }
                    while ((!blnLireBase) && (intTry < 2));

                    if (blnLireBase)
                    {
                        // Same pattern as the resource slots, but each parameter's type and label
                        // come from the entity row itself.
                        for (int intI = 1; intI <= 10; intI++)
                        {
                            if (claDataZoneParametrable.GetTypeZone(rowEntite.get_TYPE_PARAM(intI)) == eNumTypeZone.CHOIX_LISTE_SIMPLE)
                            {
                                if (!blnUODispoDefinie)
                                {
                                    blnUODispoDefinie = true;
                                    zdiLigne = new claZoneDonneeItem("COD", "ENTITE", (int)rowEntite.NUM_ENTITE, 0, _oBag.Local.GetText(Asy.Id_Res, "_#3688", "Fiche") + " " + rowEntite.LABEL_ENTITE);
                                    tabCriteres.Add(zdiLigne);

                                    zdiLigneParam = new claZoneDonneeItem("COD", "ENTITE", (int)rowEntite.NUM_ENTITE, 0, rowEntite.LABEL_ENTITE);
                                    zdiLigne.SubItems.Add(zdiLigneParam);
                                }

                                zdiLigneParam = new claZoneDonneeItem("PARAM", "ENTITE", (int)rowEntite.NUM_ENTITE, intI, rowEntite.get_LABEL_PARAM(intI));
                                zdiLigne.SubItems.Add(zdiLigneParam);
                            }
                        }

                        // An entity with no single-choice parameter still appears, as a plain
                        // entry.
                        if (!blnUODispoDefinie)
                        {
                            zdiLigne = new claZoneDonneeItem("COD", "ENTITE", (int)rowEntite.NUM_ENTITE, 0, rowEntite.LABEL_ENTITE);
                            tabCriteres.Add(zdiLigne);
                        }
                    }
                }
            }

            // Données Spécifiques à la Planification
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                if (_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.Rows.Count > 0)
                {
                    zdiLigne = new claZoneDonneeItem(new claStrDonnee("UNITE_OEUVRE", 0, _oLocal.GetText(Asy.Id_Res, "_#1382", "Unité d'œuvre")));
                    tabCriteres.Add(zdiLigne);
                }

                if (_oPlanning.dsActivite.ACTIVITE.Rows.Count > 0)
                {
                    zdiLigne = new claZoneDonneeItem(new claStrDonnee("OPERATION", 0, _oLocal.GetText(Asy.Id_Res, "_#1328", "Opération")));
                    tabCriteres.Add(zdiLigne);
                }

                foreach (dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow rowTechnique in _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows)
                {
                    if (rowTechnique.RowState != DataRowState.Deleted)
                    {
                        zdiLigne = new claZoneDonneeItem("COD", "ELEMENT_TECHNIQUE", (int)rowTechnique.NUM_ELEMENT_TECHNIQUE, 0, rowTechnique.LABEL_ELEMENT_TECHNIQUE);
                        tabCriteres.Add(zdiLigne);
                    }
                }
            }

            // Données Spécifiques à la tâche
            string strTitreTache = "" + _oBag.Local.GetText(Asy.Id_Res, "_#3689", "Information sur la tâche");
            bool blnTacheDefinie = false;

            // Task parameter types sit at registry keys 13 to 22, one per slot; the parent entry
            // is created at the first single-choice slot.
            for (int intIndex = 1; intIndex <= 10; intIndex++)
            {
                eCleSysRegistre_Taches intIndexTache = (eCleSysRegistre_Taches)(13 + intIndex - 1); // 13 - 22
                if (claDataZoneParametrable.GetTypeZone(
                        Convert.ToInt64(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, intIndexTache))) ==
                    eNumTypeZone.CHOIX_LISTE_SIMPLE)
                {
                    if (!blnTacheDefinie)
                    {
                        blnTacheDefinie = true;
                        zdiLigne = new claZoneDonneeItem("PARAM", "TACHE", 0, 0, strTitreTache);
                        tabCriteres.Add(zdiLigne);
                    }

                    // The same slot's label is read at keys 0 to 9, so slot 1 uses key 0 and slot
                    // 10 uses key 9.
                    intIndexTache = (eCleSysRegistre_Taches)(intIndex - 1); // 0 - 9
                    string columnLabel = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(
                            eChapitreSysRegistre.General,
                            eSousChapitreSysRegistre_General.Taches,
                            intIndexTache
                        );
                    zdiLigneParam = new claZoneDonneeItem("PARAM", "TACHE", 0, intIndex, columnLabel);
                    zdiLigne.SubItems.Add(zdiLigneParam);
                }
            }
            // Données Spécifiques à l'informations process
            strTitreTache = "" + _oBag.Local.GetText(Asy.Id_Res, "_#3662", "Informations process");
            // The flag is reused for the single process information parent shared by all process
            // rows.
            blnTacheDefinie = false;

            // This builds three levels: one shared parent created at the first qualifying
            // parameter of any row, one child per row that has single-choice parameters, and that
            // row's parameters as grandchildren. The parent keeps the first qualifying row's
            // number.
            foreach (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow rowInfoProcess in _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows)
            {
                if (rowInfoProcess.RowState != DataRowState.Deleted)
                {
                    bool blnInfoTitre = false;

                    for (int intIndex = 1; intIndex <= 10; intIndex++)
                    {
                        if (claDataZoneParametrable.GetTypeZone(rowInfoProcess.get_TYPE_PARAM(intIndex)) == eNumTypeZone.CHOIX_LISTE_SIMPLE)
                        {
                            if (!blnTacheDefinie)
                            {
                                blnTacheDefinie = true;
                                zdiLigne = new claZoneDonneeItem("PARAM", "INFO_PROCESS", rowInfoProcess.NUM_INFO_PROCESS, 0, $"{strTitreTache}");
                                tabCriteres.Add(zdiLigne);
                            }

                            if (!blnInfoTitre)
                            {
                                blnInfoTitre = true;
                                // strTitreTache is overwritten with the row label only after the
                                // shared parent has taken the generic title, so the parent's label
                                // is unaffected.
                                strTitreTache = rowInfoProcess.LABEL_INFO_PROCESS;
                                zdiLigneParam = new claZoneDonneeItem("PARAM", "INFO_PROCESS", rowInfoProcess.NUM_INFO_PROCESS, 0, strTitreTache);
                                zdiLigne.SubItems.Add(zdiLigneParam);
                            }

                            zdiSousLigne = new claZoneDonneeItem("PARAM", "INFO_PROCESS", rowInfoProcess.NUM_INFO_PROCESS, intIndex, rowInfoProcess.get_LABEL_PARAM(intIndex));
                            // zdiLigneParam here is always the current row's child, because
                            // blnInfoTitre resets for each row.
                            zdiLigneParam.SubItems.Add(zdiSousLigne);
                        }
                    }
                }
            }

            // Méthodes de calcul spécifiques personalisées dans la couleur
            bool blnTitremethode_personalises = false;
            // Only colour-type methods that are loaded and active are listed, grouped under one
            // parent whose children carry the method identifier.
            foreach (claAppGestionMethodeCalcul methode_personalises in _oPlanning.MethodesCalculPlanning.FindByType(eTypeMethodeCalcul.Couleur))
            {
                if (methode_personalises != null && methode_personalises.EstCharger && methode_personalises.Actif)
                {
                    strTitreTache = _oBag.Local.GetText(Asy.Id_Res, "_#3690", "Couleurs personalisées ");
                    if (!blnTitremethode_personalises)
                    {
                        blnTitremethode_personalises = true;
                        zdiLigne = new claZoneDonneeItem("ID", "METHODE_CALCUL", 0, 0, strTitreTache);
                        tabCriteres.Add(zdiLigne);
                    }

                    zdiLigneParam = new claZoneDonneeItem("ID", "METHODE_CALCUL", methode_personalises.Identifiant, 0, methode_personalises.Libelle);
                    zdiLigne.SubItems.Add(zdiLigneParam);
                }
            }

            // Si non trouvé, par défaut la derniere ligne est la ligne active affecter dans les couleurs
            _tab_cbo_Xgantt_Parcourir.Add(zdiLigne);

            if (tabCriteres.Count == 0)
            {
                zdiLigne = new claZoneDonneeItem(new claStrDonnee("AUCUN", 0, _oLocal.GetText(Asy.Id_Res, "_#2114", "Aucune donnée activée")));
                tabCriteres.Add(zdiLigne);
            }

            // Each top-level criterion becomes a button labelled and valued from its data zone;
            // entries with children get nested dropdowns.
            foreach (claZoneDonneeItem zdItem in tabCriteres)
            {
                zdiLigne = zdItem;
                var vbtMenu = new VSRibbonButton(zdiLigne.ZoneDonnee.Libelle);
                vbtMenu.Value = zdiLigne.ZoneDonnee.Key;

                // Titre Principal
                switch (zdiLigne.ZoneDonnee.TypeDonnee ?? "")
                {

                    case var @case when string.Equals(@case, "ACTIVITE", StringComparison.CurrentCultureIgnoreCase):
                    case var case1 when string.Equals(case1, "OPERATION", StringComparison.CurrentCultureIgnoreCase):
                        {
                            vbtMenu.SmallImage = Images.Box_Yellow16;
                            break;
                        }

                    case var case2 when string.Equals(case2, "DONNEE_REF", StringComparison.CurrentCultureIgnoreCase):
                    case var case3 when string.Equals(case3, "ENTITE", StringComparison.CurrentCultureIgnoreCase):
                        {
                            vbtMenu.SmallImage = Images.Box_Green2_16;
                            break;
                        }

                    case var case4 when string.Equals(case4, "ELEMENT_TECHNIQUE", StringComparison.CurrentCultureIgnoreCase):
                        {
                            vbtMenu.SmallImage = Images.Box_Orange16;
                            break;
                        }

                    case var case5 when string.Equals(case5, "GROUPE_RESSOURCE", StringComparison.CurrentCultureIgnoreCase):
                        {
                            vbtMenu.SmallImage = Images.Box_Blue16;
                            break;
                        }

                    case var case6 when string.Equals(case6, "INFO_PROCESS", StringComparison.CurrentCultureIgnoreCase):
                        {
                            vbtMenu.SmallImage = Images.Box_Green2_16;
                            break;
                        }

                    case var case7 when string.Equals(case7, "MARQUEUR", StringComparison.CurrentCultureIgnoreCase):
                        break;

                    case var case10 when string.Equals(case10, "RESSOURCE", StringComparison.CurrentCultureIgnoreCase):
                        {
                            vbtMenu.SmallImage = Images.Box_Blue2_16;
                            break;
                        }

                    case var case11 when string.Equals(case11, "TACHE", StringComparison.CurrentCultureIgnoreCase):
                        break;

                    case var case12 when string.Equals(case12, "UNITE_OEUVRE", StringComparison.CurrentCultureIgnoreCase):
                        {
                            vbtMenu.SmallImage = Images.Box_Grey16;
                            break;
                        }
                }

                // A childless entry gets the Normal style; the helper below would give the same
                // result, so the test only avoids the call.
                if (zdiLigne.SubItems.Count == 0)
                {
                    vbtMenu.Style = VSRibbonButtonStyle.Normal;
                }
                else
                {
                    f_Add_Item_Combo_Affichage(ref vbtMenu, zdiLigne);
                }

                rcbAffichage_Couleur.DropDownItems.Add(vbtMenu);
            }

            if (_frmGantt != null)
            {
                // Restores the colour zone saved in the active display record; a null or empty
                // selection afterwards triggers the fallback.
                rcbAffichage_Couleur.SelectedValue = _frmGantt.FormStatus.AffichageActif.Enregistrement.ZONE_COULEUR_TACHE;
                if (rcbAffichage_Couleur.SelectedValue == null
                    || rcbAffichage_Couleur.SelectedValue as string == "")
                {
                    // The warning is shown at most once, because _blnAlerteCouleur is set after
                    // the first fallback and is not reset in this method.
                    if (!_blnAlerteCouleur)
                    {
                        bool arrierePlanActif = false;
                        // A visible progress display is stopped while the modal box is open, then
                        // restarted at 25 with an interface preparation message.
                        if (_oBag.Progression.Visible)
                        {
                            _oBag.Progression.Stop();
                            arrierePlanActif = true;
                        }

                        MessageBox.Show(
                            this,
                            _oBag.Local.GetText(Asy.Id_Res, "_#3304", "La couleur utilisée par le mode d'affichage, pour la colorisation des tâches, n'est plus valide%/La couleur de la ressource sera utilisée à la place"),
                            "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information
                        );

                        if (arrierePlanActif)
                        {

                            _oBag.Progression.Start();
                            _oBag.Progression.ModifierProgression1(25, _oLocal.GetText(Asy.Id_Res, "_#2119", "Préparation de l'interface"));
                        }
                    }

                    // The fallback selects the resource colour key whether or not the warning was
                    // shown.
                    rcbAffichage_Couleur.SelectedValue = "COD_RESSOURCE";
                    _blnAlerteCouleur = true;
                }
            }
        }

        /// <summary>
        /// Turns a criteria tree node into a button: a childless node stays Normal, otherwise the
        /// button becomes an automatic dropdown. Each child is converted by the same method before
        /// it is added, so the depth of the buttons follows the depth of the tree, up to three
        /// levels for process information.
        /// </summary>
        private void f_Add_Item_Combo_Affichage(ref VSRibbonButton p_rbt, claZoneDonneeItem p_Item)
        {
            if (p_Item.SubItems.Count == 0)
            {
                p_rbt.Style = VSRibbonButtonStyle.Normal;
                return;
            }

            p_rbt.Style = VSRibbonButtonStyle.DropDown;
            p_rbt.ShowDropDownAutomatique = true;
            VSRibbonButton vbtSousMenu;

            foreach (claZoneDonneeItem oZoneItem in p_Item.SubItems)
            {
                vbtSousMenu = new VSRibbonButton(oZoneItem.ZoneDonnee.Libelle);
                vbtSousMenu.Value = oZoneItem.ZoneDonnee.Key;
                vbtSousMenu.Style = VSRibbonButtonStyle.Normal;

                f_Add_Item_Combo_Affichage(ref vbtSousMenu, oZoneItem);
                p_rbt.DropDownItems.Add(vbtSousMenu);
            }
        }
        /// <summary>
        /// Copies the display flags of a Gantt form status onto the ribbon checkboxes, then limits
        /// two of them by what the active display record allows. Does nothing for a null status.
        /// </summary>
        public void Configuration_Menu_Affichage_Options(ref VelneTro.claGanttFormStatus p_FormStatus)
        {
            if (p_FormStatus is null)
            {
                return;
            }
            rckAffichage_Temps_Condenser.Checked = p_FormStatus.Echelle_Condensee;
            rckAffichage_Liens_Directs.Checked = p_FormStatus.AffichageLiensDirects;
            rckAffichage_Messages_Alerte.Checked = p_FormStatus.AffichageAlerte;
            rckAffichage_Vue_Globale.Checked = p_FormStatus.AffichageVueGlobale;
            // The checkbox means "include tasks to schedule", so it shows the inverse of the
            // exclusion flag.
            rckAffichage_Select_A_Planifier.Checked = !p_FormStatus.AffichageExclusionAPlanifier;
            // The Enabled states are changed only when an active display record exists and is
            // neither deleted nor detached; the mask test is 0 only when neither state bit is set.
            if (_frmGantt is not null && _frmGantt.FormStatus is not null && _frmGantt.FormStatus.AffichageActif is not null && _frmGantt.FormStatus.AffichageActif.Enregistrement is not null
                && (_frmGantt.FormStatus.AffichageActif.Enregistrement.RowState & (DataRowState.Deleted | DataRowState.Detached)) == 0)
            {
                rckAffichage_Select_A_Planifier.Enabled = _frmGantt.FormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_A_PLANIFIER;

                rckAffichage_Messages_Alerte.Enabled = _frmGantt.FormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_ALERTE;

                // When the display forbids alerts, both the checkbox and the passed status are
                // cleared, so the status keeps what the ribbon shows.
                if (!_frmGantt.FormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_ALERTE)
                {
                    rckAffichage_Messages_Alerte.Checked = false;
                    p_FormStatus.AffichageAlerte = false;
                }

            }
        }
    }
}
