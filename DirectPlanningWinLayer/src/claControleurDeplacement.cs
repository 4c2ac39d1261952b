/*
 * Drives drag-and-drop moves and pastes of planning tasks on the Gantt view. Callers first fill
 * the shared move table, a list of per-resource groups whose task dictionaries are keyed by target
 * date, through Action_Deplacement_Genere_From_Liste, Action_Deplacement_Genere_From_Copie or
 * Ajout_Ressource_Deplacement with Ajout_Tache_Ressource, and then call Action_Deplacement. That
 * method opens a history group, freezes the main form and gathers linked predecessor and successor
 * tasks into numbered levels. It then walks the levels, moving or duplicating each task, reporting
 * its linked tasks through f_Action_Deplacement_Deplace_Tache, validating and saving, or rolling
 * the whole group back when something is refused. Its finally block hands over to
 * f_Action_Deplacement_Fin_Traitement, which runs the planning automaton, publishes the modified
 * task ids, refreshes and unfreezes the view, and clears per-move state such as the processed-task
 * list and the Ctrl and Alt flags.
 */
#nullable disable
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using CalreVo.Kernel;
using VelneTro;
using DirectPlanning.AppLayer;
using DirectPlanning.WinLayer;

namespace DirectPlanning.WinLayer
{
	public class claControleurDeplacement
	{
		/// <summary>
		/// Supplies the localised texts through Local.GetText and the journal and trace writes used
		/// throughout the class.
		/// </summary>
		private claBag _oBag;

		/// <summary>
		/// Planning model used for the task and resource factories, the calendar engine (Chrono),
		/// the registry settings, the undo history and the modified-task queue ColModifTache.
		/// </summary>
		private ClaAppPlanning _oPlanning;

		/// <summary>
		/// Gantt form set through the Gantt property. Action_Deplacement reads its left date and
		/// selection when it opens the history group, so it has to be set before a move starts.
		/// </summary>
		private frmGanttXGantt _frmGantt;

		private frmMain _frmMain;

		/// <summary>
		/// Owner of the message boxes and of the warning form. Action_Deplacement falls back to the
		/// main form when this is null, and at the end reactivates it when it is a different form.
		/// </summary>
		private System.Windows.Forms.Form _frmParent;

		/// <summary>
		/// Tableau des tâches déplacées
		/// </summary>
		private List<sDeplacement> _tabRessourcesDeplacement;

		/// <summary>
		/// Indique que l'application a été gelée par le déplacement
		/// </summary>
		private bool _blnUpdateModif = false;

		/// <summary>
		/// Liste des taches en cours de analysée par le controle
		/// </summary>
		private List<long> _ListTraiterDeplacement;

		/// <summary>
		/// Flags filled by claAppGestionTache.Message_Change_Ressource; one true entry makes
		/// f_Action_Deplacement_Message_Changement_Ressource show the warning form. It is cleared
		/// at the start of each move, before each resource change and when the warning form is
		/// closed.
		/// </summary>
		private bool[] _TabMessage;

		/// <summary>
		/// Warning form, created on first need by f_Action_Deplacement_Message_Changement_Ressource
		/// and closed and disposed at the end of each move, so every move builds a new one.
		/// </summary>
		private frmAvertissementTache _frmAvert;

		/// <summary>
		/// Answer given to the warning form during the current move. Once it has a value, later
		/// tasks of the same move skip the form and count as accepted. Action_Deplacement resets it
		/// to null.
		/// </summary>
		private System.Windows.Forms.DialogResult? _lastDlgResultAlert;

        /// <summary>
        /// Déclaration du tableau des tâches à modifier
        /// </summary>
        private List<sNodeModifier> _TabNodeModifier;

        /// <summary>
        /// Exposed as Passe. It becomes true once the resource-change warning has been evaluated in
        /// a move, and goes back to false at the start of a move and after a rollback.
        /// </summary>
        private bool _blnPasse = false;

		/// <summary>
		/// Holds -1, or the identifier of the task for which the warning form was answered with OK.
		/// It is reset to -1 at the start of every move.
		/// </summary>
		private int _intTacheDeplacementModifier = -1;

		private claAppDonnee _oAppDonnee;

		/// <summary>
		/// Liste des tâches modifiées depuis la dernière alerte
		/// </summary>
		private List<long> _ListeTachesMofifiees;

		/// <summary>
		/// Liste temporaire des tâches modifiées depuis la dernière alerte lors du déplacement en cours
		/// </summary>
		private List<long> _ListeTachesMofifieesTemp;

		/// <summary>
		/// True when the move goes later in time. It is set from the reference task before the
		/// level walk and then recomputed for each moved task in the non-Alt branch, so the level
		/// filters read whatever value the last task left.
		/// </summary>
		private bool _blnSensAvance = false;

		/// <summary>
		/// Table de correspondance entre les tâches copiées et son identifiant depuis la presse papier
		/// </summary>
		private Dictionary<long, long> _ListeTacheCreerCopie;

        /// <summary>
        /// Constraint message text, filled together with _TabMessage and handed to the warning
        /// form's configuration.
        /// </summary>
        private string _strMessageContrainte = string.Empty;

        /// <summary>
        /// Set by the caller; reset to false at the end of each move by
        /// f_Action_Deplacement_Fin_Traitement.
        /// </summary>
        private bool _blnCtrlActif;

		/// <summary>
		/// Lets a caller ask for the Alt grouping behaviour without the key being held.
		/// Action_Deplacement reads it once at its start, and it is reset at the end of each move.
		/// </summary>
		private bool _blnAltActif;

		/// <summary>
		/// Raised at the very start of Action_Deplacement, before any per-move state is reset.
		/// </summary>
		public delegate void Deplacement_Taches_CommencerEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised by f_Action_Deplacement_Fin_Traitement once ListeTacheModifiees has been rebuilt,
		/// so handlers can read the saved task ids.
		/// </summary>
		public delegate void Deplacement_Taches_Rafraichir_TachesEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Raised by Genere_Fin_Deplacement with the Gantt's current selection. Action_Deplacement
		/// only gets there when it does not return early.
		/// </summary>
		public delegate void Deplacement_Taches_TerminerEventHandler(object sender, EventListeSelection e);

		/// <summary>
		/// Creates the empty move, node and processed-task lists. The copy map and the
		/// modified-task list stay null until the first Action_Deplacement and the first
		/// end-of-move treatment, so ListeTacheCreerCopie and ListeTacheModifiees return null
		/// before then.
		/// </summary>
		public claControleurDeplacement(claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			_oBag = p_oBag;
			_oPlanning = p_oPlanning;
			_ListTraiterDeplacement = new List<long>();
            _TabNodeModifier = new List<sNodeModifier>();
            _tabRessourcesDeplacement = new List<sDeplacement>();
			_blnUpdateModif = false;
			_oAppDonnee = new claAppDonnee(_oBag, _oPlanning);
			_frmParent = null;
		}

		/// <summary>
		/// Releases the per-move data and the warning form and drops the form references. Main and
		/// Gantt must be assigned again before another move, since Action_Deplacement dereferences
		/// both.
		/// </summary>
		public void Fermer()
		{
			_ListTraiterDeplacement.Clear();
			_TabNodeModifier.Clear();
			_tabRessourcesDeplacement.Clear();
			if (_frmAvert != null)
			{
				_frmAvert.Dispose();
				_frmAvert = null;
			}
			_frmGantt = null;
			_frmMain = null;
			_oAppDonnee = null;
		}

        
        #region " Backing Objects "

		public event Deplacement_Taches_CommencerEventHandler Deplacement_Taches_Commencer;

		public event Deplacement_Taches_Rafraichir_TachesEventHandler Deplacement_Taches_Rafraichir_Taches;

		public event Deplacement_Taches_TerminerEventHandler Deplacement_Taches_Terminer;

		private bool _blnCopie;
		/// <summary>
		/// Value of p_blnFromCopie passed to the last Action_Deplacement call.
		/// </summary>
		public bool Copie
		{
			get 
			{ 
				return _blnCopie;
			}
		}

		private bool _blnActiveMAJTaches;
		/// <summary>
		/// Typed as object, but the setter unboxes to bool, so only boolean values can be assigned.
		/// When true, f_Action_Deplacement_Fin_Traitement asks the main form to refresh the
		/// modified tasks.
		/// </summary>
		public object ActiveMAJTachesXGantt
		{
			get
			{
				return _blnActiveMAJTaches;
			}
			set
			{
				_blnActiveMAJTaches = (bool)value;
			}
		}

		public bool CtrlActif
		{
			get
			{
				return _blnCtrlActif;
			}
			set
			{
				_blnCtrlActif = value;
			}
		}

		public bool AltActif
		{
			get 
			{ 
				return _blnAltActif;
			}
			set 
			{ 
				_blnAltActif = value;
			}
		}

		public System.Windows.Forms.Form Formulaire_Appelant
		{
			get
			{
				return _frmParent;
			}
			set
			{
				_frmParent = value;
			}
		}

		/// <summary>
		/// Maps each source task id to the id of its duplicate during a paste. Action_Deplacement
		/// replaces it with an empty map at the start of each move and fills it while duplicating.
		/// </summary>
		public Dictionary<long, long> ListeTacheCreerCopie
		{
			get
			{
				return _ListeTacheCreerCopie;
			}
		}

		/// <summary>
		/// Ids of already existing tasks saved by the last move, rebuilt by
		/// f_Action_Deplacement_Fin_Traitement; rows still in Added or Detached state are left out.
		/// </summary>
		public List<long> ListeTacheModifiees
		{
			get
			{
				return _ListeTachesMofifiees;
			}
		}

		public int TacheDeplacementModifier
		{
			get
			{
				return _intTacheDeplacementModifier;
			}
			set
			{
				_intTacheDeplacementModifier = value;
			}
		}

		public bool Passe
		{
			get
			{
				return _blnPasse;
			}
		}

		public frmMain Main
		{
			get
			{
				return _frmMain;
			}
			set
			{
				_frmMain = value;
			}
		}

		public frmGanttXGantt Gantt
		{
			get
			{
				return _frmGantt;
			}
			set
			{
				_frmGantt = value;
			}
		}

		public frmAvertissementTache Avert
		{
			get
			{
				return _frmAvert;
			}
			set
			{
				_frmAvert = value;
			}
		}

		/// <summary>
		/// Returns the live list. Controle_Taches_Ressource(long) replaces the list object, so a
		/// reference read before that call no longer sees the table Action_Deplacement works on.
		/// </summary>
		public List<sDeplacement> tabRessourcesDeplacement
		{
			get
			{
				return _tabRessourcesDeplacement;
			}
		}

		/// <summary>
		/// Live node list, read by Annule_Modification and cleared at the end of each move.
		/// </summary>
		public List<sNodeModifier> tabNodeModifier
		{
			get
			{
				return _TabNodeModifier;
			}
		}
        #endregion

		/// <summary>
		/// Returns the group whose origin resource matches p_strCodeRessourceOriginal, ignoring
		/// case, and creates and appends it when there is none. An existing group keeps its
		/// destination: asking for A to C after A to B returns the A to B group unchanged.
		/// </summary>
		public DirectPlanning.WinLayer.sDeplacement Ajout_Ressource_Deplacement(string p_strCodeRessourceOriginal, string p_strCodeRessourceNouveau)
		{
			sDeplacement w_sTacheDeplacement;

			w_sTacheDeplacement = _tabRessourcesDeplacement.Find(x => Strings.StrComp(x.RessourceOrg, p_strCodeRessourceOriginal, CompareMethod.Text) == 0);

			if (w_sTacheDeplacement == null)
			{
				w_sTacheDeplacement = new sDeplacement();
				w_sTacheDeplacement.RessourceOrg = p_strCodeRessourceOriginal;
				w_sTacheDeplacement.RessourceDest = p_strCodeRessourceNouveau;

				// Ajout au tableau des ressources
				_tabRessourcesDeplacement.Add(w_sTacheDeplacement);
			}
			return w_sTacheDeplacement;
		}

        /// <summary>
        /// Inserts a task into a group's date-keyed dictionary without losing an entry when keys
        /// collide. The candidate key moves one second at a time: earlier when the occupant's
        /// origin date is later than the incoming one, later otherwise. When the next slot holds an
        /// entry whose origin is later, the two payloads swap and the displaced one continues the
        /// search. Example: 10:00:00 holds task 7 (origin 09:00); adding task 8 (origin 08:00) at
        /// 10:00:00 steps to 09:59:59 and lands there, ahead of task 7.
        /// </summary>
        public void Ajout_Tache_Ressource(sDeplacement p_sResource, DateTime p_dteDestination, long p_idTache, int p_intDuree, bool p_blnChangeAPlanifier, DateTime p_dteOrigine)
        {
            // The loop runs until a free key is found. When the same task already sits at the
            // current key, the call ends without adding a second entry.
            while (p_sResource.dicTaches.ContainsKey(p_dteDestination))
            {
                // la clé existe
                if (p_sResource.dicTaches[p_dteDestination].Id == p_idTache)
                    // Id est déjà à cette date, même id, on retourne
                    return;

                if (p_sResource.dicTaches[p_dteDestination].DateOrigine > p_dteOrigine)
                {
                    p_dteDestination = p_dteDestination.AddSeconds(-1d);
                    // Si la date existe déjà, on la décale avec l'échange
                    if (p_sResource.dicTaches.ContainsKey(p_dteDestination))
                        if (p_sResource.dicTaches[p_dteDestination].DateOrigine > p_dteOrigine)
                        {
                            // The swap keeps the key and exchanges the four payload fields, so the
                            // task with the earlier origin takes this second and the displaced
                            // task becomes the one being placed.
                            var w_dteDestinationTemp = p_sResource.dicTaches[p_dteDestination].DateOrigine; 
                            int w_intDureeTemp = p_sResource.dicTaches[p_dteDestination].Duree;
                            long w_idTacheTemp = p_sResource.dicTaches[p_dteDestination].Id; 
                            bool w_blnChangeATemp = p_sResource.dicTaches[p_dteDestination].ChangePlanifier;

                            p_sResource.dicTaches[p_dteDestination].DateOrigine = p_dteOrigine;
                            p_sResource.dicTaches[p_dteDestination].Duree = p_intDuree;
                            p_sResource.dicTaches[p_dteDestination].Id = p_idTache;
                            p_sResource.dicTaches[p_dteDestination].ChangePlanifier = p_blnChangeAPlanifier;

                            p_dteOrigine = w_dteDestinationTemp;
                            p_intDuree = w_intDureeTemp;
                            p_idTache = w_idTacheTemp;
                            p_blnChangeAPlanifier = w_blnChangeATemp;
                        }
                }
                else
                {
                    // Example: adding task 9 (origin 11:00) at 10:00:00, where task 7 (origin
                    // 09:00) sits, steps to 10:00:01.
                    p_dteDestination = p_dteDestination.AddSeconds(1d);

                    // Si la date existe déjà, on la décale avec l'échange
                    if (p_sResource.dicTaches.ContainsKey(p_dteDestination))
                        if (p_sResource.dicTaches[p_dteDestination].DateOrigine > p_dteOrigine)
                        {
                            var w_dteDestinationTemp = p_sResource.dicTaches[p_dteDestination].DateOrigine; 
                            int w_intDureeTemp = p_sResource.dicTaches[p_dteDestination].Duree;
                            long w_idTacheTemp = p_sResource.dicTaches[p_dteDestination].Id; 
                            bool w_blnChangeATemp = p_sResource.dicTaches[p_dteDestination].ChangePlanifier;

                            p_sResource.dicTaches[p_dteDestination].DateOrigine = p_dteOrigine;
                            p_sResource.dicTaches[p_dteDestination].Duree = p_intDuree;
                            p_sResource.dicTaches[p_dteDestination].Id = p_idTache;
                            p_sResource.dicTaches[p_dteDestination].ChangePlanifier = p_blnChangeAPlanifier;

                            p_dteOrigine = w_dteDestinationTemp;
                            p_intDuree = w_intDureeTemp;
                            p_idTache = w_idTacheTemp;
                            p_blnChangeAPlanifier = w_blnChangeATemp;
                        }
                }
            }

            // On ajoute la tache dans le dictionnaire
            p_sResource.dicTaches.Add(p_dteDestination, (sTacheDeplacement)Creer_Tache_Deplacement(p_idTache, p_intDuree, p_blnChangeAPlanifier, p_dteOrigine));
        }

