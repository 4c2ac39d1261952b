/*
 * Builds the dynamic parts of the task detail form: code/label pickers for technical elements,
 * entities, the task itself and process information go into the flow panels, and the parameters
 * panel is filled with a titled separator and up to ten entry zones. The parameters come from the
 * task, from a process information record or from the current entity. Each "display" method first
 * calls f_RemoveHandler("Parametres") and then clears flp_Parametres before rebuilding it. Entity
 * pickers are named "ENTITE_n", and f_Positionne_Entites uses those names to find out which entity
 * levels are shown. The form keeps the loaded entity in _oClaEntiteCur between calls.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.AppLayer;
using CalreVo.Controls;
using CalreVo.Kernel;
using static DirectPlanning.WinLayer.frmAdvDetailRoot;
using static CalreVo.Controls.VSLine;

namespace DirectPlanning.WinLayer
{
    public partial class frmDetailTache : DirectPlanning.WinLayer.frmAdvDetailRoot
    {
        /// <summary>
        /// Adds one picker for technical element number p_NumTechnique. The permanent filter on
        /// NUM_ELEMENT_TECHNIQUE means the picker only lists codes of that element; for example,
        /// element 3 gives "NUM_ELEMENT_TECHNIQUE = " followed by the prepared "3". The name
        /// "TECHNIQUE_n" and Tag = n let the shared handlers tell the pickers apart. The
        /// configuration record is only read, for its label.
        /// </summary>
        private void f_Ajoute_Picker_Element_Technique(int p_NumTechnique, ref claAppGestionConfigElementTechnique p_claTechnique)
        {
            var p_code = new VsCodeLibellePicker();
            p_code.Source = _oPlanning.dsElementTechnique;
            p_code.Table = "ELEMENT_TECHNIQUE";
            p_code.Name = "TECHNIQUE_" + p_NumTechnique.ToString();
            p_code.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#1569", "Liste de sélection de '%1'", new string[]
            {
                p_claTechnique.Enregistrement.LABEL_ELEMENT_TECHNIQUE
            });
            p_code.Colonne_Code = _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.COD_ELEMENT_TECHNIQUEColumn.ColumnName;
            p_code.Colonne_Libelle = _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.LIB_ELEMENT_TECHNIQUEColumn.ColumnName;
            p_code.Code_Localisation = "";
            p_code.Tag = p_NumTechnique;
            p_code.Affiche_Couleur = true;
            p_code.BorderStyle = BorderStyle.FixedSingle;
            p_code.AutoCheck = true;
            p_code.RbtnVisible = true;
            p_code.LbtnVisible = true;
            p_code.Affiche_Code += new VsCodeLibellePicker.Affiche_CodeEventHandler(f_Affiche_Code_Element_Technique);
            p_code.GotFocus += new EventHandler(f_Element_Technique_GotFocus);
            p_code.Changement_Code += new VsCodeLibellePicker.Changement_CodeEventHandler(f_Changement_Code_Element_Technique);
            p_code.Selection += new VsCodeLibellePicker.SelectionEventHandler(f_Selection_Element_Technique);
            p_code.NouveauCodeLibellePicker += new VsCodeLibellePicker.NouveauCodeLibellePickerEventHandler(f_Nouveau_Picker);
            p_code.Filtre_Permanent = _oPlanning.dsElementTechnique.ELEMENT_TECHNIQUE.NUM_ELEMENT_TECHNIQUEColumn.ColumnName + " = " + SqlTools.PrepareString(p_NumTechnique.ToString(), true);
            p_code.Visible = true;
            // Height follows the vertical scale factor, so 21 pixels at a factor of 1.0 becomes 26
            // at 1.25 (21 × 1.25 = 26.25, rounded).
            p_code.Height = (int)Math.Round(21f * _YScaleFactor);
            p_code.BoxLeft = 180;
            // Each picker takes half the panel width, so the flow panel can place two technical
            // elements side by side.
            p_code.Width = (int)Math.Round(flp_Elements_Technique.Width / 2d);
            // Label_Texte, Selectionnable and LibelleSeul are set only after the picker has been
            // added to the panel.
            flp_Elements_Technique.Controls.Add(p_code);
            p_code.Label_Texte = p_claTechnique.Enregistrement.LABEL_ELEMENT_TECHNIQUE;
            p_code.Selectionnable = false;
            p_code.LibelleSeul = false;
        }

        /// <summary>
        /// Adds the header picker for the task itself. It has Tag 0, no code column and no filter,
        /// and shows only a label (LibelleSeul). It only reacts to Selection, and that goes to the
        /// same handler as the entity pickers.
        /// </summary>
        private void f_Ajoute_Picker_Tache()
        {
            var p_code = new VsCodeLibellePicker
            {
                BorderStyle = BorderStyle.FixedSingle
            };
            p_code.PerformLayout();
            p_code.Source = _oPlanning.dsEntite;
            p_code.Table = "ENTITE";
            p_code.Name = "ENTITE_TACHE";
            p_code.Code_Localisation = "";
            p_code.Tag = 0;
            p_code.Selection += new VsCodeLibellePicker.SelectionEventHandler(f_Selection_Entite);
            p_code.Visible = true;
            p_code.Height = (int)Math.Round(21f * _YScaleFactor);
            p_code.Width = flp_Entites.Width - 1;
            flp_Entites.Controls.Add(p_code);
            // The flow break makes the next picker start on a new row, so the entity panel stays
            // one picker per line.
            flp_Entites.SetFlowBreak(p_code, true);
            p_code.Selectionnable = true;
            p_code.LibelleSeul = true;
            p_code.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#1810", "Informations sur cette tâche");
        }

        /// <summary>
        /// Adds the picker for entity level p_NumEntite. It is named "ENTITE_n" and tagged with n,
        /// and its permanent filter limits the ENTITE rows to that level. Unlike the task header,
        /// it also answers Demande_Filtrage, so the offered codes can be narrowed further when
        /// requested.
        /// </summary>
        private void f_Ajoute_Picker_Entite(int p_NumEntite, string p_strLabelEntite)
        {
            var p_code = new VsCodeLibellePicker
            {
                BorderStyle = BorderStyle.FixedSingle
            };
            p_code.PerformLayout();
            p_code.Source = _oPlanning.dsEntite;
            p_code.Table = "ENTITE";
            p_code.Name = "ENTITE_" + p_NumEntite.ToString();
            p_code.TitrePicker = _oBag.Local.GetText(Asy.Id_Res, "_#1569", "Liste de sélection de '%1'", new string[] { p_strLabelEntite });
            p_code.Colonne_Code = _oPlanning.dsEntite.ENTITE.COD_ENTITEColumn.ColumnName;
            p_code.Colonne_Libelle = _oPlanning.dsEntite.ENTITE.LIB_ENTITEColumn.ColumnName;
            p_code.Code_Localisation = "";
            p_code.Tag = p_NumEntite;
            p_code.AutoCheck = true;
            p_code.RbtnVisible = true;
            p_code.LbtnVisible = true;
            p_code.Affiche_Code += new VsCodeLibellePicker.Affiche_CodeEventHandler(f_Affiche_Code_Entite);
            p_code.GotFocus += new EventHandler(f_Entite_GotFocus);
            p_code.Changement_Code += new VsCodeLibellePicker.Changement_CodeEventHandler(f_Changement_Code_Entite);
            p_code.Demande_Filtrage += new VsCodeLibellePicker.Demande_FiltrageEventHandler(f_Demande_Filtrage_Entite);
            p_code.Selection += new VsCodeLibellePicker.SelectionEventHandler(f_Selection_Entite);
            p_code.NouveauCodeLibellePicker += new VsCodeLibellePicker.NouveauCodeLibellePickerEventHandler(f_Nouveau_Picker);
            p_code.Filtre_Permanent = _oPlanning.dsEntite.ENTITE.NUM_ENTITEColumn.ColumnName + " = " + SqlTools.PrepareString(p_NumEntite.ToString(), true);
            p_code.Visible = true;
            p_code.Height = (int)Math.Round(21f * _YScaleFactor);
            p_code.BoxLeft = 180;
            p_code.Width = flp_Entites.Width - 1;
            flp_Entites.Controls.Add(p_code);
            flp_Entites.SetFlowBreak(p_code, true);
            p_code.Label_Texte = p_strLabelEntite;
            p_code.Selectionnable = true;
            p_code.LibelleSeul = false;
        }

        /// <summary>
        /// Adds a label-only picker for one process information record, named "INFORMATION_n" and
        /// tagged with its Numero. It uses the same Selection handler as the entity pickers. The
        /// record's label is shown as a complementary text in bold italic.
        /// </summary>
        private void f_Ajoute_Picker_Information_Tache(claAppGestionConfigInformationProcess p_ConfigInformationProcess)
        {
            var p_code = new VsCodeLibellePicker
            {
                BorderStyle = BorderStyle.FixedSingle
            };
            p_code.PerformLayout();

            p_code.Source = _oPlanning.dsTache;
            p_code.Table = "TACHE_INFO_PROCESS";
            p_code.Name = "INFORMATION_" + p_ConfigInformationProcess.Numero.ToString();
            p_code.Code_Localisation = "";
            p_code.Tag = p_ConfigInformationProcess.Numero;
            p_code.Selection += new VsCodeLibellePicker.SelectionEventHandler(f_Selection_Entite);
            p_code.Visible = true;
            // The height here is a fixed 20 pixels and does not use _YScaleFactor.
            p_code.Height = 20;
            p_code.Width = flp_Entites.Width - 1;
            flp_Entites.Controls.Add(p_code);
            flp_Entites.SetFlowBreak(p_code, true);
            p_code.Selectionnable = true;
            p_code.LibelleSeul = true;
            p_code.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3683", "Informations process :");
            p_code.Label_Complementaire = p_ConfigInformationProcess.Libelle;
            p_code.FontLibelleComplementaire = new System.Drawing.Font("Nirmala UI", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            
        }

        /// <summary>
        /// Adds a horizontal titled line to flp_Parametres. Every parameter list starts with one of
        /// these. Its height is 15 pixels scaled by _YScaleFactor, and its width leaves 15 pixels
        /// of margin. The flow break forces the parameters below it onto their own rows.
        /// </summary>
        private void f_Ajoute_Line_Parametres(string p_strTitre)
        {
            var l_line_cir = new VSLine
            {
                Orientation = Orientation.Horizontal,
                ForeColor = Color.FromArgb(-10185235),
                Style = VSLine_STYLE.SingleLine,
                Anchor = AnchorStyles.Left | AnchorStyles.Right,
                Text = p_strTitre,
                Width = flp_Parametres.Width - 15,
                Height = (int)Math.Round(15f * _YScaleFactor)
            };

            flp_Parametres.Controls.Add(l_line_cir);
            flp_Parametres.SetFlowBreak(l_line_cir, true);
        }

        /// <summary>
        /// Shows the ten task parameter slots. The label and the type of each slot are read from
        /// the system registry. Only slots with a non-blank label get an entry zone.
        /// </summary>
        private void f_Tache_Affiche_Informations()
        {
            // Handlers tagged "Parametres" are detached before Clear, so the controls being
            // removed stop raising events into this form.
            f_RemoveHandler("Parametres");
            flp_Parametres.Controls.Clear();
            f_Ajoute_Line_Parametres(_oBag.Local.GetText(Asy.Id_Res, "_#1811", "Informations complémentaires sur cette tâche"));
            int l_index;
            for (l_index = 0; l_index <= 9; l_index++)
            {
                var l_ChampLibParam = (eCleSysRegistre_Taches)l_index;
                // Label keys are 0 to 9 and type keys sit 13 further on, so slot index 2 reads
                // label key 2 and type key 15.
                var l_ChampNumTy2Param = (eCleSysRegistre_Taches)(13 + l_index);
                var l_strLibelle = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.CHAPITRE_I, eSousChapitreSysRegistre_General.SOUS_CHAPITRE_III, l_ChampLibParam);
                // The registry value is unboxed as long before converting to int, because a boxed
                // long can only be unboxed to long.
                var l_eType = (eNumTypeZone)(int)(long)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.CHAPITRE_I, eSousChapitreSysRegistre_General.SOUS_CHAPITRE_III, l_ChampNumTy2Param);
                // The data accessor is 1-based, so loop index 0 reads parameter 1.
                object data = ClasseGestion.get_Donnee_Param_Value(l_index + 1);
                var NumTy2Param = new claTypeParamComplexe((long)l_eType);
                // For a computed parameter (zone type PARAM with a function number above 0), the
                // stored data is replaced. The method compiled under NumFonction is run with the
                // task, the previous task and a default value, and its result is what gets shown.
                if (NumTy2Param.TypeZone == eNumTypeZone.PARAM && NumTy2Param.NumFonction > 0)
                {
                    data = claDataZoneParametrable.GetDataDefaut(l_eType, string.Empty, false);
                    object[] args = { ClasseGestion, ClasseGestion.GetTachePrecedente(), data };
                    data = _oPlanning.Compilateur.ExecuteMethode(NumTy2Param.NumFonction, args);
                }

                if (l_strLibelle.Trim().Length > 0)
                    f_Ajoute_Parametre(l_index + 1, l_strLibelle, l_eType, data, _ModeSaisie == eModeSaisie.Consultation & !_blnModificationRestreinte);
            }
        }

        /// <summary>
        /// Shows the ten parameters of process information p_numInformation for the current task.
        /// If the configuration cannot be loaded, the method returns before clearing the panel, so
        /// the previous content stays on screen.
        /// </summary>
        private void f_Process_Affiche_Informations(int p_numInformation, bool p_blnLectureSeule)
        {
            string l_strLabel;
            claAppGestionConfigInformationProcess l_claInformationProcess = null;
            if (claAppGestionConfigInformationProcess.Factory(_oPlanning, p_numInformation, ref l_claInformationProcess, false) == false)
            {
                return;
            }

            f_RemoveHandler("Parametres");
            flp_Parametres.Controls.Clear();
            f_Ajoute_Line_Parametres(_oBag.Local.GetText(Asy.Id_Res, "_#3910", "Informations process : %1", new string[] {
                l_claInformationProcess.Libelle}));
            int l_index;
            // Process parameters are numbered 1 to 10, unlike the 0-based registry loop used for
            // the task.
            for (l_index = 1; l_index <= 10; l_index++)
            {
                l_strLabel = l_claInformationProcess.get_Libelle_Param((short)l_index);
                eNumTypeZone l_eType = l_claInformationProcess.get_Type_Parametre((short)l_index);
                if (l_strLabel.Trim().Length > 0)
                {
                    object l_oValeur = string.Empty;
                    // Recuperation de la valeur dans la classe annexe si elle existe sinon on en crée une nouvelle
                    claAppGestionTacheInformationProcess l_templateInfo;
                    // The task keeps one information object per process number. A value is read
                    // from it only when it exists and is loaded.
                    l_templateInfo = ClasseGestion.InformationsProcess.get_Information(l_claInformationProcess.Numero);
                    if (l_templateInfo != null && l_templateInfo.EstCharger)
                    {
                        l_oValeur = ClasseGestion.InformationsProcess.get_Information(l_claInformationProcess.Numero).get_Donnee_Param_Value(l_index);
                    }
                    else
                    {
                        // Otherwise a new information object is created for this number. The
                        // formulas of the task are then recalculated so that computed values take
                        // the new object into account. This happens only for labelled slots, the
                        // first time a labelled slot finds no loaded object.
                        l_templateInfo = ClasseGestion.InformationsProcess.get_NewInformation(l_claInformationProcess.Numero);
                        l_oValeur = l_templateInfo.get_Donnee_Param_Value(l_index);
                        ClasseGestion.Actualise_Formule_Calcul();
                    }
                    f_Ajoute_Parametre(l_index, l_strLabel, l_eType, l_oValeur, p_blnLectureSeule);
                }
            }
        }

        /// <summary>
        /// Sets entity level p_intnumEntite to p_strCodeEntite and adjusts the lower levels that
        /// have a picker. If the chosen entity names a linked code for a level, that level takes
        /// the linked entity's code. Otherwise the level is cleared when it is the chosen level
        /// itself, or when the configuration flag FLAG_LIAISON_ENTITE_i is set. For example,
        /// choosing "X" at level 3, where X links level 1 to "A": level 1 becomes A, level 2 is
        /// left alone if its flag is false, level 3 is cleared, and the final call then sets level
        /// 3 to X. The method always returns true.
        /// </summary>
        private bool f_Positionne_Entites(int p_intnumEntite, string p_strCodeEntite)
        {
            claAppGestionEntite l_claEntite = null;
            claAppGestionEntite l_claLiaisonEntite = null;
            claAppGestionConfigEntite l_claConfigEntite = null;
            for (int i = 1, loopTo = p_intnumEntite; i <= loopTo; i++)
            {
                // The entity and its configuration are reloaded with the same arguments on every
                // pass; only i changes between passes.
                if (claAppGestionEntite.Factory(_oPlanning, p_intnumEntite, p_strCodeEntite, ref l_claEntite, false) == true)
                {
                    claAppGestionConfigEntite.Factory(_oPlanning, p_intnumEntite, ref l_claConfigEntite, false);
                    if ((VsCodeLibellePicker)flp_Entites.Controls["ENTITE_" + i.ToString()] != null)
                    {
                        // Si il y a une entite liée pour cette entite on le déduit
                        if (l_claEntite.get_Code_Entite_Liee(i).Trim().Length > 0)
                        {
                            if (claAppGestionEntite.Factory(_oPlanning, i, l_claEntite.get_Code_Entite_Liee(i), ref l_claLiaisonEntite, false) == true)
                            {
                                ClasseGestion.ChangeEntite(i, l_claLiaisonEntite.Enregistrement.COD_ENTITE);
                            }
                            // The linked entity object is unloaded after each use, because
                            // l_claLiaisonEntite is reused by reference on the next pass.
                            l_claLiaisonEntite.Decharger();
                        }
                        else if (i == p_intnumEntite || (bool)((DataRow)l_claConfigEntite.Enregistrement)["FLAG_LIAISON_ENTITE_" + i.ToString()])
                        {
                            // sinon on initialise les liaisons entites
                            ClasseGestion.ChangeEntite(i, string.Empty);
                        }
                    }
                }
            }
            // The chosen code is set last, so it overrides the clearing done at i ==
            // p_intnumEntite.
            ClasseGestion.ChangeEntite(p_intnumEntite, p_strCodeEntite);
            return true;
        }

        /// <summary>
        /// Shows the ten parameters of the entity currently selected at level p_intNumEntite. The
        /// panel is cleared even when the configuration cannot be loaded or has a blank label, and
        /// in those cases it stays empty.
        /// </summary>
        private void f_Entite_Affiche_Informations(int p_intNumEntite, bool p_blnReadOnly)
        {
            string l_strValeur;
            string l_strLabel;
            string l_strCode;
            eNumTypeZone l_eType;
            claAppGestionConfigEntite l_claConfigEntite = null;
            f_RemoveHandler("Parametres");
            flp_Parametres.Controls.Clear();
            if (claAppGestionConfigEntite.Factory(_oPlanning, p_intNumEntite, ref l_claConfigEntite, false) == true && l_claConfigEntite.Enregistrement.LABEL_ENTITE.Trim().Length > 0)
            {
                f_Ajoute_Line_Parametres(_oBag.Local.GetText(Asy.Id_Res, "_#1812", "Informations complémentaires sur cette entité : %1", new string[] { l_claConfigEntite.Enregistrement.LABEL_ENTITE }));

                // on decharge l'enregistrement courant s'il existe
                if (_oClaEntiteCur != null)
                {
                    // The previous entity is unloaded before Factory reloads a record into the
                    // same field by reference.
                    _oClaEntiteCur.Decharger();
                }

                // On récupère l'enregistrement courant de l'entité en fonction du parametre
                l_strCode = ClasseGestion.get_Code_Entite(p_intNumEntite);
                if (claAppGestionEntite.Factory(_oPlanning, p_intNumEntite, l_strCode, ref _oClaEntiteCur, false) == true)
                {
                    int l_intIndex;
                    for (l_intIndex = 1; l_intIndex <= 10; l_intIndex++)
                    {
                        l_strLabel = l_claConfigEntite.Enregistrement.get_LABEL_PARAM(l_intIndex);
                        l_eType = (eNumTypeZone)l_claConfigEntite.Enregistrement.get_TYPE_PARAM(l_intIndex);
                        l_strValeur = _oClaEntiteCur.Enregistrement.get_DONNEE_PARAM(l_intIndex);
                        if (l_strLabel.Trim().Length > 0)
                        {
                            // A ref argument must be a variable of exactly claAppGestionRoot, so
                            // the entity goes through a local of that type and is cast back
                            // afterwards.
                            claAppGestionRoot l_oClasse = _oClaEntiteCur;
                            f_Ajoute_Parametre(l_intIndex, l_strLabel, l_eType, l_strValeur, p_blnReadOnly, ref l_oClasse);
                            _oClaEntiteCur = (claAppGestionEntite)l_oClasse;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates one entry zone from a stored string. GetDataDefaut turns the string into a value
        /// of the zone's type. The execution context is chosen from the runtime type of p_oClasse;
        /// only a task gets a previous element. If the object is none of the three types, the
        /// context properties are left at their defaults.
        /// </summary>
        private void f_Ajoute_Parametre(int p_intNumParam, string p_strLabel, eNumTypeZone p_eType, string p_strValeur, bool p_blnReadOnly, ref claAppGestionRoot p_oClasse)
        {
            var l_CtlSaisie = new ctlSaisieZoneParametrable(_oBag, ref _oPlanning)
            {
                Texte_Longueur_Champ = _oBag.Local.GetText(Asy.Id_Res, "_#3311", "La valeur dépasse la capacité de stockage du champ de donnée.%/Vous ne pouvez pas enregistrer cette valeur"),
                Numero_Zone = p_intNumParam,
                Label = p_strLabel,
                PaysTelephone = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_General.Pays_Telephone),
                Type = p_eType,
                Valeur = claDataZoneParametrable.GetDataDefaut(p_eType, p_strValeur, false),
                PositionGauche = 150,
                LectureSeule = p_blnReadOnly
            };
            if (p_oClasse is claAppGestionTache)
            {
                l_CtlSaisie.ContexteExecution = eContexteExecution.ContexteTache;
                l_CtlSaisie.ElementContexte = (claAppGestionTache)p_oClasse;
                l_CtlSaisie.ElementContextePrecedent = ((claAppGestionTache)p_oClasse).GetTachePrecedente();
            }
            else if (p_oClasse is claAppGestionEntite)
            {
                l_CtlSaisie.ContexteExecution = eContexteExecution.ContexteEntite;
                l_CtlSaisie.ElementContexte = (claAppGestionEntite)p_oClasse;
                l_CtlSaisie.ElementContextePrecedent = null;
            }
            else if (p_oClasse is claAppGestionRessource)
            {
                l_CtlSaisie.ContexteExecution = eContexteExecution.ContexteRessource;
                l_CtlSaisie.ElementContexte = (claAppGestionRessource)p_oClasse;
                l_CtlSaisie.ElementContextePrecedent = null;
            }


            flp_Parametres.Controls.Add(l_CtlSaisie);
            flp_Parametres.SetFlowBreak(l_CtlSaisie, true);
            // Validating a value and changing a picker code both go through
            // Change_Valeur_Parametre, so either kind of edit is saved the same way.
            l_CtlSaisie.Control_Validated += Change_Valeur_Parametre;
            l_CtlSaisie.Changement_CodePicker += Change_Valeur_Parametre;
            l_CtlSaisie.Affiche_Information_Parametre += Affiche_Information_Parametre;
            l_CtlSaisie.Width = (int)Math.Round(flp_Parametres.Width - 15f);
            l_CtlSaisie.Height = (int)Math.Round(21f);
            // For a user-picker zone the first child control is taken to be the picker. Its code
            // box is fixed at 100 pixels, and the label box takes the rest: a 500-pixel panel
            // gives a 485-pixel zone and a 178-pixel label box (485 − 307).
            if (l_CtlSaisie.Type == eNumTypeZone.TY_PICK_USER)
            {
                ((VsCodeLibellePicker)l_CtlSaisie.Controls[0]).BoxWidth = (int)Math.Round(100f); 
                ((VsCodeLibellePicker)l_CtlSaisie.Controls[0]).LibelleBoxText_Width = l_CtlSaisie.Width - 307;
            }
            l_CtlSaisie.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Same layout as the overload above, but the value is passed already typed and the context
        /// is always the task being edited. The cast requires _oClassGestion to be a
        /// claAppGestionTache and throws otherwise.
        /// </summary>
        private void f_Ajoute_Parametre(int p_intNumParam, string p_strLabel, eNumTypeZone p_eType, object p_oValeur, bool p_blnReadOnly)
        {
            var l_CtlSaisie = new ctlSaisieZoneParametrable(_oBag, ref _oPlanning)
            {
                Texte_Longueur_Champ = _oBag.Local.GetText(Asy.Id_Res, "_#3311", "La valeur dépasse la capacité de stockage du champ de donnée.%/Vous ne pouvez pas enregistrer cette valeur"),
                Numero_Zone = p_intNumParam,
                Label = p_strLabel,
                PaysTelephone = (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Saisie, eCleSysRegistre_General.Pays_Telephone),
                Type = p_eType,
                Valeur = p_oValeur,
                PositionGauche = 150,
                LectureSeule = p_blnReadOnly
            };            l_CtlSaisie.ContexteExecution = eContexteExecution.ContexteTache;
            l_CtlSaisie.ElementContexte = (claAppGestionTache)_oClassGestion;
            l_CtlSaisie.ElementContextePrecedent = ((claAppGestionTache)_oClassGestion).GetTachePrecedente();        


            flp_Parametres.Controls.Add(l_CtlSaisie);
            flp_Parametres.SetFlowBreak(l_CtlSaisie, true);
            l_CtlSaisie.Control_Validated += Change_Valeur_Parametre;
            l_CtlSaisie.Changement_CodePicker += Change_Valeur_Parametre;
            l_CtlSaisie.Affiche_Information_Parametre += Affiche_Information_Parametre;
            l_CtlSaisie.Width = flp_Parametres.Width - 15;
            l_CtlSaisie.Height = 21;
            if (l_CtlSaisie.Type == eNumTypeZone.TY_PICK_USER)
            {
                ((VsCodeLibellePicker)l_CtlSaisie.Controls[0]).BoxWidth = (int)Math.Round(100f);
                ((VsCodeLibellePicker)l_CtlSaisie.Controls[0]).LibelleBoxText_Width = l_CtlSaisie.Width - 307;
            }
            l_CtlSaisie.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Opens the reference data detail form for the value of a user-picker zone. The form is
        /// created for every zone type but shown only for TY_PICK_USER. The zone is refreshed only
        /// when the dialog returns OK, and the form is disposed in every case.
        /// </summary>
        private void Affiche_Information_Parametre(object sender, EventArgs e)
        {
            var l_CtlSaisie = (ctlSaisieZoneParametrable)sender;
            var l_DetailDefinitionParam = new frmDetailDonneeRef(_oBag, _oPlanning, null, new claPaletteDP());
            if (l_CtlSaisie.Type == eNumTypeZone.TY_PICK_USER)
            {
                l_DetailDefinitionParam.Formulaire_Configurer(_ModeSaisie, l_CtlSaisie.NumeroDonnee, l_CtlSaisie.ToString());
                if (l_DetailDefinitionParam.ShowDialog(this) == DialogResult.OK)
                {
                    l_CtlSaisie.Refresh();
                }
            }

            l_DetailDefinitionParam.Dispose();
        }
    }
}
