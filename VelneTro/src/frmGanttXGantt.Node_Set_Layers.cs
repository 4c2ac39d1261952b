/*
 * Copies a task row's data onto a Gantt node, and builds the XGantt layer stack that draws those
 * nodes from the active display record. The node data covers grouping and projection codes and
 * labels, calendar, text lines and colours, lock and progress state, and the alert label and
 * colour. Each data setter comes in two forms: one writes into a live VcNode through
 * set_DataField, the other into an object[] of node fields indexed by the same NODE_* constants.
 * Both forms share data-field slots 11–15 for the five text lines and 17–21 for their colours.
 * Xgantt_Configurer_Layers binds colour layers and text fields to those same slots, so the two
 * halves must agree on the slot numbers.
 */
using DirectPlanning.AppLayer;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace VelneTro
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		/// <summary>
		/// Fills the grouping and projection fields of a live node from four display zones:
		/// grouping sort, grouping display, projection sort and projection display. Each zone key
		/// is parsed into a claStrDonnee, and its Element (and Prefix) picks how the value is
		/// obtained. The projection ID is derived last from the two codes written here.
		/// </summary>
		public void Node_SetProjection(VcNode p_Node, dsTache1.TACHERow p_rowTache)
		{
			claStrDonnee oDonneeGenerique = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
			if (Operators.CompareString(oDonneeGenerique.Element, "ENTITE", false) == 0 && Operators.CompareString(oDonneeGenerique.Prefix, "LIB", false) == 0)
			{
				p_Node.set_DataField(NODE_COD_GROUPEMENT, _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI));
			}
			else if (Operators.CompareString(oDonneeGenerique.Element, "ORDRE_GROUPE_RESSOURCE", false) == 0)
			{
				p_Node.set_DataField(NODE_COD_GROUPEMENT, p_rowTache.COD_GROUPE_RESSOURCE);
			}
			else if (Operators.CompareString(oDonneeGenerique.Element, "ORDRE_RESSOURCE", false) == 0)
			{
				p_Node.set_DataField(NODE_COD_GROUPEMENT, p_rowTache.COD_RESSOURCE);
			}
			else
			{
				p_Node.set_DataField(NODE_COD_GROUPEMENT, _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI));
			}
			oDonneeGenerique = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
			if (Operators.CompareString(oDonneeGenerique.Element, "ENTITE", false) == 0 && Operators.CompareString(oDonneeGenerique.Prefix, "LIB", false) == 0)
			{
				p_Node.set_DataField(NODE_LIB_GROUPEMENT, _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE));
			}
			else
			{
				p_Node.set_DataField(NODE_LIB_GROUPEMENT, _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE));
			}
			oDonneeGenerique = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
			if (Operators.CompareString(oDonneeGenerique.Element, "ENTITE", false) == 0 && Operators.CompareString(oDonneeGenerique.Prefix, "LIB", false) == 0)
			{
				p_Node.set_DataField(NODE_COD_PROJECTION, _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI));
			}
			else if (Operators.CompareString(oDonneeGenerique.Element, "ORDRE_GROUPE_RESSOURCE", false) == 0)
			{
				p_Node.set_DataField(NODE_COD_PROJECTION, p_rowTache.COD_GROUPE_RESSOURCE + "-" + p_rowTache.COD_RESSOURCE);
			}
			else if (Operators.CompareString(oDonneeGenerique.Element, "ORDRE_RESSOURCE", false) == 0)
			{
				p_Node.set_DataField(NODE_COD_PROJECTION, p_rowTache.COD_GROUPE_RESSOURCE + "-" + p_rowTache.COD_RESSOURCE);
			}
			else
			{
				p_Node.set_DataField(NODE_COD_PROJECTION, _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI));
			}
			oDonneeGenerique = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
			if (Operators.CompareString(oDonneeGenerique.Element, "ENTITE", false) == 0 && Operators.CompareString(oDonneeGenerique.Prefix, "LIB", false) == 0)
			{
				p_Node.set_DataField(NODE_LIB_PROJECTION, _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE));
			}
			else
			{
				p_Node.set_DataField(NODE_LIB_PROJECTION, _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE));
			}
			// Tasks flagged to be planned are tied to the fixed "BaseCalendar" calendar. Other
			// tasks take the calendar code held on the row.
			if (p_rowTache.FLAG_TACHE_A_PLANIFIER)
			{
				p_Node.set_DataField(NODE_A_PLANIFIER, 1);
				p_Node.set_DataField(NODE_COD_CALENDRIER, "BaseCalendar");
			}
			else
			{
				p_Node.set_DataField(NODE_A_PLANIFIER, 0);
				p_Node.set_DataField(NODE_COD_CALENDRIER, p_rowTache.SUP_COD_CALENDRIER);
			}
			// Reads back the two codes written above, so this line must stay after them. The casts
			// require both fields to hold a string or null; any other type throws
			// InvalidCastException.
			p_Node.set_DataField(NODE_COD_PROJECTION_ID, f_getCodeIdProjection((string)p_Node.get_DataField(NODE_COD_GROUPEMENT), (string)p_Node.get_DataField(NODE_COD_PROJECTION)));
		}

		/// <summary>
		/// Switches every colour slot of an object[] node to the INACTIF value: the task colour,
		/// the five line colours and the ten marker colours. The catch only logs the exception, and
		/// the bare throw rethrows it with its stack trace intact.
		/// </summary>
		public void Node_SetInactif(object[] p_tab_Node)
		{
			try
			{
				p_tab_Node[NODE_MAP_TACHE] = INACTIF;
				// Walks slots 17–21, the line-colour slots filled by Node_SetAffichage. A null
				// slot or one holding the -99999999 sentinel keeps its value; any other value
				// becomes INACTIF.
				for (int i = 0; i < 5; i++)
				{
					if (p_tab_Node[17 + i] != null && (int)p_tab_Node[17 + i] != -99999999)
					{
						p_tab_Node[17 + i] = INACTIF;
					}
				}
				// Markers whose slot holds 0 are left at 0. Each marker slot is unboxed to int, so
				// a null or non-int value there throws, and the catch block reports and rethrows
				// it.
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR1] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR1] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR2] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR2] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR3] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR3] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR4] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR4] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR5] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR5] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR6] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR6] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR7] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR7] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR8] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR8] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR9] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR9] = INACTIF;
				}
				if ((int)p_tab_Node[NODE_MAP_MARQUEUR10] != 0)
				{
					p_tab_Node[NODE_MAP_MARQUEUR10] = INACTIF;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				throw;
			}
		}

		/// <summary>
		/// Array counterpart of the VcNode overload, with different rules. Entity labels get their
		/// entity code appended, tasks to plan get a " [*]" tag on resource displays, and resource
		/// orderings are not special-cased.
		/// </summary>
		public void Node_SetProjection(object[] p_tab_Node, dsTache1.TACHERow p_rowTache)
		{
			// The four zone descriptors are parsed on the first call and cached in fields. Every
			// later call reuses them as long as _donneeTri stays non-null.
			if (_donneeTri == null)
			{
				_donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
				_donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
				_donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
				_donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
			}
			if (Operators.CompareString(_donneeTri.Element, "ENTITE", false) == 0 && Operators.CompareString(_donneeTri.Prefix, "LIB", false) == 0)
			{
				p_tab_Node[NODE_COD_GROUPEMENT] = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
				// A blank label gets no suffix. A non-blank one gets the entity code found under
				// key "COD_ENTITE_" plus the zone's NumDonnee. For example, "Atelier" with
				// NumDonnee 2 looks up "COD_ENTITE_2", say "A1", and becomes "Atelier [A1] " with
				// a trailing space.
				if (p_tab_Node[NODE_COD_GROUPEMENT].ToString().Trim().Length > 0)
				{
					p_tab_Node[NODE_COD_GROUPEMENT] = p_tab_Node[NODE_COD_GROUPEMENT]?.ToString() + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, "COD_ENTITE_" + _donneeTri.NumDonnee.ToString()) + "] ";
				}
			}
			else
			{
				p_tab_Node[NODE_COD_GROUPEMENT] = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
			}
			if (Operators.CompareString(_donneeGrp.Element, "ENTITE", false) == 0 && Operators.CompareString(_donneeGrp.Prefix, "LIB", false) == 0)
			{
				p_tab_Node[NODE_LIB_GROUPEMENT] = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
				if (p_tab_Node[NODE_LIB_GROUPEMENT].ToString().Trim().Length > 0)
				{
					p_tab_Node[NODE_LIB_GROUPEMENT] = p_tab_Node[NODE_LIB_GROUPEMENT]?.ToString() + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, "COD_ENTITE_" + _donneeGrp.NumDonnee.ToString()) + "] ";
				}
			}
			else
			{
				p_tab_Node[NODE_LIB_GROUPEMENT] = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
			}
			if (Operators.CompareString(_donneeProTri.Element, "ENTITE", false) == 0 && Operators.CompareString(_donneeProTri.Prefix, "LIB", false) == 0)
			{
				p_tab_Node[NODE_COD_PROJECTION] = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
				if (p_tab_Node[NODE_COD_PROJECTION].ToString().Trim().Length > 0)
				{
					p_tab_Node[NODE_COD_PROJECTION] = p_tab_Node[NODE_COD_PROJECTION]?.ToString() + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, "COD_ENTITE_" + _donneeProTri.NumDonnee.ToString()) + "] ";
				}
			}
			else
			{
				p_tab_Node[NODE_COD_PROJECTION] = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
			}
			if (Operators.CompareString(_donneePro.Element, "ENTITE", false) == 0 && Operators.CompareString(_donneePro.Prefix, "LIB", false) == 0)
			{
				p_tab_Node[NODE_LIB_PROJECTION] = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
				if (p_tab_Node[NODE_LIB_PROJECTION].ToString().Trim().Length > 0)
				{
					p_tab_Node[NODE_LIB_PROJECTION] = p_tab_Node[NODE_LIB_PROJECTION]?.ToString() + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, "COD_ENTITE_" + _donneePro.NumDonnee.ToString()) + "] ";
				}
			}
			else
			{
				p_tab_Node[NODE_LIB_PROJECTION] = _oAppDonnee.GetDonnee_ByCleDonnee(p_rowTache, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
			}
			// Only tasks to plan are tagged. Both the code and the label get " [*]" when the
			// matching display zone's Element is "RESSOURCE". The grouping test uses the display
			// descriptor even for the sort code.
			if (p_rowTache.FLAG_TACHE_A_PLANIFIER)
			{
				p_tab_Node[NODE_A_PLANIFIER] = 1;
				if (Operators.CompareString(_donneeGrp.Element, "RESSOURCE", false) == 0)
				{
					p_tab_Node[NODE_COD_GROUPEMENT] = p_tab_Node[NODE_COD_GROUPEMENT]?.ToString() + " [*]";
					p_tab_Node[NODE_LIB_GROUPEMENT] = p_tab_Node[NODE_LIB_GROUPEMENT]?.ToString() + " [*]";
				}
				if (Operators.CompareString(_donneePro.Element, "RESSOURCE", false) == 0)
				{
					p_tab_Node[NODE_COD_PROJECTION] = p_tab_Node[NODE_COD_PROJECTION]?.ToString() + " [*]";
					p_tab_Node[NODE_LIB_PROJECTION] = p_tab_Node[NODE_LIB_PROJECTION]?.ToString() + " [*]";
				}
				p_tab_Node[NODE_COD_CALENDRIER] = "BaseCalendar";
			}
			else
			{
				p_tab_Node[NODE_A_PLANIFIER] = 0;
				p_tab_Node[NODE_COD_CALENDRIER] = p_rowTache.SUP_COD_CALENDRIER;
			}
			// The strings passed in already carry any " [code] " or " [*]" suffix added above. "R7
			// [*]" and "R7" are therefore different inputs to f_getCodeIdProjection.
			p_tab_Node[NODE_COD_PROJECTION_ID] = f_getCodeIdProjection((string)p_tab_Node[NODE_COD_GROUPEMENT], (string)p_tab_Node[NODE_COD_PROJECTION]);
		}

		/// <summary>
		/// Refreshes a live node's five text lines and their colours. The task colour is recomputed
		/// only when highlighting is on and its status is not Afficher; otherwise the colour
		/// already on the node stays.
		/// </summary>
		public void Node_SetLignesEtCouleurs(VcNode p_Node, dsTache1.TACHERow p_rowTache)
		{
			int CouleurTache = 0;
			object[,] tab_LibTexte_Couleur = new object[5, 2];
			CouleurTache = int_DataField(p_Node, NODE_MAP_TACHE);
			if (_frmMain.MiseEnEvidence() && _frmMain.MiseEnEvidenceStatut() != AppLayer.eStatutEvidence.Afficher)
			{
				CouleurTache = fa_Tache_GetCouleur(p_rowTache, new claZoneDonnee(_frmMain.CouleurAffichage_Selectionnee()));
				p_Node.set_DataField(NODE_MAP_TACHE, CouleurTache);
			}
			tab_LibTexte_Couleur = Chargement_Construire_Lignes_Node(p_rowTache);
			for (int i = 0; i <= 4; i++)
			{
				p_Node.set_DataField((short)(11 + i), tab_LibTexte_Couleur[i, 0]);
				p_Node.set_DataField((short)(17 + i), tab_LibTexte_Couleur[i, 1]);
			}
		}

		/// <summary>
		/// Array counterpart that always recomputes the task colour from the currently selected
		/// colour zone, with no highlighting check.
		/// </summary>
		public void Node_SetAffichage(object[] p_tab_Node, dsTache1.TACHERow p_rowTache)
		{
			int CouleurTache = 0;
			object[,] tab_LibTexte_Couleur = new object[5, 2];
			CouleurTache = ((p_tab_Node[NODE_MAP_TACHE] != null) ? (int)p_tab_Node[NODE_MAP_TACHE] : 0);
			CouleurTache = fa_Tache_GetCouleur(p_rowTache, new claZoneDonnee(_frmMain.CouleurAffichage_Selectionnee()));
			p_tab_Node[NODE_MAP_TACHE] = CouleurTache;
			tab_LibTexte_Couleur = Chargement_Construire_Lignes_Node(p_rowTache);
			for (int i = 0; i <= 4; i++)
			{
				p_tab_Node[11 + i] = tab_LibTexte_Couleur[i, 0];
				p_tab_Node[17 + i] = tab_LibTexte_Couleur[i, 1];
			}
		}

		/// <summary>
		/// Copies lock and progress state to a live node. A locked task moves against its task
		/// reference, an unlocked one against its constraint reference.
		/// </summary>
		public void Node_SetEtatTache(VcNode p_Node, dsTache1.TACHERow p_rowTache)
		{
			if (p_rowTache.FLAG_TACHE_VERROUILLEE)
			{
				p_Node.set_DataField(NODE_VERROUILLE, 1);
				p_Node.MoveMode = VcNodeMoveMode.vcNodeMoveModeChangeStartEndTaskReference;
			}
			else
			{
				p_Node.set_DataField(NODE_VERROUILLE, 0);
				p_Node.MoveMode = VcNodeMoveMode.vcNodeMoveModeChangeStartEndConstraintReference;
			}
			// A finished task always shows 100 percent progress, whatever DEGRE_AVANCEMENT holds
			// on the row.
			if (p_rowTache.FLAG_TACHE_TERMINEE)
			{
				p_Node.set_DataField(NODE_DEGRE_AVANCEMENT, 100);
			}
			else
			{
				p_Node.set_DataField(NODE_DEGRE_AVANCEMENT, p_rowTache.DEGRE_AVANCEMENT);
			}
			p_Node.set_DataField(NODE_COMMENCER, p_rowTache.FLAG_TACHE_COMMENCEE ? 1 : 0);
			p_Node.set_DataField(NODE_TERMINER, p_rowTache.FLAG_TACHE_TERMINEE ? 1 : 0);
		}

		/// <summary>
		/// Same fields as the VcNode overload, except the move mode, which only exists on a live
		/// node.
		/// </summary>
		public void Node_SetEtatTache(object[] p_tab_Node, dsTache1.TACHERow p_rowTache)
		{
			if (p_rowTache.FLAG_TACHE_VERROUILLEE)
			{
				p_tab_Node[NODE_VERROUILLE] = 1;
			}
			else
			{
				p_tab_Node[NODE_VERROUILLE] = 0;
			}
			if (p_rowTache.FLAG_TACHE_TERMINEE)
			{
				p_tab_Node[NODE_DEGRE_AVANCEMENT] = 100;
			}
			else
			{
				p_tab_Node[NODE_DEGRE_AVANCEMENT] = p_rowTache.DEGRE_AVANCEMENT;
			}
			p_tab_Node[NODE_COMMENCER] = (p_rowTache.FLAG_TACHE_COMMENCEE ? 1 : 0);
			p_tab_Node[NODE_TERMINER] = (p_rowTache.FLAG_TACHE_TERMINEE ? 1 : 0);
		}

		/// <summary>
		/// Refreshes the alert display of one task. It does nothing unless both the row and the
		/// Gantt node are found for that ID.
		/// </summary>
		public void Actualise_Alerte_Tache(long p_IdTache)
		{
			dsTache1.TACHERow rowTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(p_IdTache);
			VcNode oNode = Gantt.GetNodeByID(p_IdTache);
			if (rowTache != null && oNode != null)
			{
				Node_SetAlerte(oNode, rowTache);
			}
		}

		/// <summary>
		/// Replaces the form status with a fresh one built from the planning. Calendar refresh is
		/// flagged and the pending calendar list is emptied before the display mode is switched on
		/// the new status.
		/// </summary>
		public void ActualisationPlanning(int p_idModeActif)
		{
			_oFormStatus = new claGanttFormStatus(_oPlanning);
			ActualiseCalendrier = true;
			CalendriersActualisables.Clear();
			_oFormStatus.Changer_Affichage(p_idModeActif);
		}

		/// <summary>
		/// Sets a live node's alert label and colour from the task's alert collection. If the
		/// manager factory fails, the method returns without touching the node, so the previous
		/// alert fields stay as they were.
		/// </summary>
		public void Node_SetAlerte(VcNode p_Node, dsTache1.TACHERow p_rowTache)
		{
			string sLibAlerte = "";
			int CouleurAlerte = -1;
			bool boolForcer = false;
			int NbAlertes = 0;
			bool AlerteVisibleTacheTerminee = true;
			claAppGestionTache oGestionTache = null;
			if (!claAppGestionTache.Factory(_oPlanning, p_rowTache.ID_TACHE, ref oGestionTache, true))
			{
				return;
			}
			claAppGestionTacheAlertesCollection Alertes = oGestionTache.Alertes;
			if (Alertes != null && Alertes.get_Count(false) > 0)
			{
				NbAlertes = Alertes.get_Count(false);
				// The priority alert is computed only when it is still Invalide, and it is needed
				// before the label lookup below.
				if (Alertes.Alerte_Prioritaire == eNumero_Alerte.Invalide)
				{
					Alertes.getAlertePrioritaire();
				}
				sLibAlerte = Alertes.GetLibAlerte_Tache((int)Alertes.Alerte_Prioritaire, Alertes.Id_Reference_Prioritaire, ref CouleurAlerte, true, p_rowTache.ID_TACHE);
				boolForcer = Alertes.Alerte_Forcee;
				AlerteVisibleTacheTerminee = Alertes.AlerteVisibleTacheTerminee;
				// When the priority alert is a user comment and there are several user alerts, the
				// label becomes a localised count and they count as one alert. For example, 5
				// alerts including 3 user alerts give 5 − 2 = 3. Math.Max keeps the count at least
				// 1.
				if (Alertes.Alerte_Prioritaire == eNumero_Alerte.A151_SaisieCommentaire && Alertes.NbAlertesUtilisateur > 1)
				{
					sLibAlerte = _oBag.Local.GetText(0, "_#3497", "%1 alertes utilisateur", new string[1] { Alertes.NbAlertesUtilisateur.ToString() });
					NbAlertes = Math.Max(1, NbAlertes - (Alertes.NbAlertesUtilisateur - 1));
				}
			}
			// A forced alert shows its label and colour as they are. It gets no "(+n)" suffix and
			// no white override for finished tasks.
			if (boolForcer)
			{
				p_Node.set_DataField(NODE_LIB_ALERTE, sLibAlerte);
				p_Node.set_DataField(NODE_MAP_ALERTE, CouleurAlerte);
				return;
			}
			if (NbAlertes == 0)
			{
				p_Node.set_DataField(NODE_LIB_ALERTE, "");
				p_Node.set_DataField(NODE_MAP_ALERTE, -1);
			}
			else if (NbAlertes == 1)
			{
				p_Node.set_DataField(NODE_LIB_ALERTE, sLibAlerte);
				p_Node.set_DataField(NODE_MAP_ALERTE, CouleurAlerte);
			}
			else
			{
				p_Node.set_DataField(NODE_LIB_ALERTE, sLibAlerte + " (+" + (NbAlertes - 1).ToString() + ")");
				p_Node.set_DataField(NODE_MAP_ALERTE, CouleurAlerte);
			}
			// For a finished task whose alerts are not meant to stay visible, the alert colour is
			// replaced with white.
			if (NbAlertes > 0 && p_rowTache.FLAG_TACHE_TERMINEE && !AlerteVisibleTacheTerminee)
			{
				p_Node.set_DataField(NODE_MAP_ALERTE, System.Drawing.Color.White.ToArgb());
			}
		}

		/// <summary>
		/// Array counterpart that reads the alert collection directly from its factory. A null or
		/// empty collection leaves the count at 0, which clears the label and sets colour −1.
		/// </summary>
		public void Node_SetAlerte(object[] p_tab_Node, dsTache1.TACHERow p_rowTache)
		{
			string sLibAlerte = "";
			int CouleurAlerte = -1;
			bool boolForcer = false;
			int NbAlertes = 0;
			bool AlerteVisibleTacheTerminee = true;
			claAppGestionTacheAlertesCollection Alertes = claAppGestionTacheAlertesCollection.Factory(_oBag, _oPlanning, p_rowTache.ID_TACHE);
			if ((Alertes != null) && (Alertes.get_Count(false) > 0))
			{
				if (Alertes.Alerte_Prioritaire == eNumero_Alerte.Invalide)
				{
					Alertes.getAlertePrioritaire();
				}
				NbAlertes = Alertes.get_Count(false);
				sLibAlerte = Alertes.GetLibAlerte_Tache(((int)Alertes.Alerte_Prioritaire), Alertes.Id_Reference_Prioritaire, ref CouleurAlerte, true, p_rowTache.ID_TACHE);
				boolForcer = Alertes.Alerte_Forcee;
				AlerteVisibleTacheTerminee = Alertes.AlerteVisibleTacheTerminee;
				if ((Alertes.Alerte_Prioritaire == eNumero_Alerte.A151_SaisieCommentaire) && (Alertes.NbAlertesUtilisateur > 1))
				{
					sLibAlerte = _oBag.Local.GetText(0, "_#3497", "%1 alertes utilisateur", new string[]
					{
						Alertes.NbAlertesUtilisateur.ToString()
					});
					NbAlertes = Math.Max(1, NbAlertes - (Alertes.NbAlertesUtilisateur - 1));
				}
			}
			if (boolForcer)
			{
				p_tab_Node[NODE_LIB_ALERTE] = sLibAlerte;
				p_tab_Node[NODE_MAP_ALERTE] = CouleurAlerte;
				return;
			}
			if (NbAlertes == 0)
			{
				p_tab_Node[NODE_LIB_ALERTE] = "";
				p_tab_Node[NODE_MAP_ALERTE] = -1;
			}
			else if (NbAlertes == 1)
			{
				p_tab_Node[NODE_LIB_ALERTE] = sLibAlerte;
				p_tab_Node[NODE_MAP_ALERTE] = CouleurAlerte;
			}
			else
			{
				p_tab_Node[NODE_LIB_ALERTE] = sLibAlerte + " (+" + (NbAlertes - 1).ToString() + ")";
				p_tab_Node[NODE_MAP_ALERTE] = CouleurAlerte;
			}
			if (NbAlertes > 0 && p_rowTache.FLAG_TACHE_TERMINEE && !AlerteVisibleTacheTerminee)
			{
				p_tab_Node[NODE_MAP_ALERTE] = System.Drawing.Color.White.ToArgb();
			}
		}

		/// <summary>
		/// Rebuilds the node layer stack from the active display record. It sizes and places the
		/// base layers, removes earlier copies, and makes one colour layer per run of lines sharing
		/// an imposed colour zone. It then binds text fields and copies the first marker layer for
		/// each enabled marker. The earlier copies are removed first, so the method can be called
		/// again after a display change.
		/// </summary>
		protected void Xgantt_Configurer_Layers()
		{
			VcLayer oLayerTache = obj_gantt.LayerCollection.LayerByName("Tache");
			VcLayer oLayerAvan = obj_gantt.LayerCollection.LayerByName("Avancement");
			VcLayer oLayerVerrou = obj_gantt.LayerCollection.LayerByName("Verrou");
			VcLayer oLayerAlerte = obj_gantt.LayerCollection.LayerByName("Alerte");
			VcLayer[] oLayerMarqueur = new VcLayer[10];
			VcLayer[] oLayerCouleur = new VcLayer[5];
			VcLayer oLayerCommence = obj_gantt.LayerCollection.LayerByName("Commencer");
			VcLayer oLayerReglage = obj_gantt.LayerCollection.LayerByName("Reglage");
			VcLayer oLayerSelection = obj_gantt.LayerCollection.LayerByName("Selection");
			// Per text line, this counts how many lines its colour layer covers. A value of 0
			// means the line has no own layer: it was merged into an earlier one, or has no
			// imposed colour.
			int[] tabLayerMarqueur = new int[5];
			for (int i = 0; i <= 4; i++)
			{
				tabLayerMarqueur[i] = 0;
			}
			oLayerMarqueur[0] = obj_gantt.LayerCollection.LayerByName("Marqueur_1");
			string NomLayer = "Marqueur_1";
			int TailleTexte = _oFormStatus.AffichageActif.Enregistrement.TAILLE_TEXTE;
			int NbLignes = _oFormStatus.AffichageActif.Enregistrement.NB_LIGNE_PAR_TACHE;
			claAppgestionConfigMarqueur oConfigMarqueur = new claAppgestionConfigMarqueur(_oBag, _oPlanning);
			// The task bar spans all text lines. For example, TailleTexte 300 with 3 lines gives a
			// height of 900.
			oLayerTache.Height = TailleTexte * NbLignes;
			oLayerMarqueur[0].Height = TailleTexte;
			oLayerAlerte.Height = TailleTexte;
			// The full marker height is kept for the offset maths before the layer itself is
			// shrunk by 80.
			int HateurMarqueur = oLayerMarqueur[0].Height;
			oLayerMarqueur[0].Height -= 80;
			// Half of the whole stack height (lines, progress band and marker band). With 300, 3
			// lines and a progress height of 200, this is (900 + 200 + 300) / 2 = 700.
			int TailleLigneTotale = (int)Math.Round((TailleTexte * NbLignes + oLayerAvan.Height + HateurMarqueur) / 2.0);
			// Vertical centre of the first text line, measured from the centre of the stack. With
			// the numbers above, −700 + 500 + 150 = −50.
			int DebutY = (int)Math.Round((-TailleLigneTotale) + (oLayerAvan.Height + HateurMarqueur) + TailleTexte / 2.0);
			// Adds 200 for each line beyond three, and nothing for three or fewer. With 5 lines,
			// Supplement is 600 + 400 = 1000.
			int DiffSup = (NbLignes - 3) * 200;
			if (DiffSup < 0)
			{
				DiffSup = 0;
			}
			int Supplement = 600 + DiffSup;
			// Stacks the bands from the top: marker band, progress band, then the text lines. With
			// the numbers above, the task bar sits at −700 + 300 + 200 + 450 + 600 = 850.
			oLayerTache.VerticalOffset = (int)Math.Round((-TailleLigneTotale) + (HateurMarqueur) + oLayerAvan.Height + oLayerTache.Height / 2.0 + Supplement);
			oLayerMarqueur[0].VerticalOffset = (int)Math.Round((-TailleLigneTotale) + HateurMarqueur / 2.0 + Supplement + 40.0);
			oLayerAvan.VerticalOffset = (int)Math.Round((-TailleLigneTotale) + (HateurMarqueur) + oLayerAvan.Height / 2.0 + Supplement);
			oLayerVerrou.VerticalOffset = (int)Math.Round(oLayerMarqueur[0].VerticalOffset + oLayerAvan.Height * 1.3);
			oLayerAlerte.VerticalOffset = (DebutY) + (TailleTexte * (_oFormStatus.AffichageActif.Enregistrement.NUM_LIGNE_ALERTE - 1)) + Supplement;
			oLayerCommence.VerticalOffset = (int)Math.Round((-TailleLigneTotale) + (HateurMarqueur) + oLayerAvan.Height / 2.0 + Supplement);
			if (_oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_LAYER_REGLAGE)
			{
				oLayerReglage.Visible = true;
				oLayerReglage.VerticalOffset = (int)Math.Round(TailleLigneTotale + oLayerReglage.Height / 2.0 + Supplement);
			}
			else
			{
				oLayerReglage.Visible = false;
			}
			oLayerSelection.Height = oLayerTache.Height + HateurMarqueur - 80;
			oLayerSelection.Visible = true;
			oLayerSelection.VerticalOffset = (int)Math.Round((-TailleLigneTotale) + oLayerSelection.Height / 2.0 + Supplement + 60.0);
			if (_oFormStatus.AffichageActif.Enregistrement.FLAG_ACTIVE_COULEUR_DEGRADEE)
			{
				oLayerTache.Pattern = VcFillPattern.vcFillPatternHorizontalBrick;
			}
			else
			{
				oLayerTache.Pattern = VcFillPattern.vcFillPatternSolid;
			}
			// Iterates backwards because removing a layer shifts the indexes of those after it.
			// "Marqueur_1" is kept as the template, while "Marqueur_10" ends in "0" and is
			// removed.
			for (int i = obj_gantt.LayerCollection.Count - 1; i >= 0; i += -1)
			{
				string s = obj_gantt.LayerCollection.LayerByIndex((short)i).Name;
				if (s.StartsWith("Ligne_Couleur_"))
				{
					obj_gantt.LayerCollection.Remove(s);
				}
				else if (s.StartsWith("Marqueur_") && !s.EndsWith("1"))
				{
					obj_gantt.LayerCollection.Remove(s);
				}
			}
			// Trims the task layer to its single field 0. Colour layers copied below therefore
			// start with one field, before the next loop adds the remaining line fields to the
			// task layer.
			for (int i = oLayerTache.Format.FormatFieldCount - 1; i >= 1; i += -1)
			{
				oLayerTache.Format.RemoveFormatField((short)i);
			}
			int DernierLayerColoriable = -1;
			for (int i = 0, loopTo = NbLignes - 1; i <= loopTo; i++)
			{
				if (_oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(i + 1))
				{
					if (i == 0 || _oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(i + 1) != _oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(i) || !_oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(i))
					{
						oLayerCouleur[i] = obj_gantt.LayerCollection.Copy("Tache", "Ligne_Couleur_" + (i + 1).ToString());
						oLayerCouleur[i].BackgroundColorMapName = "Map Couleur";
						oLayerCouleur[i].BackgroundColorDataFieldIndex = 17 + i;
						oLayerCouleur[i].Height = TailleTexte;
						oLayerCouleur[i].VerticalOffset = (DebutY) + (TailleTexte * i) + Supplement;
						oLayerCouleur[i].Pattern = VcFillPattern.vcFillPatternSolid;
						oLayerCouleur[i].PutInOrderAfter("Tache");
						oLayerCouleur[i].FilterName = "Map_Ligne_" + (i + 1).ToString();
						DernierLayerColoriable = i;
						tabLayerMarqueur[i] = 1;
					}
					else if (_oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(i + 1) == _oFormStatus.AffichageActif.Enregistrement.get_ZONE_COULEUR_LAYER(i) && _oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(i))
					{
						oLayerCouleur[DernierLayerColoriable].Format.CopyFormatField(VcFormatFieldPosition.vcFormatFieldRowStart, (short)(oLayerCouleur[DernierLayerColoriable].Format.FormatFieldCount - 1));
						oLayerCouleur[DernierLayerColoriable].Height += TailleTexte;
						// Aliases the merged layer under this line's index, so later code indexing
						// by line number still finds a layer.
						oLayerCouleur[i] = oLayerCouleur[DernierLayerColoriable];
						tabLayerMarqueur[DernierLayerColoriable] = tabLayerMarqueur[DernierLayerColoriable] + 1;
						oLayerCouleur[DernierLayerColoriable].VerticalOffset = (DebutY) + (TailleTexte * DernierLayerColoriable) + Supplement;
						oLayerCouleur[DernierLayerColoriable].VerticalOffset = (int)Math.Round(oLayerCouleur[DernierLayerColoriable].VerticalOffset + (TailleTexte / 2.0) * (tabLayerMarqueur[DernierLayerColoriable] - 1));
						oLayerCouleur[i].PutInOrderAfter("Tache");
					}
				}
			}
			for (int i = 1, loopTo1 = NbLignes - 1; i <= loopTo1; i++)
			{
				oLayerTache.Format.CopyFormatField(VcFormatFieldPosition.vcFormatFieldRowStart, (short)(i - 1));
			}
			int LocationAlerte = 1;
			for (int i = 0, loopTo2 = NbLignes - 1; i <= loopTo2; i++)
			{
				LocationAlerte = 1;
				if (_oFormStatus.AffichageActif.Enregistrement.get_IMPOSE_COULEUR_LAYER(i + 1))
				{
					if (tabLayerMarqueur[i] > 0)
					{
						oLayerCouleur[i].Format.get_FormatField(0).TextDataFieldIndex = 11 + i;
						oLayerCouleur[i].Format.get_FormatField(0).Alignment = VcFormatFieldAlignment.vcFormatFieldAlignmentBottomRight;
					}
					else
					{
						for (int j = i - 1; j >= 0; j += -1)
						{
							if (tabLayerMarqueur[j] > 0)
							{
								oLayerCouleur[j].Format.get_FormatField((short)(LocationAlerte)).TextDataFieldIndex = 11 + i;
								oLayerCouleur[j].Format.get_FormatField((short)(LocationAlerte)).Alignment = VcFormatFieldAlignment.vcFormatFieldAlignmentBottomRight;
								break;
							}

							LocationAlerte += 1;
						}
					}
					// Places the alert layer in drawing order after the colour layer that covers
					// the alert line, so the alert is painted above that colour.
					if (_oFormStatus.AffichageActif.Enregistrement.NUM_LIGNE_ALERTE - 1 == i)
					{
						if (tabLayerMarqueur[i] == 0)
						{
							for (int j = i - 1; j >= 0; j += -1)
							{
								if (tabLayerMarqueur[j] > 0)
								{
									oLayerAlerte.PutInOrderAfter(oLayerCouleur[j].Name);
									break;
								}
							}
						}
						else
						{
							oLayerAlerte.PutInOrderAfter(oLayerCouleur[i].Name);
						}
					}
				}
				// The task layer always carries every line's text, whether or not the line is
				// coloured.
				oLayerTache.Format.get_FormatField((short)i).TextDataFieldIndex = 11 + i;
				oLayerTache.Format.get_FormatField((short)i).Alignment = VcFormatFieldAlignment.vcFormatFieldAlignmentBottomRight;
			}
			oLayerAvan.Visible = _oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_JAUGE;
			oLayerVerrou.Visible = _oFormStatus.AffichageActif.Enregistrement.FLAG_AFFICHE_VERROU;
			oLayerAlerte.Visible = true;
			oLayerAlerte.Visible = _oFormStatus.AffichageAlerte;
			oLayerMarqueur[0].Visible = false;
			// Markers 1–5 qualify whenever they are loaded, active and enabled in the display.
			// Markers 6–10 also need their line, i − 5, to exist: with 3 lines, 9 and 10 are
			// skipped.
			for (int i = 1; i <= 10; i++)
			{
				if (oConfigMarqueur.Charger(i) && oConfigMarqueur.EstActif() && _oFormStatus.AffichageActif.Enregistrement.get_AFFICHE_MARQUEUR(Conversions.ToShort(i)))
				{
					int NumMarqueur = i - 1;
					if (i < 6 || i - 5 <= NbLignes)
					{
						if (NumMarqueur == 0)
						{
							oLayerMarqueur[0].Visible = true;
						}
						else
						{
							oLayerMarqueur[NumMarqueur] = obj_gantt.LayerCollection.Copy(NomLayer, "Marqueur_" + i.ToString());
							// Each marker has its own colour and pattern slots. For example,
							// marker 2 uses 35 and 45.
							oLayerMarqueur[NumMarqueur].BackgroundColorDataFieldIndex = 34 + NumMarqueur;
							oLayerMarqueur[NumMarqueur].PatternDataFieldIndex = 44 + NumMarqueur;
							if (NumMarqueur < 5)
							{
								// Markers 2–5 share the marker band of marker 1, each with its own
								// start slot from 27 to 30.
								oLayerMarqueur[NumMarqueur].VerticalOffset = oLayerMarqueur[0].VerticalOffset;
								oLayerMarqueur[NumMarqueur].StartDataFieldIndex = 27 + NumMarqueur - 1;
							}
							else
							{
								// Markers 6–10 are drawn at the top edge of text line NumMarqueur
								// − 5. All of them share start slot 31 and duration slot 33.
								oLayerMarqueur[NumMarqueur].Shape = VcLayerShape.vcLayerShapeRectangleTop;
								oLayerMarqueur[NumMarqueur].VerticalOffset = (DebutY) + (TailleTexte * (NumMarqueur - 5)) + Supplement - 1;
								oLayerMarqueur[NumMarqueur].StartDataFieldIndex = 31;
								oLayerMarqueur[NumMarqueur].DurationDataFieldIndex = 33;
							}
							oLayerMarqueur[NumMarqueur].FilterName = "Marqueur" + i.ToString();
							oLayerMarqueur[NumMarqueur].Visible = true;
						}
					}
				}
				// Unloads the marker configuration on every iteration, including when Charger
				// failed.
				oConfigMarqueur.Decharger();
			}
		}

		/// <summary>
		/// Applies a new planning range only when both dates lie strictly between XGANTT_DATE_NULLE
		/// and XGANTT_DATE_MAX. Otherwise it changes nothing. The non-short-circuit | evaluates all
		/// four comparisons.
		/// </summary>
		protected void Xgantt_Changer_Dates_Planning(DateTime p_DateDebut, DateTime p_DateFin)
		{
			if (!((p_DateDebut <= claGlobalInfo.XGANTT_DATE_NULLE) | (p_DateDebut >= claGlobalInfo.XGANTT_DATE_MAX) | (p_DateFin <= claGlobalInfo.XGANTT_DATE_NULLE) | (p_DateFin >= claGlobalInfo.XGANTT_DATE_MAX)))
			{
				// Both dates pass through the daylight-saving check before they are stored in the
				// form status and on the time scale.
				p_DateDebut = claAppChronoDP.HeureEte_ValideDate(p_DateDebut);
				p_DateFin = claAppChronoDP.HeureEte_ValideDate(p_DateFin);
				_oFormStatus.DateDebutPlanning = p_DateDebut;
				_oFormStatus.DateFinPlanning = p_DateFin;
				obj_gantt.TimeScaleStart = p_DateDebut;
				obj_gantt.TimeScaleEnd = p_DateFin;
				obj_gantt.TimeScaleStart = p_DateDebut;
			}
		}
	}
}
