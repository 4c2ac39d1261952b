/*
 * Builds the flat, self-referencing list of data fields that the display-mode detail form offers
 * for selection, then adjusts one colour combo to the selected entry. Lignes_Charger_Liste_Champs
 * replaces _ds_ListeChamp with a new dataset and fills its LISTECHAMP table through the two
 * Lignes_Ajouter_1_* helpers. Each row carries a key, a label and a JoinParent key, so group nodes
 * and their fields form a tree: an empty parent means a top-level row. Which sections and fields
 * appear depends on the planning type, on SysRegistre settings and on the entity, technical
 * element, process info, marker and calculation method configuration held by _oPlanning.
 * Tache_Agencer relies on the METHODE_CALCUL key prefix that the loader gives to calculation
 * method fields.
 */
namespace DirectPlanning.WinLayer
{
    using System;
    using System.Data;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class frmDetailModeAffichage
    {
        /// <summary>
        /// Adds a group (node) row with key p_Key under p_Parent, where an empty p_Parent puts it
        /// at top level. If a row with that key already exists, nothing is added and the first
        /// label stays.
        /// </summary>
        private void Lignes_Ajouter_1_Noeud(string p_Parent, string p_Key, string p_Lib)
        {
            // Rows.Find looks up the table's primary key, so the table must define one, and a
            // duplicate key is silently skipped rather than raising a constraint error.
            if (_ds_ListeChamp.LISTECHAMP.Rows.Find(p_Key) == null)
            {
                var _with1 = this._ds_ListeChamp.LISTECHAMP.InitNewRow(p_Key);
                _with1.LongName = p_Lib;
                _with1.JoinParent = p_Parent;
                // Only node rows set id_Style, to "0"; field rows keep whatever InitNewRow gives
                // them.
                _with1.id_Style = 0.ToString();
                _ds_ListeChamp.LISTECHAMP.Rows.Add(_with1);
            }
        }

        /// <summary>
        /// Adds a selectable field row under the node p_Parent, with the same skip-if-key-exists
        /// rule as the node helper. It sets no id_Style.
        /// </summary>
        private void Lignes_Ajouter_1_Champ(string p_Parent, string p_Key, string p_Lib)
        {
            if (_ds_ListeChamp.LISTECHAMP.Rows.Find(p_Key) == null)
            {
                var _with2 = this._ds_ListeChamp.LISTECHAMP.InitNewRow(p_Key);
                _with2.LongName = p_Lib;
                _with2.JoinParent = p_Parent;
                _ds_ListeChamp.LISTECHAMP.Rows.Add(_with2);
            }
        }

        /// <summary>
        /// Fills the list in a fixed order: the "none" entry, then task fields, entities, technical
        /// elements, process info, markers, machine/operation, and custom calculation labels.
        /// p_Parent, p_Lib, p_Num and p_Noeud are reused across sections, so each section must set
        /// them before it calls the helpers.
        /// </summary>
        private void Lignes_Charger_Liste_Champs()
        {
            string p_Parent;
            string p_Key;
            string p_Lib;
            string p_Noeud = "";
            int p_Num;
            p_Num = 0;
            // A new dataset on every call means reloading rebuilds the list from scratch instead
            // of appending to the previous one.
            _ds_ListeChamp = new DirectPlanning.dsListeChamp0();
            // Key "?" with an empty parent is the top-level "none" choice, added before any other
            // row.
            Lignes_Ajouter_1_Champ("", "?", "< " + _oLocal.GetText(Asy.Id_Res, "_#2493", "Aucune") + " >");
            p_Parent = "TACHE";
            Lignes_Ajouter_1_Noeud("", p_Parent, _oLocal.GetText(Asy.Id_Res, "_#1747", "Tâche"));
            p_Lib = "TACHE";
            // Task fields use number 0, while entity rows later use their own NUM_ENTITE and
            // resource rows use 1.
            p_Key = claZoneDonnee.BuildUniqueKey("ID", p_Lib, 0);
            Lignes_Ajouter_1_Champ(p_Parent, p_Key, _oLocal.GetText(Asy.Id_Res, "_#0331", "N° de la tâche"));
            p_Key = claZoneDonnee.BuildUniqueKey("ID_ERP", p_Lib, 0);
            Lignes_Ajouter_1_Champ(p_Parent, p_Key, _oLocal.GetText(Asy.Id_Res, "_#1748", "Identifiant ERP de la tâche"));
            p_Key = claZoneDonnee.BuildUniqueKey("LIB", p_Lib, p_Num);
            Lignes_Ajouter_1_Champ(p_Parent, p_Key, _oLocal.GetText(Asy.Id_Res, "_#1329", "Descriptif de la tâche "));
            // These quantity fields exist only for the eOrdonnancement planning type, and their
            // keys are literal strings rather than BuildUniqueKey results.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                p_Key = "QTE_PREVUE_TACHE";
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3658", "Quantité à produire"));
                p_Key = "QTE_OPE_HG_TACHE";
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3659", "Quantité opératoire hors gâche"));
                p_Key = "QTE_OPE_GVC_TACHE";
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3660", "Quantité opératoire gâche variable comprise"));
                p_Key = "QTE_APR_UCAD_TACHE";
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3661", "Quantité opératoire en UO cadence"));
                // The realised-quantity field is offered only when this registry flag converts to
                // false.
                if (!Conversions.ToBoolean(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.PARAMETRES, eCleSysRegistre_Taches.FLAG_CONSO_CCR_AVEC_QRP_REHUSSITE)))
                {
                    p_Key = "QTE_REALISEE_TACHE";
                    Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#1351", "Quantité réalisée"));
                }
            }
            p_Key = "LIB_ALERTE_MANUELLE_TACHE";
            Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#1749", "Libellé Alerte manuelle"));
            // Service plannings get none of the date fields. Each date is followed by an EXT
            // variant, numbered 1 to 4, whose label adds the week-number suffix to the same date
            // text.
            if (this._oPlanning.Type_Planning != eTypePlanning.Service)
            {
                p_Key = "DATE_DEBUT_PLUS_TOT_REELLE_TACHE";
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3279", "Date de début au plus tôt réelle"));
                p_Key = claZoneDonnee.BuildUniqueKey("EXT", p_Lib, 1);
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3279", "Date de début au plus tôt réelle") + this._oBag.Local.GetText(Asy.Id_Res, "_#3585", " (Numéro de semaine)"));
                p_Key = "DATE_FIN_AU_PLUS_TARD_REELLE_TACHE";
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3280", "Date de fin au plus tard réelle "));
                p_Key = claZoneDonnee.BuildUniqueKey("EXT", p_Lib, 2);
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3280", "Date de fin au plus tard réelle ") + this._oBag.Local.GetText(Asy.Id_Res, "_#3585", " (Numéro de semaine)"));
                p_Key = "DATE_DEBUT_PLUS_TOT_SAISIE_TACHE";
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#1750", "Date de début au plus tôt imposée"));
                p_Key = claZoneDonnee.BuildUniqueKey("EXT", p_Lib, 3);
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#1750", "Date de début au plus tôt imposée") + this._oBag.Local.GetText(Asy.Id_Res, "_#3585", " (Numéro de semaine)"));
                p_Key = "DATE_FIN_PLUS_TARD_SAISIE_TACHE";
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#1751", "Date de fin au plus tard imposée "));
                p_Key = claZoneDonnee.BuildUniqueKey("EXT", p_Lib, 4);
                Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#1751", "Date de fin au plus tard imposée ") + this._oBag.Local.GetText(Asy.Id_Res, "_#3585", " (Numéro de semaine)"));
            }

