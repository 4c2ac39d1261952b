using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
	public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
	{
		//==========================================================================
		public delegate void ClickGanttEventHandler(ref object sender, System.EventArgs e);
		//==========================================================================

		//==========================================================================
		public delegate void setGanttEnable(bool p_blnEnable);
		//==========================================================================
		//==========================================================================
		public delegate void setGanttUpdate();
		//==========================================================================

		//==========================================================================
		public delegate void setGanttSuspendUpdate(bool p_blnSuspend);
		//==========================================================================

		//==========================================================================
		public delegate NETRONIC.XGantt.VcGantt delGantt();
		//==========================================================================

		protected bool _blnFormulaire_Geler;
		private bool _blnAnnulerDeplacement;

		//==========================================================================
		public delegate void Selection_Tache_UniqueEventHandler(System.EventArgs e);
		//==========================================================================

		//==========================================================================
		public delegate void Selection_Aucune_TacheEventHandler(System.EventArgs e);
		//==========================================================================

		//==========================================================================
		public delegate void Selection_Tache_MultiplesEventHandler(System.EventArgs e);
		//==========================================================================

		private void frmGanttXGantt_ClickGantt(ref object sender, EventArgs e)
		{
			Gantt.Enabled = true;
			Gantt.Focus();
			pic_logo.BringToFront();
		}

		private void frmGanttXGantt_MouseWheel(object sender, MouseEventArgs e)
		{
			Mouse_Wheel(e);
		}

		private void pop_Tache_Alertes_Acquitter_Click(object sender, EventArgs e)
		{
			bool l_blnAcquitter = true;
			Action_Acquitter_Alertes_Selection(false, ref l_blnAcquitter);
		}

		private void pop_Tache_Alertes_AcquitterPerm_Click(object sender, EventArgs e)
		{
			bool l_blnAcquitter = true;
			Action_Acquitter_Alertes_Selection(true, ref l_blnAcquitter);
		}

		private void pop_Tache_Alertes_Reactiver_Click(object sender, EventArgs e)
		{
			bool l_blnAcquitter = false;
			Action_Acquitter_Alertes_Selection(false, ref l_blnAcquitter);
		}

		private void pop_Tache_Position_Declarer_Click(object sender, EventArgs e)
		{
			Action_Positionner_Date_Debut_Declaree();
		}

		private void pop_Tache_Regrouper_Amont_Click(object sender, EventArgs e)
		{
			Action_Nodes_Regrouper_Gamme_Tache(0);
		}

		private void pop_Tache_Regrouper_Tout_Click(object sender, EventArgs e)
		{
			Action_Nodes_Regrouper_Gamme_Tache(1);
		}

		private void pop_Tache_Regrouper_Aval_Click(object sender, EventArgs e)
		{
			Action_Nodes_Regrouper_Gamme_Tache(2);
		}

		private void pop_Tache_Regrouper_Selection_Click(object sender, EventArgs e)
		{
			Action_Nodes_Regrouper_Selection();
		}
		private void obj_gantt_VcComponentScrolling(object sender, NETRONIC.XGantt.VcComponentScrollingEventArgs e)
		{
			if ((int)ModifierKeys == (int)Keys.Alt || ModifierKeys == Keys.Control)
				e.ReturnStatus = NETRONIC.XGantt.VcReturnStatus.vcRetStatFalse;
		}

		private void pop_Tache_Planifier_Gamme_Click(object sender, EventArgs e)
		{
			Action_Nodes_Bascule_APlanifier_Gamme(false, true);
		}

		private void pop_Tache_Non_Planifier_Gamme_Click(object sender, EventArgs e)
		{
			Action_Nodes_Bascule_APlanifier_Gamme(true, true);
		}

		private void obj_gantt_MouseUp(object sender, MouseEventArgs e)
		{
			object oTest = null;
			NETRONIC.XGantt.VcObjectType objType = default;
			claAppGestionTache l_oTache = null;
			claAppGestionTache l_oTacheExtremite = null;
			DateTime l_dteFin = DateTime.MinValue;
			string l_strCodRes = string.Empty;

			_blnAnnulerDeplacement = false;
			if ((int)ModifierKeys == (int)Keys.Control)
			{
				_controlKeyPressed = true;
				Gantt.IdentifyObjectAt(e.X, e.Y, ref oTest, ref objType);
			}
			else if (ModifierKeys == Keys.Shift)
			{
				NETRONIC.XGantt.VcNode l_Node;
				Gantt.IdentifyObjectAt(e.X, e.Y, ref oTest, ref objType);
				if (oTest is not null)
				{
					if (oTest.GetType() == typeof(NETRONIC.XGantt.VcNode))
					{
						l_Node = (NETRONIC.XGantt.VcNode)oTest;
						if (_NodeColMarked.Count == 1)
						{
							Xgantt_Selection_Shift(ref _NodeCurr, ref l_Node);
						}

						else
						{
							foreach (NETRONIC.XGantt.VcNode l_TacheRef in _NodeColMarked)
							{
								if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(l_TacheRef.ID), ref l_oTache, true))
								{
									if (Operators.CompareString(l_strCodRes, string.Empty, true) != 0)
									{
										if (Operators.CompareString(l_oTache.Code_Ressource, l_strCodRes, true) != 0)
										{
											// ERREUR !
											l_oTacheExtremite = null;
											break;
										}
									}
									else
									{
										l_strCodRes = l_oTache.Code_Ressource;
									}

									if ((DateTime.Compare(l_dteFin, l_oTache.Date_Fin_Tache) < 0))
									{
										l_dteFin = l_oTache.Date_Fin_Tache;
										l_oTacheExtremite = l_oTache;
									}
								}
							}

							// Prendre la tache avec la date de fin la plus éloignée
							if (l_oTacheExtremite is not null)
							{
								NETRONIC.XGantt.VcNode l_NodeExtremite = Gantt.GetNodeByID(l_oTacheExtremite.Identifiant);
								Xgantt_Selection_Shift(ref l_NodeExtremite, ref l_Node);
							}
						}

						_blnSelectionShift = true;
					}
				}
			}
			else
			{
				Gantt.IdentifyObjectAt(e.X, e.Y, ref oTest, ref objType);
			}

			if (oTest is not null)
			{
				if (oTest.GetType() == typeof(NETRONIC.XGantt.VcNode))
				{
				}

				else if (oTest.GetType() == typeof(NETRONIC.XGantt.VcGroup))
				{
					if (((NETRONIC.XGantt.VcGroup)oTest).GroupingLevel == 0)
						_blnAnnulerDeplacement = true;
				}
			}

			obj_gantt.Focus();
			_blnMousedown = false;
		}

		private void Xgantt_Selection_Shift(ref NETRONIC.XGantt.VcNode p_nodeStart, ref NETRONIC.XGantt.VcNode p_nodeDest)
		{
			string l_strCheminSequence = string.Empty;
			string l_strIcoSequence = string.Empty;
			bool l_blnGelerFormulaire = false;

			claAppGestionTache l_oTache1 = null;
			claAppGestionTache l_oTache2 = null;
			List<claAppGestionTache> l_oCol = null;

			if (p_nodeStart is null | p_nodeDest is null)
				return;

			if (!_blnFormulaire_Geler)
			{
				Formulaire_Geler_Application(true);
				l_blnGelerFormulaire = true;
			}

			try
			{
				DateTime l_dteDateD;
				DateTime l_dteDateF;
				if (_NodeColMarked.Count > 1)
				{
					// incompatibilité machine
					string l_strCodRes = string.Empty;
					foreach (NETRONIC.XGantt.VcNode l_TacheRef in _NodeColMarked)
					{
						if (claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(l_TacheRef.ID), ref l_oTache1, true))
						{
							if (Operators.CompareString(l_strCodRes, string.Empty, true) != 0)
							{
								if (Operators.CompareString(l_oTache1.Code_Ressource, l_strCodRes, true) != 0)
									return;
							}
							else
							{
								l_strCodRes = l_oTache1.Code_Ressource;
							}
						}
					}
				}

				var argobj = p_nodeStart.get_DataField(9);
				if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(argobj, p_nodeDest.get_DataField(9), true))))
					return;

				if (!claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(p_nodeStart.ID), ref l_oTache1, true))
					return;
				if (!claAppGestionTache.Factory(ref _oPlanning, Conversions.ToLong(p_nodeDest.ID), ref l_oTache2, true))
					return;

				l_dteDateD = l_oTache1.Date_Debut_Tache;
				l_dteDateF = l_oTache2.Date_Debut_Tache;

				if (DateTime.Compare(l_dteDateD, l_dteDateF) > 0)
				{
					DateTime dtTmp = l_dteDateD;
					l_dteDateD = l_dteDateF;
					l_dteDateF = dtTmp;
				}

				l_oCol = claAppGestionTache.Select(ref _oPlanning, l_oTache1.Ressource.Code_Ressource, l_oTache1.A_Planifier, l_dteDateD, l_dteDateF);
				foreach (claAppGestionTache l_oT in l_oCol)
				{
					long l_lngIdentifiant = l_oT.Identifiant;
					Marquer_Noeud(ref l_lngIdentifiant, true);
				}

				List<long> l_lstTaches;
				if (_blnAfficheLienMultiple)
				{
					l_lstTaches = GetListeTacheSelectionnee();
					Liens_Afficher_Connexes_Taches(ref l_lstTaches);
				}
				else
					Liens_Afficher_Connexes_Tache(p_nodeDest);
				if (Selection_Tache_MultiplesEvent is not null)
					Selection_Tache_MultiplesEvent(EventArgs.Empty);

				if (_frmRessource is not null && !_frmRessource.IsDisposed)
				{
					l_lstTaches = GetListeTacheSelectionnee();
					_frmRessource.Changement_Selection(ref l_lstTaches);
				}
			}
			catch (Exception ex)
			{
			}
			finally
			{
				if (l_blnGelerFormulaire)
					Formulaire_Geler_Application(false);
			}
		}

		private void pop_Diagramme_Echelle_1_Click(object sender, EventArgs e)
		{
			Action_Changer_EchelleTemps(1);
		}

		private void pop_Diagramme_Echelle_2_Click(object sender, EventArgs e)
		{
			Action_Changer_EchelleTemps(2);
		}

		private void pop_Diagramme_Echelle_3_Click(object sender, EventArgs e)
		{
			Action_Changer_EchelleTemps(3);
		}

		private void pop_Diagramme_Echelle_4_Click(object sender, EventArgs e)
		{
			Action_Changer_EchelleTemps(4);
		}

		private void pop_Diagramme_Echelle_5_Click(object sender, EventArgs e)
		{
			Action_Changer_EchelleTemps(5);
		}

		private void frmGanttXGantt_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
		}

		private void obj_gantt_DragEnter(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
		}

		private void obj_gantt_VcDragOver(object sender, NETRONIC.XGantt.VcDragEventArgs e)
		{
			e.Effect = DragDropEffects.None;
		}

		private void obj_gantt_MouseMove(object sender, MouseEventArgs e)
		{
			if (_blnMousedown)
			{
				if ((DateTime.Compare(_dteDateDebutDrag, DateTime.MinValue) == 0))
				{
					_dteDateDebutDrag = GetDateGauche();
				}
			}
		}
		private async Task<long> GetDureeTacheSelectionnee()
		{
			long plngResult = default;
			plngResult = await f_GetDuree_ListeTacheSelectionnee();
			return plngResult;
		}

		private async Task<long> f_GetDuree_ListeTacheSelectionnee()
		{
			long l_lngDuree = 0L;
			claAppGestionTache l_oTache = null;
			foreach (long l_lngIDTache in GetListeTacheSelectionnee())
			{
				if (claAppGestionTache.Factory(ref _oPlanning, l_lngIDTache, ref l_oTache, true))
					l_lngDuree += l_oTache.Duree_Tache;
			}
			return l_lngDuree;
		}
	}
}
