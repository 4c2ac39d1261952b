namespace DirectPlanning.WinLayer
{
	public partial class frmGanttXGantt : frmMDIRoot
	{
		protected void obj_gantt_VcTextEntrySupplying(object sender, global::NETRONIC.XGantt.VcTextEntrySupplyingEventArgs eventArgs)
		{
			System.Console.WriteLine("obj_gantt_VcTextEntrySupplying  : " + global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString((int)eventArgs.ControlIndex));
			  
			switch (eventArgs.ControlIndex)
			{
				case global::NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_WK1:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0622", "S", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_JANVIER:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0623", "Janvier", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_FEVRIER:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0624", "Février", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_MARS:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0625", "Mars", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_AVRIL:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0626", "Avril", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_MAI:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0627", "Mai", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_JUIN:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0628", "Juin", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_JUILLET:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0629", "Juillet", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_AOUT:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0630", "Août", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_SEPTEMBRE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0631", "Septembre", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_OCTOBRE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0632", "Octobre", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_NOVEMBRE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0633", "Novembre", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_DECEMBRE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0634", "Décembre", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_LUNDI:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0635", "Lundi", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_MARDI:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0636", "Mardi", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_MERCREDI:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0637", "Mercredi", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_JEUDI:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0638", "Jeudi", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_VENDREDI:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0639", "Vendredi", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_SAMEDI:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0640", "Samedi", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DATE_DIMANCHE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0641", "Dimanche", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.xgpcommandMove:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0642", "Déplacement de tâche", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.xgpcommandMoveResize:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0643", "Déplacement de tâche", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.xgpcommandNew:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0822", "Création de tâche", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_START:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0644", "Début", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_FINISH:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0645", "Fin", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DUREE_RESIZE2:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0646", "Modifier la date de fin", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DURATION_ROLLUP:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0647", "Modifier la date de début", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DURATION_MILIEU:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0648", "Jours", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_UNIT_DAY:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0649", "Jour", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_UNIT_DURATION:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0650", "Durée", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_UNIT_XGANTTSHELL:
				case NETRONIC.XGantt.VcTextEntryIndex.xgpcommandResize:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0651", "Dimension de l'échelle", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.xgpcommandCombinationDelete:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0652", "Supprimer ce lien", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.xgpcommandCopy:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0653", "Copie de tâche", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TAB_DIALOG:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0654", "Configuration de l'impression", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TAB_DIALOG_PRINT_SIZE_TITLE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0655", "Echelle", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_RADIO_PAGES:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0656", "Réduire/Agrandir à ", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_RADIO_PAGES2:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0657", "% de la taille normale", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_RADIO_FIT:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0658", "Ajuster", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_RADIO_FIT1:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0659", "page(s) en largeur", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_RADIO_FIT2:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0660", "page(s) en hauteur", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TAB_DIALOG_OPTIONS_TITLE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0661", "Options", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_CHECK_EXTERNAL_BORDERS:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0662", "Cadres externes", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_CHECK_DONT_DIVIDE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0663", "Ne pas couper de tâche", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_CHECK_DELETE_BLANKS:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0664", "Supprimer les pages vides", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_CHECK_SHOW_CUTS:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0665", "Ajouter les marques de découpe", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_CHECK_SHOW_PAGENUMBERS:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0667", "Numéroter les pages", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_RADIO_ROWSCOLSORDER:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0668", "Commentaire", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DISPLAY_TIMEAXIS_LESSRESTRICT_LABEL:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0669", "Imprimer les dates", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DISPLAY_TIMEAXIS_LESSRESTRICT:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0670", "Ajuster l'échelle", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TAB_DIALOG_MARGIN_TITLE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0671", "Marges", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_LABEL_TOP:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0672", "Haut", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_LABEL_BOTTOM:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0673", "Bas", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_LABEL_LEFT:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0674", "Gauche", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_LABEL_RIGHT:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0675", "Droite", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TAB_DIALOG_PRINT_TITLE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0676", "Impression", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_LABEL_COLOR:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0677", "Couleur", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_LABEL_GRAY:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0678", "Nuances de gris", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_LABEL_GRAY1:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0679", "Noir et blanc", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_LABEL_ALIGN_HEADERFOOTER:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0680", "Alignement", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_CANCEL:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0681", "Annuler", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_APPLY:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0682", "Appliquer", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ADJUST_DRAWING_HORIZONTAL_TO_TIMEFRAME:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2752", "Ajuster à l'échelle horizontale", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DISPLAY_CURRENT_DATE_WITH_VERTICALE_LINE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2217", "Actuel", new string[0]));

					break;
				
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_FIT_PAGES:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0656", "Réduire/Agrandir à ", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_REPEAT_SHRINK_TABLE_TIMEFRAME_TOPTITLE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2753", "Répéter le titre/tableau/échelle de temps/légende", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DISPLAY_TABLE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2218", "Afficher le tableau", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DRAWING_APPEARANCE_SIMILAR_TO_VISABLE_ON_SCREEN:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2754", "Même apparence que ce qui est affiché à l'écran", new string[0]));

					break;
				
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ROWS_OR_COLUMNS:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2219", "Colonnes du tableau (ex : 1-5;7)", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DISPLAY_TIMEAXIS:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2220", "Afficher le diagramme", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_START_DATE_LABEL:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2755", "Date de début :", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_END_DATE_LABEL:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2221", "Date de fin :", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DONT_PRINT_EMPTY_PAGES:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2222", "Remplir les pages avec des espaces", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ALIGNMENT_LISTBOX:
					if (string.Compare(_oBag.Local.Language, "fr", true) == 0)
					{
						eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2842", "Haut gauche|Haut|Haut droite|Gauche|Centrer|Droite|Bas gauche|Bas|Bas droite", new string[0]));
					}

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_DISPLAY_FOLDING_MARKS:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2223", "Afficher les marques de pliage", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ORDER_LISTBOX:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2843", "Ligne.Colonne|Colonne.Ligne|Page/Total", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_SETUP_DIALOG_DEFAULT_TITLE:
					eventArgs.Text = "DirectPlanning 4";
					break;

				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ERROR_LEFT:
					if (string.Compare(_oBag.Local.Language, "fr", true) == 0)
					{
						eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2756", "La marge de gauche est en dehors des valeurs autorisées. Elle sera donc réduite à %s cm", new string[0]));
					}

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ERROR_TOP:
					if (string.Compare(_oBag.Local.Language, "fr", true) == 0)
					{
						eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2757", "La marge du haut est en dehors des valeurs autorisées. Elle sera donc réduite à %s cm", new string[0]));
					}

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ERROR_RIGHT:
					if (string.Compare(_oBag.Local.Language, "fr", true) == 0)
					{
						eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2758", "La marge de droite est en dehors des valeurs autorisées. Elle sera donc réduite à %s cm", new string[0]));
					}

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ERROR_BOTTOM:
					if (string.Compare(_oBag.Local.Language, "fr", true) == 0)
					{
						eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2759", "La marge du bas est en dehors des valeurs autorisées. Elle sera donc réduite à %s cm", new string[0]));
					}

					break;
				
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ERROR_INVALID_FORMAT:
					if (string.Compare(_oBag.Local.Language, "fr", true) == 0)
					{
						eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2760", "Les réglages actuels ne permettent pas d'effectuer la mise en page ! Vous pouvez réduire les marges, le format d'échelle, changer le format de papier, augmenter le nombre de pages ou décocher la répétition de titre et légende", new string[0]));
					}

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_PAGE_TOTAL_FIT_MESSAGE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2224", "%1 pages sur %2 lignes et %3 colonnes", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_PAGE_SELECTED_MESSAGE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2761", "Page %1 sélectionnée (sur la ligne %2, colonne %3)", new string[0]));
					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_ERROR_NO_PRINTER:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2762", "L'imprimante n'est pas installée", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_FINALIZE_PRINT_ERROR_CALLBACK:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#2225", "Impossible d'imprimer pour le moment", new string[0]));
					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_PRINT_PREVIEW_DIALOG:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0683", "Aperçu avant impression", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_CLOSE_TEXT:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0684", "Fermer", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_GOTO_PREVIOUS_PAGE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0685", "Précédent", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_GOTO_NEXT_PAGE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0686", "Suivant", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_VIEW_ONE_PAGE:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0687", "Une page", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_VIEW_PAGE_WIDTH:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0688", "Ajuster à la page", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_SETUP:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0689", "Configuration…", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_PRINTER_SETUP:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0690", "Imprimante…", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_PRINT:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0691", "Imprimer", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_VIEW_EVERYTHING:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0692", "Voir Tout", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcTXT_TITLEBAR_TEXT_PRINT_SELECTION:
					eventArgs.Text = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(_oBag.Local.GetText(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(My.Resources.Resources.ID_RES), "_#0693", "Imprimer la zone", new string[0]));

					break;
				case NETRONIC.XGantt.VcTextEntryIndex.VcDlgAlertMessageBoxCanNotDoItNow:
				case NETRONIC.XGantt.VcTextEntryIndex.colorDesignerDialog:
					break;
				default:
					eventArgs.Text = string.Empty;

					break;
			}
		}
	}
}
