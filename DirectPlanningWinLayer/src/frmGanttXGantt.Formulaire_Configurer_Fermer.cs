/*
 * Turns Gantt chart nodes into task objects and back, handles mouse and click input on the chart,
 * and runs the form's load and close sequences. When a node is created, f_Configurer_NouvelleTache
 * copies the node's data fields into a task object and may first duplicate the task from the id in
 * field 54. It then assigns resource, start date and duration, and snaps the start to a half hour.
 * f_Noueud_Maj goes the other way, writing a task row's dates, duration, progress and calendar
 * into node fields. Formulaire_Configurer keeps the chart hidden, freezes the application or
 * suspends the chart, switches display mode, ends chart loading and restores the time scale before
 * setting _Formulaire_Charge. Formulaire_Fermer detaches handlers, empties and nulls the shared
 * collections, resets and disposes the chart and then closes the form, so obj_gantt is null
 * afterwards.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using dsRessource0 = DirectPlanning.DPAppData.dsRessource0;
using cla1ID = CalreVo.DirectPlanningKernel.cla1ID;
using claAppGestionRessource = DirectPlanning.DPAppData.claAppGestionRessource;
using dsGamme0 = DirectPlanning.DPAppData.dsGamme0;
using claAppGestionOperation = DirectPlanning.DPAppData.claAppGestionOperation;
using claAppGestionArticle = DirectPlanning.DPAppData.claAppGestionArticle;
using resumer_adaptation_new = CalreVo.DirectPlanningKernel.resumer_adaptation_new;
using dsBesoinComposant = DirectPlanning.DPAppData.dsBesoinComposant;
using claIndusBesoinComposants = CalreVo.DirectPlanningKernel.claIndusBesoinComposants;
using claAppGestionPlanning = DirectPlanning.DPAppData.claAppGestionPlanning;
using claAppGestionOrdrePostTache = DirectPlanning.DPAppData.claAppGestionOrdrePostTache;
using claAppGestionOrdre = DirectPlanning.DPAppData.claAppGestionOrdre;
using dsGroupeRessource0 = DirectPlanning.DPAppData.dsGroupeRessource0;
using dsOperation0 = DirectPlanning.DPAppData.dsOperation0;
using dsGamme1 = DirectPlanning.DPAppData.dsGamme1;
using dsTache1 = DirectPlanning.DPAppData.dsTache1;
using claAppGestionGamme = DirectPlanning.DPAppData.claAppGestionGamme;
using cla1ENumerique = CalreVo.DirectPlanningKernel.cla1ENumerique;
using claXnode = CalreVo.DirectPlanningKernel.claXnode;
using SousOperationCollection = CalreVo.DirectPlanningKernel.SousOperationCollection;
using SousOperations = CalreVo.DirectPlanningKernel.SousOperations;
using modGlobal = CalreVo.DirectPlanningKernel.modGlobal;
using claConsole = CalreVo.DirectPlanningKernel.claConsole;
using dsOrdre = CalreVo.DirectPlanningKernel.dsOrdre;
using NETRONIC.XGantt;
using XGantt = NETRONIC.XGantt;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning.WinLayer.My;
using claAppGestionStock = DirectPlanning.DPAppData.claAppGestionStock;
using dsGamme = CalreVo.Orso.dsGamme;
using dsEvo = DirectPlanning.DPAppData.dsEvo;
using claTache = CalreVo.DirectPlanningKernel.claTache;
using claReference = CalreVo.DirectPlanningKernel.claReference;
using modMain = DirectPlanning.WinLayer.My.modMain;
using claEvidence = CalreVo.DirectPlanningKernel.claEvidence;
using claGammePlannifier = CalreVo.DirectPlanningKernel.claGammePlannifier;
using claAppMachine = DirectPlanning.DPAppData.claAppMachine;
using dsApplication0 = DirectPlanning.DPAppData.dsApplication0;
using claCalendrier = CalreVo.DirectPlanningKernel.claCalendrier;
using claCalendrierCollection = CalreVo.DirectPlanningKernel.claCalendrierCollection;
using claWinBag = DirectPlanning.WinLayer.claWinBag;
using claAppPlanning = DirectPlanning.DPAppData.claAppPlanning;
using IConstantes = CalreVo.Evolutions.IConstantes;
using claEvo = DirectPlanning.DPAppData.claEvo;
using claApp = DirectPlanning.DPAppData.claApp;
using claReferenceCollection = CalreVo.DirectPlanningKernel.claReferenceCollection;
using claAppTracePlanificationCollection = CalreVo.DirectPlanningKernel.claAppTracePlanificationCollection;
using claAppTracePlanification = CalreVo.DirectPlanningKernel.claAppTracePlanification;
using claDecalage = CalreVo.DirectPlanningKernel.claDecalage;
using claEvolution = CalreVo.Evolutions.claEvolution;
using dsEvolutions = CalreVo.Evolutions.dsEvolutions;
using claAppGestionOrdreMarqueur = DirectPlanning.DPAppData.claAppGestionOrdreMarqueur;
using claAppIndusControleurCalage = CalreVo.DirectPlanningKernel.claAppIndusControleurCalage;
using claAppDPMatiereCollection = CalreVo.DirectPlanningKernel.claAppDPMatiereCollection;
using claAppGestionLienOperation = DirectPlanning.DPAppData.claAppGestionLienOperation;
using eModeShowLink = NETRONIC.XGantt.eModeShowLink;
using claWinAPI = DirectPlanning.WinLayer.claWinAPI;
using claAppIndus = CalreVo.DirectPlanningKernel.claAppIndus;
using claMakeException = CalreVo.DirectPlanningKernel.claMakeException;
using claWinBoite = DirectPlanning.WinLayer.claWinBoite;
using claAppHistoChangePlanning = CalreVo.DirectPlanningKernel.claAppHistoChangePlanning;
using claAppGestionCalendrier = DirectPlanning.DPAppData.claAppGestionCalendrier;
using claAppProd = CalreVo.DirectPlanningKernel.claAppProd;
using dsCalendrierModele = DirectPlanning.DPAppData.dsCalendrierModele;
using dsJourTravail = DirectPlanning.DPAppData.dsJourTravail;
using claIndusPlanification = CalreVo.DirectPlanningKernel.claIndusPlanification;
using claPlanning = CalreVo.DirectPlanningKernel.claPlanning;
using claAppCalendrierModele = DirectPlanning.DPAppData.claAppCalendrierModele;
using claAppCalendrierModeleCollection = DirectPlanning.DPAppData.claAppCalendrierModeleCollection;
using claAppColorCellule = CalreVo.DirectPlanningKernel.claAppColorCellule;
using claAppColorCelluleCollection = CalreVo.DirectPlanningKernel.claAppColorCelluleCollection;
using claAppDonneeCollection = CalreVo.DirectPlanningKernel.claAppDonneeCollection;
using claAppDonneeTri = CalreVo.DirectPlanningKernel.claAppDonneeTri;
using claAppIndusModeCalage = CalreVo.DirectPlanningKernel.claAppIndusModeCalage;
using claAppOrdo = CalreVo.DirectPlanningKernel.claAppOrdo;
using claAppOrdoLink = CalreVo.DirectPlanningKernel.claAppOrdoLink;
using claAppOrdoOperation = CalreVo.DirectPlanningKernel.claAppOrdoOperation;
using claAppOrdoOperationCollection = CalreVo.DirectPlanningKernel.claAppOrdoOperationCollection;
using claAppOrdoRessource = CalreVo.DirectPlanningKernel.claAppOrdoRessource;
using claAppOrdoRuleLink = CalreVo.DirectPlanningKernel.claAppOrdoRuleLink;
using claAppPrevisionCollection = CalreVo.DirectPlanningKernel.claAppPrevisionCollection;
using claAppProdAffRes = CalreVo.DirectPlanningKernel.claAppProdAffRes;
using claAppProdColl = CalreVo.DirectPlanningKernel.claAppProdColl;
using claAppProdConstructException = CalreVo.DirectPlanningKernel.claAppProdConstructException;
using claAppProdTimeUnit = CalreVo.DirectPlanningKernel.claAppProdTimeUnit;
using claAppProdTimeUnitCollection = CalreVo.DirectPlanningKernel.claAppProdTimeUnitCollection;
using claAppStockCollection = CalreVo.DirectPlanningKernel.claAppStockCollection;
using claAxeSpeMatiere = CalreVo.DirectPlanningKernel.claAxeSpeMatiere;
using claCle = CalreVo.DirectPlanningKernel.claCle;
using claGroupeParameter = CalreVo.DirectPlanningKernel.claGroupeParameter;
using claGroupeParameterCollection = CalreVo.DirectPlanningKernel.claGroupeParameterCollection;
using claIndusPrecedence = CalreVo.DirectPlanningKernel.claIndusPrecedence;
using claIndusRelation = CalreVo.DirectPlanningKernel.claIndusRelation;
using claMarqueur = CalreVo.DirectPlanningKernel.claMarqueur;
using claMatiere = CalreVo.DirectPlanningKernel.claMatiere;
using claMatiereMatcher = CalreVo.DirectPlanningKernel.claMatiereMatcher;
using claMatiereMatcherCollection = CalreVo.DirectPlanningKernel.claMatiereMatcherCollection;
using claPrevisionC = CalreVo.DirectPlanningKernel.claPrevisionC;
using claPrevisionCollection = CalreVo.DirectPlanningKernel.claPrevisionCollection;
using claRessourceDisponibiliteHM = CalreVo.DirectPlanningKernel.claRessourceDisponibiliteHM;
using claStock = CalreVo.DirectPlanningKernel.claStock;
using cla1EBoolean = CalreVo.DirectPlanningKernel.cla1EBoolean;
using claException = CalreVo.Kernel.claException;
using claWin32 = DirectPlanning.WinLayer.claWin32;
using cla1EDate = CalreVo.DirectPlanningKernel.cla1EDate;
using cla1EMonetaire = CalreVo.DirectPlanningKernel.cla1EMonetaire;
using cla1EPourcentage = CalreVo.DirectPlanningKernel.cla1EPourcentage;
using claCalendrierHorloge = CalreVo.DirectPlanningKernel.claCalendrierHorloge;
using claCalendrierJour = CalreVo.DirectPlanningKernel.claCalendrierJour;
using claCalendrierSemaine = CalreVo.DirectPlanningKernel.claCalendrierSemaine;
using claDate = CalreVo.DirectPlanningKernel.claDate;
using claDateCollection = CalreVo.DirectPlanningKernel.claDateCollection;
using claDemandes = CalreVo.DirectPlanningKernel.claDemandes;
using claDemandesAchat = CalreVo.DirectPlanningKernel.claDemandesAchat;
using claGammeCollection = CalreVo.DirectPlanningKernel.claGammeCollection;
using claIndusGamme = CalreVo.DirectPlanningKernel.claIndusGamme;
using claIndusMach = CalreVo.DirectPlanningKernel.claIndusMach;
using claIndusTache = CalreVo.DirectPlanningKernel.claIndusTache;
using claIndusTaches = CalreVo.DirectPlanningKernel.claIndusTaches;
using claJourFerieCollection = CalreVo.DirectPlanningKernel.claJourFerieCollection;
using claLienTaches = CalreVo.DirectPlanningKernel.claLienTaches;
using claOperateursCollection = CalreVo.DirectPlanningKernel.claOperateursCollection;
using claPeriodes = CalreVo.DirectPlanningKernel.claPeriodes;
using claPeriodesCollection = CalreVo.DirectPlanningKernel.claPeriodesCollection;
using claRecapCharge = CalreVo.DirectPlanningKernel.claRecapCharge;
using claRecapCharges = CalreVo.DirectPlanningKernel.claRecapCharges;
using claRecapResultat = CalreVo.DirectPlanningKernel.claRecapResultat;
using claRecapTrace = CalreVo.DirectPlanningKernel.claRecapTrace;
using claStocks0 = CalreVo.DirectPlanningKernel.claStocks0;
using claStocksArticles = CalreVo.DirectPlanningKernel.claStocksArticles;
using claTraces = CalreVo.DirectPlanningKernel.claTraces;
using claUniteGestionnaire = CalreVo.DirectPlanningKernel.claUniteGestionnaire;
using cTimeOut = CalreVo.DirectPlanningKernel.cTimeOut;
using Operators = Microsoft.VisualBasic.CompilerServices.Operators;
using Conversions = Microsoft.VisualBasic.CompilerServices.Conversions;
using claAppIndusCurrentInputSender = CalreVo.DirectPlanningKernel.claAppIndusCurrentInputSender;
using claAppRessource = CalreVo.DirectPlanningKernel.claAppRessource;
using claAppIndusControleurCalageCollection = CalreVo.DirectPlanningKernel.claAppIndusControleurCalageCollection;
using claAppBufferTime = CalreVo.DirectPlanningKernel.claAppBufferTime;
using claAppIndusTacheCollection = CalreVo.DirectPlanningKernel.claAppIndusTacheCollection;
using claAppTracePrix = CalreVo.DirectPlanningKernel.claAppTracePrix;
using claAppTracePrixCollection = CalreVo.DirectPlanningKernel.claAppTracePrixCollection;
using claColorCaseCases = CalreVo.DirectPlanningKernel.claColorCaseCases;
using claColorCaseColonnes = CalreVo.DirectPlanningKernel.claColorCaseColonnes;
using claDecalageCollection = CalreVo.DirectPlanningKernel.claDecalageCollection;
using claDemandesCollection = CalreVo.DirectPlanningKernel.claDemandesCollection;
using claIndusTachesCollection = CalreVo.DirectPlanningKernel.claIndusTachesCollection;
using claLienTachesCollection = CalreVo.DirectPlanningKernel.claLienTachesCollection;
using claMatiereCollection = CalreVo.DirectPlanningKernel.claMatiereCollection;
using claPeriode = CalreVo.DirectPlanningKernel.claPeriode;
using claRecapResultatCollection = CalreVo.DirectPlanningKernel.claRecapResultatCollection;
using claStocksCollection = CalreVo.DirectPlanningKernel.claStocksCollection;
using claStocksDemandesSorted = CalreVo.DirectPlanningKernel.claStocksDemandesSorted;
using claStocksGestionCalageOrCollection = CalreVo.DirectPlanningKernel.claStocksGestionCalageOrCollection;
using cla1ERonde = CalreVo.DirectPlanningKernel.cla1ERonde;
using claDemande = CalreVo.DirectPlanningKernel.claDemande;
using claDemandeConso = CalreVo.DirectPlanningKernel.claDemandeConso;
using claDemandeInfo = CalreVo.DirectPlanningKernel.claDemandeInfo;
using claDemandePeriode = CalreVo.DirectPlanningKernel.claDemandePeriode;
using claGamme = CalreVo.DirectPlanningKernel.claGamme;
using claGammeGestionnaire = CalreVo.DirectPlanningKernel.claGammeGestionnaire;
using claGestionStocksPrecalcules = CalreVo.DirectPlanningKernel.claGestionStocksPrecalcules;
using claIndusMachine = CalreVo.DirectPlanningKernel.claIndusMachine;
using claPeriodesGestionnaire = CalreVo.DirectPlanningKernel.claPeriodesGestionnaire;
using claPeriodeStock = CalreVo.DirectPlanningKernel.claPeriodeStock;
using claStocksGestionStock = CalreVo.DirectPlanningKernel.claStocksGestionStock;
using claStocksKElement = CalreVo.DirectPlanningKernel.claStocksKElement;


namespace DirectPlanning.WinLayer
{
	public partial class frmGanttXGantt : frmMDIRoot
	{

		/// <summary>
		/// Fills p_Tache from the fields of p_Node and returns false only when field 9 names no
		/// resource record; every other path returns true. By the time of that early return, the
		/// task ID and node field 54 have already been written.
		/// </summary>
		private bool f_Configurer_NouvelleTache(ref XGantt.VcNode p_Node, ref claAppGestionTache p_Tache)
		{
			// Set when the task was rebuilt by duplication. In that case the resource change and
			// the " [*]" check below are skipped, and only the start date is taken from the node.
			bool flag = false;
			// Duplication needs field 54 to be non-empty and different from field 0; the true
			// argument asks for a text comparison. Example: field 0 = 120 and field 54 = 87
			// rebuild the task from 87, while field 54 = "" or 120 leaves it alone.
			if (Operators.ConditionalCompareObjectNotEqual(p_Node.get_DataField(54), "", true) && Operators.ConditionalCompareObjectNotEqual(p_Node.get_DataField(0), p_Node.get_DataField(54), true))
			{
			{
					// The current task is cancelled and unloaded before Dupliquer builds it from
					// the id held in field 54.
					p_Tache.Annuler();
					p_Tache.Decharger();
					p_Tache.Dupliquer(RuntimeHelpers.GetObjectValue(p_Node.get_DataField(54)));
					flag = true;
				}
			}
			// Automatic identifier handling is switched off before the ID is forced to field 0.
			// Conversions.ToInteger throws if field 0 does not convert to a number.
			p_Tache.GestionAutomatiqueIndentifiant = false;
			p_Tache.Enregistrement.ID_TACHE = Conversions.ToInteger(p_Node.get_DataField(0));
			// Writing the ID back makes fields 0 and 54 equal, so a later call on the same node
			// does not duplicate the task again.
			p_Node.set_DataField(54, p_Tache.Enregistrement.ID_TACHE);
			// The resource is found from the text of field 9; a null record ends the method with
			// false.
			dsRessource0.RESSOURCERow ressource = claAppGestionRessource.getRecord(ref _oPlanning, Conversions.ToString(p_Node.get_DataField(9)));
			if (ressource == null) 
                return false;
			if (flag == false)
			{
				// Strings.InStr returns a 1-based position, or 0 when the text is absent. With
				// CompareMethod.Binary the " [*]" search is case-sensitive, and a match marks the
				// task as not to be planned.
				if (Strings.InStr(Conversions.ToString(p_Node.get_DataField(9)), " [*]", CompareMethod.Binary) > 0)
				{
					p_Tache.Non_Planifier();
				}
				string idRessource = ressource.COD_RESSOURCE;
				// The code passed on is the one from the looked-up record, not the raw text of
				// field 9.
				p_Tache.ChangeCodeRessource(idRessource, true, DialogResult.No, true);
				// When field 2 is DBNull, Date_Debut_Tache keeps whatever value the task already
				// had.
				if ( ! Information.IsDBNull(RuntimeHelpers.GetObjectValue(p_Node.get_DataField(2))))
				{
					if (Conversions.ToDate(p_Node.get_DataField(2)).Year < new DateTime(599265216000000000).Year)
					{
						p_Tache.Date_Debut_Tache = Conversions.ToDate(p_Node.get_DataField(2));

                    }
					else
					{
                        p_Tache.Date_Debut_Tache = Conversions.ToDate(p_Node.get_DataField(2));
					}
				}
			}
			else
			{
				// For a duplicated task only the start date is copied, and the resource stays as
				// Dupliquer left it.
				if ( ! Information.IsDBNull(RuntimeHelpers.GetObjectValue(p_Node.get_DataField(2))))
				{
					if (Conversions.ToDate(p_Node.get_DataField(2)).Year < new DateTime(599265216000000000).Year)
					{
						p_Tache.Date_Debut_Tache = Conversions.ToDate(p_Node.get_DataField(2));
					}
					else
					{
                        p_Tache.Date_Debut_Tache = Conversions.ToDate(p_Node.get_DataField(2));
					}
				}
			}
			// For a CellulaireMultiposte planning the duration is not set and the start minute is
			// not snapped.
			if ((_oPlanning.Type_Planning == eTypePlanning.CellulaireMultiposte) == false)
			{
				// Duration comes from field 3 if it is non-blank, otherwise from field 4 if that
				// is non-null and non-blank, otherwise 0. A DBNull field 3 instead takes the
				// registry default. Examples: field 3 = "" with field 4 = "45" gives 45; field 3 =
				// "" with field 4 null gives 0; field 3 null gives the registry value.
				if ( ! Information.IsDBNull(RuntimeHelpers.GetObjectValue(p_Node.get_DataField(3))))
				{
					if (Strings.Trim(Conversions.ToString(p_Node.get_DataField(3))).Length > 0)
					{
						p_Tache.Duree_Passage_Prevue = Conversions.ToInteger(p_Node.get_DataField(3));
					}
					else
					{
						if ( ! Information.IsDBNull(RuntimeHelpers.GetObjectValue(p_Node.get_DataField(4))) && Strings.Trim(Conversions.ToString(p_Node.get_DataField(4))).Length > 0)
						{
							p_Tache.Duree_Passage_Prevue = Conversions.ToInteger(p_Node.get_DataField(4));
						}
						else
						{
							p_Tache.Duree_Passage_Prevue = 0;
						}
					}
				}
				else
				{
					// The registry value goes through Conversions.ToInteger, so a non-numeric
					// entry throws here.
					p_Tache.Duree_Passage_Prevue = Conversions.ToInteger(_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.Taches, eCleSysRegistre_Taches.DPTaches_DureePassage_Defaut));
				}
				// Start minute snapping works like this: 0–15 goes down to :00 (08:12 becomes
				// 08:00), 16–29 goes up to :30 (08:20 becomes 08:30), 31–44 goes down to :30
				// (08:40 becomes 08:30), and 45–59 goes to the next hour (23:50 becomes 00:00 of
				// the next day). Minute 30 matches no branch and stays as is. Only minutes are
				// added, so seconds are kept.
				if (p_Tache.Date_Debut_Tache.Minute <= 15)
				{
					p_Tache.Date_Debut_Tache = p_Tache.Date_Debut_Tache.AddMinutes(0 - p_Tache.Date_Debut_Tache.Minute);
				}
				else if (p_Tache.Date_Debut_Tache.Minute > 15 && p_Tache.Date_Debut_Tache.Minute < 30)
				{
					p_Tache.Date_Debut_Tache = p_Tache.Date_Debut_Tache.AddMinutes(30 - p_Tache.Date_Debut_Tache.Minute);
				}
				else if (p_Tache.Date_Debut_Tache.Minute > 30 && p_Tache.Date_Debut_Tache.Minute < 45)
				{
					p_Tache.Date_Debut_Tache = p_Tache.Date_Debut_Tache.AddMinutes(30 - p_Tache.Date_Debut_Tache.Minute);
				}
				else if (p_Tache.Date_Debut_Tache.Minute >= 45)
				{
					p_Tache.Date_Debut_Tache = p_Tache.Date_Debut_Tache.AddMinutes(60 - p_Tache.Date_Debut_Tache.Minute);
				}
			}
			return true;
		}

		/// <summary>
		/// Copies a task row into node fields: 2 start, 25 planning flag, 5 end, 26 progress, 3
		/// planned duration and 6 calendar. It also writes "0" into the row's ID_TACHE_ERP, so it
		/// changes the row as well as the node. Field 3 is the same field
		/// f_Configurer_NouvelleTache reads as the passage duration.
		/// </summary>
		private void f_Noueud_Maj(XGantt.VcNode p_Node, dsTache1.TACHERow p_Tache)
		{
			p_Tache.ID_TACHE_ERP = "0";
			p_Node.set_DataField(2, p_Tache.DATE_DEBUT_TACHE);
			// The boolean flag is stored as 1 or 0 in field 25.
			if (p_Tache.FLAG_TACHE_A_PLANIFIER)
				p_Node.set_DataField(25, 1);
			else
				p_Node.set_DataField(25, 0);

			p_Node.set_DataField(2, p_Tache.DATE_DEBUT_TACHE);
			p_Node.set_DataField(5, p_Tache.DATE_FIN_TACHE);
			p_Node.set_DataField(26, p_Tache.DEGRE_AVANCEMENT);
			p_Node.set_DataField(3, p_Tache.DUREE_TACHE_PLANIFIEE);
			p_Node.set_DataField(6, p_Tache.SUP_COD_CALENDRIER);
		}

		/// <summary>
		/// Without Shift, Alt alone moves one period forward or back and Control alone changes the
		/// main form's zoom. Both are exact equality tests, so Ctrl+Alt does nothing. With Shift
		/// held, Control stretches or shrinks the time scale, and Shift alone does nothing. Wheel
		/// up (Delta &gt; 0) means next period, zoom in or stretch.
		/// </summary>
		private void OnMouseWheel(object subject, System.Windows.Forms.MouseEventArgs e)
		{
			if ((ModifierKeys & System.Windows.Forms.Keys.Shift) == 0)
			{
				if (ModifierKeys == System.Windows.Forms.Keys.Alt)
				{
					if (e.Delta > 0)
						Action_Aller(eNavigationXgantt.NAVIG_PERIODE_SUIVANTE);
					else
						Action_Aller(eNavigationXgantt.NAVIG_PERIODE_PRECEDENTE);
				}
				else if (ModifierKeys == System.Windows.Forms.Keys.Control)
				{
					if (e.Delta > 0)
					{
						// The zoom moves by 5 per wheel event whatever the size of Delta, so a
						// notch of 120 and one of 240 act alike.
						_frmMain.ZoomFactor += 5;
					}
					else
					{
						_frmMain.ZoomFactor -= 5;
					}
				}
			}
			else
			{
				if ((ModifierKeys &System.Windows.Forms.Keys.Control)>0 )
				{
					if (e.Delta > 0)
					{
						// Shift+Control stretches the time scale by 20 on wheel up and by −20 on
						// wheel down.
						Action_EchelleTemps_Etendre(20);
					}
					else
					{
						Action_EchelleTemps_Etendre(-20);
					}
				}
			}
			// on remet le focus sur le control gantt
			obj_gantt.Focus();
		}

		/// <summary>
		/// Closes the world view if it is open and unchecks the matching ribbon check box so the
		/// two agree. It then calls Action_Afficher_VueGlobale(false), raises ClickGanttEvent and
		/// gives focus back to the chart.
		/// </summary>
		private void obj_gantt_Click(object sender, System.EventArgs e)
		{
			if (obj_gantt.WorldView.Visible)
			{
				obj_gantt.WorldView.Visible = false;
				_frmMain.rckAffichage_Vue_Globale.Checked = false;
			}

			Action_Afficher_VueGlobale(false);

			// The delegate is copied to a local before the null test, so a subscriber removed
			// after the test cannot leave a null delegate to invoke.
			ClickGanttEventHandler ClickGanttEventEvent = ClickGanttEvent;
			if (ClickGanttEventEvent != null)
			{
                ClickGanttEventHandler tmp = ClickGanttEventEvent;
				object tmp2 = this;
                // The event passes its sender by ref, so a temporary is needed; anything a handler
                // assigns to it is discarded.
                tmp(ref tmp2, EventArgs.Empty);
			}

			obj_gantt.Focus();
		}

		private void obj_gantt_VcNumericScaleLeftDoubleClicking(object sender, XGantt.VcNumericScaleClickingEventArgs e)
		{
			Action_Afficher_Formulaire_Dates();
		}

		private void CallBackMethodForDelegate()
		{

		}

		// obj_gantt.Visible sera rendu visible par la méthode suivante, obligatoirement à la première apparition du formulaire
		public void Formulaire_Finir_Chargement()
		{
			obj_gantt.Visible = true;
		}

		/// <summary>
		/// true disables the item and hides its direct ToolStripMenuItem children; false enables it
		/// and shows them. Separators and other item types are left as they are, and nested
		/// submenus are not visited. Visible is set through late binding on each child.
		/// </summary>
		private void f_DisableMenuItem(ref ToolStripMenuItem p_menuItem, bool p_disable)
		{
			// Méthode pour désactivé les items associés à un element menu donné

			if (p_disable == true)
			{
				p_menuItem.Enabled = false;
				foreach (var _var_item in p_menuItem.DropDownItems)
				{
					if (_var_item is ToolStripMenuItem)
						NewLateBinding.LateSet(_var_item, null, "Visible", new object[] { false }, null, null);
				}
			}
			else
			{
				p_menuItem.Enabled = true;
				foreach (var _var_item in p_menuItem.DropDownItems)
				{
					if (_var_item is ToolStripMenuItem)
						NewLateBinding.LateSet(_var_item, null, "Visible", new object[] { true }, null, null);
				}
			}
		}

		/// <summary>
		/// Every error the chart reports through this event gets ReturnStatus vcRetStatFalse,
		/// whatever the error.
		/// </summary>
		private void obj_gantt_VcErrorOccuring(object sender, XGantt.VcErrorOccuringEventArgs e)
		{
			e.ReturnStatus = XGantt.VcReturnStatus.vcRetStatFalse;
		}

		private void obj_gantt_VcZoomFactorModified(object sender, XGantt.VcZoomFactorModifiedEventArgs e)
		{
			// Copies the chart's zoom factor to the main form after the chart changes it, for
			// example after Zoom(120) during loading.
			_frmMain.ZoomFactor = Gantt.ZoomFactor;
		}

		/// <summary>
		/// Progress moves through 30, 97, 98 and 99 as the steps finish. Show and DoEvents let the
		/// window paint before the long display change. The display change runs while the
		/// application is frozen or the chart suspended.
		/// </summary>
		public override bool Formulaire_Configurer()
		{
			// Records whether this call froze the application, so it unfreezes only what it froze.
			// If the form was already frozen, the chart is suspended instead and left to whoever
			// froze it.
			bool _Formulaire_Geler = false;

			//Initialiser le XGantt
			base.Formulaire_Configurer();

			obj_gantt.ToolTipDuration = 32000;
			// The chart stays hidden until Formulaire_Finir_Chargement makes it visible.
			obj_gantt.Visible = false;
			// The same controller is used later by Formulaire_Fermer, which disposes its Avert and
			// clears its tabNodeModifier.
			_octrlDeplacement = _frmMain.Controleur_Deplacement;
			if (claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Début Formulaire_Configurer");
			Formulaire_Construire_Titre();

			_oBag.Progression.ModifierProgression1(30,
				_oBag.Local.GetText(Conversions.ToInteger(WinLayer.My.Resources.Resources.ID_RES), 
                "_#2197", "Chargement des calendriers"));

			Show();
			if (ParentForm != null)
				ParentForm.Refresh();

			// Lets pending messages run so the form and its parent are drawn before the display
			// mode is built.
			Application.DoEvents();


			if (this._blnFormulaire_Geler == false)
			{
				//Cela va grille l'interface du dektop
				Formulaire_Geler_Application(true);
				_Formulaire_Geler = true;
			}
			else
			{
				obj_gantt.SuspendLayout();
				obj_gantt.SuspendUpdate(true);
			}
			// Fills the chart for the active display mode held in FormStatus.
			this.Action_Changer_Affichage(FormStatus.AffichageActif.Id_Mode_Affichage, true, false, true);

			//Message : Lissage du planning
			_oBag.Progression.ModifierProgression1(97,
                _oBag.Local.GetText(Conversions.ToInteger(WinLayer.My.Resources.Resources.ID_RES), "_#2157", "Lissage du planning."));

			try
			{
			}
			catch (claException ex)
			{
				ProjectData.SetProjectError(ex);
				claException eClose = ex;
				if (_oBag.Progression.Visible) _oBag.Progression.Stop();
				MessageBox.Show(this, eClose.Message, "DirectPlanning : " + _oBag.Local.GetText(Conversions.ToInteger(WinLayer.My.Resources.Resources.ID_RES), "_#0184", "Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				_oPlanning.IndusTache_Desactiver_AidePlanif_et_Calage();
				_frmMain.Configuration_Menu_Planification();
				_oBag.Progression.Start();
				ProjectData.ClearProjectError();
			}

			//On change le titre de la barre de progression
			_oBag.Progression.ModifierProgression1(97,
                _oBag.Local.GetText(Conversions.ToInteger(WinLayer.My.Resources.Resources.ID_RES), "_#2732", "Clôture du chargement"));
			if (claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : EndLoading Xgantt");

			// fin du chargement du XGantt
			obj_gantt.EndLoading();

			if (claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Update Xgantt");

			_oBag.Progression.ModifierProgression1(98,
                    _oBag.Local.GetText(Conversions.ToInteger(WinLayer.My.Resources.Resources.ID_RES), "_#2130", "Actualisation du planning"));
			// Removing any active node filter after loading means no filter limits which nodes are
			// shown.
			if (obj_gantt.ActiveNodeFilter != null)
				obj_gantt.ActiveNodeFilter = null;

			// Unfreezes before the time scale is restored and the chart is updated, so those steps
			// are drawn.
			if (_Formulaire_Geler)
				Formulaire_Geler_Application(false);
			_oBag.Progression.ModifierProgression1(99,
                _oBag.Local.GetText(Conversions.ToInteger(WinLayer.My.Resources.Resources.ID_RES), "_#2733", "Préférences utilisateur"));
			Xgantt_Initialiser_EchelleTemps();

			obj_gantt.Update();
			Application.DoEvents();

			// Screens under 850 pixels high get a 120 zoom; for example, a 768-pixel screen is
			// zoomed while a 1080-pixel one is not.
			if (My.MyProject.Computer.Screen.Bounds.Height < 850)
				obj_gantt.Zoom(120);

			// Set only after every earlier step succeeds; an exception before this point leaves
			// _Formulaire_Charge false and propagates to the caller.
			_Formulaire_Charge = true;
			if (claGlobalInfo.ModeTrace) _oBag.Trace.AjouterChrono("frmGantt : Fin   Formulaire_Configurer");

			Formulaire_Active_Redimensionnement();
			return true;
		}

		/// <summary>
		/// The title is the database name, followed by the localized demonstration label when
		/// Planning_Demonstration is set.
		/// </summary>
		public void Formulaire_Construire_Titre()
		{
			Text = _oPlanning.FileInfo.DataBaseName;
            if (_oPlanning.Planning_Demonstration)
                Text += " - " + _oBag.Local.GetText(Conversions.ToInteger(WinLayer.My.Resources.Resources.ID_RES), "_#2147", "Planning de démonstration");
		}

		/// <summary>
		/// Each layer whose name starts with NOM_LAYER_TACHE becomes sizeable along the X axis
		/// only. In automatic entry mode node creation is switched off; otherwise
		/// NodeCreationAllowed keeps its current value.
		/// </summary>
		public void Formulaire_Active_Redimensionnement()
		{
			XGantt.VcLayer layerCurr;

			for (int i = 0; i <= obj_gantt.LayerCollection.Count - 1; i++)
			{
				// The index is cast to short because LayerByIndex takes a short.
				layerCurr = obj_gantt.LayerCollection.LayerByIndex((short)i);
				if (layerCurr.Name.StartsWith(NOM_LAYER_TACHE))
					obj_gantt.LayerCollection.LayerByIndex((short)i).Sizeable = XGantt.VcLayerSizeability.VC_X_AXIS;
			}

			if (_oPlanning.ModeSaisie == eModeSaisie.MODE_SAISIE_AUTOMATIQUE)
				obj_gantt.NodeCreationAllowed = false;
		}

		/// <summary>
		/// All cleanup runs inside one try, so the first exception shows a message and skips every
		/// later step, including Close. Handlers are detached before collections are nulled and
		/// before the chart is disposed. _oPlanning and _oBag are already null when Close runs.
		/// </summary>
		public void Formulaire_Fermer(ref object p_menuConfigurer)
		{
			try
			{
				// Removing a handler that is not attached does nothing, so these removals run
				// whether or not each handler was added.
				obj_gantt.VcTextEntrySupplying -= obj_gantt_VcTextEntrySupplying;

				obj_gantt.AllowDrop = false;
				_CalendrierEchelle = null;

				// Only the controller's Avert is disposed and cleared; the controller itself stays
				// referenced.
				if (_octrlDeplacement != null)
				{
					if (_octrlDeplacement.Avert != null)
					{
						_octrlDeplacement.Avert.Dispose();
						_octrlDeplacement.Avert = null;
					}
				}
				_NodeColMarked = null;

				_frmMain = null;

				_NodeCurr = null;

				if (_NodeOrder != null)
				{
					_NodeOrder.Clear();
					_NodeOrder = null;
				}

				// Indices 0 to 9 map to handlers 1 to 10. An array shorter than ten entries makes
				// the indexing throw, which ends the cleanup through the outer catch.
				if (_tab_pop_Tache_Marqueur != null)
				{
					// les evts
					if (_tab_pop_Tache_Marqueur[0] != null)
						_tab_pop_Tache_Marqueur[0].Click -= Pop_Tache_Marqueur_1_Click;

					if (_tab_pop_Tache_Marqueur[1] != null)
						_tab_pop_Tache_Marqueur[1].Click -= Pop_Tache_Marqueur_2_Click;

					if (_tab_pop_Tache_Marqueur[2] != null)
						_tab_pop_Tache_Marqueur[2].Click -= Pop_Tache_Marqueur_3_Click;

					if (_tab_pop_Tache_Marqueur[3] != null)
						_tab_pop_Tache_Marqueur[3].Click -= Pop_Tache_Marqueur_4_Click;

					if (_tab_pop_Tache_Marqueur[4] != null)
						_tab_pop_Tache_Marqueur[4].Click -= Pop_Tache_Marqueur_5_Click;

					if (_tab_pop_Tache_Marqueur[5] != null)
						_tab_pop_Tache_Marqueur[5].Click -= Pop_Tache_Marqueur_6_Click;

					if (_tab_pop_Tache_Marqueur[6] != null)
						_tab_pop_Tache_Marqueur[6].Click -= Pop_Tache_Marqueur_7_Click;

					if (_tab_pop_Tache_Marqueur[7] != null)
						_tab_pop_Tache_Marqueur[7].Click -= Pop_Tache_Marqueur_8_Click;

					if (_tab_pop_Tache_Marqueur[8] != null)
						_tab_pop_Tache_Marqueur[8].Click -= Pop_Tache_Marqueur_9_Click;

					if (_tab_pop_Tache_Marqueur[9] != null)
						_tab_pop_Tache_Marqueur[9].Click -= Pop_Tache_Marqueur_10_Click;

					// The entries are nulled before the array itself is released.
					Array.Clear(_tab_pop_Tache_Marqueur, 0, _tab_pop_Tache_Marqueur.Length);
					_tab_pop_Tache_Marqueur = null;
				}

				if (_octrlDeplacement != null && _octrlDeplacement.tabNodeModifier != null)
					_octrlDeplacement.tabNodeModifier.Clear();

				if (_tabTacheAjoutee != null)
				{
					_tabTacheAjoutee.Clear();
					_tabTacheAjoutee = null;
				}

				// The resource form is closed and disposed only if it exists and has not been
				// disposed already.
				if (_frmRessource != null && !_frmRessource.IsDisposed)
				{
					_frmRessource.Close();
					_frmRessource.Dispose();
					_frmRessource = null;
				}

				obj_gantt.Click -= obj_gantt_Click;
				obj_gantt.KeyDown -= obj_gantt_KeyDown;
				obj_gantt.MouseWheel -= OnMouseWheel;
				obj_gantt.VcDateLineModifying -= obj_gantt_VcDateLineModifying;
				obj_gantt.VcDateLineRightClicking -= obj_Gantt_VcDateLineRightClicking;
				obj_gantt.VcDiagramHorizontalScrolling -= obj_gantt_VcDiagramHorizontalScrolling;
				obj_gantt.VcDiagramLeftClicking -= obj_Gantt_VcDiagramLeftClicking;
				obj_gantt.VcDiagramLeftDoubleClicking -= obj_gantt_VcDiagramLeftDoubleClicking;
				obj_gantt.VcDiagramRightClicking -= obj_Gantt_VcDiagramRightClicking;
				obj_gantt.VcLinkCreated -= obj_gantt_VcLinkCreated;
				obj_gantt.VcLinkCreating -= obj_gantt_VcLinkCreating;
				obj_gantt.VcLinkDeleted -= obj_gantt_VcLinkDeleted;
				obj_gantt.VcLinkDeleting -= obj_gantt_VcLinkDeleting;
				obj_gantt.VcNodeCreated -= obj_gantt_VcNodeCreated;
				obj_gantt.VcNodeCreating -= obj_gantt_VcNodeCreating;
				obj_gantt.VcNodeDeleting -= obj_gantt_VcNodeDeleting;
				obj_gantt.VcNodeLeftClicking -= obj_gantt_VcNodeLeftClicking;
				obj_gantt.VcNodeLeftDoubleClicking -= obj_Gantt_VcNodeLeftDoubleClicking;
				obj_gantt.VcNodeModifying -= obj_gantt_VcNodeModifying;
				obj_gantt.VcNodeRightClicking -= obj_Gantt_VcNodeRightClicking;
				obj_gantt.VcNodesMarked -= obj_gantt_VcNodesMarked;
				obj_gantt.VcNumericScaleLeftDoubleClicking -= obj_gantt_VcNumericScaleLeftDoubleClicking;
				obj_gantt.VcTextEntrySupplying -= obj_gantt_VcTextEntrySupplying;
				obj_gantt.VcTimeScaleLeftDoubleClicking -= obj_Gantt_VcTimeScaleLeftDoubleClicking;
				obj_gantt.VcToolTipTextSupplying -= obj_gantt_VcToolTipTextSupplying;
				obj_gantt.VcViewComponentsSizeModified -= obj_gantt_VcViewComponentsSizeModified;
				obj_gantt.VcTimeScaleSectionRescaling -= obj_gantt_VcTimeScaleSectionRescaling;
				obj_gantt.VcTimeScaleRightClicking -= obj_Gantt_VcTimeScaleRightClicking;
				obj_gantt.VcTimeScaleSectionRescaling -= obj_gantt_VcTimeScaleSectionRescaling;
				obj_gantt.VcGroupLeftDoubleClicking -= obj_gantt_VcGroupLeftDoubleClicking;
				obj_gantt.VcGroupRightClicking -= obj_Gantt_VcGroupRightClicking;
				obj_gantt.VcLinksLeftDoubleClicking -= obj_Gantt_VcLinksLeftDoubleClicking;
				obj_gantt.VcLinksRightClicking -= obj_Gantt_VcLinksRightClicking;
				_obj_gantt.VcWorldViewClosed -= XGantt_WorldView_Close;

				// Runs only when the argument's exact type is RibbonButton, so subclasses are
				// skipped. Its DropDownItems are read by late binding, and each RibbonButton child
				// is detached from rbtDeplacerMachine_Click. A child that is not a RibbonItem
				// makes the cast throw.
				if (p_menuConfigurer != null && p_menuConfigurer.GetType() == typeof(RibbonButton))
				{
					foreach (var _var_obj in (IEnumerable)NewLateBinding.LateGet(p_menuConfigurer, null, "DropDownItems", new object[] { }, null, null, null))
					{
						var _var_menuItem = (RibbonItem)_var_obj;
						if (_var_menuItem is RibbonButton)
							_var_menuItem.Click -= rbtDeplacerMachine_Click;
					}
				}

				// Each colour list is emptied and then released.
				if (_lstCoulEntite != null)
				{
					_lstCoulEntite.Clear();
					_lstCoulEntite = null;
				}

				if (_lstCoulGrpRessource != null)
				{
					_lstCoulGrpRessource.Clear();
					_lstCoulGrpRessource = null;
				}

				if (_lstCoulOperation != null)
				{
					_lstCoulOperation.Clear();
					_lstCoulOperation = null;
				}

				if (_lstCoulRessource != null)
				{
					_lstCoulRessource.Clear();
					_lstCoulRessource = null;
				}

				if (_lstCoulTechnique != null)
				{
					_lstCoulTechnique.Clear();
					_lstCoulTechnique = null;
				}

				if (_lstCoulUnite != null)
				{
					_lstCoulUnite.Clear();
					_lstCoulUnite = null;
				}

				if (_lstCoulDonneeRef != null)
				{
					_lstCoulDonneeRef.Clear();
					_lstCoulDonneeRef = null;
				}

				_p = null;
				_CalendarCollection = null;
				_donneeGrp = null;
				_donneePro = null;
				_donneeProTri = null;
				_donneeTri = null;
				_WorkDayCollection = null;
				_WorkWeekCollection = null;
				_NodeColMarked = null;
				// Unlike the lists above, this collection is emptied but the field keeps its
				// reference.
				_tabLinkVisibles.Clear();

				// The chart is suspended and hidden before its data and configuration are reset.
				obj_gantt.SuspendLayout();
				obj_gantt.Hide();

				// Each reset failure is swallowed, so disposal continues even if the reset fails.
				try
				{
					obj_gantt.Reset(XGantt.VcResetAction.VC_DATABASE);
					obj_gantt.Reset(XGantt.VcResetAction.VC_CONFIGURATION_XML);
				}
				catch (Exception ex)
				{
					ProjectData.SetProjectError(ex);
					Exception eX = ex;
					ProjectData.ClearProjectError();
				}

				obj_gantt.ContextMenuStrip = null;
				this.AllowDrop = false;
				obj_gantt.AllowDrop = false;


				if (_ListEvidences != null)
					_ListEvidences.Clear();

				if (_ListNodeTache != null)
					_ListNodeTache.Clear();

				if (_lstMiseEnEvidenceCourante != null)
					_lstMiseEnEvidenceCourante.Clear();


				_TacheCurr = null;
				_NodeCurr = null;
				_oPlanning = null;

				_oBag = null;
				_oFormStatus.Dispose();

				// After disposal the field is set to null, so nothing that runs later can use
				// obj_gantt.
				obj_gantt.Dispose();
				obj_gantt = null;
				pic_bidon.Dispose();
				pic_logo.Dispose();

				_TacheCurr = null;

				if (_ToolTip != null)
				{
					_ToolTip.Dispose();
					_ToolTip = null;
				}

				// Close runs last, after the references it could reach have been released.
				Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Exception e = ex;
				MessageBox.Show(this, e.Message, "DirectPlanning 4");
				ProjectData.ClearProjectError();
			}
		 }
	}

}
