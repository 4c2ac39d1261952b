/*
 * Builds the "move to machine" choices for the selected Gantt task or tasks, then fills either a
 * ribbon drop-down button or a context menu with them. MenusRibbonsDeplacerVers_Configurer gathers
 * candidate resources into a list sorted by resource order. It keeps those shared by the marked
 * tasks and flags whether each is in the same family as the task's current activity resource. It
 * then passes the list to the ribbon builder or the popup builder, chosen by the menu object's
 * runtime type. Each clickable item carries its resource code in Tag, which the two click handlers
 * pass to Action_Nodes_Deplacer_vers_Machine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using DirectPlanning.Langue;
using DirectPlanning.Tools;
using DirectPlanning.WinLayer.My.Resources;

namespace DirectPlanning.WinLayer
{
    public partial class frmGanttXGantt
    {
        /// <summary>
        /// Collects the machines a task can move to and configures p_menuConfigurer, which must be
        /// exactly a RibbonButton or a ContextMenuStrip; any other type gets no menu. With
        /// p_PlusieursNoeuds the marked nodes are used; otherwise only p_Id_Tache is used, and 0
        /// means the current node. p_blnAddHandlers is passed through to the builders.
        /// </summary>
        public void MenusRibbonsDeplacerVers_Configurer(ref object p_menuConfigurer, bool p_PlusieursNoeuds = true, int p_Id_Tache = 0, bool p_blnAddHandlers = true)
        {
            claAppGestionTache m_oTache = null;
            // Final list handed to the builders; it is filled from m_ListTriee after filtering, or
            // directly with a placeholder entry.
            var m_ValeursMachines = new List<sTacheMachinesCompatibles>();
            var m_oRes = new claAppGestionRessource(ref _oBag, ref _oPlanning);
            var m_oActiviteRes = new claAppGestionActiviteRessource(ref _oBag, ref _oPlanning);
            // Candidates from every task, kept sorted by intOrdre; a machine compatible with three
            // marked tasks appears three times here, which the final filter relies on.
            var m_ListTriee = new List<sTacheMachinesCompatibles>();
            // Resource holder used only outside the scheduling module; it is opened read-only.
            var m_ClasseGlobale = new claAppGestionRessource(ref _oBag, ref _oPlanning);
            sTacheMachinesCompatibles m_Valeurs;

            string m_CodRessource = string.Empty;
            // Stays true while no marked task had its activity resource loaded; it then triggers
            // the placeholder entry after the loop.
            bool m_blnTest = true;
            m_ClasseGlobale.Lecture_Seule = true;

            if (p_PlusieursNoeuds)
            {
                // *************************************************
                // *
                // * plusieurs noeuds sélectionnés
                // *
                // *************************************************
                if (_NodeColMarked == null || _NodeColMarked.Count == 0) return;

                // Each marked node is loaded as a task; nodes whose task cannot be loaded are
                // skipped.
                foreach (VcNode i_Node in _NodeColMarked)
                {
                    // Overwritten with the first marked node's ID on every pass, so the popup
                    // builder always works on the first marked task whatever the caller passed.
                    p_Id_Tache = Conversions.ToInteger(_NodeColMarked.FirstNode().ID);
                    if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(i_Node.ID), ref m_oTache))
                    {
                        // The first loaded task fixes the reference resource code that every other
                        // marked task must share.
                        if (string.IsNullOrEmpty(m_CodRessource))
                        {
                            m_CodRessource = m_oTache.Code_Ressource;
                        }
                        else if (string.Compare(m_CodRessource, m_oTache.Code_Ressource, true) != 0)
                        {
                            // Tasks on different machines: the menu is configured with
                            // m_ValeursMachines, which is still empty here, so the ribbon button
                            // is disabled. In module planning the popup parent item is disabled as
                            // well. The method then returns without building the candidate list.
                            if (p_menuConfigurer.GetType() == typeof(RibbonButton))
                            {
                                var menuConfigurerTemp = (RibbonButton)p_menuConfigurer;
                                ConfigureMenuDeplacementMachineRibbon(ref menuConfigurerTemp, m_ValeursMachines, p_blnAddHandlers);
                                p_menuConfigurer = menuConfigurerTemp;
                            }
                            else if (p_menuConfigurer.GetType() == typeof(ContextMenuStrip))
                            {
                                var menuConfigurerTemp = (ContextMenuStrip)p_menuConfigurer;
                                MenusPopup_Deplacement_Machine_Configurer(ref menuConfigurerTemp, m_ValeursMachines, p_Id_Tache, p_blnAddHandlers);
                                p_menuConfigurer = menuConfigurerTemp;
                            }
                            
                            // Releases the loaded task before leaving early.
                            m_oTache.Decharger();
                            return;
                        }

                        if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                        {
                            // Only tasks whose activity has activity-resource records and is
                            // loaded contribute candidates.
                            if (!Information.IsNothing(m_oTache.Activite.ActiviteRessource.Enregistrements) && m_oTache.Activite.EstCharger)
                            {
                                // Loads the activity-resource record of the task's current
                                // machine; its family ID is the reference for Famille_Identique
                                // below.
                                if (m_oActiviteRes.Charger(m_oTache.Activite.Enregistrement.COD_ACTIVITE, m_oTache.Code_Ressource))
                                {
                                    // At least one task has an activity resource, so no
                                    // placeholder is added after the loop.
                                    m_blnTest = false;
                                    DirectPlanning.dsActiviteRessource0.ACTIVITE_RESSOURCERow[] enumerable = m_oTache.Activite.ActiviteRessource.Enregistrements;
                                    // Boucle sur toutes les ressources compatibles à l'activité
                                    foreach (DirectPlanning.dsActiviteRessource0.ACTIVITE_RESSOURCERow tmpActiviteRes0 in enumerable)
                                    {
                                        // Rows whose resource cannot be loaded are silently
                                        // skipped.
                                        if (claAppGestionRessource.Factory(ref _oPlanning, tmpActiviteRes0.COD_RESSOURCE, ref m_oRes, false))
                                        {
                                            // Alimentation de la collection
                                            m_Valeurs = new sTacheMachinesCompatibles();
                                            m_Valeurs = new sTacheMachinesCompatibles();
                                            {
                                                ref var withBlock1 = ref m_Valeurs;
                                                withBlock1.Cod_Ressource = tmpActiviteRes0.COD_RESSOURCE;
                                                withBlock1.intOrdre = m_oRes.Ordre;
                                                withBlock1.Lib_Ressource = m_oRes.Libelle;
                                                // True when this compatible machine belongs to the
                                                // same activity family as the task's current
                                                // machine; such machines are listed above the
                                                // separator in the menus.
                                                withBlock1.Famille_Identique = tmpActiviteRes0.ID_ACTIVITE_FAMILLE_RESSOURCE == m_oActiviteRes.Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE;
                                            }
                                            // Sorted insert: the new entry goes before the first
                                            // entry with a larger order. With orders [1, 3, 5] and
                                            // a new order 3, it lands at index 2, after the
                                            // existing 3, so equal orders keep arrival order.
                                            bool blnNotAdd = false;
                                            // The bound is taken before the loop; the insert
                                            // changes Count, but the loop breaks right after it.
                                            var loopTo = m_ListTriee.Count - 1;
                                            for (int m_I = 0; m_I <= loopTo; m_I++)
                                            {
                                                if (m_ListTriee[m_I].intOrdre > m_oRes.Ordre)
                                                {
                                                    m_ListTriee.Insert(m_I, m_Valeurs);
                                                    blnNotAdd = true;
                                                    break;
                                                }
                                            }

                                            // No larger order was found, for example a new order 7
                                            // against [1, 3, 5], so the entry is appended.
                                            if (!blnNotAdd)
                                                m_ListTriee.Add(m_Valeurs);
                                        }
                                    }
                                }

                                // Released once per task, after all of that task's activity rows
                                // are processed.
                                m_oActiviteRes.Decharger();
                            }
                        }
                    }
                }

                // Placeholder for tasks without any activity resource: it uses the shared resource
                // code and a localized label. It goes straight into m_ValeursMachines, so it
                // bypasses the count filter below.
                if (m_blnTest)
                {
                    m_Valeurs = new sTacheMachinesCompatibles();
                    {
                        ref var withBlock2 = ref m_Valeurs;
                        withBlock2.Cod_Ressource = m_CodRessource;
                        withBlock2.Famille_Identique = true;
                        // Localized text looked up by key, with the French wording as default; the
                        // result is cloned and converted to string.
                        withBlock2.Lib_Ressource = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2751", "Aucune opération associée à la tâche").Clone());
                        withBlock2.Position = true;
                    }
                    m_ValeursMachines.Add(m_Valeurs);
                }
            }
            else
            {
                // *************************************************
                // *
                // * Un noeud sélectionné càd le Node courant
                // *
                // *************************************************
                
                if (Conversions.ToBoolean(p_Id_Tache == 0 && Conversions.ToBoolean(Node_Valide(ref _NodeCurr))))
                    p_Id_Tache = Conversions.ToInteger(_NodeCurr.ID);
                
                // With no valid task ID nothing is collected, and the menu is still configured
                // below with an empty list.
                if (p_Id_Tache > 0)
                {
                    // Loads the single task whose ID was passed in or taken from the current node.
                    if (claAppGestionTache.Factory(ref _oPlanning, p_Id_Tache, ref m_oTache))
                    {
                        // m_CodRessource is still empty here, so it takes the current task's
                        // resource code.
                        if (string.IsNullOrEmpty(m_CodRessource))
                        {
                            m_CodRessource = m_oTache.Code_Ressource;
                        }
                        else if (string.Compare(m_CodRessource, m_oTache.Code_Ressource, true) != 0)
                        {
                            if (p_menuConfigurer.GetType() == typeof(RibbonButton))
                            {
                                var menuConfigurerTemp = (RibbonButton)p_menuConfigurer;
                                ConfigureMenuDeplacementMachineRibbon(ref menuConfigurerTemp, m_ValeursMachines, p_blnAddHandlers);
                                p_menuConfigurer = menuConfigurerTemp;
                            }
                            else if (p_menuConfigurer.GetType() == typeof(ContextMenuStrip))
                            {
                                var menuConfigurerTemp = (ContextMenuStrip)p_menuConfigurer;
                                MenusPopup_Deplacement_Machine_Configurer(ref menuConfigurerTemp, m_ValeursMachines, p_Id_Tache, p_blnAddHandlers);
                                p_menuConfigurer = menuConfigurerTemp;
                            }
                            return;
                        }

                        if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                        {
                            // Unlike the multi-node path, this does not require the activity to be
                            // marked as loaded.
                            if (!Information.IsNothing(m_oTache.Activite.ActiviteRessource.Enregistrements) && m_oActiviteRes.Charger(m_oTache.Activite.Enregistrement.COD_ACTIVITE, m_oTache.Code_Ressource))
                            {
                                DirectPlanning.dsActiviteRessource0.ACTIVITE_RESSOURCERow[] enumerable = m_oTache.Activite.ActiviteRessource.Enregistrements;
                                // Boucle sur toutes les ressources compatibles à l'activité
                                foreach (DirectPlanning.dsActiviteRessource0.ACTIVITE_RESSOURCERow tmpActiviteRes1 in enumerable)
                                {
                                    // Rows whose resource cannot be loaded add nothing, though the
                                    // unloads below still run for them.
                                    if (claAppGestionRessource.Factory(ref _oPlanning, tmpActiviteRes1.COD_RESSOURCE, ref m_oRes, false))
                                    {
                                        // Alimentation de la collection
                                        {
                                            m_Valeurs = new sTacheMachinesCompatibles();
                                            m_Valeurs = new sTacheMachinesCompatibles();
                                            ref var withBlock3 = ref m_Valeurs;
                                            withBlock3.Cod_Ressource = tmpActiviteRes1.COD_RESSOURCE;
                                            withBlock3.intOrdre = m_oRes.Ordre;
                                            withBlock3.Lib_Ressource = m_oRes.Libelle;
                                            withBlock3.Famille_Identique = tmpActiviteRes1.ID_ACTIVITE_FAMILLE_RESSOURCE == m_oActiviteRes.Enregistrement.ID_ACTIVITE_FAMILLE_RESSOURCE;
                                        }
                                        bool blnNotAdd = false;
                                        var loopTo = m_ListTriee.Count - 1;
                                        for (int m_I = 0; m_I <= loopTo; m_I++)
                                        {
                                            if (m_ListTriee[m_I].intOrdre > m_oRes.Ordre)
                                            {
                                                m_ListTriee.Insert(m_I, m_Valeurs);
                                                blnNotAdd = true;
                                                break;
                                            }
                                        }

                                        if (!blnNotAdd)
                                            m_ListTriee.Add(m_Valeurs);
                                    }

                                    // Both resource holders are unloaded after every activity row,
                                    // loaded or not.
                                    m_oRes.Decharger();
                                    m_ClasseGlobale.Decharger();
                                }

                                // Released after all of the task's activity rows are processed.
                                m_oActiviteRes.Decharger();
                            }
                            else if (!p_PlusieursNoeuds)
                            {
                                // Placeholder when the activity has no resource records or the
                                // current machine's record cannot be loaded; p_PlusieursNoeuds is
                                // always false in this branch.
                                m_Valeurs = new sTacheMachinesCompatibles();
                                {
                                    ref var withBlock4 = ref m_Valeurs;
                                    withBlock4.Cod_Ressource = m_CodRessource;
                                    withBlock4.Famille_Identique = true;
                                    withBlock4.Lib_Ressource = Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#2751", "Aucune opération associée à la tâche").Clone());
                                    withBlock4.Position = true;
                                }
                                m_ValeursMachines.Add(m_Valeurs);
                            }
                        }
                    }
                }
            }

            // Planning hors module
            if (!(_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement))
            {
                // Outside the scheduling module, everything gathered so far, including any
                // placeholder, is dropped; candidates are all resources instead.
                m_ValeursMachines.Clear();

                // All current resource rows sorted by ORDRE; the group rows on the next line are
                // sorted the same way.
                var m_Ressources = (DirectPlanning.dsRessource0.RESSOURCERow[])((DataTable)_oPlanning.dsRessource.RESSOURCE).Select("", _oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows);
                var m_Familles = ((DataTable)_oPlanning.dsRessource.GROUPE_RESSOURCE).Select("", _oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows);
                // Resources are visited family by family, so a resource whose group code matches
                // no group row is never offered.
                for (int m_J = 0; m_J < m_Familles.Length; m_J++)
                {
                    DirectPlanning.dsRessource0.GROUPE_RESSOURCERow m_Famille = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow)m_Familles[m_J];

                    foreach (DirectPlanning.dsRessource0.RESSOURCERow m_Ress in m_Ressources)
                    {
                        if (string.Compare(m_Famille.COD_GROUPE_RESSOURCE, m_Ress.COD_GROUPE_RESSOURCE, true) == 0)
                        {
                            if (claAppGestionRessource.Factory(ref _oPlanning, m_Ress.COD_RESSOURCE, ref m_ClasseGlobale, false))
                            {
                                // Alimentation de la collection
                                m_Valeurs = new sTacheMachinesCompatibles();
                                {
                                    ref var withBlock5 = ref m_Valeurs;
                                    withBlock5.Cod_Ressource = m_Ress.COD_RESSOURCE;
                                    withBlock5.intOrdre = m_ClasseGlobale.Ordre;
                                    withBlock5.Lib_Ressource = m_ClasseGlobale.Libelle;
                                    // Outside the module every resource counts as same family, so
                                    // all of them appear above the separator.
                                    withBlock5.Famille_Identique = true;
                                }
                                bool blnNotAdd = false;
                                var loopTo = m_ListTriee.Count - 1;
                                // The sorted insert reorders by resource order across families;
                                // families only decide the order among equal resource orders.
                                for (int m_I = 0; m_I <= loopTo; m_I++)
                                {
                                    if (m_ListTriee[m_I].intOrdre > m_ClasseGlobale.Ordre)
                                    {
                                        m_ListTriee.Insert(m_I, m_Valeurs);
                                        blnNotAdd = true;
                                        break;
                                    }
                                }

                                if (!blnNotAdd)
                                    m_ListTriee.Add(m_Valeurs);
                            }
                        }
                    }
                }
            }

            // When _NodeColMarked is null, the filter is skipped and m_ValeursMachines keeps only
            // what it already holds, the placeholder or nothing.
            List<sTacheMachinesCompatibles> m_List = new List<sTacheMachinesCompatibles>();
            if (_NodeColMarked != null)
            {
                foreach (sTacheMachinesCompatibles p_Entree in m_ListTriee)
                {
                    m_List.Clear();
                    var localp_Entree = p_Entree;
                    // Collects every copy of this resource, one per task that listed it; codes are
                    // compared with ==, which is case-sensitive unlike most comparisons here.
                    m_List = m_ListTriee.FindAll(e => localp_Entree.Cod_Ressource == e.Cod_Ressource);
                    // `&` binds tighter than `|`, so an entry is kept when its resource occurs
                    // once per marked node, or exactly once in single-node mode or outside module
                    // mode. With three marked tasks, a machine listed three times is compatible
                    // with all of them and is kept. One listed twice is dropped.
                    if (m_List.Count == _NodeColMarked.Count | m_List.Count == 1 & (!p_PlusieursNoeuds | _oPlanning.Type_Planning != eTypePlanning.eOrdonnancement))
                    {
                        // Position is true only if the machine is same-family for every task. Each
                        // copy of a resource reaches this point, and Contains skips an entry equal
                        // to one already added.
                        localp_Entree.Position = m_List.TrueForAll(e => e.Famille_Identique);
                        if (!m_ValeursMachines.Contains(localp_Entree))
                            m_ValeursMachines.Add(localp_Entree);
                    }
                }
            }

            // Exact type comparison: a class derived from either menu type matches neither branch.
            if (p_menuConfigurer.GetType() == typeof(RibbonButton))
            {
                var menuConfigurerTemp = (RibbonButton)p_menuConfigurer;
                ConfigureMenuDeplacementMachineRibbon(ref menuConfigurerTemp, m_ValeursMachines, p_blnAddHandlers);
                p_menuConfigurer = menuConfigurerTemp;
            }
            else if (p_menuConfigurer.GetType() == typeof(ContextMenuStrip))
            {
                var menuConfigurerTemp = (ContextMenuStrip)p_menuConfigurer;
                MenusPopup_Deplacement_Machine_Configurer(ref menuConfigurerTemp, m_ValeursMachines, p_Id_Tache, p_blnAddHandlers);
                p_menuConfigurer = menuConfigurerTemp;
            }

            // The builders have already turned the list into menu items, so it is emptied once
            // they return.
            m_ValeursMachines.Clear();
            m_List.Clear();
        }

        // ################################################################################################
        // 
        // fonctions communes service
        // 
        // ################################################################################################
        private void ConfigureMenuDeplacementMachineRibbon(ref RibbonButton p_rbtEditionDeplacer, List<sTacheMachinesCompatibles> p_MachinesCompatibles, bool p_blnAddHandlers = true)
        {
            // Rebuilds the ribbon button's drop-down: the current machine comes first, disabled,
            // followed by same-family machines, a separator, then the rest.
            RibbonButton item;
            sTacheMachinesCompatibles m_Valeurs;
            string m_CodFamille = string.Empty;
            // Closes the drop-down if it is open before its items are replaced.
            p_rbtEditionDeplacer.CloseDropDown();

            // ************************************************************
            // Configure le menu avec tous les résultats
            // ************************************************************
            if (p_blnAddHandlers)
            {
                // Detaches the click handler from the old buttons only in the mode where new
                // handlers are attached, since those buttons are about to be discarded.
                foreach (var tmpRibbonItems in p_rbtEditionDeplacer.DropDownItems)
                {
                    if (tmpRibbonItems is RibbonButton)
                    {
                        tmpRibbonItems.Click -= this.rbtDeplacerMachine_Click;
                    }
                }
            }

            p_rbtEditionDeplacer.DropDownItems.Clear();

            // No candidates leaves the button disabled and empty.
            if (p_MachinesCompatibles.Count == 0)
                p_rbtEditionDeplacer.Enabled = false;
            else
            {
                p_rbtEditionDeplacer.Enabled = true;
                f_Selection_Premiere_Tache_Node(false);

                // Without a current task the button stays enabled but gets no items.
                if (this.getCurrent_Tache != null)
                {
                    // Ajout de la l'item machine étant la même que celle de la tâche courante
                    m_Valeurs = p_MachinesCompatibles.Find(e => string.Compare(e.Cod_Ressource, getCurrent_Tache.COD_RESSOURCE, true) == 0);
                    // Find returns a default value when nothing matches, so a null Cod_Ressource
                    // means the current machine is not in the list.
                    if (m_Valeurs.Cod_Ressource != null)
                    {
                        // The current machine is shown for reference but disabled, and it gets no
                        // click handler or Tag.
                        item = new RibbonButton(m_Valeurs.Lib_Ressource);
                        item.Enabled = false;
                        p_rbtEditionDeplacer.DropDownItems.Add(item);
                    }

                    // Removes the entry from the caller's list, so the current machine does not
                    // reappear among the clickable items.
                    p_MachinesCompatibles.Remove(m_Valeurs);

                    // Ajout des machines compatibles à/aux opération(s)
                    if (!(_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement))
                    {
                        // Planning hors module
                        claAppGestionRessource m_oRessource = null;
                        // Outside the module each machine's group is loaded to find family
                        // boundaries. The first family gets no separator because m_CodFamille
                        // starts empty, and each later family change adds one.
                        foreach (var i_Valeurs in p_MachinesCompatibles.FindAll(e => e.Famille_Identique))
                        {
                            m_Valeurs = i_Valeurs;
                            if (claAppGestionRessource.Factory(ref _oPlanning, m_Valeurs.Cod_Ressource, ref m_oRessource, false))
                            {
                                if (string.Compare(m_CodFamille, m_oRessource.Enregistrement.COD_GROUPE_RESSOURCE, true) != 0)
                                {
                                    if (m_CodFamille.Trim().Length != 0)
                                        p_rbtEditionDeplacer.DropDownItems.Add(new RibbonSeparator());
                                }

                                m_CodFamille = m_oRessource.Enregistrement.COD_GROUPE_RESSOURCE;
                                item = new RibbonButton(m_Valeurs.Lib_Ressource);
                                if (p_blnAddHandlers)
                                    item.Click += this.rbtDeplacerMachine_Click;
                                // The resource code in Tag is what rbtDeplacerMachine_Click sends
                                // to the move action.
                                item.Tag = m_Valeurs.Cod_Ressource;
                                p_rbtEditionDeplacer.DropDownItems.Add(item);
                            }

                            m_oRessource.Decharger();
                        }

                        m_oRessource = null;
                    }
                    else
                    {
                        // In module planning, same-family machines are listed without family
                        // separators.
                        foreach (var i_Valeurs in p_MachinesCompatibles.FindAll(e => e.Famille_Identique))
                        {
                            m_Valeurs = i_Valeurs;

                            item = new RibbonButton(m_Valeurs.Lib_Ressource);
                            if (p_blnAddHandlers)
                                item.Click += this.rbtDeplacerMachine_Click;
                            item.Tag = m_Valeurs.Cod_Ressource;
                            p_rbtEditionDeplacer.DropDownItems.Add(item);
                        }
                    }

                    // On ajoute maintenant les machines non compatibles
                    p_rbtEditionDeplacer.DropDownItems.Add(new RibbonSeparator());
                    // Other-family machines follow the separator; the separator is added even when
                    // this list is empty.
                    foreach (var i_Valeurs in p_MachinesCompatibles.FindAll(e => !e.Famille_Identique))
                    {
                        m_Valeurs = i_Valeurs;

                        item = new RibbonButton(m_Valeurs.Lib_Ressource);
                        if (p_blnAddHandlers)
                            item.Click += this.rbtDeplacerMachine_Click;
                        item.Tag = m_Valeurs.Cod_Ressource;
                        p_rbtEditionDeplacer.DropDownItems.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Finds or creates the named "move to machine" item in the context menu and rebuilds its
        /// sub-items for task p_Id_Tache. In module planning these come from p_MachinesCompatibles;
        /// outside it they cover every resource, grouped by family.
        /// </summary>
        private void MenusPopup_Deplacement_Machine_Configurer(ref ContextMenuStrip p_MenuAjoutDeplacer, List<sTacheMachinesCompatibles> p_MachinesCompatibles, int p_Id_Tache, bool p_blnAddHandler = true)
        {
            // In the read-only input mode the menu is left exactly as it is.
            if (!(_oPlanning.ModeSaisie == eModeSaisie.Interdit_Modif))
            {
                sTacheMachinesCompatibles m_Valeurs;
                ToolStripMenuItem item;
                claAppGestionTache m_oTache = null;
                ToolStripMenuItem m_ParentItem = null;

                // ************************************************************
                // On recherche le menu "deplacer" s'il existe déjà, si oui, on le réutilise
                // ************************************************************
                foreach (ToolStripItem tmpItem in p_MenuAjoutDeplacer.Items)
                {
                    // Reusing the existing item by name keeps its place in the menu and avoids
                    // adding a duplicate on each call.
                    if (string.Compare(tmpItem.Name, "pop_Tache_Deplacer_Vers_Machine_Compatible", true) == 0)
                    {
                        m_ParentItem = (ToolStripMenuItem)tmpItem;
                        break;
                    }
                }

                // ************************************************************
                // Si le menu n'a jamais été configuré, on le crée
                // ************************************************************
                if (Information.IsNothing(m_ParentItem))
                {
                    // Outside the module the label's '%1' is filled with the machine wording read
                    // from the registry settings, obtained through a late-bound Clone call.
                    if (!(_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement))
                        m_ParentItem = new ToolStripMenuItem(_oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#1629", "Déplacer vers '%1'", Conversions.ToString(NewLateBinding.LateGet(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.RESSOURCE, eCleSysRegistre_Ressource.Libelle_Machine), null, "Clone", new object[0], null, null, null))), Images.move_ressource16);
                    else
                        m_ParentItem = new ToolStripMenuItem(Conversions.ToString(_oBag.Local.GetText(Conversions.ToInteger(Resources.ID_RES), "_#1628", "Déplacer vers machine compatible").Clone()), Images.move_ressource16);
                    // This name is what the search above matches on the next call.
                    m_ParentItem.Name = "pop_Tache_Deplacer_Vers_Machine_Compatible";
                    p_MenuAjoutDeplacer.Items.Add(m_ParentItem);
                }

                // Suppression de tous les sous menu
                m_ParentItem.DropDownItems.Clear();

                // If the task cannot be loaded, the sub-menu stays empty and its enabled state is
                // left as it was.
                if (claAppGestionTache.Factory(ref _oPlanning, p_Id_Tache, ref m_oTache))
                {
                    if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                    {
                        // No candidates disables the parent item, leaving it empty.
                        if (p_MachinesCompatibles.Count == 0)
                        {
                            m_ParentItem.Enabled = false;
                            return;
                        }

                        m_ParentItem.Enabled = true;

                        // Compared with ==, so a difference only in letter case is not treated as
                        // the current machine here, unlike in the ribbon builder.
                        m_Valeurs = p_MachinesCompatibles.Find(e => e.Cod_Ressource == m_oTache.Code_Ressource);
                        if (m_Valeurs.Cod_Ressource != null)
                        {
                            item = new ToolStripMenuItem(m_Valeurs.Lib_Ressource);
                            item.Enabled = false;
                            m_ParentItem.DropDownItems.Add(item);
                            // Removed from the caller's list so it is not offered again as a
                            // clickable target.
                            p_MachinesCompatibles.Remove(m_Valeurs);
                        }

                        // *******************************************
                        // Sous menu au niveau supérieur : machines déjà combinées avec l'activité à accomplir
                        // *******************************************
                        foreach (var i_Valeurs in p_MachinesCompatibles.FindAll(e => e.Famille_Identique))
                        {
                            m_Valeurs = i_Valeurs;

                            item = new ToolStripMenuItem(m_Valeurs.Lib_Ressource);
                            if (p_blnAddHandler)
                                item.Click += this.Pop_Tache_Deplacer_Click;
                            item.Tag = m_Valeurs.Cod_Ressource;
                            m_ParentItem.DropDownItems.Add(item);
                        }

                        // The separator between same-family and other machines is always added.
                        m_ParentItem.DropDownItems.Add(new ToolStripSeparator());

                        // *******************************************
                        // Sous menu au niveau inférieur
                        // *******************************************
                        foreach (var i_Valeurs in p_MachinesCompatibles.FindAll(e => !e.Famille_Identique))
                        {
                            m_Valeurs = i_Valeurs;

                            item = new ToolStripMenuItem(m_Valeurs.Lib_Ressource);
                            if (p_blnAddHandler)
                                item.Click += this.Pop_Tache_Deplacer_Click;
                            item.Tag = m_Valeurs.Cod_Ressource;
                            m_ParentItem.DropDownItems.Add(item);
                        }
                    }
                    else
                    {
                        // *******************************************
                        // Planning hors module
                        // Sous menu au niveau supérieur : tous les familles de machines
                        // Sous menu au niveau inférieur : les machines qui appartiennent aux 
                        // familles de machines, dont les machines compatibles
                        // *******************************************
                        var m_Familles = (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow[])((DataTable)this._oPlanning.dsRessource.GROUPE_RESSOURCE).Select("", this._oPlanning.dsRessource.GROUPE_RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows);
                        // Keeps the first family's code, since it is only assigned while empty or
                        // equal. With families A, B and C, A sets it, and B and C each get a
                        // separator before their machines.
                        string m_family = string.Empty;
                        foreach (DirectPlanning.dsRessource0.GROUPE_RESSOURCERow tmpFamily0 in m_Familles)
                        {
                            if (m_family.Trim().Length > 0 && string.Compare(m_family, tmpFamily0.COD_GROUPE_RESSOURCE, true) != 0)
                                m_ParentItem.DropDownItems.Add(new ToolStripSeparator());
                            else
                            {
                                m_family = tmpFamily0.COD_GROUPE_RESSOURCE;
                            }

                            // Each family's resources are selected by group code, sorted by ORDRE;
                            // single quotes are doubled for the filter expression, and a null code
                            // becomes an empty string.
                            var m_Ressources = (DirectPlanning.dsRessource0.RESSOURCERow[])((DataTable)this._oPlanning.dsRessource.RESSOURCE).Select(this._oPlanning.dsRessource.RESSOURCE.COD_GROUPE_RESSOURCEColumn.ColumnName + " = '" + (tmpFamily0.COD_GROUPE_RESSOURCE ?? string.Empty).Replace("'", "''") + "'", this._oPlanning.dsRessource.RESSOURCE.ORDREColumn.ColumnName, DataViewRowState.CurrentRows);
                            foreach (DirectPlanning.dsRessource0.RESSOURCERow tmpRes0 in m_Ressources)
                            {
                                item = new ToolStripMenuItem(tmpRes0.LIB_RESSOURCE);
                                if (p_blnAddHandler)
                                    item.Click += this.Pop_Tache_Deplacer_Click;
                                item.Tag = tmpRes0.COD_RESSOURCE;
                                // The task's current machine stays in its family's position but
                                // disabled.
                                if (string.Compare(tmpRes0.COD_RESSOURCE, m_oTache.Code_Ressource, true) == 0)
                                    item.Enabled = false;
                                m_ParentItem.DropDownItems.Add(item);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the resource code from the clicked ribbon button's Tag and moves the selected
        /// nodes to it.
        /// </summary>
        private void rbtDeplacerMachine_Click(object sender, EventArgs e)
        {
            Action_Nodes_Deplacer_vers_Machine(Conversions.ToString(((RibbonButton)sender).Tag));
        }

        private void Pop_Tache_Deplacer_Click(object sender, EventArgs e)
        {
            // Same move from a context menu item, followed by a refresh of the main form.
            Action_Nodes_Deplacer_vers_Machine(Conversions.ToString(((ToolStripMenuItem)sender).Tag));
            _frmMain.Refresh();
        }
    }
}
