/*
 * Groups helpers of the Gantt form: delegate signatures, Configurer_NouvelleTache, which turns the
 * node staged in _NodeAjouter into a task record, thin wrappers that forward view, scroll, zoom,
 * date-line and print settings to the Gantt control, and typed readers for node, link and record
 * data fields. Configurer_NouvelleTache reads most fields through these readers, so their
 * fallbacks (0 for null or unparsable numbers, MinValue for dates) decide which branches it takes.
 * The staged node must be set before that call, and only a full successful run clears it.
 * Selection reload marks nodes by id and then rebuilds _NodeColMarked before any highlight step.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CalreVo.Kernel;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {
        /// <summary>
        /// Delegate signatures for the Gantt click and selection handlers and for Gantt accessors;
        /// the Selection_* handlers take only the EventArgs, with no sender.
        /// </summary>
        public delegate void ClickGanttEventHandler(object sender, System.EventArgs e);
        public delegate void Selection_Aucune_TacheEventHandler(System.EventArgs e);
        public delegate void Selection_Tache_UniqueEventHandler(System.EventArgs e);
        public delegate void Selection_Tache_MultiplesEventHandler(System.EventArgs e);
        public delegate NETRONIC.XGantt.VcGantt delGantt();
        public delegate void setGanttEnable(bool p_blnEnable);
        public delegate void setGanttSuspendUpdate(bool p_blnSuspend);
        public delegate void setGanttUpdate();

        /// <summary>
		/// ''' Configure la nouvelle tâche à partir de la tâche ajoutée dans le Gantt
		/// ''' </summary>
		/// ''' <returns>Vrai si la tâche a été configurée</returns>
		/// ''' <remarks></remarks>
		public bool Configurer_NouvelleTache(DirectPlanning.claAppGestionTache p_Tache)
        {
            // Set when the task is rebuilt as a duplicate of the source task; that path keeps the
            // duplicate's resource and copies the start date only when it is later than the null
            // date.
            bool blnTransformer = false;
            // With no staged node the task is left untouched. The later false return, for an
            // unknown resource, leaves _NodeAjouter set and keeps the id changes already made.
            if (_NodeAjouter is null)
            {
                return false;
            }
            // A source id other than -1 that differs from the node's own id marks the node as a
            // copy: with NODE_ID 57 and NODE_ID_SOURCE 12, the task is cancelled, unloaded and
            // duplicated from 12. A source of -1 or 57 keeps it as a new task. A null source field
            // reads as 0, so it also takes this branch unless the id is 0.
            if (long_DataField(_NodeAjouter, NODE_ID_SOURCE) != -1L && long_DataField(_NodeAjouter, NODE_ID) != long_DataField(_NodeAjouter, NODE_ID_SOURCE))
            {
                p_Tache.Annuler();
                p_Tache.Decharger();
                p_Tache.Dupliquer(long_DataField(_NodeAjouter, NODE_ID_SOURCE));
                blnTransformer = true;
            }
            // Automatic id management is switched off so the task takes the node's id. Writing
            // that id back into the source field makes the node's source equal its id, so a
            // repeated call does not duplicate it again.
            p_Tache.GestionAutomatiqueIndentifiant = false;
            p_Tache.Enregistrement.ID_TACHE = long_DataField(_NodeAjouter, NODE_ID);
            _NodeAjouter.set_DataField(NODE_ID_SOURCE, p_Tache.Enregistrement.ID_TACHE);
            DirectPlanning.dsRessource0.RESSOURCERow rRessource = DirectPlanning.claAppGestionRessource.getRecord(_oPlanning, string_DataField(_NodeAjouter, NODE_COD_PROJECTION));
            if (rRessource is null)
            {
                return false;
            }
            if (!blnTransformer)
            {
                // pb lors d'un collage dans l'interface accès au travaux
                if (Conversions.ToString(_NodeAjouter.get_DataField(NODE_COD_PROJECTION)).Contains(" [*]"))
                {
                    // A projection code that contains " [*]" marks the task unplanned before its
                    // resource is set.
                    p_Tache.Non_Planifier();
                }
                var strCodRessource = rRessource.COD_RESSOURCE;
                p_Tache.ChangeCodeRessource(strCodRessource, true, DialogResult.No, true);
                // The start date is copied only when the field holds a value; a DBNull field
                // leaves the task's current start date.
                if (!(_NodeAjouter.get_DataField(NODE_DATE_DEBUT_TACHE) is System.DBNull))
                {
                    DateTime dtmTmp = date_DataField(_NodeAjouter, NODE_DATE_DEBUT_TACHE);
                    if (dtmTmp.Year >= DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE.Year)
                    {
                        p_Tache.Date_Debut_Tache = date_DataField(_NodeAjouter, NODE_DATE_DEBUT_TACHE);
                    }
                    else
                    {
                        p_Tache.Date_Debut_Tache = dtmTmp;
                    }
                }
            }
            else if (!(_NodeAjouter.get_DataField(NODE_DATE_DEBUT_TACHE) is System.DBNull) && date_DataField(_NodeAjouter, NODE_DATE_DEBUT_TACHE) > DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE)
            {
                // Reached only for a duplicated task whose node date is strictly after
                // XGANTT_DATE_NULLE; a date at or before it keeps the duplicate's own start.
                DateTime dtmTmp = date_DataField(_NodeAjouter, NODE_DATE_DEBUT_TACHE);
                if (dtmTmp.Year >= DirectPlanning.claGlobalInfo.XGANTT_DATE_NULLE.Year)
                {
                    p_Tache.Date_Debut_Tache = date_DataField(_NodeAjouter, NODE_DATE_DEBUT_TACHE);
                }
                else
                {
                    p_Tache.Date_Debut_Tache = dtmTmp;
                }
            }

            // Duration and start-time rounding are skipped entirely for CellulaireMultiposte
            // plannings.
            if (_oPlanning.Type_Planning != DirectPlanning.eTypePlanning.CellulaireMultiposte)
            {
                // ' on récupère la durée de passage prévue
                if (int_DataField(_NodeAjouter, NODE_DUREE_TACHE) > -1)
                {
                    if (int_DataField(_NodeAjouter, NODE_DUREE_TACHE) > -1)
                    {
                        // A null or non-numeric duration field reads as 0 and lands here, giving a
                        // duration of 0 rather than the registry default.
                        p_Tache.Duree_Passage_Prevue = int_DataField(_NodeAjouter, NODE_DUREE_TACHE);
                    }
                    // durée planif machine
                    else if (Conversions.ToString(_NodeAjouter.get_DataField(NODE_DUREE_TACHE_MAJOREE)).Trim().Length > 0)
                    {
                        p_Tache.Duree_Passage_Prevue = int_DataField(_NodeAjouter, NODE_DUREE_TACHE_MAJOREE);
                    }
                    // sinon mettre zero
                    else
                    {
                        p_Tache.Duree_Passage_Prevue = 0;
                    }
                }
                else
                {
                    // Only a field that actually holds a negative number, such as "-1", gets the
                    // default passage duration from the system registry.
                    p_Tache.Duree_Passage_Prevue = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.General, DirectPlanning.eSousChapitreSysRegistre_General.Taches, DirectPlanning.eCleSysRegistre_Taches.DPTaches_DureePassage_Defaut);
                }
                {
                    // Rounds the start to the nearest quarter-free mark: minutes 0–15 go down to
                    // the hour (8:10 to 8:00), 16–29 and 31–44 go to the half hour (8:20 and 8:40
                    // to 8:30), and 45 or more go to the next hour (8:50 to 9:00). Exactly 30 is
                    // unchanged, and seconds are kept.
                    var withBlock = p_Tache.Date_Debut_Tache;
                    if (withBlock.Minute <= 15)
                    {
                        withBlock = p_Tache.Date_Debut_Tache;
                        p_Tache.Date_Debut_Tache = withBlock.AddMinutes(-p_Tache.Date_Debut_Tache.Minute);
                    }
                    else if (p_Tache.Date_Debut_Tache.Minute > 15 && p_Tache.Date_Debut_Tache.Minute < 30)
                    {
                        withBlock = p_Tache.Date_Debut_Tache;
                        p_Tache.Date_Debut_Tache = withBlock.AddMinutes(30 - p_Tache.Date_Debut_Tache.Minute);
                    }
                    else if (p_Tache.Date_Debut_Tache.Minute > 30 && p_Tache.Date_Debut_Tache.Minute < 45)
                    {
                        withBlock = p_Tache.Date_Debut_Tache;
                        p_Tache.Date_Debut_Tache = withBlock.AddMinutes(30 - p_Tache.Date_Debut_Tache.Minute);
                    }
                    else if (p_Tache.Date_Debut_Tache.Minute >= 45)
                    {
                        withBlock = p_Tache.Date_Debut_Tache;
                        p_Tache.Date_Debut_Tache = withBlock.AddMinutes(60 - p_Tache.Date_Debut_Tache.Minute);
                    }
                }
            }
            // ' remettre a nothing la tache ajoutée
            _NodeAjouter = null;
            return true;
        }

        /// <summary>
		/// ''' Traite le mode de selection selon le bouton ou menu contextuel sélectionné
		/// ''' </summary>
		/// ''' <param name="sender"></param>
		/// ''' <param name="e"></param>
		/// ''' <remarks></remarks>
		private void rbtSelection_Click(object sender, System.EventArgs e)
        {
            // Exact type comparison, so subclasses of either type fall through and are ignored.
            // The button passes its criterion in Value, converted from text or a number, while the
            // menu item must carry a boxed int in Tag or the unboxing cast throws.
            if (sender.GetType() == typeof(VSRibbonButton))
            {
                var ribbtn = (VSRibbonButton)sender;
                _frmMain.MiseEnEvidenceSelectionEtendue((DirectPlanning.eCleCriteresRapides)Conversions.ToInteger(ribbtn.Value));
                Action_EtendreSelection();
            }
            else if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                var cmnWM = (ToolStripMenuItem)sender;
                _frmMain.MiseEnEvidenceSelectionEtendue((DirectPlanning.eCleCriteresRapides)(int)cmnWM.Tag);
                Action_EtendreSelection();
            }
        }
        /// <summary>
        /// Does nothing when the id is not in the Gantt. Otherwise it calls
        /// Formulaire_Geler_Application with false before the click, repositioning and refresh and
        /// with true afterwards, and scrolls only when Node_Valide accepts the id.
        /// </summary>
        public void Postionne_Deplacement_Tache(long p_IdTache)
        {
            var obj_node = Gantt.GetNodeByID(p_IdTache);
            if (obj_node is object)
            {
                Formulaire_Geler_Application(false);
                Xgantt_Clic_Tache(obj_node);
                Repositionne_Affichage();
                if (obj_node is object)
                {
                    if (Node_Valide(p_IdTache))
                    {
                        Gantt.ScrollToNode(obj_node, NETRONIC.XGantt.VcVerticalAlignment.VcVerticalAlignmentTop);
                    }
                }
                this.Refresh();
                Formulaire_Geler_Application(true);
            }
        }
        /// <summary>
        /// Same scroll as above without the click, repositioning or refresh; an unknown or invalid
        /// id is ignored.
        /// </summary>
        public void ScrollToNode(long lngIdTache)
        {
            var obj_node = Gantt.GetNodeByID(lngIdTache);
            if (obj_node is object)
            {
                if (Node_Valide(lngIdTache))
                {
                    Gantt.ScrollToNode(obj_node, NETRONIC.XGantt.VcVerticalAlignment.VcVerticalAlignmentTop);
                }
            }
        }
        /// <summary>
		/// ''' PRE : p_dteMin, valeur absolue de la date recherchée de la fenêtre de vue
		/// ''' POST : repositionne l'affichage sur la tâche si la date p_dteMin est hors de la vue,
		/// '''        ou si la ligne de la tâche dont on a l'ID n'est pas visible
		/// ''' </summary>
		/// ''' <param name="p_dteMin"></param>
		/// ''' <param name="p_intID"></param>
		/// ''' <remarks></remarks>
		public void Positionne_Affichage_Tache_Visible(DateTime p_dteMin, long p_intID, int p_Type)
        {
            // Repositions when p_dteMin falls outside the visible window from the left date to the
            // right date, then again when the node's row is off screen. Both checks can fire,
            // calling Positionne_Affichage twice.
            if (GetDateDroite() < p_dteMin || GetDateGauche() > p_dteMin)
            {
                Positionne_Affichage(p_intID, p_Type);
            }

            var obj_node = Gantt.GetNodeByID(p_intID);
            if (obj_node is object && !obj_node.NodeRowInView())
            {
                Positionne_Affichage(p_intID, p_Type);
            }
        }
        public void Prepare_Impression()
        {
            System.Drawing.Font font = null;
            // The printer orientation is set from a numeric value cast to the control's
            // orientation enum.
            Gantt.Printer.Orientation = (NETRONIC.XGantt.VcOrientation)42;
            Gantt.Printer.DocumentName = "DirectPlanning 4";
            // ' entête de la page
            {
                var withBlock = Gantt.BorderArea.BorderBox(NETRONIC.XGantt.VcBorderBoxPosition.VcLeft);
                withBlock.Type = NETRONIC.XGantt.VcBorderBoxType.VcBorderBoxTop;
                font = new System.Drawing.Font(withBlock.get_TextFont(1).FontFamily, 12f, FontStyle.Bold);
                withBlock.set_TextFont(1, font);
                withBlock.set_Text(1, Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(_oPlanning.SysRegistre.Get_Valeur_Registre(DirectPlanning.eChapitreSysRegistre.Information, DirectPlanning.eSousChapitreSysRegistre_Information.Base, DirectPlanning.eCleSysRegistre_Information_Base.InformationBase_Nom_Logiciel), " - "), FormStatus.AffichageActif.Enregistrement.LIB_MODE_AFFICHAGE)));
                withBlock.set_TextFont(2, font);
                withBlock.set_Text(2, " ");
            }
        }
        public void scrollToDate(DateTime w_DateDebutVue)
        {
            // Centres the view horizontally on the given date.
            Gantt.ScrollToDate(w_DateDebutVue, NETRONIC.XGantt.VcHorizontalAlignment.VcHorizontalAlignmentCenter, 0);
        }
        public void setFocus()
        {
            ((Control)Gantt).Focus();
        }
        public void ShowPrintPreviewDialog()
        {
            Gantt.ShowPrintPreviewDialog();
        }
        public void ShowPrintDialog()
        {
            Gantt.ShowPrintDialog();
        }
        public void GetCurrentViewDates(ref DateTime p_dateDebut, ref DateTime p_dateFin)
        {
            Gantt.GetCurrentViewDates(ref p_dateDebut, ref p_dateFin);
        }
        public void EndLoading()
        {
            Gantt.EndLoading();
        }

        /// <summary>
		/// ''' renvoi le nombre de tâches sélectionnées
		/// ''' </summary>
		/// ''' <returns></returns>
		/// ''' <remarks></remarks>
		public int GetNbTacheSelectionnee()
        {
            // Selects the marked nodes in the Gantt's node collection and returns how many there
            // are.
            var colNodeLocal = Gantt.NodeCollection;
            colNodeLocal.SelectNodes(NETRONIC.XGantt.VcSelectionType.VcSelectionTypeMarked);
            return colNodeLocal.Count;
        }
        public void SetDateLine(string p_NomLigne, DateTime p_Date)
        {
            Gantt.DateLineCollection.DateLineByName(p_NomLigne).Date = p_Date;
        }
        public DateTime GetDateLine(string p_NomLigne)
        {
            return Gantt.DateLineCollection.DateLineByName(p_NomLigne).Date;
        }

        public int ZoomFactor
        {
            get
            {
                return Gantt.ZoomFactor;
            }
            set
            {
                {
                    // In C#'s default unchecked context the cast wraps values outside the short
                    // range; 40000 becomes -25536.
                    Gantt.ZoomFactor = (short)value;
                }
            }
        }
        public DateTime TimeScaleStart
        {
            get
            {
                return Gantt.TimeScaleStart;
            }

            set
            {
                Gantt.TimeScaleStart = value;
            }
        }
        public DateTime TimeScaleEnd
        {
            get
            {
                return Gantt.TimeScaleEnd;
            }

            set
            {
                Gantt.TimeScaleEnd = value;
            }
        }
        public object ActiveNodeFilter
        {
            get
            {
                return Gantt.ActiveNodeFilter;
            }
            set
            {
                // Null passes the cast; any object that is not a Gantt filter throws
                // InvalidCastException.
                Gantt.ActiveNodeFilter = (NETRONIC.XGantt.VcFilter)value;
            }
        }
        public short TimeUnitsPerStep
        {
            get
            {
                return Gantt.TimeUnitsPerStep;
            }
            set
            {
                Gantt.TimeUnitsPerStep = value;
            }
        }

        #region utilitaires pour datafield

        /// <summary>
		/// ''' Recupere sous la forme d'une chaine de string d'un data field d'un node
		/// ''' </summary>
		/// ''' <param name="p_Node">Le node concerné</param>
		/// ''' <param name="index">L'index du datafield que l'on veut lire</param>
		/// ''' <returns></returns>
		/// ''' <remarks></remarks>
		protected string string_DataField(NETRONIC.XGantt.VcNode p_Node, short index)
        {
            return Conversions.ToString(p_Node.get_DataField(index));
        }

        /// <summary>
        /// Returns 0 for a null field. long.TryParse sets its out value to 0 on failure, so
        /// non-numeric text also gives 0, and -1 comes back only when the field holds "-1". DBNull
        /// is not null, so it goes through the parse.
        /// </summary>
        protected long long_DataField(NETRONIC.XGantt.VcNode p_Node, short index)
        {
            long lngRet = -1L;
            if (p_Node.get_DataField(index) == null)
            {
                return 0L;
            }
            long.TryParse(Conversions.ToString(p_Node.get_DataField(index)), out lngRet);
            return lngRet;
        }

        /// <summary>
        /// A stored DateTime is returned as is. Other values are parsed as text with the current
        /// culture, and an unparsable value gives DateTime.MinValue, the same as null.
        /// </summary>
        protected DateTime date_DataField(NETRONIC.XGantt.VcNode p_Node, short index)
        {
            DateTime dteRet = DateTime.MinValue;
            if (p_Node.get_DataField(index) == null)
            {
                return DateTime.MinValue;
            }

            // Si cest une date
            if (p_Node.get_DataField(index).GetType() == typeof(DateTime))
            {
                return (DateTime)p_Node.get_DataField(index);
            }
            else
            {
                DateTime.TryParse(Conversions.ToString(p_Node.get_DataField(index)), out dteRet);
                return dteRet;
            }
        }

        /// <summary>
        /// Same fallbacks as long_DataField: null or non-numeric text gives 0, so a negative result
        /// means the field holds a negative number.
        /// </summary>
        protected int int_DataField(NETRONIC.XGantt.VcNode p_Node, short index)
        {
            int intRet = -1;
            if (p_Node.get_DataField(index) == null)
            {
                return 0;
            }

            int.TryParse(Conversions.ToString(p_Node.get_DataField(index)), out intRet);
            return intRet;
        }

        /// <summary>
        /// Link counterpart of the node reader, with the same 0 results for null or unparsable
        /// fields.
        /// </summary>
        protected int int_DataField(NETRONIC.XGantt.VcLink p_Link, short index)
        {
            int intRet = -1;
            if (p_Link.get_DataField(index) == null)
            {
                return 0;
            }

            int.TryParse(Conversions.ToString(p_Link.get_DataField(index)), out intRet);
            return intRet;
        }

        /// <summary>
        /// True only when the field's text parses as the integer 1; "True", "1.0", "2" and null all
        /// give false.
        /// </summary>
        protected bool bool_DataField(NETRONIC.XGantt.VcNode p_Node, short index)
        {
            int intRet = -1;
            if (p_Node.get_DataField(index) == null)
            {
                return false;
            }

            int.TryParse(Conversions.ToString(p_Node.get_DataField(index)), out intRet);
            return intRet == 1;
        }

        /// <summary>
		/// ''' Recupere sous la forme d'une chaine de string d'un data record d'un datarecord
		/// ''' </summary>
		/// ''' <param name="p_Node">Le node concerné</param>
		/// ''' <param name="index">L'index du datafield que l'on veut lire</param>
		/// ''' <returns></returns>
		/// ''' <remarks></remarks>
		protected string string_DataField(NETRONIC.XGantt.VcDataRecord p_Node, short index)
        {
            return Conversions.ToString(p_Node.get_DataField(index));
        }

        /// <summary>
        /// The record overloads mirror the node readers, with the same 0, MinValue and false
        /// fallbacks.
        /// </summary>
        protected long long_DataField(NETRONIC.XGantt.VcDataRecord p_Record, short index)
        {
            long lngRet = -1L;
            if (p_Record.get_DataField(index) == null)
            {
                return 0L;
            }

            long.TryParse(Conversions.ToString(p_Record.get_DataField(index)), out lngRet);
            return lngRet;
        }

        protected DateTime date_DataField(NETRONIC.XGantt.VcDataRecord p_Record, short index)
        {
            DateTime dteRet = DateTime.MinValue;
            if (p_Record.get_DataField(index) == null)
            {
                return DateTime.MinValue;
            }

            // Si cest une date
            if (p_Record.get_DataField(index).GetType() == typeof(DateTime))
            {
                return (DateTime)p_Record.get_DataField(index);
            }
            else
            {
                DateTime.TryParse(Conversions.ToString(p_Record.get_DataField(index)), out dteRet);
                return dteRet;
            }
        }

        protected int int_DataField(NETRONIC.XGantt.VcDataRecord p_Record, short index)
        {
            int intRet = -1;
            if (p_Record.get_DataField(index) == null)
            {
                return 0;
            }

            int.TryParse(Conversions.ToString(p_Record.get_DataField(index)), out intRet);
            return intRet;
        }

        protected bool bool_DataField(NETRONIC.XGantt.VcDataRecord p_Record, short index)
        {
            int intRet = -1;
            if (p_Record.get_DataField(index) == null)
            {
                return false;
            }

            int.TryParse(Conversions.ToString(p_Record.get_DataField(index)), out intRet);
            return intRet == 1;
        }

        #endregion

        /// <summary>
        /// Ids not found in the Gantt are skipped. The marked nodes are then gathered into
        /// _NodeColMarked, the global view is applied, and only when at least one node is marked is
        /// the first one selected. The highlight count is updated only when highlighting is on, and
        /// the highlight itself is reapplied only when it is also active.
        /// </summary>
        private void f_rechargement_taches_selectionnes(List<string> p_lstTabSelect)
        {
            foreach (var i in p_lstTabSelect)
            {
                {
                    var withBlock = obj_gantt.GetNodeByID(i);
                    if (withBlock is object)
                        Marquer_Noeud(withBlock, true);
                }
            }

            // ' on traite l'ensemble des marquages de tâches
            _NodeColMarked = obj_gantt.NodeCollection;
            _NodeColMarked.SelectNodes(NETRONIC.XGantt.VcSelectionType.VcSelectionTypeMarked);

            // 'on Applique la vue globale
            Action_Afficher_VueGlobale(_oFormStatus.AffichageVueGlobale);

            // si l'on au moins une tache marquée
            if (_NodeColMarked.Count > 0)
            {
                f_Selection_Premiere_Tache_Node(true);
                if (_frmMain.MiseEnEvidence())
                {
                    _frmMain.ChangeSelectionEvidence(_NodeColMarked.Count);
                    if (_frmMain.MiseEnEvidenceActive())
                    {
                        Action_Mettre_En_Evidence();
                    }
                }
            }
        }

        #region Gestion de l'affectation des tâches

        // Function : GetSumDureeSelectedTask
        // DESCRIPTION : Renvoie la somme des durées des tâches sélectionnées
        // RETOUR ;
        // lngSum = somme des durees des taches sélectionnées
        public async Task<long> GetSumDureeSelectedTaskAsync()
        {
            // Contains no await, so the loop runs synchronously before the returned task
            // completes.
            long lngSum = 00000L;
            DirectPlanning.claAppGestionTache w_ClasseGestion = null;
            // boucle sur les taches sélectionnées
            foreach (var lngIdTache in GetListeTacheSelectionnee())
            {
                // Charger la Tache selectionnée
                if (DirectPlanning.claAppGestionTache.Factory(_oPlanning, lngIdTache, ref w_ClasseGestion, true))
                {
                    // sommer
                    lngSum += (long)w_ClasseGestion.Duree_Tache;
                }
            }

            // An empty selection, or one where no task loads, returns 0.
            return lngSum;
        }

        #endregion

    }
}