        /// <summary>
        /// Controle les destinations des taches pour éviter qu'elles ne se chevauchent
        /// </summary>
        public bool Controle_Taches_Ressource()
        {
            // Reorders payloads so that origin dates follow key order inside each group. It makes
            // one pass of adjacent comparisons and swaps payloads in place, leaving the keys
            // alone. One pass is not a full sort: origins 3, 2, 1 become 2, 1, 3. Groups with
            // fewer than two entries are left as they are. When anything throws, it logs and
            // returns false.
            try
            {
                sTacheDeplacement w_sTache, w_sTacheSuivante;
                DateTime w_dteDate;

                foreach (sDeplacement w_sRessource in _tabRessourcesDeplacement)
                {
                    for (int w_intKeysIndex = 0, loopTo = w_sRessource.dicTaches.Count - 2; w_intKeysIndex <= loopTo; w_intKeysIndex++)
                    {
                        var w_dteKey = w_sRessource.dicTaches.Keys.ElementAtOrDefault(w_intKeysIndex);
                        w_sTache = w_sRessource.dicTaches[w_dteKey];
                        w_dteDate = w_sRessource.dicTaches.Keys.ElementAtOrDefault(w_intKeysIndex + 1);
                        w_sTacheSuivante = w_sRessource.dicTaches[w_dteDate];

                        if (w_sTacheSuivante.DateOrigine < w_sTache.DateOrigine)
                        {
                            DateTime w_dteTempOrg = w_sTache.DateOrigine;
                            int w_intModReg = w_sTache.Duree;
                            long w_lngTempId = w_sTache.Id;
                            bool w_blnTemp = w_sTache.ChangePlanifier;

                            w_sTache.DateOrigine = w_sTacheSuivante.DateOrigine;
                            w_sTache.Duree = w_sTacheSuivante.Duree;
                            w_sTache.Id = w_sTacheSuivante.Id;
                            w_sTache.ChangePlanifier = w_sTacheSuivante.ChangePlanifier;

                            w_sTacheSuivante.DateOrigine = w_dteTempOrg;
                            w_sTacheSuivante.Duree = w_intModReg;
                            w_sTacheSuivante.Id = w_lngTempId;
                            w_sTacheSuivante.ChangePlanifier = w_blnTemp;
                        }
                    }
                }
            }
            catch (Exception w_oException)
            {
                System.Windows.Forms.MessageBox.Show(System.Windows.Forms.Application.OpenForms[0], "Internal Error while controling tasks before they been moved. Please refresh screen before continue");
                _oPlanning.Bag.AjouterJournal("Crash <Controle_Taches_Ressource>");
                _oPlanning.Bag.AjouterJournal("Message :" + w_oException.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Controle les destinations des taches pour éviter qu'elles ne se chevauchent
        /// </summary>
        /// <param name="p_idTachePivot"></param>
        public bool Controle_Taches_Ressource(long p_idTachePivot)
        {
            // Rebuilds the move table so that every entry is keyed at its origin date shifted by
            // the pivot's offset. The offset is the pivot task's current start minus the pivot's
            // key, in seconds. Example: a pivot keyed 10:00 that starts at 10:30 gives 1800, so a
            // task with origin 08:00 is re-keyed at 08:30. On an exception the old table stays in
            // place, since it is only replaced at the end, and false is returned after the
            // counters are logged.
            List<sDeplacement> w_TableauCourant = new List<sDeplacement>();
            // Maps origin date to id for every entry visited. Add throws when two visited entries
            // share an origin date, which ends in the catch with a false result.
            SortedDictionary<DateTime, long> w_tabkeyId = new SortedDictionary<DateTime, long>();

            long w_lngDeltaDeplacement = 0;
            claAppGestionTache w_oTachePivot = null;
            int w_intIndiceSeconde = 0;

            try
            {
                foreach (sDeplacement w_sRessource in _tabRessourcesDeplacement)
                {
                    foreach (DateTime w_dteKey in w_sRessource.dicTaches.Keys)
                    {
                        sTacheDeplacement w_sTache = w_sRessource.dicTaches[w_dteKey];
                        w_tabkeyId.Add(w_sTache.DateOrigine, w_sTache.Id);

                        // The break leaves only the current group's loop, so later groups are
                        // still scanned. A failed load leaves the offset at zero.
                        if (w_sTache.Id == p_idTachePivot)
                        {
                            if (!claAppGestionTache.Factory(_oPlanning, p_idTachePivot, ref w_oTachePivot, true))
                                break;
                            w_lngDeltaDeplacement = (long)w_oTachePivot.Date_Debut_Tache.Subtract(w_dteKey).TotalSeconds;
                            break;
                        }
                    }
                }
                foreach (sDeplacement w_sRessource in _tabRessourcesDeplacement)
                {
                    // Each group is copied through sDeplacement(source, false), and its entries
                    // are added afresh below.
                    w_TableauCourant.Add(new sDeplacement(w_sRessource, false));
                    sDeplacement w_sRessourceCourant = w_TableauCourant[w_TableauCourant.Count - 1];
                    foreach (DateTime w_dteKey in w_sRessource.dicTaches.Keys)
                    {
                        w_intIndiceSeconde = 0;
                        sTacheDeplacement w_sTache = w_sRessource.dicTaches[w_dteKey];
                        // On a collision the key moves one second in the offset's direction
                        // (forward when the offset is zero or positive), so colliding tasks end up
                        // one second apart in the order the source group enumerates them.
                        while (w_sRessourceCourant.dicTaches.ContainsKey(w_sTache.DateOrigine.AddSeconds(w_lngDeltaDeplacement + w_intIndiceSeconde)))
                        {
                            if (w_lngDeltaDeplacement >= 0)
                                w_intIndiceSeconde += 1;
                            else
                                w_intIndiceSeconde -= 1;
                        }
                        w_sRessourceCourant.dicTaches.Add(w_sTache.DateOrigine.AddSeconds(w_lngDeltaDeplacement + w_intIndiceSeconde), new sTacheDeplacement(w_sTache));
                    }
                }
                _tabRessourcesDeplacement = w_TableauCourant;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(System.Windows.Forms.Application.OpenForms[0], "Internal Error while controling tasks before they been moved. Please refresh screen before continue");
                _oPlanning.Bag.AjouterJournal("Crash <Controle_Taches_Ressource>");
                _oPlanning.Bag.AjouterJournal("Valeurs :");
                _oPlanning.Bag.AjouterJournal("w_intIndiceSeconde : " + w_intIndiceSeconde.ToString());
                _oPlanning.Bag.AjouterJournal("w_lngDeltaDeplacement : " + w_lngDeltaDeplacement.ToString());
                _oPlanning.Bag.AjouterJournal("w_TableauCourant.Count : " + w_TableauCourant.Count.ToString());
                return false;
            }
            return true;
        }

		/// <summary>
		/// Returns the new entry as object; callers cast it back to sTacheDeplacement.
		/// </summary>
		public object Creer_Tache_Deplacement(long p_idTache, int p_intDuree, bool p_blnChangeAPlanifier, DateTime p_dteOrigine)
		{
			return new sTacheDeplacement(p_idTache, p_intDuree, p_blnChangeAPlanifier, p_dteOrigine);
		}

		public void Annule_Modification()
		{
			claModifTache w_oclaModif;
			foreach (sNodeModifier w_sNode in _TabNodeModifier)
			{
				w_oclaModif = new claModifTache((long)Convert.ToDouble(w_sNode.ID_NODE));
				w_oclaModif.ModifierTout();
				_oPlanning.ColModifTache.Add(w_oclaModif);
			}
		}

		/// <summary>
		/// Runs one move (p_blnDeplacement true) or paste (false) of the prepared move table.
		/// p_dteForcee replaces the computed reference date and p_idCurrentNodeID picks the
		/// reference task. p_blnChangePlanification starts each group at its first key and skips
		/// the predecessor levels, and p_blnModeReponseAutomatique answers No to the predecessor
		/// question. Every return inside the try still runs the finally block, and with it the
		/// end-of-move treatment. Such a return skips Genere_Fin_Deplacement and the parent-form
		/// reactivation that come after the finally block.
		/// </summary>
		public void Action_Deplacement(bool p_blnDeplacement = true, DateTime? p_dteForcee = default, bool p_blnFromCopie = false, int p_idCurrentNodeID = -1, bool p_blnChangePlanification = false, bool p_blnModeReponseAutomatique = false)
		{
			// Duration placeholder for table entries. An entry with this value is moved; any other
			// value is applied as a new duration.
			const int NOVALUE = -1;
			claAppGestionTache w_oclaTache = null;
			DateTime w_dteMaTache, w_dtmDateDepla;
			bool w_blnModeAidePlanif;
			claAppGestionTache w_oTacheSuivante = null;
			claAppGestionTache w_oTacheSuivanteDeplacee = null;
			bool w_blnEncharge;
			List<claAppGestionTache> w_ListReportEnfants = null;
			List<claAppGestionTache> w_ListDeplacer = new List<claAppGestionTache>();
			Collection<dsTache1.TACHERow> w_ColTacheModifiee = new Collection<dsTache1.TACHERow>();
			bool w_blnAlt = false;
			// Three-state answer to the resource-change warning: null means not asked yet, and
			// true means accepted for the rest of the move.
			bool? w_blnMessageCA = null;
			bool w_blnReponseInitialisee = false;
			// Answer to the predecessor question, None until asked. It steers
			// f_Action_Deplacement_Get_DateMinimale and decides whether the regrouping block runs
			// after each level.
			System.Windows.Forms.DialogResult w_colResult = System.Windows.Forms.DialogResult.None;
			bool w_blnNiveauSourceInitialise = false;
			int w_intNiveauSource = 0;
			// Maps a level index to its groups. Level 0 is the move table itself; higher levels
			// hold the predecessor groups and then the successor groups gathered below.
			// w_intIterationControl is the highest level the walk visits.
			Dictionary<int, List<sDeplacement>> w_dicResourTreate = new Dictionary<int, List<sDeplacement>>();
			int w_intIterationControl = 0;
			int w_intNiveau = 0;
			List<sDeplacement> w_ListRessourcesReport = new List<sDeplacement>();
			int w_intTempsPris = 0;
			// Maps a task id to the earliest start its upstream tasks allow when the user answered
			// No. The pre-check records it, and the level walk applies it again.
			Dictionary<long, DateTime> w_dicErrorPrec = new Dictionary<long, DateTime>();

			Stopwatch w_oStopWatch = null;
			Stopwatch w_SwCrono = null;
			// In trace mode a stopwatch times the whole procedure. It is stopped and restarted in
			// the finally block and stopped again at the very end.
			if (claGlobalInfo.ModeTrace)
			{
                w_SwCrono = new Stopwatch();
                w_SwCrono.Start();
                _oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3959", "Déplacement de tâche - Démarrage de la procédure :"));
            }

			// parametre s'il s'agit d'un déplacement avec report des parents
			// ou d'un coller d'une copie avec report des parents
			if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt || AltActif)
				w_blnAlt = true;

			// w_blnAlt, fixed once above from the held key or AltActif, is what the rest of the
			// move reads.
			_blnCopie = p_blnFromCopie;
			_oPlanning.MsgFindErrorDisplayed = false;
			if (claGlobalInfo.ModeCalculTemps)
			{
				w_oStopWatch = new Stopwatch();
				w_oStopWatch.Start();
			}

			// Drops the resource-change flags of the previous move, so the warning form is not
			// configured with stale values.
			_TabMessage = null;

            Deplacement_Taches_Commencer?.Invoke(this, EventArgs.Empty);

            _blnPasse = false;
			_intTacheDeplacementModifier = -1;

			// Lets the warning form be shown again in this move.
			_lastDlgResultAlert = null;

			// On fixe la fenetre appelante si pas présente
			if (_frmParent == null)
			{
				// Message boxes need an owner; the main form is used when the caller set none.
				_frmParent = _frmMain;
			}

			// Activates and focuses the Gantt form when another form is active.
			if (_frmGantt != null && System.Windows.Forms.Form.ActiveForm != _frmGantt)
			{
				_frmGantt.Activate();
				_frmGantt.Focus();
			}

			// Table de correspondance entre les tâches copiées et son identifiant depuis la presse papier
			_ListeTacheCreerCopie = new Dictionary<long, long>();
			// Ids touched in this move, filled by
			// f_Action_Deplacement_Ajoute_Tache_ListeModification.
			_ListeTachesMofifieesTemp = new List<long>();

			#region " Principale "

			try
			{
				// Opens the history group that every later history element of this move joins,
				// recording the Gantt's left date and selection. f_Action_Deplacement_Annulation
				// validates and undoes this group on a rollback.
				if (p_blnDeplacement)
				{
					_oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2784", "Déplacement d'une ou plusieurs tâche(s)"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
				}
				else
				{
					_oPlanning.Historique.Ajouter_Groupe(_oBag.Local.GetText(Asy.Id_Res, "_#2743", "Coller une ou plusieurs tâche(s)"), eTypeGroupeHistorique.GroupStandard, eTypeActionGroupeHistorique.Aucune, _frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee());
				}

				// _blnUpdateModif records that this call froze the application, so only this call
				// unfreezes it. f_Action_Deplacement_Fin_Traitement, run from the finally block,
				// does the unfreezing and clears the flag.
				_blnUpdateModif = false;
				if (!_frmMain.Application_Gelee)
				{
					_frmMain.Formulaire_Geler_Application(true, true);
					_blnUpdateModif = true;
				}

				// An empty table ends the move here; the finally block still runs the end-of-move
				// treatment.
				if (_tabRessourcesDeplacement is null || _tabRessourcesDeplacement.Count == 0)
				{
					return;
				}
				claAppGestionTache w_Tache = null;
				// Reference task. Without a node id it is the task already at the first group's
				// first key on the destination resource, or else the first entry of the first
				// group. With a node id it is that task.
				if (p_idCurrentNodeID == -1)
				{
					f_Action_Deplacement_GetTacheADate_Groupe(_tabRessourcesDeplacement[0], ref w_Tache);

					if (w_Tache == null)
					{
						f_Action_Deplacement_GetTache(_tabRessourcesDeplacement[0].dicTaches.Values.ElementAtOrDefault(0).Id, ref w_Tache);
					}
				}
				else
				{
					f_Action_Deplacement_GetTache(p_idCurrentNodeID, ref w_Tache);
				}

				// Recherche de la date de debut du groupe de la tache de référence
				w_dteMaTache = f_Action_Deplacement_DateGroupeTache(w_Tache);

				// The group date of the reference task, from f_Action_Deplacement_DateGroupeTache,
				// is the default reference date. When none is found it falls back to the task's
				// end, and a forced date overrides both. The result is then snapped by
				// f_Action_Deplacement_AnalysePositionDrop and compared with the task's start to
				// set the first direction.
				if (p_dteForcee == null)
				{
					if (w_dteMaTache == DateTime.MinValue)
					{
						w_dteMaTache = w_Tache.Date_Fin_Tache;
					}
				}
				else
				{
					w_dteMaTache = p_dteForcee.Value;
				}

				// Analyse de la date du dernier drop
				w_dteMaTache = f_Action_Deplacement_AnalysePositionDrop(w_dteMaTache, w_Tache);

				// Recontrole de _tabRessourcesDeplacement
				f_Action_Deplacement_ToutesTachesDansGroupe(w_Tache);

				// Sens du premier drag&drop
				_blnSensAvance = w_Tache.Date_Debut_Tache < w_dteMaTache;

				// The help-planning mode is read once for the whole level walk.
				w_blnModeAidePlanif = _oPlanning.SysRegistre.Mode_Aide_Planification;

				// First predecessor level: the predecessors of each table task are grouped by
				// resource into w_ListRessourcesReport. Only those starting at or after the
				// reference date are kept. With Alt, the null-date constant is passed as the drop
				// date instead.
				foreach (sDeplacement w_sRess in _tabRessourcesDeplacement)
				{
					foreach (sTacheDeplacement w_sTach in w_sRess.dicTaches.Values)
					{
						if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
						{
							List<long> w_ListTachePrecedente = w_oclaTache.getListeTachePrecedentes();

							if (w_blnAlt)
							{
								f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListRessourcesReport, w_ListTachePrecedente, false, claGlobalInfo.XGANTT_DATE_NULLE);
							}
							else
							{
								f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListRessourcesReport, w_ListTachePrecedente, false, w_dteMaTache);
							}
						}
					}
				}
				// Level 0 is the move table itself, and level counting restarts from it.
				w_dicResourTreate.Add(0, _tabRessourcesDeplacement);
				w_intIterationControl = 0;

				// In help-planning mode without Alt, levels are chained: while the last level
				// holds groups, the predecessors of its tasks form the next level, stored under
				// the next index. A planned-state toggle skips this predecessor chain.
				if (_oPlanning.SysRegistre.Mode_Aide_Planification && w_blnAlt == false)
				{
					if (p_blnChangePlanification == false)
					{
						while (w_ListRessourcesReport.Count > 0)
						{
							w_intIterationControl++;
							w_dicResourTreate.Add(w_intIterationControl, w_ListRessourcesReport);

							List<sDeplacement> w_ListSuivante = new List<sDeplacement>();
							foreach (sDeplacement w_sRess in w_ListRessourcesReport)
							{
								foreach (sTacheDeplacement w_sTach in w_sRess.dicTaches.Values)
								{
									if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
									{
										List<long> w_ListTachePrecedente = w_oclaTache.getListeTachePrecedentes();

										if (w_blnAlt)
										{
											f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListSuivante, w_ListTachePrecedente, false, claGlobalInfo.XGANTT_DATE_NULLE);
										}
										else
										{
											f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListSuivante, w_ListTachePrecedente, false, w_dteMaTache);
										}
									}
								}
							}
							w_ListRessourcesReport = w_ListSuivante;
						}
					}

					// For a move, the successors of the moved tasks are chained the same way, as
					// child groups. w_dteNextTache estimates the end of the moved block: for each
					// group, the reference date plus the summed durations on the calendar of the
					// last loaded task, keeping the latest. Example: groups of 60 and 90 minutes
					// starting 10:00 in continuous work time give 11:30.
					if (p_blnDeplacement)
					{
						w_ListRessourcesReport = new List<sDeplacement>();
						int w_intTotalDureeTache = 0;
						DateTime w_dteNextTache = w_dteMaTache;
						DateTime w_dteInitializeDateDebut = w_dteMaTache;
						foreach (sDeplacement w_sRess in _tabRessourcesDeplacement)
						{
							foreach (sTacheDeplacement w_sTach in w_sRess.dicTaches.Values)
							{
								if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
								{
									List<long> w_ListTacheSuivante = w_oclaTache.getListeTacheSuivantes();

									_oPlanning.Chrono.Calendrier_AddDuration(w_dteMaTache, w_oclaTache.Duree_Tache, w_oclaTache.GetCodeCalendrier());
									if (w_blnAlt)
									{
										f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListRessourcesReport, w_ListTacheSuivante, true, DateTime.MaxValue.AddSeconds(-3000d));
									}
									else
									{
										f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListRessourcesReport, w_ListTacheSuivante, true, w_dteMaTache);
									}
									w_intTotalDureeTache += w_oclaTache.Duree_Tache;
								}
							}
							w_dteNextTache = DateTimeTools.GetMaxDate(_oPlanning.Chrono.Calendrier_AddDuration(w_dteInitializeDateDebut, w_intTotalDureeTache, w_oclaTache.GetCodeCalendrier()), w_dteNextTache);
							w_intTotalDureeTache = 0;
						}
						w_dteInitializeDateDebut = w_dteNextTache;
						// Each successor level is filtered against w_dteNextTache plus the running
						// duration of the current group in plain minutes. w_dteNextTache itself
						// keeps the latest calendar end seen.
						while (w_ListRessourcesReport.Count > 0)
						{
							w_intIterationControl++;
							w_dicResourTreate.Add(w_intIterationControl, w_ListRessourcesReport);

							List<sDeplacement> w_ListSuivante = new List<sDeplacement>();
							foreach (sDeplacement w_sRess in w_ListRessourcesReport)
							{
								foreach (sTacheDeplacement w_sTach in w_sRess.dicTaches.Values)
								{
									if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
									{
										List<long> w_ListTacheSuivante = w_oclaTache.getListeTacheSuivantes();

										if (w_blnAlt)
										{
											f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListSuivante, w_ListTacheSuivante, true, DateTime.MaxValue.AddSeconds(-3000d));
										}
										else
										{
											f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListSuivante, w_ListTacheSuivante, true, w_dteNextTache.AddMinutes(w_intTotalDureeTache));
										}
										w_intTotalDureeTache += w_oclaTache.Duree_Tache;
									}
								}
								w_dteNextTache = DateTimeTools.GetMaxDate(_oPlanning.Chrono.Calendrier_AddDuration(w_dteInitializeDateDebut, w_intTotalDureeTache, w_oclaTache.GetCodeCalendrier()), w_dteNextTache);
								w_intTotalDureeTache = 0;
							}
							w_ListRessourcesReport = w_ListSuivante;
						}
					}
				}
				else if (_oPlanning.SysRegistre.Mode_Aide_Planification & w_blnAlt && p_blnChangePlanification == false)
				{
					// Help-planning mode with Alt builds a single extra level from the routing
					// neighbours of each moved task, chosen by Mode_Deplacement_Grouper: 0
					// upstream, 1 both sides, 2 downstream. A drop date near DateTime.MaxValue
					// lets the child filter (drop date on or after start) accept every successor.
					List<sDeplacement> w_ListAlt = new List<sDeplacement>();
					foreach (sDeplacement w_sRess in _tabRessourcesDeplacement)
					{
						foreach (sTacheDeplacement w_sTach in w_sRess.dicTaches.Values)
						{
							if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
							{
								switch (_oPlanning.SysRegistre.Mode_Deplacement_Grouper)
								{
									case 0: // Procedure normale  => seulement les tâches en amont de la tâche
										{
											List<long> w_ListTachePrecedente = w_oclaTache.getListeTachePrecedentesGamme();
											f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListAlt, w_ListTachePrecedente, false, DateTime.MaxValue.AddSeconds(-3000d));
											break;
										}

									case 1: // les tâches en amont et en aval de la tâche
										{
											List<long> w_ListTachePrecedente = w_oclaTache.getListeTachePrecedentesGamme();
											f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListAlt, w_ListTachePrecedente, false, claGlobalInfo.XGANTT_DATE_NULLE);

											List<long> w_ListTacheSuivante = w_oclaTache.getListeTacheSuivantesGamme();
											f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListAlt, w_ListTacheSuivante, true, DateTime.MaxValue.AddSeconds(-3000d));
											break;
										}

									case 2: // seulement les tâches en aval de la tâche
										{
											List<long> w_ListTacheSuivante = w_oclaTache.getListeTacheSuivantesGamme();
											f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(w_ListAlt, w_ListTacheSuivante, true, DateTime.MaxValue.AddSeconds(-3000d));
											break;
										}
								}
							}
						}
					}
					w_ListRessourcesReport = w_ListAlt;
					w_dicResourTreate.Add(w_intIterationControl + 1, w_ListRessourcesReport);
				}

				// Controle par itération au niveau des tâches à reporter
				if (w_blnAlt == false)
				{
					// Pre-check of level 0, skipped with Alt. For a move it walks each group's
					// tasks while adding up the time already taken on the resource. It asks the
					// predecessor question where an upstream task would have to follow, and
					// records in w_dicErrorPrec the earliest start that a No answer implies.
					// Cancel ends the move here.
					foreach (sDeplacement w_sRess in w_dicResourTreate[0])
					{
						// With Ignore, the group starts at the earlier of its first key and the
						// reference date, raised to any locked or started bound.
						DateTime? w_dteDateDepart = f_Action_Deplacement_Get_DateMinimale(w_sRess, w_intNiveau, _blnSensAvance, w_dteMaTache, -1L, System.Windows.Forms.DialogResult.Ignore);

						if (w_dteDateDepart != null)
						{
							w_dtmDateDepla = w_dteDateDepart.Value;

							w_intTempsPris = 0;
							if (p_blnDeplacement)
							{
								foreach (sTacheDeplacement w_sTach in w_sRess.dicTaches.Values)
								{
									if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
									{
										DateTime w_dateCalculForGammeChevau = w_dtmDateDepla;
										claAppGestionRessource w_oRessMajorant = null;
										if (claAppGestionRessource.Factory(_oPlanning, w_sRess.RessourceDest, ref w_oRessMajorant, false))
										{
											w_dateCalculForGammeChevau = _oPlanning.Chrono.Calendrier_AddDuration(w_dtmDateDepla, w_intTempsPris, w_oclaTache.GetCodeCalendrier());
										}

										// Predecessor reporting is only raised when the routing
										// predecessor is loaded and is not itself part of the
										// move. The date tested is the group start plus the time
										// taken, on the destination resource's calendar.
										if (_oPlanning.SysRegistre.Mode_Aide_Planification && w_oclaTache.TestReportTachePrecedentes(w_dateCalculForGammeChevau, w_dtmDateDepla))
										{
											int w_iConteur = 0;
											claAppGestionTache w_TachePrecGamme = w_oclaTache.GetTachePrecedenteGamme(w_iConteur);
											if (w_TachePrecGamme != null && w_TachePrecGamme.EstCharger && f_Action_Deplacement_Tache_Dans_Liste_Deplacement(w_TachePrecGamme) == false)
											{
												if (p_blnModeReponseAutomatique == false)
												{
													f_Action_Deplacement_Message_Report_Parents(w_oclaTache, w_dtmDateDepla, w_blnReponseInitialisee, ref w_colResult, _ListTraiterDeplacement);
												}
												else
												{
                                                    w_colResult = System.Windows.Forms.DialogResult.No;
												}

												// For the first task the bound is the later of the
												// upstream end and the reference date, and the
												// reference date is raised to it. For later tasks
												// the bound is the reference date plus the time
												// taken on the destination resource's calendar,
												// raised to the upstream end.
												if (w_colResult == System.Windows.Forms.DialogResult.No) // la tache se place à la suite des tâches en amont
												{
													if (w_intTempsPris == 0)
													{
														w_dteMaTache = DateTimeTools.GetMaxDate(w_oclaTache.DateFin_TachePrecedentes(), w_dteMaTache);
														if (!w_dicErrorPrec.ContainsKey(w_oclaTache.Identifiant))
														{
															w_dicErrorPrec.Add(w_oclaTache.Identifiant, w_dteMaTache);
														}
														else w_dicErrorPrec[w_oclaTache.Identifiant] = w_dteMaTache;
													}
													else
													{
														DateTime w_dteCalculForGammeChevau = _oPlanning.Chrono.Calendrier_AddDuration(w_dteMaTache, w_intTempsPris, w_oRessMajorant.Calendrier.CodeCalendrier);

														if (w_oclaTache.DateFin_TachePrecedentes() > w_dteCalculForGammeChevau)
														{
															w_dteCalculForGammeChevau = w_oclaTache.DateFin_TachePrecedentes();
														}
														if (!w_dicErrorPrec.ContainsKey(w_oclaTache.Identifiant))
														{
															w_dicErrorPrec.Add(w_oclaTache.Identifiant, w_dteCalculForGammeChevau);
														}
														else w_dicErrorPrec[w_oclaTache.Identifiant] = w_dteCalculForGammeChevau;
													}
												}
												else if (w_colResult == System.Windows.Forms.DialogResult.Cancel) // on ne fait rien et on sort
												{
													return;
												}
											}
										}
										else
										{
											// In the other cases the test runs against the group
											// start alone, and an upstream end later than that
											// start is recorded as the task's bound.
											if (w_oclaTache.TestReportTachePrecedentes(w_dtmDateDepla, null))
											{
												DateTime w_dteTemp = DateTime.MaxValue;
												if (w_oclaTache.DateFin_TachePrecedentes() > w_dtmDateDepla)
												{
													w_dteTemp = w_oclaTache.DateFin_TachePrecedentes();
													if (!w_dicErrorPrec.ContainsKey(w_oclaTache.Identifiant))
													{
														w_dicErrorPrec.Add(w_oclaTache.Identifiant, w_dteTemp);
													}
													else w_dicErrorPrec[w_oclaTache.Identifiant] = w_dteTemp;
												}
											}
										}
										// Adding up durations makes the next task's checks start
										// after the tasks before it.
										w_intTempsPris += w_oclaTache.Duree_Tache;

										// Date debut au plus tot prise en compte dans le déplacement
										if (w_oclaTache.Date_Debut_Plus_Tot > claGlobalInfo.XGANTT_DATE_NULLE && w_dtmDateDepla < w_oclaTache.Date_Debut_Plus_Tot)
										{
											// The target is before the task's earliest start. With
											// several tasks outside help-planning mode, the user
											// either goes on (any answer but No) or abandons the
											// move; in help-planning mode an information box names
											// the task and its ERP id. With a single task outside
											// help-planning mode, answering No moves the target
											// and the reference date to the earliest start.
											if (w_dicResourTreate[0].Count > 1 || w_dicResourTreate[0][0].dicTaches.Count > 1)
											{
												if (_oPlanning.SysRegistre.Mode_Aide_Planification == false)
												{
                                                    if (System.Windows.Forms.MessageBox.Show(_frmParent, _oBag.Local.GetText(Asy.Id_Res, "_#3779", "Vous effectuez un déplacement vers une position qui ne respecte pas la date de début au plus tôt d'une ou plusieurs tâches.%/Les tâches ne seront probablement pas regroupées.%/Désirez-vous continuer ?"), _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) != System.Windows.Forms.DialogResult.No)
													{
														continue;
													}
													return;
												}
												string w_strIdentifiantERP = string.IsNullOrWhiteSpace(w_oclaTache.Identifiant_ERP) == false ? " (ID ERP : " + w_oclaTache.Identifiant_ERP + ")" : string.Empty;
                                                System.Windows.Forms.MessageBox.Show(_frmParent, _oBag.Local.GetText(Asy.Id_Res, "_#3902", "Vous effectuez un déplacement vers une position qui ne respecte pas la date de début au plus tôt de la tâche : Identifiant : %1%2.%/Les tâches ne seront pas regroupées.", w_oclaTache.Identifiant.ToString(), w_strIdentifiantERP), _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                                            }
											else if (_oPlanning.SysRegistre.Mode_Aide_Planification == false && System.Windows.Forms.MessageBox.Show(_frmParent, _oBag.Local.GetText(Asy.Id_Res, "_#3780", "Vous effectuez un déplacement vers une position qui ne respecte pas la date de début au plus tôt de la tâche.%/Désirez-vous continuer ?"), _oBag.Local.GetText(Asy.Id_Res, "_#2193", "Attention"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
											{
												w_dtmDateDepla = w_oclaTache.Date_Debut_Plus_Tot;
												w_dteMaTache = w_dtmDateDepla;
											}
										}
									}
								}
							}
							else
							{
								// A paste resets the answer to None. Get_DateMinimale then takes
								// the plain earlier of key and reference date, and the regrouping
								// after each level is skipped unless Alt is held.
								w_colResult = System.Windows.Forms.DialogResult.None;
							}
						}
					}
				}

				// Level walk: each pass moves the groups of one level and then, depending on the
				// answer and the direction, derives start bounds for the next level. It ends when
				// the level index passes w_intIterationControl or when a refusal breaks out.
				do
				{
					// Niveau à ignorer suivant le mode de groupement
					bool w_blnSauterNiveau = w_intNiveau != 0 && (w_dicResourTreate[w_intNiveau][0].Enfants ? _oPlanning.SysRegistre.Mode_Deplacement_Grouper == 0 : _oPlanning.SysRegistre.Mode_Deplacement_Grouper == 2);

					// A level other than 0 is skipped when the grouping mode excludes it: child
					// levels under mode 0, parent levels under mode 2.
					if (!w_blnSauterNiveau)
					{
						bool w_blnSortie = false;
						foreach (sDeplacement w_sRess in w_dicResourTreate[w_intNiveau])
						{
							claAppGestionTache w_oTacheDrop = null;
							string w_strSondeRessource = String.Empty;

							// Tasks of a group are targeted that many seconds before the group
							// date, one second less for each next task, so their order survives
							// later rounding. Example: three tasks and 10:00:00 give 09:59:57,
							// 09:59:58 and 09:59:59.
							int w_intDecalage = w_sRess.dicTaches.Count;

							// Control d'entrée se basant sur le sens
							if (w_intNiveau > 0)
							{
								// Outside level 0 and without Alt, a move going earlier handles
								// only parent groups and a move going later handles only child
								// groups.
								if (!_blnSensAvance && !w_blnAlt)
								{
									// On ne traite pas les tâches en enfant
									if (w_sRess.Enfants)
									{
										continue;
									}
								}
								else if (_blnSensAvance && !w_blnAlt && !w_sRess.Enfants)
								{
									// On ne traite que les tâches en enfant
									continue;
								}
							}

							w_intTempsPris = 0;

							DateTime? w_dtmAncien;
							// A planned-state toggle starts the group at its first key. Otherwise
							// f_Action_Deplacement_Get_DateMinimale derives the start from the
							// level, the direction, the reference date and the current answer.
							if (p_blnChangePlanification)
							{
								w_dtmAncien = DateTime.MaxValue;
								for (int w_intKeysIndex = 0, loopTo = w_sRess.dicTaches.Keys.Count - 1; w_intKeysIndex <= loopTo; w_intKeysIndex++)
									w_dtmAncien = DateTimeTools.GetMinDate(w_sRess.dicTaches.Keys.ElementAtOrDefault(0), w_dtmAncien.Value);
							}
							else
							{
								w_dtmAncien = f_Action_Deplacement_Get_DateMinimale(w_sRess, w_intNiveau, _blnSensAvance, w_dteMaTache, 0L, w_colResult);
							}

							#region " Déplacement "
							// On traite que si il y a un résultat
							if (w_dtmAncien != null && w_dtmAncien.Value != DateTime.MinValue)
							{
								DateTime w_dtmDeb = w_dtmAncien.Value;
								w_dtmDateDepla = w_dtmAncien.Value;
								DateTime w_dteCalculForGammeChevau = w_dtmDateDepla;

								claAppGestionRessource w_oRess = null;
								// At level 0, when the destination resource loads, the task
								// already at the target date on it is looked up. The
								// non-short-circuit & makes the resource load run even when the
								// other conditions fail. The planned flag searched for depends on
								// the first entry's ChangePlanifier and the first moved task's
								// Est_Planifier.
								if (claAppGestionRessource.Factory(_oPlanning, w_sRess.RessourceDest, ref w_oRess, false) & w_intNiveau == 0 && string.IsNullOrEmpty(w_strSondeRessource))
								{
									// Recherche la tache au niveau du drop
									if (w_oTacheDrop == null || Strings.StrComp(w_oTacheDrop.Code_Ressource, w_oRess.Code_Ressource, CompareMethod.Text) != 0)
									{
										claAppGestionTache.Factory(_oPlanning, w_sRess.dicTaches.Values.ElementAtOrDefault(0).Id, ref w_oTacheDrop, true); // la premiere
										if (w_oTacheDrop != null)
										{
											if (w_sRess.dicTaches.Values.ElementAtOrDefault(0).ChangePlanifier)
											{
												w_oTacheDrop = claAppGestionRessource.Tache_A_Date(_oPlanning, w_oRess.Code_Ressource, w_dtmDateDepla, w_oTacheDrop.Est_Planifier);
											}
											else
											{
												w_oTacheDrop = claAppGestionRessource.Tache_A_Date(_oPlanning, w_oRess.Code_Ressource, w_dtmDateDepla, !w_oTacheDrop.Est_Planifier);
											}
										}
										else if (w_sRess.dicTaches.Values.ElementAtOrDefault(0).ChangePlanifier)
										{
											w_oTacheDrop = claAppGestionRessource.Tache_A_Date(_oPlanning, w_oRess.Code_Ressource, w_dtmDateDepla, true);
										}
										else
										{
											w_oTacheDrop = claAppGestionRessource.Tache_A_Date(_oPlanning, w_oRess.Code_Ressource, w_dtmDateDepla, false);
										}
									}

									// The group start is pushed to that task's end (plus the time
									// taken, still zero here) when all of these hold: the task is
									// not among the moved ones, neither it nor any moved task is
									// started, its actual routing holds none of the moved tasks,
									// and the answer is not Yes. Dropping onto the middle of an
									// unrelated task thus lines the group up behind it.
									if (w_oTacheDrop != null && w_sRess.dicTaches.Values.FirstOrDefault(x => x.Id == w_oTacheDrop.Identifiant) == null)
									{
										bool w_blnEnregistre = false;
										claAppGestionTache w_oTacheTest = null;
										foreach (sTacheDeplacement w_sTache in w_sRess.dicTaches.Values)
										{
											if (claAppGestionTache.Factory(_oPlanning, w_sTache.Id, ref w_oTacheTest, true))
											{
												w_blnEnregistre = w_oTacheTest.Commencer;
											}
											if (w_blnEnregistre) break;
										}
										var break_S2 = false;
										foreach (sNoeudReel w_sNoeud in w_oTacheDrop.GammeReel)
										{
											foreach (sTacheDeplacement w_sTache in w_sRess.dicTaches.Values)
											{
												if (w_sNoeud.lngIdentifiant == w_sTache.Id)
												{
													break_S2 = true;
													break;
												}
											}
											if (break_S2) break;
										}

										if (break_S2 == false && w_colResult != System.Windows.Forms.DialogResult.Yes && w_oTacheDrop.Commencer == false && w_blnEnregistre == false)
										{
											w_dtmDeb = _oPlanning.Chrono.Calendrier_AddDuration(w_oTacheDrop.Date_Fin_Tache, w_intTempsPris, w_oTacheDrop.GetCodeCalendrier());
										}
									}
								}

								bool w_blnSortieRessource = false;
								// Tasks are handled in the dictionary's enumeration order, and
								// each one is validated and saved before the next.
								for (int w_intKeysIndex = 0, loopTo1 = w_sRess.dicTaches.Count - 1; w_intKeysIndex <= loopTo1; w_intKeysIndex++)
								{
									sTacheDeplacement w_sTach = w_sRess.dicTaches.Values.ElementAtOrDefault(w_intKeysIndex);

									// Move: an unknown task is reported and skipped, a locked task
									// is skipped silently, and the others are snapshotted into the
									// history group before any change.
									if (p_blnDeplacement)
									{
										if (!claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
										{
											System.Windows.Forms.MessageBox.Show(_frmParent, _oBag.Local.GetText(Asy.Id_Res, "_#2779", "Tâche inconnue."), "DirectPlanning 4");
											continue;
										}

										if (w_oclaTache.Verrouiller)
										{
											continue;
										}
										f_Action_Deplacement_AjouteModificationHistorique(w_oclaTache);
									}
									else
									{
										// Paste: the source task is duplicated into a new task,
										// and a failed duplication rolls back the whole move with
										// an error message. Each copy is recorded as a creation
										// and mapped from its source id, which
										// Action_Deplacement_Genere_Liens_Copie reads later. A
										// source id met twice makes Add throw into the outer
										// catch.
										w_oclaTache = new claAppGestionTache(_oBag, _oPlanning);
										if (!w_oclaTache.Dupliquer(w_sTach.Id))
										{
											f_Action_Deplacement_Annulation(w_oclaTache, w_ListDeplacer, false);
											return;
										}

										f_Action_Deplacement_AjouteCreationHistorique(w_oclaTache);
										_ListeTacheCreerCopie.Add(w_sTach.Id, w_oclaTache.Identifiant);
									}

									w_dtmDateDepla = w_dtmDeb.AddSeconds(-w_intDecalage);

									// Entries carrying the duration placeholder are moved; other
									// entries only get their duration changed, in the else branch
									// below.
									if (w_sTach.Duree == -1)
									{
										// The target is snapped to the drag step. In help-planning
										// mode, an unstarted task snapped before its earliest
										// start goes to that start and is then moved out of any
										// overlap by f_Action_Deplacement_Chevauchement.
										w_dtmDateDepla = Action_Deplacement_Ajuste_Date_Debut(w_dtmDateDepla);
										if (w_blnModeAidePlanif && w_dtmDateDepla < w_oclaTache.Date_Debut_Plus_Tot && w_oclaTache.Commencer == false)
										{
											w_dtmDateDepla = w_oclaTache.Date_Debut_Plus_Tot;
											w_dtmDateDepla = f_Action_Deplacement_Chevauchement(w_dtmDateDepla, _blnSensAvance, w_oclaTache.Code_Ressource, w_oclaTache);
										}

										// Successor on the resource before the move. It is
										// snapshotted now, and its times are recomputed after the
										// move, because setup times are computed against the
										// preceding task, as is done for the moved task further
										// down.
										w_oTacheSuivante = w_oclaTache.GetTacheSuivante();
										if (w_oTacheSuivante != null && w_oTacheSuivante.EstCharger == true)
										{
											f_Action_Deplacement_AjouteModificationHistorique(w_oTacheSuivante);
										}

										// Changement de ressource
										if (_tabRessourcesDeplacement.Count == 1 && string.IsNullOrWhiteSpace(w_sRess.RessourceDest) == false)
										{
											// A resource change is only applied when the table
											// holds a single group whose non-empty destination
											// differs, ignoring case, from its origin. The warning
											// flags are recomputed for each task. When
											// Message_Change_Ressource returns false, the earlier
											// acceptance is forgotten and the warning is evaluated
											// again.
											if (Strings.StrComp(w_sRess.RessourceDest, w_sRess.RessourceOrg, CompareMethod.Text) != 0)
											{
												_TabMessage = null;
												if (w_oclaTache.Message_Change_Ressource(w_sRess.RessourceDest, ref _TabMessage, ref _strMessageContrainte) == false)
												{
													w_blnMessageCA = null;
												}
												// Once the warning has been accepted, w_blnMessageCA
												// stays true and later tasks go straight to the
												// change. When the warning is declined, the move is
												// rolled back if the form ended with No or Cancel.
												if (w_blnMessageCA == null && f_Action_Deplacement_Message_Changement_Ressource(w_oclaTache) || w_blnMessageCA == true)
												{
													w_blnMessageCA = true;

													System.Windows.Forms.DialogResult w_colRes = System.Windows.Forms.DialogResult.No;
													// The warning form's answer on the durations is passed on, or No
													// when it was not answered. A failed change rolls
													// back the move without a message.
													if (_frmAvert.Resultats.ContainsKey(frmAvertissementTache.QUESTION_DUREES))
													{
														w_colRes = _frmAvert.Resultats[frmAvertissementTache.QUESTION_DUREES];
													}
													if (w_oclaTache.ChangeCodeRessource(w_sRess.RessourceDest, false, w_colRes, true) == false)
													{
														f_Action_Deplacement_Annulation(w_oclaTache, w_ListDeplacer, true);
														return;
													}
												}
												else if (_frmAvert.DialogResult == System.Windows.Forms.DialogResult.No || _frmAvert.DialogResult == System.Windows.Forms.DialogResult.Cancel)
												{
													f_Action_Deplacement_Annulation(w_oclaTache, w_ListDeplacer, true);
													return;
												}
											}
										}

										// Mise à jour du flag est planifié avant le calcul du temps de passage prévu
										if (w_sTach.ChangePlanifier)
										{
											// The planned state is toggled before the passage time
											// is recomputed. A task leaving the planned state also
											// gets a projection on the Gantt.
											if (w_oclaTache.Est_Planifier == false)
											{
												w_oclaTache.Planifier();
											}
											else
											{
												w_oclaTache.Non_Planifier();
												_frmGantt.Xgantt_Ajoute_Projection(w_oclaTache);
											}
										}

										// Moves go through the direction-aware branches; a paste
										// moves each duplicate with parent reporting and forced
										// regrouping.
										if (p_blnDeplacement)
										{
											if (!w_blnAlt)
											{
												// The direction is recomputed for each task from its
												// current start.
												if (w_oclaTache.Date_Debut_Tache > w_dtmDateDepla)
												{
													_blnSensAvance = false;
												}
												else
												{
													_blnSensAvance = true;
												}

												// Where the task would start once the previous tasks
												// of the group are placed: on the destination
												// resource's calendar when the task is planned, on
												// its own calendar otherwise.
												if (w_oclaTache.Est_Planifier)
												{
													w_dteCalculForGammeChevau = _oPlanning.Chrono.Calendrier_AddDuration(w_dtmDeb, w_intTempsPris, w_oRess.Calendrier.CodeCalendrier);
												}
												else
												{
													w_dteCalculForGammeChevau = _oPlanning.Chrono.Calendrier_AddDuration(w_dtmDeb, w_intTempsPris, w_oclaTache.GetCodeCalendrier());
												}
												w_intTempsPris += w_oclaTache.Duree_Tache;

												// Parent group moving earlier in help-planning mode:
												// predecessors may have to be reported. When the
												// routing predecessor is loaded and outside the
												// move, Yes drags the predecessors along, No places
												// the task after its upstream tasks, and Cancel
												// rolls the move back silently and leaves both
												// loops. When the predecessor is in the move or not
												// loaded, the task moves with parent reporting.
												if (!w_sRess.Enfants && !_blnSensAvance && _oPlanning.SysRegistre.Mode_Aide_Planification)
												{
													DateTime w_dteErreurPrec;
													if (w_oclaTache.TestReportTachePrecedentes(w_dteCalculForGammeChevau, w_dtmDeb))
													{
														int w_iConteur = 0;
														claAppGestionTache w_TachePrecGamme = w_oclaTache.GetTachePrecedenteGamme(w_iConteur);
														if (w_TachePrecGamme != null && w_TachePrecGamme.EstCharger && !f_Action_Deplacement_Tache_Dans_Liste_Deplacement(w_TachePrecGamme))
														{
															if (!p_blnModeReponseAutomatique)
															{
																f_Action_Deplacement_Message_Report_Parents(w_oclaTache, w_dtmDateDepla, w_blnReponseInitialisee, ref w_colResult, _ListTraiterDeplacement);
															}
															else
															{
																w_colResult = System.Windows.Forms.DialogResult.No;
															}

															bool w_blnAnnule = false;
															switch (w_colResult)
															{
																case System.Windows.Forms.DialogResult.Yes:
																	// on fait glisser la tache et ses parents
																	w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, 1, false, false, w_intNiveau == 0);
																	break;

																case System.Windows.Forms.DialogResult.No:
																	// la tache se place à la suite des tâches en amont
																	if (w_dicErrorPrec.TryGetValue(w_oclaTache.Identifiant, out w_dteErreurPrec))
																	{
																		// The pre-check bound applies only when both the
																		// computed start, rounded up to the minute, and the
																		// target are before it. The group then restarts at
																		// the bound, and the time taken restarts from this
																		// task's duration. Without a recorded bound, the
																		// group restarts at the end of the upstream tasks.
																		if (f_SupprimeSecondes(w_dteCalculForGammeChevau) < w_dteErreurPrec && w_dtmDateDepla < w_dteErreurPrec)
																		{
																			w_dtmDeb = w_dteErreurPrec;
																			w_dtmDateDepla = w_dtmDeb.AddSeconds(-w_intDecalage);
																			w_intTempsPris = w_oclaTache.Duree_Tache;
																		}
																	}
																	else
																	{
																		w_dtmDeb = w_oclaTache.DateFin_TachePrecedentes();
																		w_dtmDateDepla = w_dtmDeb.AddSeconds(-w_intDecalage);
																	}
																	w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, 0, false, true, w_intNiveau == 0);
																	break;

																case System.Windows.Forms.DialogResult.Cancel:
																	// on ne fait rien et on sort
																	f_Action_Deplacement_Annulation(w_oclaTache, w_ListDeplacer, true);
																	w_blnAnnule = true;
																	w_blnSortieRessource = true;
																	w_blnSortie = true;
																	break;
															}
															if (w_blnAnnule)
															{
																break;
															}
														}
														else
														{
															w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, -1, false, false, w_intNiveau == 0);
														}
													}
													else
													{
														// When no report is needed, a pre-check bound later
														// than both the computed start and the target still
														// moves the group start to it.
														if (w_dicErrorPrec.TryGetValue(w_oclaTache.Identifiant, out w_dteErreurPrec) && w_dteCalculForGammeChevau < w_dteErreurPrec && w_dtmDateDepla < w_dteErreurPrec)
														{
															w_dtmDeb = w_dteErreurPrec;
															w_dtmDateDepla = w_dtmDeb.AddSeconds(-w_intDecalage);
															w_intTempsPris = w_oclaTache.Duree_Tache;
														}
														w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, 0, false, true, w_intNiveau == 0);
													}
												}
												else
												{
													// Child groups, moves going later and moves outside
													// help-planning mode move the task with parent
													// reporting. A null result (refused move or failed
													// report) cancels only this task, then both loops
													// are left and the level walk ends.
													w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, -1, false, false, w_intNiveau == 0);
													if (w_ListReportEnfants == null)
													{
														w_oclaTache.Annuler();
														w_blnSortieRessource = true;
														w_blnSortie = true;
														break;
													}
												}
											}
											else if (!f_Action_Deplacement_Controle_Tache_Deja_Traiter(w_oclaTache, w_ListDeplacer))
											{
												// With Alt, a task not handled yet moves with forced
												// regrouping, and its report mode follows the
												// grouping mode: 0 gives report mode 1, 1 gives 2,
												// and 2 gives 0 (see
												// f_Action_Deplacement_Deplace_Tache).
												switch (_oPlanning.SysRegistre.Mode_Deplacement_Grouper)
												{
													case 0:
														w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, 1, true, false, w_intNiveau == 0);
														break;
													case 1:
														w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, 2, true, false, w_intNiveau == 0);
														break;
													case 2:
														w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, 0, true, false, w_intNiveau == 0);
														break;
												}
											}
											else
											{
												w_ListReportEnfants = null;
											}

											// Reported tasks are gathered here for the validation
											// and save steps below.
											if (w_ListReportEnfants != null)
											{
												w_ListDeplacer.AddRange(w_ListReportEnfants);
											}
										}
										else
										{
											w_ListReportEnfants = f_Action_Deplacement_Deplace_Tache(w_oclaTache, w_dtmDateDepla, -1, true, false, w_intNiveau == 0);
										}

										w_oTacheSuivanteDeplacee = w_oclaTache.GetTacheSuivante();
										if (w_oTacheSuivanteDeplacee != null && w_oTacheSuivanteDeplacee.EstCharger)
										{
											f_Action_Deplacement_AjouteModificationHistorique(w_oTacheSuivanteDeplacee);
										}
										// The old and new successors get their setup and passage
										// times recomputed, and each is saved when it changed and
										// validates.
										f_Action_Deplacement_Calcul_Temps(w_oTacheSuivante);
										f_Action_Deplacement_Calcul_Temps(w_oTacheSuivanteDeplacee);
									}
									else
									{
										// Entries with a real duration only resize the task; they
										// are not moved.
										f_Action_Deplacement_Changement_Duree_Tache(w_oclaTache, w_sTach.Duree);
									}
									// Validation: the old successor, the new successor, the task
									// and every task reported so far must all pass. Before that,
									// the compatibility alerts are removed when the task is
									// compatible again. Any failure cancels both successors and
									// rolls back the whole move with a message naming the failing
									// task.
									w_blnEncharge = true;

									claAppGestionTache w_oTachePb = null;
									int w_intCodErr = -1;
									if (w_oTacheSuivante != null && w_oTacheSuivante.EstCharger == true)
										if (!w_oTacheSuivante.Valider(ref w_intCodErr))
										{
											w_oTachePb = w_oTacheSuivante;
											w_blnEncharge = false;
										}

									w_intCodErr = -1;
									if (w_oTacheSuivanteDeplacee != null && w_oTacheSuivanteDeplacee.EstCharger == true)
										if (!w_oTacheSuivanteDeplacee.Valider(ref w_intCodErr))
										{
											w_oTachePb = w_oTacheSuivanteDeplacee;
											w_blnEncharge = false;
										}

									// Suppression des alertes "Outil ou opération incompatible" s'il n'y a plus d'incompatibilité
									string strDescri = "";
									bool blnBool = false;
									if (w_oclaTache.Ressource.Est_Tache_Compatible(w_oclaTache, ref strDescri, ref blnBool))
									{
										w_oclaTache.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Tache, eNumero_Alerte.E180_CompatibiliteImpossible, 0);
									}
									if (w_oclaTache.Operation_Compatible == true)
									{
										w_oclaTache.Alertes.Supprimer_Alerte(eFamille_Alerte.Planification, eClasse_Alerte.Tache, eNumero_Alerte.RESSOURCE_COMPATIBILITE_OPERATION, 0);
									}

									w_intCodErr = -1;
									if (!w_oclaTache.Valider(ref w_intCodErr))
									{
										w_oTachePb = w_oclaTache;
										w_blnEncharge = false;
									}

									foreach (claAppGestionTache w_oTacheControle in w_ListDeplacer)
									{
										int w_intCtrlErr = -1;
										if (!w_oTacheControle.Valider(ref w_intCtrlErr))
										{
											w_oTachePb = w_oTacheControle;
											w_blnEncharge = false;
											break;
										}
									}

									if (!w_blnEncharge)
									{
                                        // le lock et les contraintes sont annulés en cas d'erreur de validation au déplacement
                                        if (w_oTacheSuivante != null)
										{
											w_oTacheSuivante.Annuler();
										}
										if (w_oTacheSuivanteDeplacee != null)
										{
											w_oTacheSuivanteDeplacee.Annuler();
										}
										f_Action_Deplacement_Annulation(w_oTachePb, w_ListDeplacer, false);
                                        return;
									}

									// The setup time is computed against the preceding task on the
									// resource when that task is loaded, and without a reference
									// otherwise; the passage time follows.
									claAppGestionTache w_oPrec = w_oclaTache.GetTachePrecedente();
									if (w_oPrec != null && w_oPrec.EstCharger == true)
										w_oclaTache.Calcul_Temps_Reglage_Prevu(false, -1, w_oPrec.Identifiant);
									else
										w_oclaTache.Calcul_Temps_Reglage_Prevu();
									w_oclaTache.Calcul_Temps_Passage_Prevue(false);

									// The task's saved row joins the collection that
									// f_Action_Deplacement_Fin_Traitement turns into
									// ListeTacheModifiees and uses to focus the view.
									w_oclaTache.EnregistrerFull(true, true);
									w_ColTacheModifiee.Add(w_oclaTache.Enregistrement);

									// validation des taches en retour du drop
									if (w_oTacheSuivante != null)
									{
										int w_intCtrlErr = -1;
										if (w_oTacheSuivante.Valider(ref w_intCtrlErr))
										{
											w_oTacheSuivante.EnregistrerFull(true, true);
											w_ColTacheModifiee.Add(w_oTacheSuivante.Enregistrement);
										}
									}
									if (w_oTacheSuivanteDeplacee != null)
									{
										int w_intCtrlErr = -1;
										if (w_oTacheSuivanteDeplacee.Valider(ref w_intCtrlErr))
										{
											w_oTacheSuivanteDeplacee.EnregistrerFull(true, true);
											w_ColTacheModifiee.Add(w_oTacheSuivanteDeplacee.Enregistrement);
										}
									}

									// Reported tasks accumulate across the group and are
									// revalidated and saved at every task, so an early one may be
									// saved several times.
									foreach (claAppGestionTache w_oTacheControle in w_ListDeplacer)
									{
										int w_intCtrlErr = -1;
										if (w_oTacheControle.Valider(ref w_intCtrlErr))
										{
											w_oTacheControle.EnregistrerFull(true, true);
											w_ColTacheModifiee.Add(w_oTacheControle.Enregistrement);
											f_Action_Deplacement_Ajoute_Tache_ListeModification(w_oTacheControle);
										}
									}
									f_Action_Deplacement_Ajoute_Tache_ListeModification(w_oclaTache);
									// The next task is targeted one second closer to the group
									// date.
									w_intDecalage--;
								}

								// A cancel or a refusal leaves the group loop, and the level loop
								// right after.
								if (w_blnSortieRessource) break;
							}
							#endregion
						}

						if (w_blnSortie) break;
					}

					// Regrouping runs when the answer is neither No nor None, or with Alt.
					// Otherwise a move going earlier ends the walk after this level, and a move
					// going later goes on with a simpler bound for child levels.
					if ((w_colResult != System.Windows.Forms.DialogResult.No && w_colResult != System.Windows.Forms.DialogResult.None) || w_blnAlt)
					{
						#region " Regroupement "

						int w_intDureeTaches;
						// For levels between the first and the last, the start of each group's
						// first task (smallest key) lowers the bound of the next-level groups
						// whose origin resource holds one of its predecessors. That bound is then
						// moved out of overlaps on the predecessor.
						if (w_intNiveau > 0 && w_intNiveau < w_intIterationControl)
						{
							// Recalcul de la date minimale pour le niveau suivant
							foreach (sDeplacement w_sRess in w_dicResourTreate[w_intNiveau])
							{
								// Date d'origine de la première tache
								DateTime w_dteTacheMax = DateTime.MaxValue;

								// Date de debut de la première tache
								DateTime w_dteTacheMin = DateTime.MaxValue;

								foreach (DateTime w_dteKey in w_sRess.dicTaches.Keys)
								{
									w_dteTacheMax = DateTimeTools.GetMinDate(w_dteTacheMax, w_dteKey);
								}

								if (claAppGestionTache.Factory(_oPlanning, w_sRess.dicTaches[w_dteTacheMax].Id, ref w_oclaTache, true))
								{
									w_dteTacheMin = w_oclaTache.Date_Debut_Tache;
								}

								foreach (sTacheDeplacement w_sTach in w_sRess.dicTaches.Values)
								{
									if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
									{
										List<long> w_ListTachePrecedente = w_oclaTache.getListeTachePrecedentes();
										claAppGestionTache w_PreTemp = null;
										foreach (long w_dblPrecedenteID in w_ListTachePrecedente)
										{
											if (claAppGestionTache.Factory(_oPlanning, w_dblPrecedenteID, ref w_PreTemp, true))
											{
												foreach (sDeplacement w_sRessAjout in w_dicResourTreate[w_intNiveau + 1])
												{
													if (Strings.StrComp(w_sRessAjout.RessourceOrg, w_PreTemp.Code_Ressource, CompareMethod.Text) == 0)
													{
														w_sRessAjout.DateMinSuiv = DateTimeTools.GetMinDate(w_sRessAjout.DateMinSuiv, w_dteTacheMin);

														// Recherche du chevauchement
														w_sRessAjout.DateMinSuiv = w_PreTemp.getDateChevauchements(w_sRessAjout.DateMinSuiv, false);
													}
												}
											}
										}
									}
								}
							}

							// Mise à jour de la répartition des tâches suivant la date précédente
							int w_intIndexDecalage = 0;
							// Each group of this level is then merged into the next-level group
							// with the same origin resource, by origin date. An entry before the
							// first key goes in front, one after the last key goes behind, and any
							// other goes just before the first key at or after its origin. The
							// entries carry the duration placeholder, so they are moved when that
							// level is walked.
							foreach (sDeplacement w_sRessAjout in w_dicResourTreate[w_intNiveau])
							{
								foreach (sDeplacement w_sRessVerif in w_dicResourTreate[w_intNiveau + 1])
								{
									if (Strings.StrComp(w_sRessAjout.RessourceOrg, w_sRessVerif.RessourceOrg, CompareMethod.Text) == 0)
									{
										// Entries are taken from last to first. The offset grows
										// by one for each entry inserted in between and for each
										// next-level group visited, and Ajout_Tache_Ressource
										// spreads any collisions that remain.
										for (int w_intIndexAjout = w_sRessAjout.dicTaches.Keys.Count - 1; w_intIndexAjout >= 0; w_intIndexAjout--)
										{
											sTacheDeplacement w_sAjout = w_sRessAjout.dicTaches[w_sRessAjout.dicTaches.Keys.ElementAtOrDefault(w_intIndexAjout)];
											if (w_sAjout.DateOrigine <= w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(0))
											{
												// The matching key is also passed as the origin
												// date, so the inserted entry is ordered against its
												// neighbour by that key and not by its own origin.
												Ajout_Tache_Ressource(w_sRessVerif, w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(0).AddSeconds(-w_intIndexDecalage), w_sAjout.Id, NOVALUE, false, w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(0));
											}
											else if (w_sAjout.DateOrigine >= w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(w_sRessVerif.dicTaches.Keys.Count - 1))
											{
												DateTime w_dteMiseAJour = w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(w_sRessVerif.dicTaches.Keys.Count - 1);
												var w_dteDebut2 = w_dteMiseAJour.AddSeconds(w_intIndexDecalage);
												DateTime w_dteDate2 = w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(w_sRessVerif.dicTaches.Keys.Count - 1);
												Ajout_Tache_Ressource(w_sRessVerif, w_dteDebut2, w_sAjout.Id, NOVALUE, false, w_dteDate2);
											}
											else
											{
												// on prend en compte le nouvel ordre des tâches de la ressource destination
												for (int w_intIndexVerif = 1, loopTo2 = w_sRessVerif.dicTaches.Keys.Count - 1; w_intIndexVerif <= loopTo2; w_intIndexVerif++)
												{
													if (w_sAjout.DateOrigine <= w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(w_intIndexVerif))
													{
														Ajout_Tache_Ressource(w_sRessVerif, w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(w_intIndexVerif).AddSeconds(-w_intIndexDecalage), w_sAjout.Id, NOVALUE, false, w_sRessVerif.dicTaches.Keys.ElementAtOrDefault(w_intIndexVerif));
														w_intIndexDecalage++;
														break;
													}
												}
											}
										}
									}
									w_intIndexDecalage++;
								}
							}
						}

						// Bound for the next level when the grouping mode includes it: mode 1, or
						// a child level under mode 2.
						w_intDureeTaches = 0;
						if (w_intNiveau < w_intIterationControl)
						{
							if (_oPlanning.SysRegistre.Mode_Deplacement_Grouper == 1 || w_dicResourTreate[w_intNiveau + 1][0].Enfants == true && _oPlanning.SysRegistre.Mode_Deplacement_Grouper == 2 || w_dicResourTreate[w_intNiveau + 1][0].Enfants == false && _oPlanning.SysRegistre.Mode_Deplacement_Grouper == 1)
							{
								foreach (sDeplacement w_sRess in w_dicResourTreate[w_intNiveau + 1])
								{
									// For each next-level group, its total duration and its first
									// task are compared with the first task of this level's first
									// group.
									w_intDureeTaches = f_Action_Deplacement_Calcul_Duree_Taches(w_sRess);
									w_oclaTache = f_Action_Deplacement_Get_Premiere_Tache_Ressource(w_sRess);

									var w_sRessTemp = w_dicResourTreate[w_intNiveau][0];
									claAppGestionTache w_oPreTemp = f_Action_Deplacement_Get_Premiere_Tache_Ressource(w_sRessTemp);
									w_dicResourTreate[w_intNiveau][0] = w_sRessTemp;

									// Skipped when this level's first task has already been
									// handled by a report.
									if (_ListTraiterDeplacement == null || _ListTraiterDeplacement.Contains(w_oPreTemp.Identifiant) == false)
									{
										List<long> w_ListTachePrecedente = w_oPreTemp.getListeTachePrecedentes();

										DateTime w_dateMinSuiv = DateTime.MaxValue;
										claAppGestionTache w_oTache = null;
										foreach (long w_dblPrecedenteID in w_ListTachePrecedente)
										{
											if (claAppGestionTache.Factory(_oPlanning, w_dblPrecedenteID, ref w_oTache, true))
											{
												if (w_oTache.GammeReel == null)
												{
													w_oTache.Recherche_Gamme_Reelle();
												}
												// Recherche de la tache parent et de la durée entre elle
												sNoeudReel w_Noeud = w_oTache.GammeReel.Find(x => x.lngIdentifiant == w_oclaTache.Identifiant);
												// The lag comes from the node for the next-level
												// task in the predecessor's actual routing, which is
												// loaded on demand.
												if (w_Noeud != null && w_oclaTache.Identifiant != w_oTache.Identifiant && w_Noeud.Durees.ContainsKey(w_oTache.Identifiant))
												{
													var w_intSecBlocante = w_Noeud.Durees[w_oTache.Identifiant];
													// Si elle est négative on prend la différence sur la date de début de l'un
													// et de fin de l'autre
													if (w_intSecBlocante < 0)
													{
														// Negative lag: the predecessor start plus the lag's
														// absolute value in minutes is used as an end, and
														// the start computed back from it over the next
														// task's duration is kept; the latest such start
														// over the predecessors wins.
														DateTime w_dteValTemp = w_oTache.Date_Debut_Tache.AddMinutes(Math.Abs(w_intSecBlocante));
														w_dateMinSuiv = DateTimeTools.GetMaxDate(_oPlanning.Chrono.Calendrier_CalculerDateDebut(w_dteValTemp, w_oclaTache.Duree_Tache, w_oclaTache.GetCodeCalendrier()), w_dateMinSuiv);
													}
													// Sinon
													else
													{
														// Non-negative lag: the predecessor start minus the
														// lag, moved back to the previous interval border
														// when outside work time, minus the next group's
														// total duration on the calendar. This value
														// replaces the one from earlier predecessors.
														// Example in continuous work time: start 14:00, lag
														// 30 and group 120 give 11:30.
														w_dateMinSuiv = w_oTache.Date_Debut_Tache.AddMinutes(-w_intSecBlocante);
														if (_oPlanning.Chrono.Calendrier_IsWorktime(w_dateMinSuiv, w_oTache.GetCodeCalendrier()) == false)
														{
															w_dateMinSuiv = _oPlanning.Chrono.Calendrier_GetPreviousIntervalBorder(w_dateMinSuiv, w_oTache.GetCodeCalendrier());
														}
														w_dateMinSuiv = _oPlanning.Chrono.Calendrier_AddDuration(w_dateMinSuiv, -w_intDureeTaches, w_oclaTache.GetCodeCalendrier());
													}
												}
											}
										}
										// The group bound is the earlier of that value and this
										// level's first start minus the group duration.
										// DateDebutCalcul is the bound moved out of overlaps.
										w_sRess.DateMinSuiv = DateTimeTools.GetMinDate(w_dateMinSuiv, _oPlanning.Chrono.Calendrier_AddDuration(w_oPreTemp.Date_Debut_Tache, -w_intDureeTaches, w_oclaTache.GetCodeCalendrier()));
										w_sRess.DateDebutCalcul = w_oclaTache.getDateChevauchements(w_sRess.DateMinSuiv, true);
									}
								}
							}
						}

						w_intNiveau++;
						// When the new level is a child level that the grouping mode covers, child
						// bounds come from the end of a source level: level 0 the first time, the
						// previous level after that.
						if (w_intNiveau <= w_intIterationControl
							&& (_oPlanning.SysRegistre.Mode_Deplacement_Grouper == 1 || w_dicResourTreate[w_intNiveau][0].Enfants && _oPlanning.SysRegistre.Mode_Deplacement_Grouper == 2 || !w_dicResourTreate[w_intNiveau][0].Enfants && _oPlanning.SysRegistre.Mode_Deplacement_Grouper == 0)
							&& w_dicResourTreate[w_intNiveau][0].Enfants)
						{
							if (!w_blnNiveauSourceInitialise)
							{
								w_intNiveauSource = 0;
								w_blnNiveauSourceInitialise = true;
							}
							else
							{
								w_intNiveauSource = w_intNiveau - 1;
							}

							// Date minimale des tâches en enfant suivant la fin des tâches du niveau source
							foreach (sDeplacement w_sRessSource in w_dicResourTreate[w_intNiveauSource])
							{
								// A source group ends at its first task's start plus its total
								// duration. That end is replaced by the source task's end plus the
								// link lag when the successor's own routing node holds such a lag.
								w_intDureeTaches = f_Action_Deplacement_Calcul_Duree_Taches(w_sRessSource);
								w_oclaTache = f_Action_Deplacement_Get_Premiere_Tache_Ressource(w_sRessSource);
								DateTime w_dteFinGroupe = _oPlanning.Chrono.Calendrier_AddDuration(w_oclaTache.Date_Debut_Tache, w_intDureeTaches, w_oclaTache.GetCodeCalendrier());
								foreach (sTacheDeplacement w_sTach in w_sRessSource.dicTaches.Values)
								{
									if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
									{
										List<long> w_ListTacheSuivante = w_oclaTache.getListeTacheSuivantes();
										claAppGestionTache w_oclaTacheTemp = null;
										foreach (long w_idSuivante in w_ListTacheSuivante)
										{
											if (claAppGestionTache.Factory(_oPlanning, w_idSuivante, ref w_oclaTacheTemp, true))
											{
												foreach (sDeplacement w_sRessEnfant in w_dicResourTreate[w_intNiveau])
												{
													// A bound still on the day of DateTime.MaxValue is
													// reset to MinValue before it is compared. This
													// happens for every child group scanned, whether its
													// resource matches or not.
													if (w_sRessEnfant.DateMinSuiv.Date == DateTime.MaxValue.Date)
													{
														w_sRessEnfant.DateMinSuiv = DateTime.MinValue;
													}
													if (Strings.StrComp(w_sRessEnfant.RessourceOrg, w_oclaTacheTemp.Code_Ressource, CompareMethod.Text) == 0)
													{
														sNoeudReel w_Noeud = w_oclaTacheTemp.GammeReel.Find(x => x.lngIdentifiant == w_oclaTacheTemp.Identifiant);
														if (w_Noeud != null && w_Noeud.Durees.ContainsKey(w_oclaTache.Identifiant))
														{
															int w_intDureeLien = w_Noeud.Durees[w_oclaTache.Identifiant];
															w_dteFinGroupe = w_oclaTache.Date_Fin_Tache.AddMinutes(w_intDureeLien);
														}
														// The child bound only grows. It is then moved out
														// of overlaps on the successor and copied into
														// DateDebutCalcul.
														w_dteFinGroupe = DateTimeTools.GetMaxDate(w_dteFinGroupe, w_sRessEnfant.DateMinSuiv);
														w_sRessEnfant.DateMinSuiv = w_oclaTacheTemp.getDateChevauchements(w_dteFinGroupe, false);
														w_sRessEnfant.DateDebutCalcul = w_sRessEnfant.DateMinSuiv;
													}
												}
											}
										}
									}
								}
							}
						}
						#endregion
					}
					else if (!_blnSensAvance)
					{
						// With answer No or None while going earlier, the walk stops after the
						// current level.
						w_intNiveau = w_intIterationControl + 1;
					}
					else
					{
						// Going later with No or None, child levels still get bounds from the
						// source level. Here the lag is added on the task's calendar, and a larger
						// earlier bound is not kept.
						w_intNiveau++;
						if (w_intNiveau <= w_intIterationControl && w_dicResourTreate[w_intNiveau][0].Enfants)
						{
							if (!w_blnNiveauSourceInitialise)
							{
								w_intNiveauSource = 0;
								w_blnNiveauSourceInitialise = true;
							}
							else
							{
								w_intNiveauSource = w_intNiveau - 1;
							}

							foreach (sDeplacement w_sRessSource in w_dicResourTreate[w_intNiveauSource])
							{
								int w_intDureeSource = f_Action_Deplacement_Calcul_Duree_Taches(w_sRessSource);
								w_oclaTache = f_Action_Deplacement_Get_Premiere_Tache_Ressource(w_sRessSource);
								DateTime w_dteFinGroupe = _oPlanning.Chrono.Calendrier_AddDuration(w_oclaTache.Date_Debut_Tache, w_intDureeSource, w_oclaTache.GetCodeCalendrier());
								foreach (sTacheDeplacement w_sTach in w_sRessSource.dicTaches.Values)
								{
									if (claAppGestionTache.Factory(_oPlanning, w_sTach.Id, ref w_oclaTache, true))
									{
										List<long> w_ListTacheSuivante = w_oclaTache.getListeTacheSuivantes();
										claAppGestionTache w_oclaTacheTemp = null;
										foreach (long w_idSuivante in w_ListTacheSuivante)
										{
											if (claAppGestionTache.Factory(_oPlanning, w_idSuivante, ref w_oclaTacheTemp, true))
											{
												foreach (sDeplacement w_sRessEnfant in w_dicResourTreate[w_intNiveau])
												{
													if (w_sRessEnfant.DateMinSuiv.Date == DateTime.MaxValue.Date)
													{
														w_sRessEnfant.DateMinSuiv = DateTime.MinValue;
													}
													if (Strings.StrComp(w_sRessEnfant.RessourceOrg, w_oclaTacheTemp.Code_Ressource, CompareMethod.Text) == 0)
													{
														sNoeudReel w_Noeud = w_oclaTacheTemp.GammeReel.Find(x => x.lngIdentifiant == w_oclaTacheTemp.Identifiant);
														if (w_Noeud != null && w_Noeud.Durees.ContainsKey(w_oclaTache.Identifiant))
														{
															int w_intDureeLien = w_Noeud.Durees[w_oclaTache.Identifiant];
															w_dteFinGroupe = _oPlanning.Chrono.Calendrier_AddDuration(w_oclaTache.Date_Fin_Tache, w_intDureeLien, w_oclaTache.GetCodeCalendrier());
														}
														w_sRessEnfant.DateMinSuiv = w_oclaTacheTemp.getDateChevauchements(w_dteFinGroupe, false);
														w_sRessEnfant.DateDebutCalcul = w_sRessEnfant.DateMinSuiv;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				while (w_intNiveau <= w_intIterationControl);

				// A paste recreates between the copies the links their sources had.
				if (p_blnDeplacement == false)
				{
					Action_Deplacement_Genere_Liens_Copie();
				}

				if (_frmMain != null)
				{
					_frmMain.Action_Desactiver_Filtrage();
				}
			}
			catch (Exception exc)
			{
				// Any exception ends the move with its message; the finally block and the end
				// event still follow.
				System.Windows.Forms.MessageBox.Show(exc.Message);
			}
			finally
			{
				if (claGlobalInfo.ModeTrace)
				{
					w_SwCrono.Stop();
					_oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3960", "Déplacement de tâche - Fin de la procédure de déplacement de tâche 1  : ") + w_SwCrono.Elapsed);
					w_SwCrono.Start();
                }
                // Runs on every exit, including early returns and rollbacks: planning automaton,
                // refresh, unfreezing and reset of the per-move state.
                f_Action_Deplacement_Fin_Traitement(w_ColTacheModifiee, p_blnDeplacement);

				// On réinitialise le plannificateur
				if (_oPlanning.Type_Planning != eTypePlanning.EchangeProjeter)
				{
					// The clipboard copy is cleared after every move or paste, except in
					// exchange-projected planning.
					_oPlanning.ClearCopie();
				}

				// Normally already false here, since the end-of-move treatment unfreezes through
				// the main form and clears the flag.
				if (_blnUpdateModif == true)
				{
					_frmGantt.Formulaire_Geler_Application(false);
					_blnUpdateModif = false;
				}

				Gantt.Focus();

				// In timing mode the elapsed time is published through claGlobalInfo.DernierCalcul
				// and the status bar.
				if (claGlobalInfo.ModeCalculTemps)
				{
					w_oStopWatch.Stop();
					claGlobalInfo.DernierCalcul = "Temps d'éxecution du déplacement : " + w_oStopWatch.Elapsed;

					if (_frmMain is not null)
					{
						_frmMain.Formulaire_Mettre_A_Jour_Infos_Barre_Status();
					}
				}
            }

			#endregion

            // Reached only when the try block ran to its end or threw; early returns skip the end
            // event and the parent reactivation.
            Genere_Fin_Deplacement();

			if (_frmParent is not null && _frmParent != _frmMain)
			{
				_frmParent.Activate();
                _frmParent.Focus();
			}

			//Trace du temps de traitement
			if (claGlobalInfo.ModeTrace)
			{
				w_SwCrono.Stop();
				_oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3961", "Déplacement de tâche - Fin de la procédure :  ") + w_SwCrono.Elapsed);
			}
		}

		/// <summary>
		/// Raises the end event with the current Gantt selection; nothing happens when no Gantt is
		/// set.
		/// </summary>
		public void Genere_Fin_Deplacement()
		{
			if (_frmGantt is not null)
			{
                Deplacement_Taches_Terminer?.Invoke(this, new EventListeSelection(_frmGantt.GetListeTacheSelectionnee()));
			}
		}

		/// <summary>
		/// Génère le tableau des tâches à déplacer depuis une liste d'identifiants
		/// </summary>
		/// <param name="p_Liste"></param>
		/// <param name="p_SuperGroupName"></param>
		/// <param name="p_GroupName"></param>
		/// <param name="p_DateClic"></param>
		/// <param name="p_blnDupliquer"></param>
		/// <param name="p_blnBasculeAPlanifier"></param>
		/// <param name="p_blnBasculePlanifier"></param>
		public bool Action_Deplacement_Genere_From_Liste(List<long> p_Liste, string p_SuperGroupName, string p_GroupName, DateTime p_DateClic, bool p_blnDupliquer, bool p_blnBasculeAPlanifier = false, bool p_blnBasculePlanifier = false)
		{
			// Fills the move table from task ids. In a resource view, the tasks are grouped when
			// they all share one resource, and the group name becomes the destination; a ' [*]'
			// suffix inverts the to-plan choice. Each loaded task is keyed at the click date plus
			// idx - 1 seconds, so keys stay distinct. When the click date is MinValue, the latest
			// end of the listed tasks on the task's resource replaces it. The planned-state
			// toggles key tasks at their current start instead. Returns true when at least one
			// task loaded.
			const int NOVALUE = -1;
			string w_strGroupName = string.Empty;
			sDeplacement w_oGrp;
			bool w_blnModeBascule = false;
			bool w_blnGroupe = false;
			string w_strTacheGroupe = string.Empty;
			int idx = 0;
			DateTime w_dteDateFinTacheGroupe = DateTime.MinValue;
			bool w_blnReturn = false;
			claAppGestionTache w_oTache = null;
			Dictionary<string, DateTime> w_dteDateFinTacheRessource = new Dictionary<string, DateTime>();

			// Recherche si drop dans le mode ressource
			if (Strings.StrComp(_frmGantt.FormStatus.AffichageActif.ZoneProjection.TypeDonnee, "RESSOURCE", CompareMethod.Text) == 0)
			{
				// The grouping scan stops at the first task on another resource, unless a
				// planned-state toggle is asked for. Latest ends missed because of the stop are
				// completed later through f_Action_Deplacement_DateFinRessource.
				w_blnGroupe = true;
				foreach (long lngIDTache in p_Liste)
				{
					if (claAppGestionTache.Factory(_oPlanning, lngIDTache, ref w_oTache, true))
					{
						if (w_blnGroupe)
						{
							if (string.IsNullOrWhiteSpace(w_strTacheGroupe))
							{
								w_strTacheGroupe = w_oTache.Code_Ressource;
							}
							else if (Strings.StrComp(w_strTacheGroupe, w_oTache.Code_Ressource, CompareMethod.Text) != 0)
							{
								w_blnGroupe = false;

								if (!p_blnBasculeAPlanifier && !p_blnBasculePlanifier)
								{
									break;
								}
							}
						}
						if (p_DateClic == DateTime.MinValue)
						{
							if (w_dteDateFinTacheRessource.ContainsKey(w_oTache.Code_Ressource))
							{
								if (w_dteDateFinTacheRessource[w_oTache.Code_Ressource] < w_oTache.Date_Fin_Tache)
								{
									w_dteDateFinTacheRessource[w_oTache.Code_Ressource] = w_oTache.Date_Fin_Tache;
								}
							}
							else
							{
								w_dteDateFinTacheRessource.Add(w_oTache.Code_Ressource, w_oTache.Date_Fin_Tache);
							}
						}
					}
				}
			}

			// on ne peut pas grouper et inverser les planifiés en même temps
			if (!(p_blnBasculeAPlanifier || p_blnBasculePlanifier))
			{
				// Gestion du switch du mode de groupement
				if (w_blnGroupe)
				{
					// Grouping and the planned-state toggles exclude each other. The ' [*]' marker
					// switches which tasks get their to-plan state flipped, and is stripped to
					// give the destination resource name.
					if (p_GroupName.Contains(" [*]"))
					{
						w_blnModeBascule = true;
					}

					w_strGroupName = p_GroupName.Replace(" [*]", "");
				}
			}
			else
				w_blnGroupe = false;

			// Passe sur tous les items pour la créations du tableau
			foreach (long lngIDTache in p_Liste)
			{
				if (claAppGestionTache.Factory(_oPlanning, lngIDTache, ref w_oTache, true))
				{
					w_blnReturn = true;
					if (p_DateClic == DateTime.MinValue)
					{
						if (!w_dteDateFinTacheRessource.ContainsKey(w_oTache.Code_Ressource))
						{
							w_dteDateFinTacheRessource.Add(w_oTache.Code_Ressource, f_Action_Deplacement_DateFinRessource(p_Liste, w_oTache.Code_Ressource));
						}
						w_dteDateFinTacheGroupe = w_dteDateFinTacheRessource[w_oTache.Code_Ressource];
					}
					else
					{
						w_dteDateFinTacheGroupe = p_DateClic;
					}

					// An existing group for the task's resource is reused with whatever
					// destination it already has.
					w_oGrp = _tabRessourcesDeplacement.Find(x => Strings.StrComp(x.RessourceOrg, w_oTache.Code_Ressource, CompareMethod.Text) == 0);

					if (w_blnGroupe)
					{
						if (w_oGrp == null)
						{
							w_oGrp = new sDeplacement();
							w_oGrp.RessourceOrg = w_oTache.Code_Ressource;
							w_oGrp.RessourceDest = w_strGroupName;

							// Ajout au tableau des ressources
							_tabRessourcesDeplacement.Add(w_oGrp);
						}

						// Ajout de la tâche aux tâches à déplacer pour la nouvelle ressource
						// idx pour éviter les valeurs identiques des clés des tâches
						if (w_oTache.A_Planifier == true && w_blnModeBascule == false || w_oTache.A_Planifier == false && w_blnModeBascule == true)
						{
							// In grouped mode, ChangePlanifier is set when A_Planifier differs
							// from the ' [*]' marker. Example with a click at 10:00:00 and three
							// tasks: keys 09:59:59, 10:00:00 and 10:00:01.
							Ajout_Tache_Ressource(w_oGrp, w_dteDateFinTacheGroupe.AddSeconds(idx - 1), w_oTache.Identifiant, NOVALUE, true, w_oTache.Date_Debut_Tache);
						}
						else
						{
							Ajout_Tache_Ressource(w_oGrp, w_dteDateFinTacheGroupe.AddSeconds(idx - 1), w_oTache.Identifiant, NOVALUE, false, w_oTache.Date_Debut_Tache);
						}
					}
					else
					{
						if (w_oGrp == null)
						{
							w_oGrp = new sDeplacement();
							w_oGrp.RessourceOrg = w_oTache.Code_Ressource;
							w_oGrp.RessourceDest = w_oTache.Code_Ressource;

							// Ajout au tableau des ressources
							_tabRessourcesDeplacement.Add(w_oGrp);
						}

						// With p_blnBasculeAPlanifier, tasks whose Est_Planifier is true are
						// flagged for a state change; with p_blnBasculePlanifier, those whose
						// Est_Planifier is false are. Both keep each task keyed at its current
						// start.
						if (p_blnBasculeAPlanifier)
						{
							if (w_oTache.Est_Planifier == true)
							{
								Ajout_Tache_Ressource(w_oGrp, w_oTache.Date_Debut_Tache, w_oTache.Identifiant, NOVALUE, true, w_oTache.Date_Debut_Tache);
							}
							else
							{
								Ajout_Tache_Ressource(w_oGrp, w_oTache.Date_Debut_Tache, w_oTache.Identifiant, NOVALUE, false, w_oTache.Date_Debut_Tache);
							}
						}
						else if (p_blnBasculePlanifier)
						{
							if (w_oTache.Est_Planifier == false)
							{
								Ajout_Tache_Ressource(w_oGrp, w_oTache.Date_Debut_Tache, w_oTache.Identifiant, NOVALUE, true, w_oTache.Date_Debut_Tache);
							}
							else
							{
								Ajout_Tache_Ressource(w_oGrp, w_oTache.Date_Debut_Tache, w_oTache.Identifiant, NOVALUE, false, w_oTache.Date_Debut_Tache);
							}
						}
						else
						{
							Ajout_Tache_Ressource(w_oGrp, w_dteDateFinTacheGroupe.AddSeconds(idx - 1), w_oTache.Identifiant, NOVALUE, false, w_oTache.Date_Debut_Tache);
						}
					}
					// idx counts loaded tasks only.
					idx++;
				}
			}
			return w_blnReturn;
		}

		// Latest end among the listed tasks of one resource
		private DateTime f_Action_Deplacement_DateFinRessource(List<long> p_Liste, string p_strCodeRessource)
		{
			// Ids that cannot be loaded are ignored, the resource code is compared
			// case-sensitively, and MinValue comes back when no task matches.
			DateTime w_dteRetour = DateTime.MinValue;
			claAppGestionTache w_oTache = null;
			foreach (long lngIDTache in p_Liste)
			{
				if (claAppGestionTache.Factory(_oPlanning, lngIDTache, ref w_oTache, true) && w_oTache.Code_Ressource == p_strCodeRessource)
				{
					w_dteRetour = DateTimeTools.GetMaxDate(w_dteRetour, w_oTache.Date_Fin_Tache);
				}
			}
			return w_dteRetour;
		}

		/// <summary>
		/// Génère le tableau des tâches à déplacer depuis la copie en presse papier
		/// </summary>
		/// <param name="p_SuperGroupName"></param>
		/// <param name="p_GroupName"></param>
		/// <param name="p_DateClic"></param>
		/// <param name="p_blnDupliquer"></param>
		public bool Action_Deplacement_Genere_From_Copie(string p_SuperGroupName, string p_GroupName, DateTime p_DateClic, bool p_blnDupliquer)
		{
			// Fills the move table from the task rows of the clipboard copy dataset, sorted by
			// start. Grouping applies in a resource view when all copied rows share one resource
			// and a super-group name is given; the ' [*]' marker works as in
			// Action_Deplacement_Genere_From_Liste. Every new group gets the group name as
			// destination. That name stays empty when grouping is off, and the resource-change
			// step of Action_Deplacement skips empty destinations. Returns true when the copy
			// holds at least one row.
			const int NOVALUE = -1;
			string w_strGroupName = string.Empty;
			sDeplacement w_oGrp;
			bool w_blnModeBascule = false;
			bool w_blnGroupe = false;
			string w_strTacheGroupe = string.Empty;
			int idx = 0;
			DateTime w_dteDateFinTacheGroupe = DateTime.MinValue;
			bool w_blnReturn = false;
			DataRow[] w_tabTaches;

			// Recherche si drop dans le mode ressource
			if (Strings.StrComp(_frmGantt.FormStatus.AffichageActif.ZoneProjection.TypeDonnee, "RESSOURCE", CompareMethod.Text) == 0)
			{
				w_blnGroupe = true;
				foreach (dsTache1.TACHERow w_rowTache in _oPlanning.dsCopieTache.TACHE.Select("", "", DataViewRowState.CurrentRows))
				{
					if (string.IsNullOrWhiteSpace(w_strTacheGroupe))
					{
						w_strTacheGroupe = w_rowTache.COD_RESSOURCE;
					}
					else if (Strings.StrComp(w_strTacheGroupe, w_rowTache.COD_RESSOURCE, CompareMethod.Text) != 0)
					{
						w_blnGroupe = false;
						break;
					}
				}
			}

			if (w_blnGroupe)
			{
				// Both tests read p_SuperGroupName, so only an empty super-group name turns
				// grouping off here.
				if (string.IsNullOrEmpty(p_SuperGroupName) && string.IsNullOrEmpty(p_SuperGroupName))
				{
					w_blnGroupe = false;
				}
				else
				{
					// Gestion du switch du mode de groupement
					if (p_GroupName.Contains(" [*]"))
					{
						w_blnModeBascule = true;
					}

					w_strGroupName = p_GroupName.Replace(" [*]", "");
				}
			}

			// Passe sur tous les items, triés par date de début, pour la créations du tableau
			w_tabTaches = _oPlanning.dsCopieTache.TACHE.Select("", _oPlanning.dsCopieTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " ASC", DataViewRowState.CurrentRows);

			for (int w_intIndex = 0; w_intIndex < w_tabTaches.Length; w_intIndex++)
			{
				dsTache1.TACHERow w_rowCopieTache = (dsTache1.TACHERow)w_tabTaches[w_intIndex];
				w_blnReturn = true;
				if (p_DateClic == DateTime.MinValue)
				{
					// Without a click date, the target is the latest end among the copied rows of
					// the same resource. DataTable.Compute returns DBNull when no value qualifies,
					// and the row's own end is used then.
					object w_dteDateMax = _oPlanning.dsCopieTache.TACHE.Compute("MAX(" + _oPlanning.dsCopieTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + ")", _oPlanning.dsCopieTache.TACHE.COD_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(w_rowCopieTache.COD_RESSOURCE, true));
					if (w_dteDateMax != null && w_dteDateMax.GetType() == typeof(DateTime))
					{
						w_dteDateFinTacheGroupe = (DateTime)w_dteDateMax;
					}
					else
					{
						w_dteDateFinTacheGroupe = w_rowCopieTache.DATE_FIN_TACHE;
					}
				}
				else
				{
					w_dteDateFinTacheGroupe = p_DateClic;
				}

				w_oGrp = _tabRessourcesDeplacement.Find(x => Strings.StrComp(x.RessourceOrg, w_rowCopieTache.COD_RESSOURCE, CompareMethod.Text) == 0);

				if (w_oGrp == null)
				{
					w_oGrp = new sDeplacement();
					w_oGrp.RessourceOrg = w_rowCopieTache.COD_RESSOURCE;
					w_oGrp.RessourceDest = w_strGroupName;

					// Ajout au tableau des ressources
					_tabRessourcesDeplacement.Add(w_oGrp);
				}

				if (w_blnGroupe)
				{
					// Ajout de la tâche aux tâches à déplacer pour la nouvelle ressource
					// idx pour éviter les valeurs identiques des clés des tâches
					if (w_rowCopieTache.FLAG_TACHE_A_PLANIFIER && w_blnModeBascule == false || w_rowCopieTache.FLAG_TACHE_A_PLANIFIER == false && w_blnModeBascule == true)
					{
						Ajout_Tache_Ressource(w_oGrp, w_dteDateFinTacheGroupe.AddSeconds(idx - 1), w_rowCopieTache.ID_TACHE, NOVALUE, true, w_rowCopieTache.DATE_DEBUT_TACHE);
					}
					else
					{
						Ajout_Tache_Ressource(w_oGrp, w_dteDateFinTacheGroupe.AddSeconds(idx - 1), w_rowCopieTache.ID_TACHE, NOVALUE, false, w_rowCopieTache.DATE_DEBUT_TACHE);
					}
				}
				else
				{
					Ajout_Tache_Ressource(w_oGrp, w_dteDateFinTacheGroupe.AddSeconds(idx - 1), w_rowCopieTache.ID_TACHE, NOVALUE, false, w_rowCopieTache.DATE_DEBUT_TACHE);
				}
				idx++;
			}

			return w_blnReturn;
		}

		/// <summary>
		/// Recrée entre les tâches copiées les liens qui existaient entre les tâches d'origine
		/// </summary>
		public bool Action_Deplacement_Genere_Liens_Copie()
		{
			// Rebuilds between the copies the links that joined their sources. The first pass
			// collects, for each copied source, the incoming links whose source was also copied
			// and the outgoing links whose destination was also copied. The second pass fetches
			// each original link, adds a link between the two copies with the original lag, and
			// saves and historises it only when it validates. Finally every copy refreshes its
			// links and propagates its constraints. Returns true on every path.
			claAppGestionTache w_oclaTacheDst = null;
			claAppGestionLien w_oclaLien = null;
			long w_lngIndex = -1;
			Dictionary<long, List<long>> w_listUpdat = new Dictionary<long, List<long>>();
			Dictionary<long, List<long>> w_listDwnd = new Dictionary<long, List<long>>();
			claAppHistorique w_Historique;
			claAppGestionLien w_oclaLienOrigine;

			foreach (long w_tacheID in _ListeTacheCreerCopie.Keys)
			{
				w_lngIndex = w_tacheID;
				w_listUpdat.Add(w_lngIndex, new List<long>());
				w_listDwnd.Add(w_lngIndex, new List<long>());

				if (claAppGestionTache.Factory(_oPlanning, w_lngIndex, ref w_oclaTacheDst, true))
				{
					foreach (claAppGestionLien w_oclaLienTmp in w_oclaTacheDst.LiensEntrants(false))
					{
						if (w_oclaLienTmp.EstCharger == true && _ListeTacheCreerCopie.ContainsKey(w_oclaLienTmp.Identifiant_Source))
						{
							w_listUpdat[w_lngIndex].Add(w_oclaLienTmp.Identifiant_Source);
						}
					}
					foreach (claAppGestionLien w_oclaLienTmp in w_oclaTacheDst.LiensSortants(false))
					{
						if (w_oclaLienTmp.EstCharger == true && _ListeTacheCreerCopie.ContainsKey(w_oclaLienTmp.Identifiant_Destination))
						{
							w_listDwnd[w_lngIndex].Add(w_oclaLienTmp.Identifiant_Destination);
						}
					}
				}
				w_oclaTacheDst = null;
			}

			w_oclaLienOrigine = null;
			foreach (long w_lngFilsID in w_listUpdat.Keys)
			{
				foreach (long w_lngParentID in w_listUpdat[w_lngFilsID])
				{
					w_lngIndex = w_lngParentID;
					long w_lngCloneParentID = _ListeTacheCreerCopie[w_lngIndex];
					long w_lngCloneFilsID = _ListeTacheCreerCopie[w_lngFilsID];

					// on recupere le lien
					if (claAppGestionLien.Factory(_oPlanning, w_lngIndex, w_lngFilsID, 1, ref w_oclaLienOrigine))
					{
						// A history element is created for each link but added only after the link
						// validates and is saved.
						w_Historique = new claAppHistorique();

						// ajout du lien aux tâches
						w_oclaLien = new claAppGestionLien(_oBag, _oPlanning);

						if (w_oclaLien.Ajouter(w_lngCloneParentID, w_lngCloneFilsID, 1))
						{
							w_Historique.Initialiser(eTypeActionModification.CreerObjet, eTypeElementModification.Lien, w_oclaLien.Enregistrement);

							// Puis on met le lag
							w_oclaLien.Duree = w_oclaLienOrigine.Duree;

							int w_intCodErr = -1;
							if (w_oclaLien.Valider(ref w_intCodErr))
							{
								w_oclaLien.Enregistrer();
								// ajout du lien à l'historique
								_oPlanning.Historique.Ajouter_Element(w_Historique);
							}
						}
					}
				}

				foreach (long w_lngChildID in w_listDwnd[w_lngFilsID])
				{
					long w_lngCloneChildID = _ListeTacheCreerCopie[w_lngChildID];
					long w_lngCloneFilsID = _ListeTacheCreerCopie[w_lngFilsID];

					// on recupere le lien
					if (claAppGestionLien.Factory(_oPlanning, w_lngFilsID, w_lngChildID, 1, ref w_oclaLienOrigine))
					{
						w_Historique = new claAppHistorique();

						// ajout du lien aux tâches
						w_oclaLien = new claAppGestionLien(_oBag, _oPlanning);

						if (w_oclaLien.Ajouter(w_lngCloneFilsID, w_lngCloneChildID, 1))
						{
							w_Historique.Initialiser(eTypeActionModification.CreerObjet, eTypeElementModification.Lien, w_oclaLien.Enregistrement);

							// Puis on met le lag
							w_oclaLien.Duree = w_oclaLienOrigine.Duree;

							int w_intCtrlErr = -1;
							if (w_oclaLien.Valider(ref w_intCtrlErr))
							{
								w_oclaLien.Enregistrer();
								// ajout du lien à l'historique
								_oPlanning.Historique.Ajouter_Element(w_Historique);
							}
						}
					}
				}
			}

			foreach (long w_tacheMajID in _ListeTacheCreerCopie.Values)
			{
				if (claAppGestionTache.Factory(_oPlanning, w_tacheMajID, ref w_oclaTacheDst, true))
				{
					w_oclaTacheDst.Actualise_LiensSortants();
					w_oclaTacheDst.Actualise_LiensEntrants();
					w_oclaTacheDst.PropagerContraintes(true);
				}
			}

			return true;
		}

		/// <summary>
		/// Start date of a group in the level walk, or null when its first task cannot be loaded.
		/// At level 0 it is the earlier of the first key and the reference date. With No it is
		/// lowered further to the end of the first task's preceding task; with any answer but No
		/// and None it is raised to a locked or started bound when one exists. At higher levels it
		/// starts from the first task's end, which is replaced by the preceding task's end with No,
		/// or raised to a locked or started bound otherwise. The date then goes through
		/// getDateChevauchements, with false for child groups and true for parent groups.
		/// </summary>
		private DateTime? f_Action_Deplacement_Get_DateMinimale(sDeplacement p_Ressource, int p_intNiveau, bool p_blnSensAvance, DateTime p_dteGroupePrincipal, long p_lngIdRef, System.Windows.Forms.DialogResult p_CodeLimite = System.Windows.Forms.DialogResult.Ignore)
		{
			DateTime w_dteRetour = DateTime.MinValue;
			claAppGestionTache w_oTache = null;

			if (p_intNiveau == 0)
			{
				w_dteRetour = p_Ressource.dicTaches.Keys.ElementAtOrDefault(0);

				if (!claAppGestionTache.Factory(_oPlanning, p_Ressource.dicTaches.Values.ElementAtOrDefault(0).Id, ref w_oTache, true))
				{
					System.Windows.Forms.MessageBox.Show(_frmParent, _oBag.Local.GetText(Asy.Id_Res, "_#2779", "Tâche inconnue."), "DirectPlanning 4");
					return null;
				}

				if (p_CodeLimite != System.Windows.Forms.DialogResult.None)
				{
					w_dteRetour = DateTimeTools.GetMinDate(w_dteRetour, p_dteGroupePrincipal);
					if (p_CodeLimite == System.Windows.Forms.DialogResult.No)
					{
						DateTime w_dteTacheTemp = w_oTache.Date_Debut_Tache;
						w_dteRetour = DateTimeTools.GetMinDate(w_dteRetour, w_oTache.getDateFinTachePrecedente(w_dteTacheTemp));
					}
					else
					{
						bool w_blnIsPrecedente = true;
						// The bound is ignored when it is MaxValue or MinValue.
						DateTime dtDebutVerrouille = w_oTache.GetDate_TacheVerrouilleCommencee(p_blnSensAvance, w_blnIsPrecedente, false);
						if (dtDebutVerrouille != DateTime.MaxValue && dtDebutVerrouille != DateTime.MinValue)
						{
							w_dteRetour = DateTimeTools.GetMaxDate(dtDebutVerrouille, w_dteRetour);
						}
					}
				}
				else
					w_dteRetour = DateTimeTools.GetMinDate(w_dteRetour, p_dteGroupePrincipal);
			}
			else
			{
				if (!claAppGestionTache.Factory(_oPlanning, p_Ressource.dicTaches.Values.ElementAtOrDefault(0).Id, ref w_oTache, true))
				{
					System.Windows.Forms.MessageBox.Show(_frmParent, _oBag.Local.GetText(Asy.Id_Res, "_#2779", "Tâche inconnue."), "DirectPlanning 4");
					return null;
				}

				w_dteRetour = w_oTache.Date_Fin_Tache;

				if (p_CodeLimite != System.Windows.Forms.DialogResult.None)
				{
					if (p_CodeLimite == System.Windows.Forms.DialogResult.No)
					{
						DateTime w_dteTacheTemp = w_oTache.Date_Debut_Tache;
						w_dteRetour = w_oTache.getDateFinTachePrecedente(w_dteTacheTemp);
						// The task's start is written back after the lookup.
						w_oTache.Date_Debut_Tache = w_dteTacheTemp;
					}
					else
					{
						bool w_blnIsPrecedente = true;
						DateTime dtDebutVerrouille = w_oTache.GetDate_TacheVerrouilleCommencee(p_blnSensAvance, w_blnIsPrecedente, false);
						// At this level only MaxValue means there is no bound.
						if (dtDebutVerrouille != DateTime.MaxValue)
						{
							w_dteRetour = DateTimeTools.GetMaxDate(dtDebutVerrouille, w_dteRetour);
						}
					}
				}
				else
				{
					bool w_blnIsPrecedente = true;
					DateTime dtDebutVerrouille = w_oTache.GetDate_TacheVerrouilleCommencee(p_blnSensAvance, w_blnIsPrecedente, false);
					if (dtDebutVerrouille != DateTime.MaxValue)
					{
						w_dteRetour = DateTimeTools.GetMaxDate(dtDebutVerrouille, w_dteRetour);
					}
				}

				if (p_Ressource.Enfants)
				{
					w_dteRetour = w_oTache.getDateChevauchements(w_dteRetour, false);
				}
				else
				{
					w_dteRetour = w_oTache.getDateChevauchements(w_dteRetour, true);
				}
			}
			return w_dteRetour;
		}

		/// Procedure qui calcul la durée des taches compris dans la ressource pour determiner la date min
		private int f_Action_Deplacement_Calcul_Duree_Taches(sDeplacement p_sRessource)
		{
			// Sum of the durations of the group's loadable tasks, 0 for an empty group; used as
			// the length of a group when deriving bounds.
			int w_intDureeParentes = 0;

			claAppGestionTache w_oTache = null;
			for (int i = (p_sRessource.dicTaches.Values.Count) - 1; i >= (0); --i)
			{
				if (claAppGestionTache.Factory(_oPlanning, p_sRessource.dicTaches.Values.ElementAtOrDefault(i).Id, ref w_oTache, true))
				{
					w_intDureeParentes += w_oTache.Duree_Tache;
				}
			}

			return w_intDureeParentes;
		}

		// Recuperation de la première tache contenue dans le tableau
		private claAppGestionTache f_Action_Deplacement_Get_Premiere_Tache_Ressource(sDeplacement p_sRessource)
		{
			// Loads the task with the smallest key. An empty group leaves the search on MaxValue,
			// and the dictionary lookup then throws KeyNotFoundException.
			DateTime w_dteTacheMax = DateTime.MaxValue;
			claAppGestionTache w_oTache = null;

			foreach (DateTime w_dteKey in p_sRessource.dicTaches.Keys)
			{
				w_dteTacheMax = DateTimeTools.GetMinDate(w_dteTacheMax, w_dteKey);
			}
			claAppGestionTache.Factory(_oPlanning, p_sRessource.dicTaches[w_dteTacheMax].Id, ref w_oTache, true);
			return w_oTache;
		}

		// Calcule la duree de reglage des tâches en cascades d'une ressource
		private void f_Action_Deplacement_Recalcul_Duree_Reglage(sDeplacement p_sRessource)
		{
			// Recomputes automatic setup times along a group. Each entry from the last down to the
			// second uses the entry before it as reference. The first entry uses the preceding
			// task on its resource before DateMinSuiv, stepping back past predecessors already
			// handled in this move, or no reference when none is loaded. Locked tasks and tasks
			// with an imposed setup time keep theirs.
			claAppGestionTache w_oclaTache = null;

			for (int i = p_sRessource.dicTaches.Values.Count - 1; i >= 0; i += -1)
			{
				// Les durées de réglage sont à recalculer pour les tâches présentes dans le gantt
				if (claAppGestionTache.Factory(_oPlanning, p_sRessource.dicTaches.Values.ElementAtOrDefault(i).Id, ref w_oclaTache, true))
				{
					if (i > 0)
					{
						if (!w_oclaTache.Verrouiller && w_oclaTache.Imposer_Duree_Reglage_Prevue == false)
							w_oclaTache.Duree_Reglage_Prevue = w_oclaTache.Calcul_Temps_Reglage_Automatique(p_sRessource.dicTaches.Values.ElementAtOrDefault(i - 1).Id);
					}
				}
			}

			// pour le premier element on recherche sa precedente
			if (claAppGestionTache.Factory(_oPlanning, p_sRessource.dicTaches.Values.ElementAtOrDefault(0).Id, ref w_oclaTache, true))
			{
				claAppGestionTache w_oTache_Prece = w_oclaTache.GetTachePrecedente(p_sRessource.DateMinSuiv);

				// on remonte toutes les tâches en parents qui sont dans le tableau
				while (w_oTache_Prece != null && (w_oTache_Prece.EstCharger && _ListTraiterDeplacement.Contains(w_oTache_Prece.Identifiant)))
				{
					w_oTache_Prece = w_oclaTache.GetTachePrecedente(w_oTache_Prece.Date_Debut_Tache);
				}

				if (w_oTache_Prece != null && w_oTache_Prece.EstCharger)
				{
					if (!w_oclaTache.Verrouiller && w_oclaTache.Imposer_Duree_Reglage_Prevue == false)
						w_oclaTache.Duree_Reglage_Prevue = w_oclaTache.Calcul_Temps_Reglage_Automatique(w_oTache_Prece.Identifiant);
				}
				else if (!w_oclaTache.Verrouiller && w_oclaTache.Imposer_Duree_Reglage_Prevue == false)
					w_oclaTache.Duree_Reglage_Prevue = w_oclaTache.Calcul_Temps_Reglage_Automatique();
			}
		}

		/// Message d'avertissement lors d'un changement de ressource
		private bool f_Action_Deplacement_Message_Changement_Ressource(claAppGestionTache p_oclaTache)
		{
			// Decides whether a resource change may go on, showing the warning form only when a
			// flag in _TabMessage is set. An answer already given in this move returns true at
			// once. Yes and OK accept, and OK also records the task id; any other answer returns
			// false. With no flag set, no form is shown and the result is true.
			if (_lastDlgResultAlert.HasValue)
			{
				return true;
			}
			if (_frmAvert == null)
			{
				_frmAvert = new frmAvertissementTache(_oBag, _oPlanning);
			}

			// The first argument tells the form whether more than one node is being modified.
			_frmAvert.Formulaire_Configurer(_frmGantt.NodeModifying_cptNode1 > 1, ref _TabMessage, ref _strMessageContrainte);

			// Balayage du tableau, si valeurs contenues on affiche le formulaire
			bool w_blnRetour = true;
			if (_TabMessage is not null)
			{
				foreach (bool w_blnTmp in _TabMessage)
				{
					if (w_blnTmp)
					{
						w_blnRetour = false;
						break;
					}
				}
			}

			// Affichage seulement si les controles sont actifs
			_blnPasse = true;
			if (!w_blnRetour)
			{
				System.Windows.Forms.DialogResult w_intReponse = _frmAvert.ShowDialog(_frmParent);
				_lastDlgResultAlert = w_intReponse;
				if (w_intReponse != System.Windows.Forms.DialogResult.Yes)
				{
					if (w_intReponse == System.Windows.Forms.DialogResult.OK)
					{
						_intTacheDeplacementModifier = (int)p_oclaTache.Identifiant;
					}
					else
					{
						return false;
					}
				}
			}
			return true;
		}

		/// Message de report lors d'un déplacement
		private bool f_Action_Deplacement_Message_Report_Parents(claAppGestionTache p_oclaTache, DateTime p_DateDeplacement, bool p_blnInitResult, ref System.Windows.Forms.DialogResult p_resultDeplacement, List<long> p_lstDejaTraiter)
		{
			// Shows the Yes/No/Cancel question only when p_blnInitResult is false and writes the
			// answer into p_resultDeplacement, with No as the default button. Setting
			// p_blnInitResult changes only this call's copy, and the result is true on every path.
			if (!p_blnInitResult)
			{
				p_resultDeplacement = System.Windows.Forms.MessageBox.Show(_frmParent, _oBag.Local.GetText(Asy.Id_Res, "_#3492", "Ce déplacement implique le déplacement des tâches en amont de la gamme.%/Désirez-vous déplacer les tâches en amont également?%/%/  - Oui : Toutes les tâches en amont seront déplacées.%/  - Non : La tâche va être déplacée à la suite de la tâche en amont.%/  - Annuler : La tâche reste à sa place."), "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#3586", "Déplacement de tâches"), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2);
				p_blnInitResult = true;
			}

			return true;
		}

		/// Recherche la date de debut d'une tache, utilisé pour positionner les ressource de déplacement
		private DateTime f_Action_Deplacement_AnalysePositionDrop(DateTime p_DateDrop, claAppGestionTache p_oclaTache)
		{
			// Snaps a drop onto the start of the task found under it, on the same resource and
			// with the same to-plan state. This happens when that task starts right after
			// non-working, non-pause time and the drop lies within the first 25 % of its planned
			// duration. Example: a task starting 08:00 after the night with 240 minutes planned; a
			// drop at 08:50 is 20.8 % in and becomes 08:00, while a drop at 09:10 is 29 % in and
			// stays. A zero planned duration makes the ratio NaN or infinite, which fails the
			// test.
			DateTime w_dteTemp;
			claAppGestionTache w_oclaTache = null;

			w_dteTemp = p_DateDrop;
			w_oclaTache = f_Action_Deplacement_GetTache_A_Date(p_DateDrop, p_oclaTache.Code_Ressource, p_oclaTache.A_Planifier);
			if (w_oclaTache != null && w_oclaTache.Identifiant != p_oclaTache.Identifiant)
			{
				// On regarde que la cible soit comprise dans le pas de 25 %
				if (!_oPlanning.Chrono.Calendrier_IsWorktime(w_oclaTache.Date_Debut_Tache.AddSeconds(-1d), w_oclaTache.GetCodeCalendrier()))
				{
					if (!_oPlanning.Chrono.Calendrier_IsPause(w_oclaTache.Date_Debut_Tache.AddSeconds(-1d), w_oclaTache.GetCodeCalendrier()))
					{
						// Conversion en date depuis le pourcentage qui correspond à une accroche
						if ((double)_oPlanning.Chrono.Calendrier_CalcDuration(w_oclaTache.Date_Debut_Tache, p_DateDrop, w_oclaTache.GetCodeCalendrier()) / (double)w_oclaTache.Duree_Total_Planifie * 100d < 25d)
						{
							w_dteTemp = w_oclaTache.Date_Debut_Tache;
						}
					}
				}
			}
			return w_dteTemp;
		}

		// Fonction qui retourne une tache a une certaine date dans une ressource avec coche Planifier ou non
		private claAppGestionTache f_Action_Deplacement_GetTache_A_Date(DateTime p_DateRecherche, string p_strCodeRessource, bool p_blnAPlanifier)
		{
			// Returns the first task, in the order DataTable.Select returns, that is on the
			// resource with the given to-plan flag and whose span covers the date, bounds
			// included; null when there is none.
			claAppGestionTache w_Tache = null;
			dsTache1.TACHERow[] w_tabDone = null;
			string w_strSelect;

			w_strSelect = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " = " + SqlTools.PrepareString(p_strCodeRessource, true);
			w_strSelect = w_strSelect + " AND " + _oPlanning.dsTache.TACHE.FLAG_TACHE_A_PLANIFIERColumn.ColumnName + " =  " + p_blnAPlanifier;
			w_strSelect = w_strSelect + " AND " + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " <=  " + SqlTools.PrepareDateTime(p_DateRecherche);
			w_strSelect = w_strSelect + " AND " + _oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + " >=  " + SqlTools.PrepareDateTime(p_DateRecherche);
			w_tabDone = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(w_strSelect);

			if (w_tabDone.Length != 0)
			{
				f_Action_Deplacement_GetTache(w_tabDone[0].ID_TACHE, ref w_Tache);
			}

			return w_Tache;
		}

		// Applique le changement de durée stockée dans le tableau des tâches modifiées
		private void f_Action_Deplacement_Changement_Duree_Tache(claAppGestionTache p_oclaTache, int p_duree)
		{
			// Applies a stored duration only to tasks that are not started or have no progress.
			// The passage time becomes the new duration minus the planned setup, never below zero.
			// Example: 90 with 20 of setup gives 70; 10 with 20 gives 0.
			if (!p_oclaTache.Commencer || p_oclaTache.Etat_Avancement <= 0)
			{
				if (p_oclaTache.Duree_Tache != p_duree)
				{
					p_oclaTache.Duree_Passage_Prevue = System.Math.Max(0, p_duree - p_oclaTache.Duree_Reglage_Planifie);
				}
			}
		}

		// Determination de la date de reference pour l'application des reports drag&drop
		private DateTime f_Action_Deplacement_DateGroupeTache(claAppGestionTache p_oTache)
		{
			// Reference date for a drag: the key of the reference task in the group of its
			// resource, moved back over earlier entries while each is the task's preceding task on
			// the resource and the two touch. They touch when the end meets the start, or when the
			// second before the start is a pause; any other non-working gap breaks the chain. A
			// group with a single entry gives its key, and a missing task or group gives MinValue.
			DateTime w_RetourDate = DateTime.MinValue;
			claAppGestionTache w_oTachePrec = null;
			claAppGestionTache w_oTache = null;
			bool w_blnBreaker = false;

			if (p_oTache == null)
				return w_RetourDate;

			foreach (sDeplacement w_sResou in _tabRessourcesDeplacement)
			{
				if (Strings.StrComp(w_sResou.RessourceOrg, p_oTache.Code_Ressource, CompareMethod.Text) == 0)
				{
					if (w_sResou.dicTaches.Count > 1)
					{
						for (int w_intKeysIndex = 0, loopTo = w_sResou.dicTaches.Count - 1; w_intKeysIndex <= loopTo; w_intKeysIndex++)
						{
							var w_dteKey = w_sResou.dicTaches.Keys.ElementAtOrDefault(w_intKeysIndex);
							sTacheDeplacement w_sTach = w_sResou.dicTaches[w_dteKey];

							if (w_sTach.Id == p_oTache.Identifiant)
							{
								w_oTache = p_oTache;
								w_RetourDate = w_dteKey;

								// On remonte les tâches précédentes tant qu'elles sont accolées
								int A = w_intKeysIndex;
								while (A > 0 && !w_blnBreaker)
								{
									A--;
									w_sTach = w_sResou.dicTaches.Values.ElementAtOrDefault(A);
									w_oTachePrec = w_oTache.GetTachePrecedente();

									if (w_oTachePrec != null && w_oTachePrec.EstCharger == true && w_oTachePrec.Identifiant == w_sTach.Id)
									{
										// on verifie qu'il n'y a pas de blanc entre les deux pour arreter la chaine de regroupement
										if (_oPlanning.Chrono.Calendrier_IsWorktime(w_oTache.Date_Debut_Tache.AddSeconds(-1d), w_oTache.GetCodeCalendrier()) == false)
										{
											if (_oPlanning.Chrono.Calendrier_IsPause(w_oTache.Date_Debut_Tache.AddSeconds(-1d), w_oTache.GetCodeCalendrier()) == false)
											{
												w_blnBreaker = true;
											}
										}
										else if (w_oTachePrec.Date_Fin_Tache != w_oTache.Date_Debut_Tache)
										{
											w_blnBreaker = true;
										}
									}
									else
									{
										w_blnBreaker = true;
									}

									w_oTache = w_oTachePrec;

									if (!w_blnBreaker)
									{
										w_RetourDate = w_sResou.dicTaches.Keys.ElementAtOrDefault(A);
									}
								}
								break;
							}
						}
					}
					else
					{
						w_RetourDate = w_sResou.dicTaches.Keys.ElementAtOrDefault(0);
					}
				}
			}
			return w_RetourDate;
		}

		/// <summary>
		/// Checks that the reference task's group is contiguous. It returns true for a single entry
		/// or when an adjacent pair touches end to start, and false as soon as a pair leaves
		/// working time between them. Action_Deplacement calls it without reading the result.
		/// </summary>
		private bool f_Action_Deplacement_ToutesTachesDansGroupe(claAppGestionTache p_oTache)
		{
			bool w_blnRetour = false;
			claAppGestionTache w_oTachePrec = null;
			claAppGestionTache w_oTache = null;

			if (p_oTache == null)
				return false;

			foreach (sDeplacement w_sResou in _tabRessourcesDeplacement)
			{
				if (Strings.StrComp(w_sResou.RessourceOrg, p_oTache.Code_Ressource, CompareMethod.Text) == 0)
				{
					if (w_sResou.dicTaches.Count > 1)
					{
						for (int w_intKeysIndex = 0, loopTo = w_sResou.dicTaches.Count - 2; w_intKeysIndex <= loopTo; w_intKeysIndex++)
						{
							sTacheDeplacement w_sTach = w_sResou.dicTaches.Values.ElementAtOrDefault(w_intKeysIndex);
							sTacheDeplacement w_sTachSuiv = w_sResou.dicTaches.Values.ElementAtOrDefault(w_intKeysIndex + 1);

							if (f_Action_Deplacement_GetTache(w_sTach.Id, ref w_oTache) && f_Action_Deplacement_GetTache(w_sTachSuiv.Id, ref w_oTachePrec))
							{
								// on verifie qu'il n'y a pas de blanc entre les deux
								if (w_oTache.Date_Fin_Tache == w_oTachePrec.Date_Debut_Tache)
								{
									w_blnRetour = true;
								}
								else if (_oPlanning.Chrono.Calendrier_IsWorktime(w_oTache.Date_Fin_Tache.AddSeconds(1d), w_oTache.GetCodeCalendrier()))
								{
									return false;
								}
							}
						}
					}
					else
					{
						w_blnRetour = true;
					}
				}
			}

			return w_blnRetour;
		}

		/// <summary>
		/// Loads a task and reports an unknown one. An id of zero or less returns true without
		/// loading and leaves p_Tache as it was.
		/// </summary>
		private bool f_Action_Deplacement_GetTache(long p_idTache, ref claAppGestionTache p_Tache)
		{
			if (p_idTache > 0L && !claAppGestionTache.Factory(_oPlanning, p_idTache, ref p_Tache, true))
			{
				System.Windows.Forms.MessageBox.Show(_frmParent, _oBag.Local.GetText(Asy.Id_Res, "_#2779", "Tâche inconnue."), "DirectPlanning 4");
				return false;
			}

			return true;
		}

		// Recherche la tache à la date de drop dans la ressource de destination du groupe
		private bool f_Action_Deplacement_GetTacheADate_Groupe(sDeplacement s_groupe, ref claAppGestionTache p_Tache)
		{
			// Looks for the task already present at the group's first key on the destination
			// resource, or on the origin when both match ignoring case. The planned flag searched
			// for is the first task's A_Planifier, inverted when the entry flips the planned
			// state. Returns false for an empty group or an unloadable first task, otherwise
			// whether a task was found.
			claAppGestionTache w_oTache = null;
			bool w_blnPlanif = false;

			claAppGestionRessource w_oRess = new claAppGestionRessource(_oBag, _oPlanning);
			if (s_groupe.dicTaches.Count == 0)
			{
				return false;
			}

			if (!claAppGestionTache.Factory(_oPlanning, s_groupe.dicTaches.Values.ElementAtOrDefault(0).Id, ref w_oTache, false))
			{
				return false;
			}

			if (s_groupe.dicTaches.Values.ElementAtOrDefault(0).ChangePlanifier)
			{
				w_blnPlanif = !w_oTache.A_Planifier;
			}
			else
			{
				w_blnPlanif = w_oTache.A_Planifier;
			}

			if (Strings.StrComp(s_groupe.RessourceOrg, s_groupe.RessourceDest, CompareMethod.Text) != 0)
			{
				p_Tache = claAppGestionRessource.Tache_A_Date(_oPlanning, s_groupe.RessourceDest, s_groupe.dicTaches.Keys.ElementAtOrDefault(0), w_blnPlanif);
			}
			else
			{
				p_Tache = claAppGestionRessource.Tache_A_Date(_oPlanning, s_groupe.RessourceOrg, s_groupe.dicTaches.Keys.ElementAtOrDefault(0), w_blnPlanif);
			}

			return (p_Tache != null);
		}

		/// Fin de traitement, actualisation des taches, recherche d'alertes, verouillage Xgantt
		private void f_Action_Deplacement_Fin_Traitement(Collection<dsTache1.TACHERow> p_ColTacheModifiee, bool p_blnDeplacement)
		{
			// End-of-move treatment, run from Action_Deplacement's finally block even after a
			// rollback. It runs the planning automaton, publishes the modified ids, refreshes the
			// Gantt and scrolls to the moved work when it is out of view. It then closes the
			// warning form, unfreezes the application and resets the per-move state.
			Stopwatch oStopTime = new Stopwatch();

			if (_TabNodeModifier != null)
			{
				// Effacement du tableau des tâches à modifier
				_TabNodeModifier.Clear();
			}

			if (_frmMain != null)
			{
				// Desactivation de l'actualisation de la liste des alertes dans le but de
				// faire moins de mise à jour lors du balayage d'identification des tâches modifiées
				_frmMain.Active_Actualisation_Liste_Alertes(false);
			}
			if (claGlobalInfo.ModeTrace)
			{
				oStopTime = new Stopwatch();
				oStopTime.Start();
            }

			// Programme régissant l'algorithme d'aide à la planification
			try
			{
				DirectPlanning.dsTache1.TACHERow w_dataTache = null;
				_oPlanning.IndusTache_AutomatePlanification(w_dataTache);
			}
			catch (claException Cexp)
			{
				// A claException from the automaton is shown; then help-planning and calage are
				// turned off and the planning menu is rebuilt.
				System.Windows.Forms.MessageBox.Show(_frmParent, Cexp.Message, "DirectPlanning : " + _oBag.Local.GetText(Asy.Id_Res, "_#0184", "Erreur"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
				_frmMain.Configuration_Menu_Planification();
			}
			if (claGlobalInfo.ModeTrace)
			{
				oStopTime.Stop();
				_oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3962", "Déplacement de tâche - Temps d'exécution de l'algorithme d'aide à la planification : ") + oStopTime.Elapsed);
				oStopTime.Start();
			}

			// Rafraichissement des tâches modifiées
			bool w_blnAlert = true;
			// Evidence.Filter alone also turns the alert refresh off.
			if (_frmMain is not null
				&& _frmMain.Evidence is not null
				&& (_frmMain.Evidence.getCategorieCourante() == 0
				|| _frmMain.Evidence.Filter))
			{
				w_blnAlert = false;
			}

			// Rows in Added or Detached state are left out of the published ids.
			_ListeTachesMofifiees = new List<long>();
			if (p_ColTacheModifiee is not null)
			{
				foreach (DirectPlanning.dsTache1.TACHERow w_rowTache in p_ColTacheModifiee)
				{
					if (w_rowTache is not null && w_rowTache.RowState != DataRowState.Detached && w_rowTache.RowState != DataRowState.Added)
					{
						_ListeTachesMofifiees.Add(w_rowTache.ID_TACHE);
					}
				}
			}

			Deplacement_Taches_Rafraichir_Taches?.Invoke(this, EventArgs.Empty);

			// The main form refresh is told whether alerts should be refreshed too.
			if (_blnActiveMAJTaches)
			{
				if (_frmMain is not null)
				{
					_frmMain.MDI_Mettre_A_Jour_Taches_Modifiees(false, true, w_blnAlert);
				}
				if (claGlobalInfo.ModeTrace)
				{
					oStopTime.Stop();
					_oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3963", "Déplacement de tâche - Temps d'exécution de la mise à jour Xgantt : ") + oStopTime.Elapsed);
					oStopTime.Start();
				}
			}

			if (_frmMain != null)
			{
				// Réactivation de l'actualisation de la liste des alertes
				_frmMain.Active_Actualisation_Liste_Alertes(true);
			}

			// Seconde phase consiste à focaliser l'affichage
			DateTime w_dteDateDepla = DateTime.MaxValue;
			// Focus target: for a move, the entry with the smallest key across all groups; for a
			// paste, the earliest start among the saved rows. The Gantt scrolls only when that
			// date falls outside its visible range.
			long w_lngTacheConcernee = 0;
			if (p_blnDeplacement)
			{
				foreach (sDeplacement w_sRess in _tabRessourcesDeplacement)
				{
					if (w_sRess != null)
					foreach (DateTime w_dteKey in w_sRess.dicTaches.Keys)
					{
						if (w_dteKey < w_dteDateDepla)
						{
							w_lngTacheConcernee = w_sRess.dicTaches[w_dteKey].Id;
							w_dteDateDepla = w_dteKey;
						}
					}
				}
			}
			else if (p_ColTacheModifiee != null)
			{
				foreach (DirectPlanning.dsTache1.TACHERow row in p_ColTacheModifiee)
				{
					if (row != null && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Added)
						if (row.DATE_DEBUT_TACHE < w_dteDateDepla)
						{
							w_lngTacheConcernee = row.ID_TACHE;
							w_dteDateDepla = row.DATE_DEBUT_TACHE;
						}
				}
			}

			if (w_lngTacheConcernee > 0)
			{
				if (_frmGantt != null)
				{
					DateTime w_dteGauche = _frmGantt.GetDateGauche();
					var w_dteDroite = _frmGantt.GetDateDroite();

					if (w_dteDateDepla > w_dteDroite || w_dteDateDepla < w_dteGauche)
						_frmGantt.Positionne_Affichage(w_lngTacheConcernee, 1);
				}
			}

			if (claGlobalInfo.ModeTrace)
			{
				oStopTime.Stop();
				_oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3964", "Déplacement de tâche - Temps d'exécution des recherches post traitement : ") + oStopTime.Elapsed);
				oStopTime.Start();
			}

			if (claGlobalInfo.ModeTrace)
			{
				oStopTime.Stop();
				_oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3965", "Déplacement de tâche - Temps de validation du groupe d'historique : ") + oStopTime.Elapsed);
				oStopTime.Start();
			}

			if (_frmGantt != null)
			{
				_frmGantt.NodeModifying_cptNode1 = 0;
				_frmGantt.NodeModifying_cptNode2 = 0;
			}

			// Mise en évidence du travail déplacé
			if (_frmGantt != null && _frmGantt.Liste_Courante != null && _frmGantt.Liste_Courante.Count > 0)
			{
				_frmGantt.Action_Mettre_En_Evidence();
			}

			if (claGlobalInfo.ModeTrace)
			{
				oStopTime.Stop();
				_oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3966", "Déplacement de tâche - Temps d'exécution de la mise en évidence : ") + oStopTime.Elapsed);
				oStopTime.Start();
			}

			// Fermeture de l'avertissement si il etait à l'affichage
			if (_frmAvert != null)
			{
				// The warning form is closed and released, so the next move builds a new one.
				_frmAvert.Close();
				_frmAvert.Dispose();
				_frmAvert = null;
				_TabMessage = null;
			}

			// Unfreezes only when Action_Deplacement froze the application itself.
			if (_blnUpdateModif == true)
			{
				if (_frmMain != null)
				{
					_frmMain.Formulaire_Geler_Application(false);
				}
				_blnUpdateModif = false;
			}

			if (claGlobalInfo.ModeTrace)
			{
				oStopTime.Stop();
				_oBag.AjouterJournalEtTrace(_oBag.Local.GetText(Asy.Id_Res, "_#3967", "Déplacement de tâche - Temps d'exécution du dégel du formulaire : ") + oStopTime.Elapsed);
				oStopTime.Start();
			}

			// Reset flag pour le prochain déplacement
			_blnCtrlActif = false;
			// Ctrl and Alt requests last for one move only.
			_blnAltActif = false;

			// The processed-task list lives across the recursive reports of one move and is
			// emptied here.
			if (_ListTraiterDeplacement != null)
			{
				_ListTraiterDeplacement.Clear();
			}
		}

		/// Enregistrement de la tâche pour la MAJ ulterieure des tâches
		private void f_Action_Deplacement_Ajoute_Tache_ListeModification(claAppGestionTache p_oclaTache)
		{
            // Queues a full refresh of the task and adds its id, once, to the ids touched in this
            // move.
            claModifTache w_oclaModif = new claModifTache(p_oclaTache.Identifiant);
            w_oclaModif.ModifierTout();
            _oPlanning.ColModifTache.Add(w_oclaModif);

            if (!_ListeTachesMofifieesTemp.Contains(p_oclaTache.Identifiant))
            {
                _ListeTachesMofifieesTemp.Add(p_oclaTache.Identifiant);
            }
        }

        /// Ajoute aux modifications de l'historique l'élément en cours de modification
        private void f_Action_Deplacement_AjouteModificationHistorique(claAppGestionTache p_oclaTache)
		{
			// Snapshots a task as modified in the open history group; the element is disposed when
			// Ajouter_Element refuses it.
			claAppHistorique w_Histo = new claAppHistorique();
			w_Histo.Initialiser(eTypeActionModification.ModifierObjet, eTypeElementModification.Tache, p_oclaTache.Enregistrement);
			if (!_oPlanning.Historique.Ajouter_Element(w_Histo))
			{
				// si historisation déjà effectuée, l'historique n'a pas été sauvegardé en mémoire, on peut supprimer
				w_Histo.Dispose();
				w_Histo = null;
			}
		}

		/// Ajoute aux modifications de l'historique l'élément en cours de création
		private void f_Action_Deplacement_AjouteCreationHistorique(claAppGestionTache p_oclaTache)
		{
			// Same as the modification snapshot, but recorded as a creation, for pasted copies.
			claAppHistorique w_Histo = new claAppHistorique();
			w_Histo.Initialiser(eTypeActionModification.CreerObjet, eTypeElementModification.Tache, p_oclaTache.Enregistrement);
			if (!_oPlanning.Historique.Ajouter_Element(w_Histo))
			{
				// si historisation déjà effectuée, l'historique n'a pas été sauvegardé en mémoire, on peut supprimer
				w_Histo.Dispose();
				w_Histo = null;
			}
		}

		/// Pour les taches sélectionnées ajoute la liste des elements concernés par les antécedants des taches selectionnées
		private void f_Action_Deplacement_Ajoute_Liste_Tache_Tableau(List<DirectPlanning.WinLayer.sDeplacement> p_otabDestination, List<long> p_ListeSource, bool p_blnEnfants = false, DateTime? p_dteDrop = default, string p_strCodRessource = "")
		{
			// Adds the tasks of p_ListeSource to the group list by resource, all at the drop date;
			// Ajout_Tache_Ressource spreads collisions, using the task's start as origin. Tasks on
			// p_strCodRessource are skipped, and with the default empty code only tasks without a
			// resource code are. A task is added only when the date filter holds: child lists need
			// the drop date on or after its start, parent lists on or before it. A new group is
			// created only for a task that passes, and a null drop date lets nothing through.
			const int NOVALUE = -1;
			claAppGestionTache w_oTache = null;
			bool w_blnPasse = false;

			if (p_ListeSource == null || p_ListeSource.Count == 0)
			{
				return;
			}

			if (p_otabDestination == null)
			{
				p_otabDestination = new List<sDeplacement>();
			}

			foreach (long w_idTache in p_ListeSource)
			{
				w_blnPasse = false;

				if (claAppGestionTache.Factory(_oPlanning, w_idTache, ref w_oTache, true))
				{
					// Controle si la tache precedente n'appartient pas à la ressource qui est déplacée
					if (Strings.StrComp(p_strCodRessource, w_oTache.Code_Ressource, CompareMethod.Text) != 0)
					{
						// On controle si la tache n'est pas déjà à l'interieur du tableau des tâches
						foreach (sDeplacement w_oGrp in p_otabDestination)
						{
							if (Strings.StrComp(w_oGrp.RessourceOrg, w_oTache.Code_Ressource, CompareMethod.Text) == 0)
							{
								// Controle suivant le sens choisi du drag&drop
								if (p_blnEnfants == true && p_dteDrop >= w_oTache.Date_Debut_Tache || p_blnEnfants == false && p_dteDrop <= w_oTache.Date_Debut_Tache)
								{
									Ajout_Tache_Ressource(w_oGrp, p_dteDrop.Value, w_idTache, NOVALUE, false, w_oTache.Date_Debut_Tache);
								}

								w_blnPasse = true;
								break;
							}
						}

						// Si pas trouvé, on ajoute la tache avec ressource telle quelle
						if (w_blnPasse == false)
						{
							sDeplacement w_oGrp = new sDeplacement();
							w_oGrp.RessourceOrg = w_oTache.Code_Ressource;
							w_oGrp.RessourceDest = w_oGrp.RessourceOrg;
							w_oGrp.Enfants = p_blnEnfants;

							// Controle suivant le sens choisi du drag&drop
							if (p_blnEnfants == true && p_dteDrop >= w_oTache.Date_Debut_Tache || p_blnEnfants == false && p_dteDrop <= w_oTache.Date_Debut_Tache)
							{
								Ajout_Tache_Ressource(w_oGrp, p_dteDrop.Value, w_idTache, NOVALUE, false, w_oTache.Date_Debut_Tache);

								// Ajout au tableau des ressources
								p_otabDestination.Add(w_oGrp);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Recherche une tâche dans le tableau de déplacement
		/// </summary>
		/// <param name="p_Tache"></param>
		private bool f_Action_Deplacement_Tache_Dans_Liste_Deplacement(claAppGestionTache p_Tache)
		{
			// True when the task appears in the move table under its own resource as origin; a
			// null or unloaded task gives false.
			if (p_Tache == null || p_Tache.EstCharger == false)
			{
				return false;
			}

			foreach (sDeplacement w_sRessource in _tabRessourcesDeplacement)
			{
				if (Strings.StrComp(w_sRessource.RessourceOrg, p_Tache.Code_Ressource, CompareMethod.Text) == 0)
				{
					foreach (sTacheDeplacement w_sTache in w_sRessource.dicTaches.Values)
					{
						if (w_sTache.Id == p_Tache.Identifiant)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		// Pour la gamme s'il existe deja une des tâches dans la liste
		private bool f_Action_Deplacement_Controle_Tache_A_Traiter(claAppGestionTache p_oclaTache, bool p_blnSens)
		{
			// False when the task has already been handled in this move and its same-resource
			// routing neighbour before or after it has been handled too; true otherwise.
			bool w_blnRetour = true;
			// Controle des tâche déjà traité
			if (_ListTraiterDeplacement.Contains(p_oclaTache.Identifiant))
			{
				claAppGestionTache w_oTempPrecGam = p_oclaTache.TachePrecedenteGamme_Ressource_Identique();
				if (w_oTempPrecGam != null)
				{
					if (_ListTraiterDeplacement.Contains(w_oTempPrecGam.Identifiant))
					{
						w_blnRetour = false;
					}
				}

				// Pour les suivantes on s'arrete directement
				claAppGestionTache w_oTempSuivGam = p_oclaTache.TacheSuivanteGamme_Ressource_Identique();
				if (w_oTempSuivGam != null)
				{
					if (_ListTraiterDeplacement.Contains(w_oTempSuivGam.Identifiant))
					{
						w_blnRetour = false;
					}
				}
			}

			return w_blnRetour;
		}

		// Pour les tâches en enfant s'il existe deja une des tâches dans la liste
		private bool f_Action_Deplacement_Controle_Tache_Deja_Traiter(claAppGestionTache p_oclaTache, List<claAppGestionTache> p_listDeplacer)
		{
			// Controle des tâche déjà traité
			if (_ListTraiterDeplacement.Contains(p_oclaTache.Identifiant) || p_listDeplacer.Contains(p_oclaTache))
			{
				// A task counts as handled when it is in the processed list of this move or in the
				// list of tasks already moved.
				return true;
			}
			return false;
		}

		// Procedure de decalage de taches et retour du tableau de decalage au parent direct
		private List<claAppGestionTache> f_Action_Deplacement_Deplace_Tache(claAppGestionTache p_oclaTache, DateTime p_date, int p_intReportParents, bool p_blnForceRegroupement
			, bool p_blnIgnoreTachePrecedentes = false, bool p_blnNiveauPrincipal = false)
		{
			// Moves one task to p_date and reports its linked tasks. It returns the reported
			// tasks, or null when the move is refused or a report fails. p_intReportParents picks
			// the reports: -1 gives parents, then children in help-planning or forced mode; 1
			// gives parents and children in their mode 1; 2 gives parents and children in mode 0;
			// 0 gives children, then parents in mode 2. A task already handled returns an empty
			// list, which stops reports from coming back to it.
			claModifTache w_oclaModif;
			List<claAppGestionTache> w_ListResult = null;
			List<claAppGestionTache> w_ListRetour = new List<claAppGestionTache>();
			bool w_blnVerrou = false;

			bool w_blnChangementFinTache = false;
			// Moving later changes the task's end first, so the guard below looks forward.
			if (p_oclaTache.Date_Debut_Tache < p_date) { w_blnChangementFinTache = true; }

			DateTime w_dateTest = p_date;
			// For an unstarted task, the locked or started bound in the move direction is fetched
			// and treated as a lock. A started task uses the target itself and no lock.
			if (!p_oclaTache.Commencer)
			{
				w_dateTest = p_oclaTache.GetDate_TacheVerrouilleCommencee(w_blnChangementFinTache, w_blnVerrou, false);
				w_blnVerrou = true;
			}
			else
				w_blnVerrou = false;

			if (w_blnChangementFinTache)
			{
				// Going later, a bound at or before the target refuses the move: a bound at 10:00
				// with a target of 10:30 returns null.
				if (w_dateTest < DateTime.MaxValue)
					if (w_blnVerrou == true && w_dateTest <= p_date)
					{
						return null;
					}
			}
			else
			{
				if (w_dateTest > DateTime.MinValue)
				{
					// Suppression des secondes pour la comparaison
					DateTime w_dteTemp = p_date;
					// Going earlier, the target is rounded up to the next whole minute even when
					// it has no seconds: 10:15:30 and 10:15:00 both compare as 10:16:00. A later
					// bound lifts the target to it in modes 0 and -1 and refuses the move in the
					// other modes.
					w_dteTemp = w_dteTemp.AddSeconds(-w_dteTemp.Second);
					w_dteTemp = w_dteTemp.AddMinutes(1d);

					if (w_blnVerrou == true && w_dateTest > w_dteTemp)
					{
						if (p_intReportParents == 0 || p_intReportParents == -1)
						{
							p_date = w_dateTest;
						}
						else
						{
							return null;
						}
					}
				}
				else
				{
					// No bound: in plain mode 0 the target is raised to the end of the preceding
					// task. Otherwise, a predecessor already handled in this move raises it to
					// that predecessor's end when their resource codes differ as strings but their
					// resources' codes match ignoring case.
					if (p_intReportParents == 0 && p_blnForceRegroupement == false && p_blnIgnoreTachePrecedentes == false)
					{
						DateTime w_dteFinTacheAntecedente = p_date;
						w_dteFinTacheAntecedente = p_oclaTache.getDateFinTachePrecedente(w_dteFinTacheAntecedente);
						if (w_dateTest == DateTime.MinValue && w_dteFinTacheAntecedente > p_date)
						{
							// Décalage minimum à la fin de la tâche précédente
							p_date = w_dteFinTacheAntecedente;
						}
					}
					else
					{
						foreach (long lngPrecID in p_oclaTache.getListeTachePrecedentes())
						{
							if (_ListTraiterDeplacement.Contains(lngPrecID) == true)
							{
								claAppGestionTache w_oclaTachePrec = p_oclaTache.getTache(lngPrecID);
								if (w_oclaTachePrec.Code_Ressource != p_oclaTache.Code_Ressource)
								{
									if (Strings.StrComp(p_oclaTache.Ressource.Code_Ressource, w_oclaTachePrec.Ressource.Code_Ressource, CompareMethod.Text) == 0)
									{
										p_date = DateTimeTools.GetMaxDate(p_date, w_oclaTachePrec.Date_Fin_Tache);
									}
								}
							}
						}
					}
				}
			}

			// The task is recorded before any report, so the recursive reports do not come back to
			// it.
			if (_ListTraiterDeplacement.Contains(p_oclaTache.Identifiant))
				return w_ListRetour;
			_ListTraiterDeplacement.Add(p_oclaTache.Identifiant);

			DateTime w_dtMaxBeginTimeLocked = p_date;
			long lTaskParentId = 0;
			// Unstarted tasks are kept clear of started or locked neighbours. Going earlier, a
			// later predecessor bound lifts the target to one second before it. Going later, when
			// the task would end after the start of a started or locked successor, it is pulled
			// back to end there.
			if (!p_oclaTache.Commencer)
			{
				// Déplacement de la tâche plus loin tout en tenant compte des pause et des tâches verrouillées
				if (!w_blnChangementFinTache && p_oclaTache.GetTachePrecedenteCommencerVerrouillee(ref lTaskParentId, ref w_dtMaxBeginTimeLocked))
				{
					if (w_dtMaxBeginTimeLocked > p_date) p_date = w_dtMaxBeginTimeLocked.AddSeconds(-1);
				}

				w_dtMaxBeginTimeLocked = p_date;

				if (w_blnChangementFinTache)
				{
					// Déplacement rétrograde de la tâche tout en tenant compte des pauses et des tâches verrouillées
					DateTime dtDateFin = _oPlanning.Chrono.Calendrier_AddDuration(p_date, p_oclaTache.Duree_Total_Planifie, p_oclaTache.GetCodeCalendrier());
					w_dtMaxBeginTimeLocked = dtDateFin;
					if (p_oclaTache.GetTacheSuivanteCommencerVerrouillee(ref lTaskParentId, ref w_dtMaxBeginTimeLocked))
					{
						if (w_dtMaxBeginTimeLocked < dtDateFin)
							p_date = _oPlanning.Chrono.Calendrier_AddDuration(w_dtMaxBeginTimeLocked, -p_oclaTache.Duree_Total_Planifie, p_oclaTache.GetCodeCalendrier());
					}
				}
			}
			p_oclaTache.Assigne_Date_Debut_Tache(p_date, false);

			// When the calendar or constraints push the assigned start past the target, parents
			// are reported as in mode -1.
			if (p_oclaTache.Date_Debut_Tache > p_date)
			{
				p_intReportParents = -1;
			}

			if (p_intReportParents == -1)
			{
				// Report des parents
				w_ListResult = p_oclaTache.Reporter_Parents(p_blnForceRegroupement, _ListTraiterDeplacement, 2, default, !p_blnIgnoreTachePrecedentes);
				if (w_ListResult != null)
				{
					w_ListRetour.AddRange(w_ListResult);
				}
				else return null;
			}
			else if (p_intReportParents == 1)
			{
				// Report enfants
				w_ListResult = p_oclaTache.Reporter_Parents(p_blnForceRegroupement, _ListTraiterDeplacement, 1, default, !p_blnIgnoreTachePrecedentes);
				if (w_ListResult != null)
				{
					w_ListRetour.AddRange(w_ListResult);
				}
				// S'il y a une tache suivante dans le deplacement il ne faut pas reporter les enfants
				if (!TacheSuivanteExisteDeplacement(p_oclaTache))
				{
					w_ListResult = p_oclaTache.Reporter_Enfants(false, _ListTraiterDeplacement, 1);
				}
				if (w_ListResult != null)
				{
					w_ListRetour.AddRange(w_ListResult);
				}
			}
			else if (p_intReportParents == 2)
			{
				// Report des parents et des enfants
				w_ListResult = p_oclaTache.Reporter_Parents(p_blnForceRegroupement, _ListTraiterDeplacement, 0, default, !p_blnIgnoreTachePrecedentes);
				if (w_ListResult != null)
				{
					w_ListRetour.AddRange(w_ListResult);
				}
				else
				{
					return null;
				}
			}

			// In modes -1 and 2, children follow only in help-planning or forced mode, and a null
			// child report fails the move. When a routing successor is in the move, w_ListResult
			// still holds the parent result at that null test.
			if (p_intReportParents == -1 || p_intReportParents == 2)
			{
				// Pour les tâches en enfants ne regroupe que si mode calage
				if (_oPlanning.SysRegistre.Mode_Aide_Planification || p_blnForceRegroupement)
				{
					if (!TacheSuivanteExisteDeplacement(p_oclaTache))
					{
						w_ListResult = p_oclaTache.Reporter_Enfants(p_blnForceRegroupement, _ListTraiterDeplacement, 0);
					}
					if (w_ListResult != null)
					{
						w_ListRetour.AddRange(w_ListResult);
					}
					else return null;
				}
			}
			else if (p_intReportParents == 0)
			{
				if (_oPlanning.SysRegistre.Mode_Aide_Planification || p_blnForceRegroupement)
				{
					// Déplacement des enfants
					if (!TacheSuivanteExisteDeplacement(p_oclaTache))
					{
						w_ListResult = p_oclaTache.Reporter_Enfants(p_blnForceRegroupement, _ListTraiterDeplacement, 2);
					}
					if(w_ListResult is not null)
					{
						w_ListRetour.AddRange(w_ListResult);
					}

					// Déplacement des parents
					w_ListResult = p_oclaTache.Reporter_Parents(false, _ListTraiterDeplacement, 2, default, !p_blnIgnoreTachePrecedentes);
					if (w_ListResult != null)
					{
						w_ListRetour.AddRange(w_ListResult);
					}
					else
					{
						return null;
					}
				}
			}

			// Alerts are recomputed before validation, and for started tasks the start, end and
			// position alerts as well.
			p_oclaTache.Calcul_Alertes(false);
			if (p_oclaTache.Commencer)
			{
				p_oclaTache.Calcul_Alertes_Commencer_Terminer();
				p_oclaTache.Calcul_Alertes_Position(false);
			}

			// Teste en première intention que la tache elle-même est valide
			// S'il n'y a pas d'erreur, on contrôle les tâches secondaires.
			int w_intCodErr = -1;
			// A valid task is saved and queued for refresh, and the tasks of the last report call
			// are validated and saved one by one. An invalid task only cancels and unloads those
			// reported tasks. Either way the collected list is returned, and the caller validates
			// the task again.
			if (p_oclaTache.Valider(ref w_intCodErr))
			{
				// Sauvegarde en mémoire de la tâche modifiée
				p_oclaTache.EnregistrerFull(true, true);
				w_oclaModif = new claModifTache(p_oclaTache.Identifiant);
				w_oclaModif.ModifierTout();
				_oPlanning.ColModifTache.Add(w_oclaModif);

				if (w_ListResult is not null)
				{
					foreach (claAppGestionTache w_oTacheControle in w_ListResult)
					{
						w_intCodErr = 0;
						if (w_oTacheControle.Valider(ref w_intCodErr))
						{
							// Sauvegarde en mémoire de la tâche modifiée
							w_oTacheControle.EnregistrerFull(true, true);
						}
					}
				}
			}
			else if (w_ListResult is not null)
			{
				foreach (claAppGestionTache w_oTache in w_ListResult)
				{
					w_oTache.Annuler();
					w_oTache.Decharger();
				}
			}

			return w_ListRetour;
		}

		// Fonction testant si une tâche suivante appartient à la liste des tâches déplacés
		private bool TacheSuivanteExisteDeplacement(claAppGestionTache p_oclaTache)
		{
			// True when a routing successor of the task sits in a group whose origin resource
			// equals the task's resource, compared case-sensitively here.
			List<long> lstTache = p_oclaTache.getListeTacheSuivantesGamme();

			foreach (sDeplacement w_sRess in _tabRessourcesDeplacement)
			{
				if (w_sRess.RessourceOrg == p_oclaTache.Code_Ressource)
				{
					foreach (DateTime w_dteKey in w_sRess.dicTaches.Keys)
					{
						// on verifie l'identifiant
						if (lstTache.Contains(w_sRess.dicTaches[w_dteKey].Id))
							return true;
					}
				}
			}

			return false;
		}

		// Recalcul les temps de reglage et de passage d'une tache
		private void f_Action_Deplacement_Calcul_Temps(claAppGestionTache p_oclaTache)
		{
			// Recomputes the setup and passage times of a neighbouring task. Only a task that
			// changed gets its alerts recomputed and, when valid, is saved, historised and queued
			// for refresh. Null or unloaded tasks are ignored.
			claAppHistorique w_Historique = new claAppHistorique();

			if (p_oclaTache == null || p_oclaTache.EstCharger == false)
				return;

			w_Historique.Initialiser(eTypeActionModification.ModifierObjet, eTypeElementModification.Tache, p_oclaTache.Enregistrement);

			p_oclaTache.Calcul_Temps_Reglage_Prevu();
			p_oclaTache.Calcul_Temps_Passage_Prevue(false);

			if (p_oclaTache.EstModifie)
			{
				p_oclaTache.Calcul_Alertes(false);

				int w_intCodErr = -1;
				if (p_oclaTache.Valider(ref w_intCodErr))
				{
					p_oclaTache.EnregistrerFull(true, true);
					if (!_oPlanning.Historique.Ajouter_Element(w_Historique))
					{
						// si historisation déjà effectuée, l'historique n'a pas été sauvegardé en mémoire, on peut supprimer
						w_Historique.Dispose();
						w_Historique = null;
					}

					// un flag est placé indiquant qu'il faut regénérer la tache lors de la prochaine consultation du xgantt
					claModifTache w_oclaModif = new claModifTache(p_oclaTache.Identifiant);
					w_oclaModif.ModifierTout();
					_oPlanning.ColModifTache.Add(w_oclaModif);
				}
			}
		}

		/// <summary>
		/// Rolls the whole move back. Every listed reported task is cancelled and unloaded, and the
		/// task is cancelled and, if still loaded, queued for refresh; the node table is queued as
		/// well. When the history group validates, it is undone at once. p_NoMessage suppresses the
		/// error box that names the task and its last message, and _blnPasse goes back to false.
		/// </summary>
		private void f_Action_Deplacement_Annulation(claAppGestionTache p_oclaTache, List<claAppGestionTache> p_ListReportEnfants, bool p_NoMessage = false)
		{
			claAppHistorique w_Historique = new claAppHistorique();
			claModifTache w_oclaModif;
			foreach (claAppGestionTache w_oTache in p_ListReportEnfants)
			{
				w_oTache.Annuler();
				w_oTache.Decharger();
			}

			if (!p_NoMessage)
			{
				System.Windows.Forms.MessageBox.Show(frmMain.DefInstance, _oBag.Local.GetText(Asy.Id_Res, "_#2844", "Erreur lors de la validation d'une tâche (#%1 - %2)%/%3.%/Les modifications vont être annulées.", p_oclaTache.Identifiant.ToString(), p_oclaTache.Libelle, p_oclaTache.Dernier_Message), "DirectPlanning 4", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			p_oclaTache.Annuler();

			if (p_oclaTache.EstCharger)
			{
				w_oclaModif = new claModifTache(p_oclaTache.Identifiant);
				w_oclaModif.ModifierTout();
				_oPlanning.ColModifTache.Add(w_oclaModif);
			}

			Annule_Modification();
			if (_oPlanning.Historique.Valider_Groupe(_frmGantt.GetDateGauche(), _frmGantt.GetListeTacheSelectionnee()))
			{
				_oPlanning.Historique.Defaire(_oBag);
			}

			_blnPasse = false;
		}

		/// La tache étant verrouillée il faut considerer celle qui la recontraint
		private List<claAppGestionTache> f_Action_Deplacement_Traiter_Reports(claAppGestionTache p_oclaTache, DateTime p_DateReport)
		{
			// Sets the start directly and marks the task as handled. Then, in help-planning mode
			// or with Alt held, it reports linked tasks: with Alt by grouping mode (0 parents, 1
			// parents then children, 2 children), otherwise children only. It reads the live Alt
			// key, not w_blnAlt or AltActif.
			List<claAppGestionTache> w_ListReportEnfants = null;

			p_oclaTache.Date_Debut_Tache = p_DateReport;
			_ListTraiterDeplacement.Add(p_oclaTache.Identifiant);

			// Mode du regroupement des tâches
			if ((_oPlanning.SysRegistre.Mode_Aide_Planification) || (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
			{
				// On clique une tache parente, donc il faut regrouper les tâches liées
				if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
				{
					switch (_oPlanning.SysRegistre.Mode_Deplacement_Grouper)
					{
						case 0:
							// Procedure normale
							w_ListReportEnfants = p_oclaTache.Reporter_Parents(true, _ListTraiterDeplacement, 0, default, false);
							break;

						case 1:
							w_ListReportEnfants = p_oclaTache.Reporter_Parents(true, _ListTraiterDeplacement, 1, default, false);
							if (w_ListReportEnfants == null)
							{
								break;
							}

							List<claAppGestionTache> w_ListTemps = p_oclaTache.Reporter_Enfants(true, _ListTraiterDeplacement, 1);
							if (w_ListTemps == null)
							{
								break;
							}

							w_ListReportEnfants.AddRange(w_ListTemps);
							break;

						case 2:
							// Simplement tache en enfant
							w_ListReportEnfants = p_oclaTache.Reporter_Enfants(true, _ListTraiterDeplacement, 2);
							break;
					}
				}

				// On ne prend en compte que les taches en enfant
				else
				{
					w_ListReportEnfants = p_oclaTache.Reporter_Enfants(false, _ListTraiterDeplacement, -1);
				}

				// Controle si les reports ont reussis
				if (w_ListReportEnfants == null)
				{
					if (!p_oclaTache.Commencer)
					{
						p_oclaTache.Date_Debut_Tache = p_DateReport;
					}
					else if ((p_oclaTache.Date_Debut_Declaree >= p_DateReport) && (p_oclaTache.Date_Debut_Declaree <= p_DateReport))
					{
						p_oclaTache.Date_Debut_Tache = p_oclaTache.Date_Debut_Declaree;
					}
					else
					{
						p_oclaTache.Date_Debut_Tache = p_DateReport;
					}

					foreach (claAppGestionTache w_oTache in w_ListReportEnfants)
					{
						w_oTache.Annuler();
						w_oTache.Decharger();
					}
				}
			}

			return w_ListReportEnfants;
		}

		/// Arrondit à la minute supérieure si la date contient des secondes
		private DateTime f_SupprimeSecondes(DateTime p_Date)
		{
			// Example: 10:15:30 becomes 10:16:00, and 10:15:00 is returned unchanged.
			if (p_Date.Second > 0)
			{
				p_Date = p_Date.AddSeconds(-p_Date.Second);
				p_Date = p_Date.AddMinutes(1d);
			}
			return p_Date;
		}

		// Fonction permettant de traiter les chevauchements
		private DateTime f_Action_Deplacement_Chevauchement(DateTime p_dteCible, bool p_blnSensAvance, string p_strCodeRessource, claAppGestionTache p_oTache)
		{
			// Shifts a target out of overlaps on the task's resource when other tasks with the
			// same to-plan state cover it and the first of them is outside the task's routing.
			// Going later, the task is first pulled back in front of a started or locked
			// successor; in help-planning mode the target then becomes the preceding task's end
			// (left calage) or the start that ends at the next task (right calage). Going earlier,
			// the task's own overlap result is used. Without an overlap the target is returned
			// unchanged.
			DateTime w_dteNewDateDepla = p_dteCible; // Date de déplacement, éventuellement affinée pour verifier le chevauchement
			DateTime w_dteTemp = DateTime.MinValue;
			dsTache1.TACHERow[] w_tabDone = null;
			long w_lngTemp = 0;
			DateTime w_dteTemp2 = DateTime.MinValue;

			string w_strSelect = string.Empty;
			// Selects the tasks of the same resource and to-plan state that cover the target,
			// bounds included, leaving out the task itself.
			w_strSelect = _oPlanning.dsTache.TACHE.COD_RESSOURCEColumn.ColumnName + " = " + SqlTools.Prepare(p_oTache.Code_Ressource);
			w_strSelect = w_strSelect + " AND " + _oPlanning.dsTache.TACHE.FLAG_TACHE_A_PLANIFIERColumn.ColumnName + " = " + SqlTools.Prepare(p_oTache.A_Planifier);
			w_strSelect = w_strSelect + " AND " + _oPlanning.dsTache.TACHE.DATE_DEBUT_TACHEColumn.ColumnName + " <= " + SqlTools.PrepareDateTime(p_dteCible);
			w_strSelect = w_strSelect + " AND " + _oPlanning.dsTache.TACHE.DATE_FIN_TACHEColumn.ColumnName + " >= " + SqlTools.PrepareDateTime(p_dteCible);
			// suppression d'un chevauchement dans le cas des jumelles
			w_strSelect = w_strSelect + " AND " + _oPlanning.dsTache.TACHE.ID_TACHEColumn.ColumnName + " <> " + SqlTools.Prepare(p_oTache.Identifiant);
			w_tabDone = (dsTache1.TACHERow[])_oPlanning.dsTache.TACHE.Select(w_strSelect);

			// Recherche de premiere tache rencontrée dans la ressource de destination, qui soit à la date recherchée
			if (w_tabDone.Length != 0)
			{
				if (p_blnSensAvance)
				{
					if (!p_oTache.Est_Dans_Gamme((int)w_tabDone[0].ID_TACHE))
					{
						if (p_oTache.GetTacheSuivanteCommencerVerrouillee(ref w_lngTemp, ref w_dteTemp2) && p_oTache.Date_Fin_Tache > w_dteTemp2)
						{
							p_oTache.Date_Debut_Tache = _oPlanning.Chrono.Calendrier_AddDuration(w_dteTemp2, -p_oTache.Duree_Tache, p_oTache.GetCodeCalendrier());
						}

						// Date de fin de la tache rencontrée
						w_dteTemp = w_tabDone[0].DATE_FIN_TACHE.AddSeconds(-1d);

						// Calcul dans le cas du calage
						if (_oPlanning.SysRegistre.Mode_Aide_Planification)
						{
							// Left calage: the task preceding the found task's end, when it ends
							// before the task's start, gives its end as the target.
							if (_oPlanning.SysRegistre.Mode_Calage_Gauche) // mode plus tot
							{
								// Recuperation de la tache precedente (dans la meme ressource)
								claAppGestionTache w_oTacheParent = p_oTache.GetTachePrecedente(w_dteTemp);
								if (w_oTacheParent != null && w_oTacheParent.EstCharger && w_oTacheParent.Date_Fin_Tache < p_oTache.Date_Debut_Tache)
								{
									w_dteNewDateDepla = w_oTacheParent.Date_Fin_Tache;
								}
							}
							else if (_oPlanning.SysRegistre.Mode_Calage_Droite) // mode plus tard
							{
								// Recuperation de la tache suivante (dans la meme ressource)
								claAppGestionTache w_oTacheSuivante = p_oTache.GetTacheSuivante(w_dteTemp);
								if (w_oTacheSuivante != null && w_oTacheSuivante.EstCharger && w_oTacheSuivante.Date_Debut_Tache > p_oTache.Date_Fin_Tache)
								{
									w_dteNewDateDepla = p_oTache.get_Calcul_Date_Debut(w_oTacheSuivante.Date_Debut_Tache);
								}
							}
						}
					}
				}
				else
				{
					if (!p_oTache.Est_Dans_Gamme((int)w_tabDone[0].ID_TACHE))
					{
						if (p_oTache.GetTachePrecedenteCommencerVerrouillee(ref w_lngTemp, ref w_dteTemp2) && p_oTache.Date_Debut_Tache < w_dteTemp2)
						{
							p_oTache.Date_Debut_Tache = w_dteTemp2;
						}

						// Alors on la decale de la date min de debut d'une tache rencontrée
						p_oTache.Date_Debut_Tache = w_tabDone[0].DATE_DEBUT_TACHE.AddSeconds(-1d);

						// The task's start was moved to one second before the found task; the
						// task's own Chevauchement result becomes the target, not before its
						// earliest start when it is planned in help-planning mode.
						w_dteNewDateDepla = p_oTache.Chevauchement(false, false);

						// Si demande a ne pas depasser la gamme reelle plus tot
						if (_oPlanning.SysRegistre.Mode_Aide_Planification && p_oTache.Est_Planifier)
						{
							w_dteNewDateDepla = DateTimeTools.GetMaxDate(w_dteNewDateDepla, p_oTache.Date_Debut_Plus_Tot);
						}
					}
				}

				// Controle que la nouvelle position ne coincide pas avec le debut d'une tache rencontrée
				foreach (DirectPlanning.dsTache1.TACHERow w_rowTache in w_tabDone)
				{
					// Each overlapping task outside the routing that starts exactly on the new
					// target pushes it back one second, in the order the rows were returned.
					if (p_oTache.Est_Dans_Gamme((int)w_rowTache.ID_TACHE) == false && w_rowTache.DATE_DEBUT_TACHE == w_dteNewDateDepla)
					{
						w_dteNewDateDepla = w_dteNewDateDepla.AddSeconds(-1d);
					}
				}
			}

			return w_dteNewDateDepla;
		}

		/// Ajuste le drop en fonction du pas de drag&drop
		public DateTime Action_Deplacement_Ajuste_Date_Debut(DateTime p_Date, bool p_blnSuppressSeconds = false)
		{
			// Outside service planning, snaps a drop date to the drag step read from the registry,
			// 30 minutes when unset. The date is rounded up to the next minute, snapped within the
			// hour to the nearer step boundary, and the added seconds are taken off again, so the
			// seconds offset is kept. Example with a 30-minute step: 10:14:20 goes to 10:15:00,
			// then 10:30:00, then 10:29:20. 09:59:57 goes to 10:00:00, which is a boundary, and
			// back to 09:59:57.
			DateTime w_Date = p_Date;

			int w_intSecondeMultiple = 0;
			int w_intChangePas;
			int i;
			int w_intMod = 0;

			if (_oPlanning.Type_Planning != eTypePlanning.Service)
			{
				// 60 minus the seconds is between 1 and 60, so the date always moves to the next
				// whole minute here.
				w_intSecondeMultiple = 60 - w_Date.Second;
				if (w_intSecondeMultiple > 0)
				{
					w_Date = w_Date.AddSeconds(-w_Date.Second);
					w_Date = w_Date.AddMinutes(1d);
				}

				// récuperation du pas en minutes
				w_intChangePas = (int)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.AffectationCasGenerals, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.Temps_DragNDrop);
				if (w_intChangePas == 0)
				{
					w_intChangePas = 30;
				}

				// Nombre de pas dans une heure
				w_intMod = 0;
				// Steps per hour: for steps under 60, 60 divided by the step and rounded; 1 for
				// whole hours; 0 for other steps such as 90, which leaves the date unsnapped.
				if (w_intChangePas < 60)
				{
					w_intMod = (int)System.Math.Round(60d / w_intChangePas);
				}
				else if (w_intChangePas % 60 == 0)
				{
					w_intMod = 1;
				}

				// Itération sur les minutes de w_date pour vérifier si le changement de pas nécessite un ajustement
				{
					int loopTo = w_intMod;
					// The minute is compared with each step interval of the hour. On a boundary it
					// stays; in the first half of an interval it goes down to the interval start;
					// from the half on it goes up to the interval end. Example with a 20-minute
					// step: minute 29 lies in 20-40 with its half at 30, so it becomes 20; minute
					// 31 becomes 40.
					for (i = 1;i <= loopTo; i++)
					{
						// On est sur une multiplicité de pas de changement de temps
						if (w_Date.Minute == (i - 1) * w_intChangePas || w_Date.Minute == i * w_intChangePas)
						{
							break;
						}

						// Dans la première moitié du pas, on se place sur le début du pas
						else if (w_Date.Minute > (i - 1) * w_intChangePas && w_Date.Minute < (i - 1) * w_intChangePas + System.Math.Truncate(w_intChangePas / 2d))
						{
							w_Date = w_Date.AddMinutes(-w_Date.Minute);
							w_Date = w_Date.AddMinutes((i - 1) * w_intChangePas);
							break;
						}

						// Dans la seconde moitié du pas, on se place sur la fin du pas
						else if (w_Date.Minute >= (i - 1) * w_intChangePas + System.Math.Truncate(w_intChangePas / 2d) && w_Date.Minute < i * w_intChangePas)
						{
							w_Date = w_Date.AddMinutes(-w_Date.Minute);
							w_Date = w_Date.AddMinutes(i * w_intChangePas);
							break;
						}
					}
				}

				w_Date = w_Date.AddSeconds(-w_intSecondeMultiple);
				p_Date = w_Date;
			}

			// Drops the seconds at the end when asked, in service planning as well.
			if (p_blnSuppressSeconds == true)
			{
				p_Date = p_Date.AddSeconds(-p_Date.Second);
			}

			return p_Date;
		}
	}
}
