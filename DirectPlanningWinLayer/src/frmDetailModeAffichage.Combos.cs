/*
 * Fills the choice lists of the display-mode form. Combos_Charger_Donnees rebuilds the data-zone
 * lists from the planning's registry and configuration tables: grouping, projection, task colour,
 * and one list per colour layer and per task-detail colour. Combos_Charger_Zones_Groupement and
 * Combos_Charger_Zones_Projection then build the sort and display zones (order number, code,
 * label) for the zone chosen in those lists. They take the zone labels from
 * Combos_Lire_Label_zones. Each loader keeps _CombosCharges false while it detaches, refills and
 * rebinds its combos, and sets it true only at the end. Combos_Tri_Agencer then locks the
 * sort-direction combo whenever the sort zone is the order number.
 */
namespace DirectPlanning.WinLayer {
    using System;
    
    
    public partial class frmDetailModeAffichage : frmDetailRoot {

        #region "Association des données aux combos"
        #region "Couleur Tache"
        /// <summary>
        /// A PARAM zone on the task itself: data number 0 and the parameter number given, as used
        /// for task colour parameters.
        /// </summary>
        private claZoneDonnee Combos_NewZone_Tache_Param(int p_Num_Param, string p_Label)
        {
            return new claZoneDonnee("PARAM", "TACHE", 0, p_Num_Param, p_Label);
        }
        /// <summary>
        /// A PARAM zone on a process info, identified by the info's number and the parameter
        /// number.
        /// </summary>
        private claZoneDonnee Combos_NewZone_InfoProcess_Param(int p_Num_InfoProcess, int p_Num_Param, string p_Label)
        {
            return new claZoneDonnee("PARAM", "INFO_PROCESS", p_Num_InfoProcess, p_Num_Param, p_Label);
        }
        /// <summary>
        /// An ID zone on a calculation method, with the method id as data number and no parameter.
        /// </summary>
        private claZoneDonnee Combos_NewZone_Methode_Calcul(int p_Num_Methode, string p_Label)
        {
            return new claZoneDonnee("ID", "METHODE_CALCUL", p_Num_Methode, 0, p_Label);
        }
        #endregion
        /// <summary>
        /// Every source is appended, in a fixed order, to the task colour list, to each layer
        /// colour list and to each task-detail colour list. Entities, technical elements, the
        /// resource group, the resource and operations also go to the grouping and projection
        /// lists. ARGB colour parameters, work units and custom-colour methods are offered only for
        /// colours.
        /// </summary>
        private void Combos_Charger_Donnees()
        {
            // Chargement de toutes les propositions de zones de données
            _CombosCharges = false;
            // The three combos are detached before their lists are emptied and rebound only once
            // the lists are complete.
            cbo_Donnee_Groupement.DataSource = null;
            cbo_Donnee_Projection.DataSource = null;
            cbo_Donnee_Couleur_Tache.DataSource = null;

            _tab_source_Groupement.Clear();
            _tab_source_Projection.Clear();
            _tab_source_Couleur_Tache.Clear();

            int v_IndexCouleur;

            // One new list per layer, from index 0 through Couche0_Traverse_Base inclusive,
            // replacing the previous lists rather than clearing them.
            for (int i = 0; i <= (int)eNumCouleurLayer.Couche0_Traverse_Base; i++)
            {
                _tab_source_Couleur_Layer[i] = new System.Collections.ArrayList();
            }
            for (int i = 0; i <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; i++)
            {
                _tab_source_Couleur_Detail_Tache[i] = new System.Collections.ArrayList();
            }
            string v_Prefixe_Origine = System.Convert.ToString(_oLocal.GetText(Asy.Id_Res, "_#3655", "Info. Tâche") + " : ");
            string v_Nom_Param;            

            // For task parameter i, the registry value under key 13 + i − 1 is converted to a
            // type, and only ARGB colour parameters are kept. Its label comes from key i − 1. For
            // example, i = 3 reads key 15 for the type and key 2 for the name, and the zone uses
            // parameter number 3.
            for (int i = 1; i <= 10; i++)
            {
                eCleSysRegistre_Taches e = (eCleSysRegistre_Taches)(13 + i - 1);
                if (DirectPlanning.claDataZoneParametrable.GetTypeZone(System.Convert.ToInt64(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomParamTacheOrigine, e))) == eNumTypeZone.Param_Couleur_ARGB)
                {
                    e = (eCleSysRegistre_Taches)(i - 1);
                    v_IndexCouleur = i;
                    v_Nom_Param = v_Prefixe_Origine + " > " + _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomParamTacheOrigine, e);
                    _tab_source_Couleur_Tache.Add(Combos_NewZone_Tache_Param(v_IndexCouleur, v_Nom_Param));

                    for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                    {
                        _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Tache_Param(v_IndexCouleur, v_Nom_Param));
                    }
                    for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                    {
                        _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Tache_Param(v_IndexCouleur, v_Nom_Param));
                    }
                }
            }

            // Entités
            foreach (DirectPlanning.dsConfigEntite0.CONFIG_ENTITERow v_Row_Entite in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Select("", _oPlanning.dsConfigEntite.CONFIG_ENTITE.NUM_ENTITEColumn.ColumnName + " ASC", System.Data.DataViewRowState.CurrentRows))
            {
                if (v_Row_Entite.RowState != System.Data.DataRowState.Deleted & v_Row_Entite.RowState != System.Data.DataRowState.Detached)
                {
                    // Each entity is offered in every list, then its ten parameters are scanned
                    // and those of ARGB colour type are added to the colour lists only, labelled
                    // "entity > parameter".
                    _tab_source_Groupement.Add(Combos_NewZone_Entite(v_Row_Entite.NUM_ENTITE, v_Row_Entite.LABEL_ENTITE));
                    _tab_source_Projection.Add(Combos_NewZone_Entite(v_Row_Entite.NUM_ENTITE, v_Row_Entite.LABEL_ENTITE));
                    _tab_source_Couleur_Tache.Add(Combos_NewZone_Entite(v_Row_Entite.NUM_ENTITE, v_Row_Entite.LABEL_ENTITE));

                    for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                    {
                        _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Entite(v_Row_Entite.NUM_ENTITE, v_Row_Entite.LABEL_ENTITE));
                    }
                    for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                    {
                        _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Entite(v_Row_Entite.NUM_ENTITE, v_Row_Entite.LABEL_ENTITE));
                    }

                    for (int i = 1; i <= 10; i++)
                    {
                        if (DirectPlanning.claDataZoneParametrable.GetTypeZone(v_Row_Entite.get_TYPE_PARAM(i)) == eNumTypeZone.Param_Couleur_ARGB)
                        {
                            v_IndexCouleur = i;
                            v_Nom_Param = v_Row_Entite.LABEL_ENTITE + " > " + v_Row_Entite.get_LABEL_PARAM(i);
                            _tab_source_Couleur_Tache.Add(Combos_NewZone_Entite_Param(v_Row_Entite.NUM_ENTITE, v_IndexCouleur, v_Nom_Param));

                            for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                            {
                                _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Entite_Param(v_Row_Entite.NUM_ENTITE, v_IndexCouleur, v_Nom_Param));
                            }
                            for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                            {
                                _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Entite_Param(v_Row_Entite.NUM_ENTITE, v_IndexCouleur, v_Nom_Param));
                            }
                        }
                    }
                }
            }
            // Elements Technique
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                foreach (DirectPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow v_Row_Element_Technique in _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows)
                {
                    if (v_Row_Element_Technique.RowState != System.Data.DataRowState.Deleted & v_Row_Element_Technique.RowState != System.Data.DataRowState.Detached)
                    {
                        _tab_source_Groupement.Add(Combos_NewZone_Element_Technique(v_Row_Element_Technique.NUM_ELEMENT_TECHNIQUE, v_Row_Element_Technique.LABEL_ELEMENT_TECHNIQUE));
                        _tab_source_Projection.Add(Combos_NewZone_Element_Technique(v_Row_Element_Technique.NUM_ELEMENT_TECHNIQUE, v_Row_Element_Technique.LABEL_ELEMENT_TECHNIQUE));
                        _tab_source_Couleur_Tache.Add(Combos_NewZone_Element_Technique(v_Row_Element_Technique.NUM_ELEMENT_TECHNIQUE, v_Row_Element_Technique.LABEL_ELEMENT_TECHNIQUE));

                        for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                        {
                            _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Element_Technique(v_Row_Element_Technique.NUM_ELEMENT_TECHNIQUE, v_Row_Element_Technique.LABEL_ELEMENT_TECHNIQUE));
                        }
                        for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                        {
                            _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Element_Technique(v_Row_Element_Technique.NUM_ELEMENT_TECHNIQUE, v_Row_Element_Technique.LABEL_ELEMENT_TECHNIQUE));
                        }                        
                    }
                }
            }
            // Processus
            v_Prefixe_Origine = System.Convert.ToString(_oLocal.GetText(Asy.Id_Res, "_#3656", "Info. Process") + " : ");
            // A process info contributes only its ARGB colour parameters, to the colour lists,
            // labelled with the process prefix, the info label and the parameter label.
            foreach (DirectPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESSRow v_Row_InfoProcess in _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows)
            {
                if (v_Row_InfoProcess.RowState != System.Data.DataRowState.Deleted & v_Row_InfoProcess.RowState != System.Data.DataRowState.Detached)
                {
                    // Contraintes
                    for (int i = 1; i <= 10; i++)
                    {
                        if (DirectPlanning.claDataZoneParametrable.GetTypeZone(v_Row_InfoProcess.get_TYPE_PARAM(i)) == eNumTypeZone.Param_Couleur_ARGB)
                        {
                            v_IndexCouleur = i;
                            v_Nom_Param = v_Prefixe_Origine + v_Row_InfoProcess.LABEL_INFO_PROCESS + " > " + v_Row_InfoProcess.get_LABEL_PARAM(i);
                            _tab_source_Couleur_Tache.Add(Combos_NewZone_InfoProcess_Param(v_Row_InfoProcess.NUM_INFO_PROCESS, v_IndexCouleur, v_Nom_Param));

                            for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                            {
                                _tab_source_Couleur_Layer[k].Add(Combos_NewZone_InfoProcess_Param(v_Row_InfoProcess.NUM_INFO_PROCESS, v_IndexCouleur, v_Nom_Param));
                            }
                            for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                            {
                                _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_InfoProcess_Param(v_Row_InfoProcess.NUM_INFO_PROCESS, v_IndexCouleur, v_Nom_Param));
                            }
                        }
                    }
                }
            }

            // Groupe Ressource
            if (_oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
            {
                v_Nom_Param = System.Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Groupe_Ressource));
            }
            else
            {
                v_Nom_Param = _oLocal.GetText(Asy.Id_Res, "_#0196", "Section");
            }
            // A single resource-group zone, numbered 1, is offered in every list.
            _tab_source_Groupement.Add(Combos_NewZone_Groupe_Ressource(1, v_Nom_Param));
            _tab_source_Projection.Add(Combos_NewZone_Groupe_Ressource(1, v_Nom_Param));
            _tab_source_Couleur_Tache.Add(Combos_NewZone_Groupe_Ressource(1, v_Nom_Param));

            for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
            {
                _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Groupe_Ressource(1, v_Nom_Param));
            }
            for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
            {
                _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Groupe_Ressource(1, v_Nom_Param));
            }
            // Ressource
            if (_oPlanning.Type_Planning != eTypePlanning.eOrdonnancement)
            {
                v_Nom_Param = System.Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Ressource));
            }
            else
            {
                v_Nom_Param = _oLocal.GetText(Asy.Id_Res, "_#1327", "Machine");
            }
            _tab_source_Groupement.Add(Combos_NewZone_Ressource(1, v_Nom_Param));
            _tab_source_Projection.Add(Combos_NewZone_Ressource(1, v_Nom_Param));
            _tab_source_Couleur_Tache.Add(Combos_NewZone_Ressource(1, v_Nom_Param));

            for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
            {
                _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Ressource(1, v_Nom_Param));
            }
            for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
            {
                _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Ressource(1, v_Nom_Param));
            }
            // The resource name is saved because v_Nom_Param is overwritten inside the loop below.
            string v_Nom_Ressource = v_Nom_Param;
            // Resource parameter i takes its type from key 16 + i − 1 and its name from key 6 + i
            // − 1; i = 1 reads keys 16 and 6, and only ARGB colour parameters are added.
            for (int i = 1; i <= 10; i++)
            {
                eCleSysRegistre_Ressource e = (eCleSysRegistre_Ressource)(16 + i - 1);
                if (DirectPlanning.claDataZoneParametrable.GetTypeZone(System.Convert.ToInt64(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, e))) == eNumTypeZone.Param_Couleur_ARGB)
                {
                    e = (eCleSysRegistre_Ressource)(6 + i - 1);
                    v_IndexCouleur = i;
                    v_Nom_Param = v_Nom_Ressource + " > " + _oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, e);
                    _tab_source_Couleur_Tache.Add(Combos_NewZone_Ressource_Param(1, v_IndexCouleur, v_Nom_Param));

                    for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                    {
                        _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Ressource_Param(1, v_IndexCouleur, v_Nom_Param));
                    }
                    for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                    {
                        _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Ressource_Param(1, v_IndexCouleur, v_Nom_Param));
                    }
                }
            }
            // Opération et UO
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                // UO
                if (_oPlanning.dsUniteOeuvre.UNITE_OEUVRE.Rows.Count > 0)
                {
                    _tab_source_Couleur_Tache.Add(Combos_NewZone_UniteOeuvre(0, ""));
                    for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                    {
                        _tab_source_Couleur_Layer[k].Add(Combos_NewZone_UniteOeuvre(0, ""));
                    }
                    for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                    {
                        _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_UniteOeuvre(0, ""));
                    }
                }
                // Opération
                if (_oPlanning.dsActivite.ACTIVITE.Rows.Count > 0)
                {
                    _tab_source_Couleur_Tache.Add(Combos_NewZone_Operation(0, ""));
                    _tab_source_Groupement.Add(Combos_NewZone_Operation(0, ""));
                    _tab_source_Projection.Add(Combos_NewZone_Operation(0, ""));
                    for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                    {
                        _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Operation(0, ""));
                    }
                    for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                    {
                        _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Operation(0, ""));
                    }
                }
            }

            // Méthodes de calcul
            v_Prefixe_Origine = System.Convert.ToString(_oLocal.GetText(Asy.Id_Res, "_#3657", "Couleur perso.") + " : ");
            foreach (DirectPlanning.dsMethodesCalcul.METHODES_CALCULRow v_Row_Methode in _oPlanning.dsMethodesCalcul.METHODES_CALCUL.Select(_oPlanning.dsMethodesCalcul.METHODES_CALCUL.TYPEColumn.ColumnName + "=" + System.Convert.ToInt32(DirectPlanning.eNumTypeMethode.couleurPerso).ToString(), _oPlanning.dsMethodesCalcul.METHODES_CALCUL.ORDREColumn.ColumnName, System.Data.DataViewRowState.CurrentRows))
            {
                if ((v_Row_Methode.RowState != System.Data.DataRowState.Deleted) & (v_Row_Methode.RowState != System.Data.DataRowState.Detached) & (v_Row_Methode.FLAG_ACTIF) & (v_Row_Methode.CONTEXTE == (int)DirectPlanning.eNumTypeContexteMethode.classique))
                {
                    _tab_source_Couleur_Tache.Add(Combos_NewZone_Methode_Calcul(System.Convert.ToInt32(v_Row_Methode.ID), v_Prefixe_Origine + v_Row_Methode.LIBELLE));
                    for (int k = 0; k <= (int)eNumCouleurLayer.Couche0_Traverse_Base; k++)
                    {
                        _tab_source_Couleur_Layer[k].Add(Combos_NewZone_Methode_Calcul(System.Convert.ToInt32(v_Row_Methode.ID), v_Prefixe_Origine + v_Row_Methode.LIBELLE));
                    }
                    for (int k = 0; k <= (int)eNumCouleurDetail_Tache.Nom_Tache_bis; k++)
                    {
                        _tab_source_Couleur_Detail_Tache[k].Add(Combos_NewZone_Methode_Calcul(System.Convert.ToInt32(v_Row_Methode.ID), v_Prefixe_Origine + v_Row_Methode.LIBELLE));
                    }
                }
            }

            // Rebound only now, after every source has been appended, so each combo receives its
            // finished list.
            cbo_Donnee_Groupement.DataSource = _tab_source_Groupement;
            cbo_Donnee_Projection.DataSource = _tab_source_Projection;
            cbo_Donnee_Couleur_Tache.DataSource = _tab_source_Couleur_Tache;
            cbo_Donnee_Groupement.DisplayMember = claStrDonnee.DisplayMember;
            cbo_Donnee_Groupement.ValueMember = claStrDonnee.ValueMember;

            cbo_Donnee_Projection.DisplayMember = claStrDonnee.DisplayMember;
            cbo_Donnee_Projection.ValueMember = claStrDonnee.ValueMember;

            cbo_Donnee_Couleur_Tache.DisplayMember = claStrDonnee.DisplayMember;
            cbo_Donnee_Couleur_Tache.ValueMember = claStrDonnee.ValueMember;

            // Each layer combo is bound to the list with the same index.
            for (int i = 0; i <= (int)eNumCouleurLayer.Couche0_Traverse_Base; i++)
            {
                _tab_cbo_Couleur_Layer[i].DataSource = _tab_source_Couleur_Layer[i];
                _tab_cbo_Couleur_Layer[i].DisplayMember = claStrDonnee.DisplayMember;
                _tab_cbo_Couleur_Layer[i].ValueMember = claStrDonnee.ValueMember;
            }

            _CombosCharges = true;
        }

        /// <summary>
        /// Charge les libellés des zones
        /// </summary>
        private void Combos_Lire_Label_zones(claZoneDonnee p_ZoneDonnee, ref string p_Label_Cod, ref string p_Label_Lib)
        {
            // A null TypeDonnee falls to the default branch and clears both labels. The
            // comparisons are culture-aware and ignore case, kana type and width, so "ressource"
            // matches RESSOURCE.
            switch (p_ZoneDonnee.TypeDonnee ?? "")
            {
                case var @case when System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(@case, "GROUPE_RESSOURCE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0:
                    {
                        // Section labels are fixed localised texts in eOrdonnancement; otherwise
                        // they are read from the registry.
                        if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                        {
                            p_Label_Cod = _oBag.Local.GetText(Asy.Id_Res, "_#0197", "Code section");
                            p_Label_Lib = _oBag.Local.GetText(Asy.Id_Res, "_#0198", "Libellé section");
                        }
                        else
                        {
                            p_Label_Cod = System.Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Code_Groupe_Ressource));
                            p_Label_Lib = System.Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Libelle_Groupe_Ressource));
                        }

                        break;
                    }

                case var case1 when System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(case1, "RESSOURCE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0:
                    {
                        if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                        {
                            p_Label_Cod = _oBag.Local.GetText(Asy.Id_Res, "_#1741", "Code machine");
                            p_Label_Lib = _oBag.Local.GetText(Asy.Id_Res, "_#1742", "Libellé machine");
                        }
                        else
                        {
                            p_Label_Cod = System.Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Code_Ressource));
                            p_Label_Lib = System.Convert.ToString(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Data, eSousChapitreSysRegistre_General.NomGroupeRessource, eCleSysRegistre_Ressource.Nom_Libelle_Ressource));
                        }

                        break;
                    }

                case var case2 when System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(case2, "ENTITE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0:
                    {
                        // The zone number must match an existing entity, because the labels are
                        // read directly from the row that Find returns.
                        var v_Row_entite = _oPlanning.dsConfigEntite.CONFIG_ENTITE.FindByNUM_ENTITE(System.Convert.ToInt16(p_ZoneDonnee.NumDonnee));
                        p_Label_Cod = v_Row_entite.LABEL_COD_ENTITE;
                        p_Label_Lib = v_Row_entite.LABEL_LIB_ENTITE;

                        break;
                    }

                case var case3 when System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(case3, "ELEMENT_TECHNIQUE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0:
                    {
                        var v_Row_Element_Technique = _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.FindByNUM_ELEMENT_TECHNIQUE(System.Convert.ToInt16(p_ZoneDonnee.NumDonnee));
                        p_Label_Cod = v_Row_Element_Technique.LABEL_COD_ELEMENT_TECHNIQUE;
                        p_Label_Lib = v_Row_Element_Technique.LABEL_LIB_ELEMENT_TECHNIQUE;

                        break;
                    }

                // OPERATION and ACTIVITE share this branch. Outside eOrdonnancement the labels
                // keep the values passed in, which the callers initialise to empty strings.
                case var case4 when System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(case4, "OPERATION", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0:
                case var case5 when System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(case5, "ACTIVITE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0:
                    {
                        if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
                        {
                            p_Label_Cod = _oBag.Local.GetText(Asy.Id_Res, "_#1743", "Code opération");
                            p_Label_Lib = _oBag.Local.GetText(Asy.Id_Res, "_#1744", "Libellé opération");
                        }

                        break;
                    }

                default:
                    {
                        p_Label_Cod = "";
                        p_Label_Lib = "";
                        break;
                    }
            }
        }

        private void Combos_Charger_Zones_Groupement()
        {
            // Groupement

            claZoneDonnee o;
            string v_Prefixe_Cod = "";
            string v_Prefixe_Lib = "";
            string v_Ordre = "";

            _CombosCharges = false;
            int v_IndexAffichage;
            int v_IndexTri;
            // The current positions are saved so that they can be restored by index after the
            // lists are rebuilt.
            v_IndexTri = cbo_Zone_Groupement_Tri.SelectedIndex;
            v_IndexAffichage = cbo_Zone_Groupement_Affichage.SelectedIndex;
            cbo_Zone_Groupement_Tri.DataSource = null;
            cbo_Zone_Groupement_Affichage.DataSource = null;
            _tab_source_Groupement_Tri.Clear();
            _tab_source_Groupement_Affichage.Clear();

            // Requires an item selected in the grouping data combo, since its value string is
            // turned into the zone.
            o = new claZoneDonnee(cbo_Donnee_Groupement.SelectedValue.ToString());

            // Récupère les libellés des zones de données COD et LIB
            Combos_Lire_Label_zones(o, ref v_Prefixe_Cod, ref v_Prefixe_Lib);

            // Group, resource, operation and technical element zones get an order-number sort
            // option first. Their sort list then has three entries (ORDRE, COD, LIB), and other
            // zones have two.
            if ((System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.TypeDonnee ?? "", "GROUPE_RESSOURCE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) | (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.TypeDonnee ?? "", "RESSOURCE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) | (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.TypeDonnee, "OPERATION", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) | (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.TypeDonnee ?? "", "ELEMENT_TECHNIQUE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0))
            {
                // Ajout du numéro d'ordre
                v_Ordre = _oLocal.GetText(Asy.Id_Res, "_#1745", "Numéro d'ordre");
                _tab_source_Groupement_Tri.Add(new claZoneDonnee("ORDRE", o.TypeDonnee, o.NumDonnee, 0, v_Ordre));
            }

            // Ajout du Prefixe
            var oPréfixe = new claZoneDonnee("COD", o.TypeDonnee, o.NumDonnee, 0, v_Prefixe_Cod);
            // Sort and display lists each get their own instance of the code and label zones.
            var oPréfixeAffichage = new claZoneDonnee("COD", o.TypeDonnee, o.NumDonnee, 0, v_Prefixe_Cod);
            _tab_source_Groupement_Tri.Add(oPréfixe);
            _tab_source_Groupement_Affichage.Add(oPréfixeAffichage);
            // Ajout du Libelle
            var oLibelle = new claZoneDonnee("LIB", o.TypeDonnee, o.NumDonnee, 0, v_Prefixe_Lib);
            var oLibelleAffichage = new claZoneDonnee("LIB", o.TypeDonnee, o.NumDonnee, 0, v_Prefixe_Lib);
            _tab_source_Groupement_Tri.Add(oLibelle);
            _tab_source_Groupement_Affichage.Add(oLibelleAffichage);
            cbo_Zone_Groupement_Tri.DataSource = _tab_source_Groupement_Tri;
            cbo_Zone_Groupement_Affichage.DataSource = _tab_source_Groupement_Affichage;
            cbo_Zone_Groupement_Tri.DisplayMember = claZoneDonnee.DisplayMember;
            cbo_Zone_Groupement_Tri.ValueMember = claZoneDonnee.ValueMember;
            cbo_Zone_Groupement_Affichage.DisplayMember = claZoneDonnee.DisplayMember;
            cbo_Zone_Groupement_Affichage.ValueMember = claZoneDonnee.ValueMember;
            // A previous position that still fits is restored; otherwise the first entry is
            // chosen. A sort index of 2 followed by a switch to an entity zone (two entries) gives
            // 0. A previous -1 also fits, so the selection stays empty.
            if (v_IndexTri <= cbo_Zone_Groupement_Tri.Items.Count - 1)
            {
                cbo_Zone_Groupement_Tri.SelectedIndex = v_IndexTri;
            }
            else
            {
                cbo_Zone_Groupement_Tri.SelectedIndex = 0;
            }
            if (v_IndexAffichage <= cbo_Zone_Groupement_Affichage.Items.Count - 1)
            {
                cbo_Zone_Groupement_Affichage.SelectedIndex = v_IndexAffichage;
            }
            else
            {
                cbo_Zone_Groupement_Affichage.SelectedIndex = 0;
            }
            _CombosCharges = true;
        }

        private void Combos_Charger_Zones_Projection()
        {

            // Projection
            claZoneDonnee o;
            string v_Prefixe_Cod = "";
            string v_Prefixe_Lib = "";
            string v_Ordre = "";

            _CombosCharges = false;

            int v_IndexAffichage;
            int v_IndexTri;
            v_IndexTri = cbo_Zone_Projection_Tri.SelectedIndex;
            v_IndexAffichage = cbo_Zone_Projection_Affichage.SelectedIndex;
            cbo_Zone_Projection_Tri.DataSource = null;
            cbo_Zone_Projection_Affichage.DataSource = null;
            _tab_source_Projection_Tri.Clear();
            _tab_source_Projection_Affichage.Clear();
            // With nothing selected, the projection combo is pointed at the item whose column
            // matches the stored ZONE_PROJECTION, using the same loose comparison; a selection is
            // needed for the zone built next.
            if (cbo_Donnee_Projection.SelectedValue is null)
            {
                foreach (claZoneDonnee item in cbo_Donnee_Projection.Items)
                {
                    if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(item.ColonneDonnee ?? "", _RowModif.ZONE_PROJECTION ?? "", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
                    {
                        cbo_Donnee_Projection.SelectedIndex = cbo_Donnee_Projection.Items.IndexOf(item);
                        break;
                    }
                }
            }
            o = new claZoneDonnee(cbo_Donnee_Projection.SelectedValue.ToString());

            // Récupère les libellés des zones de données COD et LIB
            Combos_Lire_Label_zones(o, ref v_Prefixe_Cod, ref v_Prefixe_Lib);

            // Only group and resource zones get an order-number sort option in projection.
            if ((System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.TypeDonnee ?? "", "GROUPE_RESSOURCE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0) | (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(o.TypeDonnee ?? "", "RESSOURCE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0))
            {
                // Ajout du numéro d'ordre
                v_Ordre = _oLocal.GetText(Asy.Id_Res, "_#1745", "Numéro d'ordre");
                _tab_source_Projection_Tri.Add(new claZoneDonnee("ORDRE", o.TypeDonnee, o.NumDonnee, 0, v_Ordre));
            }

            // Ajout du Prefixe
            _tab_source_Projection_Tri.Add(new claZoneDonnee("COD", o.TypeDonnee, o.NumDonnee, 0, v_Prefixe_Cod));
            _tab_source_Projection_Affichage.Add(new claZoneDonnee("COD", o.TypeDonnee, o.NumDonnee, 0, v_Prefixe_Cod));
            // Ajout du Libelle
            _tab_source_Projection_Tri.Add(new claZoneDonnee("LIB", o.TypeDonnee, o.NumDonnee, 0, v_Prefixe_Lib));
            _tab_source_Projection_Affichage.Add(new claZoneDonnee("LIB", o.TypeDonnee, o.NumDonnee, 0, v_Prefixe_Lib));
            cbo_Zone_Projection_Tri.DataSource = _tab_source_Projection_Tri;
            cbo_Zone_Projection_Affichage.DataSource = _tab_source_Projection_Affichage;
            cbo_Zone_Projection_Tri.DisplayMember = claZoneDonnee.DisplayMember;
            cbo_Zone_Projection_Tri.ValueMember = claZoneDonnee.ValueMember;
            cbo_Zone_Projection_Affichage.DisplayMember = claZoneDonnee.DisplayMember;
            cbo_Zone_Projection_Affichage.ValueMember = claZoneDonnee.ValueMember;

            // Positions are restored as for grouping: an index that still fits is kept, otherwise
            // the first entry is chosen.
            if (v_IndexTri <= cbo_Zone_Projection_Tri.Items.Count - 1)
            {
                cbo_Zone_Projection_Tri.SelectedIndex = v_IndexTri;
            }
            else
            {
                cbo_Zone_Projection_Tri.SelectedIndex = 0;
            }

            if (v_IndexAffichage <= cbo_Zone_Projection_Affichage.Items.Count - 1)
            {
                cbo_Zone_Projection_Affichage.SelectedIndex = v_IndexAffichage;
            }
            else
            {
                cbo_Zone_Projection_Affichage.SelectedIndex = 0;
            }

            _CombosCharges = true;
        }
        #endregion
        #region "Rafraichissement des affichages de l'écran"
        private void Combos_Tri_Agencer()
        {
            claZoneDonnee v_Zone;

            v_Zone = (claZoneDonnee)cbo_Zone_Groupement_Tri.SelectedItem;
            // An ORDRE sort zone disables the grouping direction combo and forces its second
            // entry. Any other zone re-enables it, except in Ajout mode, where its state is left
            // unchanged.
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(v_Zone.Prefixe ?? "", "ORDRE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                cbo_Zone_Groupement_Asc.Enabled = false;
                cbo_Zone_Groupement_Asc.SelectedIndex = 1;
            }
            else if (_ModeSaisie != DirectPlanning.eModeSaisie.Ajout)
            {
                cbo_Zone_Groupement_Asc.Enabled = true;
            }

            v_Zone = (claZoneDonnee)cbo_Zone_Projection_Tri.SelectedItem;
            // For projection, having no sort zone selected is handled the same way as ORDRE.
            if (v_Zone is null || System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(v_Zone.Prefixe ?? "", "ORDRE", System.Globalization.CompareOptions.IgnoreCase | System.Globalization.CompareOptions.IgnoreKanaType | System.Globalization.CompareOptions.IgnoreWidth) == 0)
            {
                cbo_Zone_Projection_Asc.Enabled = false;
                cbo_Zone_Projection_Asc.SelectedIndex = 1;
            }
            else if (_ModeSaisie != DirectPlanning.eModeSaisie.Ajout)
            {
                cbo_Zone_Projection_Asc.Enabled = true;
            }
        }
        #endregion

    }
}