            eCleSysRegistre_Taches pSys;
            {
                // Walks the ten configurable task zones. The registry key is an enum offset, for
                // example _i1 = 3 gives L_CLE_TACHE_ZONE_1 + 2, so the zone keys must stay
                // consecutive in the enum.
                for (int _i1 = 1; _i1 <= 10; _i1+= 1)
                {
                    pSys = eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1 + _i1 - 1;
                    string _UpcaseZoneNom = Conversions.ToString((_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, pSys)));
                    // A zone whose configured name is empty or whitespace is not configured and
                    // adds no field.
                    if (_UpcaseZoneNom.Trim().Length > 0)
                    {
                        eCleSysRegistre_Taches _CodeTypeParam1_Tache = eCleSysRegistre_Taches.L_CLE_TACHE_ZONE_1_TYPEDEZONE + _i1 - 1;
                        // List-type zones yield two fields, a PARAM code field and a DREF label
                        // field prefixed "Code"/"Libellé". Any other zone type yields a single
                        // PARAM field labelled with the zone name.
                        if (claDataZoneParametrable.GetTypeZone(Conversions.ToLong(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.L_SOUSCHAPITRE_TACHES_CONFIGURABLES, _CodeTypeParam1_Tache))) == eNumTypeZone.TZ_LIST)
                        {
                            // p_Num is still 0 here, so these keys share the task number used by
                            // the earlier task fields.
                            p_Key = claZoneDonnee.BuildUniqueKey("PARAM", p_Lib, p_Num, _i1);
                            Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#2292", "Code") + " " + _UpcaseZoneNom);
                            p_Key = claZoneDonnee.BuildUniqueKey("DREF", p_Lib, p_Num, _i1);
                            Lignes_Ajouter_1_Champ(p_Parent, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3040", "Libellé") + " " + _UpcaseZoneNom);
                        }
                        else
                        {
                            p_Key = claZoneDonnee.BuildUniqueKey("PARAM", p_Lib, p_Num, _i1);
                            Lignes_Ajouter_1_Champ(p_Parent, p_Key, _UpcaseZoneNom);
                        }
                    }
                }
            }
            // The entities top-level node is always added, even when no entity is configured.
            p_Parent = "ENTITE";
            Lignes_Ajouter_1_Noeud("", p_Parent, this._oLocal.GetText(Asy.Id_Res, "_#1567", "Entités"));
            // Entities are taken in ascending NUM_ENTITE order. CurrentRows leaves deleted rows
            // out.
            foreach (dsConfigEntite0.CONFIG_ENTITERow _RowEntite in _oPlanning.dsConfigEntite.CONFIG_ENTITE.Select("", _oPlanning.dsConfigEntite.CONFIG_ENTITE.NUM_ENTITEColumn.ColumnName + " ASC", DataViewRowState.CurrentRows))
            {
                p_Lib = "ENTITE";
                p_Num = _RowEntite.NUM_ENTITE;
                // Each entity gets its own node keyed from "ENTITE" and its number. Its fields
                // attach to that node (p_Noeud), not to the "ENTITE" root.
                p_Noeud = claStrDonnee.BuildKey(p_Lib, p_Num);
                Lignes_Ajouter_1_Noeud(p_Parent, p_Noeud, _RowEntite.LABEL_ENTITE);
                p_Key = claZoneDonnee.BuildUniqueKey("COD", p_Lib, p_Num);
                Lignes_Ajouter_1_Champ(p_Noeud, p_Key, _RowEntite.LABEL_COD_ENTITE);
                p_Key = claZoneDonnee.BuildUniqueKey("LIB", p_Lib, p_Num);
                Lignes_Ajouter_1_Champ(p_Noeud, p_Key, _RowEntite.LABEL_LIB_ENTITE);
                // Same ten-parameter logic as the task zones, but the names and types come from
                // the entity row instead of the registry.
                for (int _i2 = 1; _i2 <= 10; _i2 += 1)
                {
                    string _UpcaseZoneNom = _RowEntite.get_LABEL_PARAM(_i2);
                    if (_UpcaseZoneNom.Trim().Length > 0)
                    {
                        if (claDataZoneParametrable.GetTypeZone(Conversions.ToLong(_RowEntite.get_TYPE_PARAM(_i2))) == eNumTypeZone.TZ_LIST)
                        {
                            p_Key = claZoneDonnee.BuildUniqueKey("PARAM", p_Lib, p_Num, _i2);
                            Lignes_Ajouter_1_Champ(p_Noeud, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#2292", "Code") + " " + _UpcaseZoneNom);
                            p_Key = claZoneDonnee.BuildUniqueKey("DREF", p_Lib, p_Num, _i2);
                            Lignes_Ajouter_1_Champ(p_Noeud, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3040", "Libellé") + " " + _UpcaseZoneNom);
                        }
                        else
                        {
                            p_Key = claZoneDonnee.BuildUniqueKey("PARAM", p_Lib, p_Num, _i2);
                            Lignes_Ajouter_1_Champ(p_Noeud, p_Key, _UpcaseZoneNom);
                        }
                    }
                }

            } // _RowEntite

            // Technical elements are listed only for eOrdonnancement. Their root node is added
            // only when the table has at least one row.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                p_Parent = "ELEMENT_TECHNIQUE";
                if (_oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows.Count > 0)
                {
                    Lignes_Ajouter_1_Noeud("", p_Parent, this._oLocal.GetText(Asy.Id_Res, "_#1754", "Eléments techniques"));
                }
                // Rows are read in table order. Deleted rows are skipped by hand because reading a
                // deleted row's values throws.
                foreach (dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUERow _RowELEMENT in _oPlanning.dsConfigElementTechnique.CONFIG_ELEMENT_TECHNIQUE.Rows)
                {
                    if (_RowELEMENT.RowState != DataRowState.Deleted)
                    {
                        p_Lib = "ELEMENT_TECHNIQUE";
                        p_Num = _RowELEMENT.NUM_ELEMENT_TECHNIQUE;
                        p_Noeud = claStrDonnee.BuildKey(p_Lib, p_Num);
                        Lignes_Ajouter_1_Noeud(p_Parent, p_Noeud, _RowELEMENT.LABEL_ELEMENT_TECHNIQUE);
                        p_Key = claZoneDonnee.BuildUniqueKey("COD", p_Lib, p_Num);
                        Lignes_Ajouter_1_Champ(p_Noeud, p_Key, _RowELEMENT.LABEL_COD_ELEMENT_TECHNIQUE);
                        p_Key = claZoneDonnee.BuildUniqueKey("LIB", p_Lib, p_Num);
                        Lignes_Ajouter_1_Champ(p_Noeud, p_Key, _RowELEMENT.LABEL_LIB_ELEMENT_TECHNIQUE);
                    }
                }
            }

            // flagNoeud creates the INFO_PROCESS root once, on the first labelled parameter of any
            // row. flagNoeudChamp, reset for each row, creates that row's own node once. A process
            // row with no labelled parameter therefore gets no node, and the whole section is
            // absent if none qualifies.
            bool flagNoeud;
            bool flagNoeudChamp;
            flagNoeud = false;
            flagNoeudChamp = false;
            string tLib;

            foreach (dsConfigInfoProcess.CONFIG_INFO_PROCESSRow infoProcessElement in _oPlanning.dsConfigInfoProcess.CONFIG_INFO_PROCESS.Rows)
            {
                if (infoProcessElement.RowState != DataRowState.Deleted)
                {
                    flagNoeudChamp = false;
                    for (int _i2 = 1; _i2 <= 10; _i2 += 1)
                    {
                        tLib = infoProcessElement.get_LABEL_PARAM(_i2);
                        if (tLib.Trim().Length > 0)
                        {
                            if (!flagNoeud)
                            {
                                flagNoeud = true;
                                p_Parent = "INFO_PROCESS";
                                Lignes_Ajouter_1_Noeud("", p_Parent, this._oLocal.GetText(Asy.Id_Res, "_#3662", "Informations process"));
                            }
                            if (!flagNoeudChamp)
                            {
                                flagNoeudChamp = true;
                                // Keys here are plain concatenations: NUM_INFO_PROCESS 4 with
                                // parameter 2 gives node "INFO_PROCESS_4" and fields
                                // "PARAM_2_INFO_PROCESS_4" and "DREF_2_INFO_PROCESS_4".
                                p_Noeud = "INFO_PROCESS_" + infoProcessElement.NUM_INFO_PROCESS.ToString();
                                Lignes_Ajouter_1_Noeud(p_Parent, p_Noeud, infoProcessElement.LABEL_INFO_PROCESS);
                            }
                            if (claDataZoneParametrable.GetTypeZone(Conversions.ToLong(infoProcessElement.get_TYPE_PARAM(_i2))) == eNumTypeZone.TZ_LIST)
                            {
                                p_Key = "PARAM_" + _i2.ToString() + "_INFO_PROCESS_" + infoProcessElement.NUM_INFO_PROCESS.ToString();
                                Lignes_Ajouter_1_Champ(p_Noeud, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#2292", "Code") + " " + tLib);
                                p_Key = "DREF_" + _i2.ToString() + "_INFO_PROCESS_" + infoProcessElement.NUM_INFO_PROCESS.ToString();
                                Lignes_Ajouter_1_Champ(p_Noeud, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3040", "Libellé") + " " + tLib);
                            }
                            else
                            {
                                p_Key = "PARAM_" + _i2.ToString() + "_INFO_PROCESS_" + infoProcessElement.NUM_INFO_PROCESS.ToString();
                                Lignes_Ajouter_1_Champ(p_Noeud, p_Key, tLib);
                            }
                        }
                    }
                }
            }

            // A read-only marker loader is reused for the ten marker slots. Each slot is loaded
            // with Charger and released with Decharger, whether or not it loaded.
            var _with3 = new claAppgestionConfigMarqueur(this._oBag, _oPlanning);
            _with3.Lecture_Seule = true;
            p_Parent = "MARQUEUR";
            // The markers root is always added, even if no marker qualifies below.
            Lignes_Ajouter_1_Noeud("", p_Parent, this._oLocal.GetText(Asy.Id_Res, "_#1542", "Marqueurs"));
            for (short _i3 = 1; _i3 <= 10; _i3 += 1)
            {
                // flagNoeud is reused here and reset for each marker. It records whether this
                // marker has anything to show.
                flagNoeud = false;
                // && binds looser than &, so this reads Charger(_i3) && (label not blank &
                // TYPE_MARQUEUR > 1). The label and type are read only after a successful load,
                // and types 0 and 1 are skipped.
                if (_with3.Charger(_i3) && _with3.Enregistrement.LABEL_MARQUEUR.Trim().Length > 0 & _with3.Enregistrement.TYPE_MARQUEUR > 1)
                {
                    for (int _i4 = 1; _i4 <= 10; _i4 += 1)
                    {
                        if (_with3.Enregistrement.get_LABEL_PARAM(_i4).Trim().Length > 0)
                        {
                            flagNoeud = true;
                        }
                    }
                    // Type 3 markers always get a node, even without labelled parameters, because
                    // they contribute the two date fields.
                    if (_with3.Enregistrement.TYPE_MARQUEUR == 3)
                    {
                        flagNoeud = true;
                    }
                    if (flagNoeud)
                    {
                        // For marker 5 this gives node "MARQUEUR_5", with fields such as
                        // "DTE_PREVUE_MARQUEUR_5", "DTE_EFFECTIVE_MARQUEUR_5" and
                        // "PARAM_2_MARQUEUR_5".
                        Lignes_Ajouter_1_Noeud(p_Parent, "MARQUEUR_" + _i3, _with3.Enregistrement.LABEL_MARQUEUR);
                        if (_with3.Enregistrement.TYPE_MARQUEUR == 3)
                        {
                            p_Key = "DTE_PREVUE_MARQUEUR_" + _i3;
                            // The marker label is passed as the substitution argument for the %1
                            // placeholder in the localized text.
                            Lignes_Ajouter_1_Champ("MARQUEUR_" + _i3, p_Key, _oLocal.GetText(Asy.Id_Res, "_#1755", "Date de réception prévue : %1", new[] { _with3.Enregistrement.LABEL_MARQUEUR }));
                            p_Key = "DTE_EFFECTIVE_MARQUEUR_" + _i3;
                            Lignes_Ajouter_1_Champ("MARQUEUR_" + _i3, p_Key, _oLocal.GetText(Asy.Id_Res, "_#1756", "Date de réception effective : %1", new[] { _with3.Enregistrement.LABEL_MARQUEUR }));
                        }
                        for (int _i4 = 1; _i4 <= 10; _i4 += 1)
                        {
                            if (_with3.Enregistrement.get_LABEL_PARAM(_i4).Trim().Length > 0)
                            {
                                p_Key = "PARAM_" + _i4 + "_MARQUEUR_" + _i3;
                                Lignes_Ajouter_1_Champ("MARQUEUR_" + _i3, p_Key, _with3.Enregistrement.get_LABEL_PARAM(_i4));
                            }
                        }
                    }
                }
                _with3.Decharger();
            }

            // Root node for resources, with child nodes GROUPE_RESSOURCE, RESSOURCE and, for
            // eOrdonnancement only, OPERATION.
            p_Parent = "NODE_RESSOURCE";
            Lignes_Ajouter_1_Noeud("", p_Parent, this._oLocal.GetText(Asy.Id_Res, "_#3663", "Machine et Opération"));

            p_Lib = "GROUPE_RESSOURCE";
            // eOrdonnancement uses fixed localized labels. Other planning types use the
            // user-defined resource names stored in the registry under
            // NOMS_UTILISATEURS_RESSOURCES.
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                Lignes_Ajouter_1_Noeud(p_Parent, p_Lib, _oLocal.GetText(Asy.Id_Res, "_#0196", "Section"));
            }
            else
            {
                Lignes_Ajouter_1_Noeud(p_Parent, p_Lib, Conversions.ToString((_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NOMS_UTILISATEURS_RESSOURCES, eCleSysRegistre_Ressource.LABEL_GRP_MACHINE_RESSOURCE))));
            }
            // Group and resource fields use number 1 in their keys.
            p_Num = 1;
            p_Key = claZoneDonnee.BuildUniqueKey("COD", p_Lib, p_Num);
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, _oLocal.GetText(Asy.Id_Res, "_#0197", "Code section"));
            }
            else
            {
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, Conversions.ToString((_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NOMS_UTILISATEURS_RESSOURCES, eCleSysRegistre_Ressource.Nom_Code_Groupe_Ressource))));
            }
            p_Key = claZoneDonnee.BuildUniqueKey("LIB", p_Lib, p_Num);
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, _oLocal.GetText(Asy.Id_Res, "_#0198", "Libellé section"));
            }
            else
            {
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, Conversions.ToString((_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NOMS_UTILISATEURS_RESSOURCES, eCleSysRegistre_Ressource.Nom_Libelle_Groupe_Ressource))));
            }

            p_Lib = "RESSOURCE";
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                Lignes_Ajouter_1_Noeud(p_Parent, p_Lib, _oLocal.GetText(Asy.Id_Res, "_#1327", "Machine"));
            }
            else
            {
                Lignes_Ajouter_1_Noeud(p_Parent, p_Lib, Conversions.ToString((_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NOMS_UTILISATEURS_RESSOURCES, eCleSysRegistre_Ressource.LABEL_MACHINE_RESSOURCE))));
            }
            p_Num = 1;
            p_Key = claZoneDonnee.BuildUniqueKey("COD", p_Lib, p_Num);
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, _oLocal.GetText(Asy.Id_Res, "_#1741", "Code machine"));
            }
            else
            {
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, Conversions.ToString((_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NOMS_UTILISATEURS_RESSOURCES, eCleSysRegistre_Ressource.CODE_MACHINE_RESSOURCE))));
            }
            p_Key = claZoneDonnee.BuildUniqueKey("LIB", p_Lib, p_Num);
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, _oLocal.GetText(Asy.Id_Res, "_#1742", "Libellé machine"));
            }
            else
            {
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, Conversions.ToString((_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.NOMS_UTILISATEURS_RESSOURCES, eCleSysRegistre_Ressource.LIB_MACHINE_RESSOURCE))));
            }

            // The work-unit fields are keyed on UNITE_OEUVRE but attached to the RESSOURCE node,
            // because p_Lib is still "RESSOURCE" here.
            if (this._oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                p_Key = claZoneDonnee.BuildUniqueKey("COD", "UNITE_OEUVRE", 1);
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#1752", "UO Qté à produire"));
                p_Key = claZoneDonnee.BuildUniqueKey("LIB", "UNITE_OEUVRE", 1);
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#1753", "Lib. UO Qté à produire"));
            }
            // Resource user zones repeat the ten-zone pattern, reading names and types from
            // SC_General_ZonesDefaut with consecutive enum offsets. Their keys use "RESSOURCE"
            // with number 1.
            for (int _i1 = 1; _i1 <= 10; _i1 += 1)
            {
                eCleSysRegistre_Ressource SourceParam1_Ressource = eCleSysRegistre_Ressource.Ressource_Nom_zone_utilisateur1 + _i1 - 1;
                string _UpcaseZoneNom = Conversions.ToString((_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, SourceParam1_Ressource)));
                if (_UpcaseZoneNom.Trim().Length > 0)
                {
                    eCleSysRegistre_Ressource _CodeTypeParam1_Ressource = eCleSysRegistre_Ressource.Ressource_Type_zone_utilisateur1 + _i1 - 1;
                    if (claDataZoneParametrable.GetTypeZone(Conversions.ToLong(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.SC_General_ZonesDefaut, _CodeTypeParam1_Ressource))) == eNumTypeZone.TZ_LIST)
                    {
                        p_Key = claZoneDonnee.BuildUniqueKey("PARAM", p_Lib, p_Num, _i1);
                        Lignes_Ajouter_1_Champ(p_Lib, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#2292", "Code") + " " + _UpcaseZoneNom);
                        p_Key = claZoneDonnee.BuildUniqueKey("DREF", p_Lib, p_Num, _i1);
                        Lignes_Ajouter_1_Champ(p_Lib, p_Key, this._oLocal.GetText(Asy.Id_Res, "_#3040", "Libellé") + " " + _UpcaseZoneNom);
                    }
                    else
                    {
                        p_Key = claZoneDonnee.BuildUniqueKey("PARAM", p_Lib, p_Num, _i1);
                        Lignes_Ajouter_1_Champ(p_Lib, p_Key, _UpcaseZoneNom);
                    }
                }
            }
            if (_oPlanning.Type_Planning == eTypePlanning.eOrdonnancement)
            {
                // Operation fields sit under the OPERATION node but are keyed on ACTIVITE_TACHE.
                p_Lib = "OPERATION";
                Lignes_Ajouter_1_Noeud(p_Parent, p_Lib, this._oLocal.GetText(Asy.Id_Res, "_#1328", "Opération"));
                p_Num = 1;
                p_Key = claZoneDonnee.BuildUniqueKey("COD", "ACTIVITE_TACHE", p_Num);
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, _oLocal.GetText(Asy.Id_Res, "_#1743", "Code opération"));
                p_Key = claZoneDonnee.BuildUniqueKey("LIB", "ACTIVITE_TACHE", p_Num);
                Lignes_Ajouter_1_Champ(p_Lib, p_Key, _oLocal.GetText(Asy.Id_Res, "_#1744", "Libellé opération"));
            }
            // Only programmable-data calculation methods are read, in ORDRE order and excluding
            // deleted rows. Active ones with CONTEXTE 0 become fields, and their root node is
            // created lazily on the first match.
            flagNoeud = false;
            foreach (dsMethodesCalcul.METHODES_CALCULRow _rowMethode in _oPlanning.dsMethodesCalcul.METHODES_CALCUL.Select(_oPlanning.dsMethodesCalcul.METHODES_CALCUL.TYPEColumn.ColumnName + "=" + ((int)eTypeMethodeCalcul.DonneeProgrammable).ToString(), _oPlanning.dsMethodesCalcul.METHODES_CALCUL.ORDREColumn.ColumnName, DataViewRowState.CurrentRows))
            {
                if (_rowMethode.FLAG_ACTIF)
                {
                    if (_rowMethode.CONTEXTE == 0)
                    {
                        if (flagNoeud == false)
                        {
                            flagNoeud = true;
                            p_Parent = "METHODE_CALCUL";
                            Lignes_Ajouter_1_Noeud("", p_Parent, this._oLocal.GetText(Asy.Id_Res, "_#3664", "Libellés personnalisés"));
                        }
                        // The key is built from an empty prefix, "METHODE_CALCUL" and the method
                        // ID narrowed to int. Tache_Agencer relies on it beginning with
                        // "METHODE_CALCUL".
                        p_Key = claZoneDonnee.BuildUniqueKey("", "METHODE_CALCUL", (int)_rowMethode.ID);
                        Lignes_Ajouter_1_Champ(p_Parent, p_Key, _rowMethode.LIBELLE);
                    }
                }
            } // _rowMethode

        }

        /// <summary>
        /// Shows the extra button on the task colour combo only when the selected value's text
        /// starts with "METHODE_CALCUL", meaning a calculation method field is selected. A null
        /// selection becomes "" and hides the button.
        /// </summary>
        private void Tache_Agencer()
        {
            if (((cbo_Donnee_Couleur_Tache.SelectedValue ?? "").ToString().StartsWith("METHODE_CALCUL")))
            {
                cbo_Donnee_Couleur_Tache.LbtnButtonVisible = true;
            }
            else
            {
                cbo_Donnee_Couleur_Tache.LbtnButtonVisible = false;
            }
        }
    }
}
