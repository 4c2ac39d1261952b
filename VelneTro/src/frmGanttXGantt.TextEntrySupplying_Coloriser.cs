/*
 * Supplies localized labels to the Gantt control and recolors its task nodes. The text-entry
 * handler maps each text index the control asks for to a key in the shared localization object,
 * and leaves a few indices with the control's own text. The highlighting method and the coloring
 * method both walk the control's node collection, write numbered data fields on each node and call
 * Update so the node is redrawn; both do nothing to the nodes until the form-loaded flag is set.
 * Coloring takes each node's color from fa_Tache_GetCouleur, which finds the task row through the
 * node's id field, and its alert color from fa_Couleur_Alerte, which reads the task's alert
 * collection. f_ResetCouleur empties the seven color lists held by the form.
 */
using DirectPlanning.AppLayer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NETRONIC.XGantt;

namespace VelneTro
{
    public partial class frmGanttXGantt : frmMDIRoot
    {

        /// <summary>Traduit les intitulés des textes fixes</summary>
        /// <remarks></remarks>
        protected void obj_gantt_VcTextEntrySupplying(object sender, VcTextEntrySupplyingEventArgs eventArgs)
        {
            // The localization object is read once per call. Every case below asks it for one text
            // with the same pattern: 0 as first argument, a key of the form _#nnnn, and the French
            // label as third argument.
            var oLocal = _oBag.Local;
            // ControlIndex tells which built-in text the control is asking for; the switch maps
            // each such index to exactly one key.
            var e = eventArgs.ControlIndex;
            // Every handled case sets Text and returns at once, so no case falls through into the
            // next one. Only the two finished-task indices and the default leave the switch by
            // break, and nothing runs after the switch.
            switch (e)
            {
                case VcTextEntryIndex.VcTxtMenuChart_Days:
                    {
                        // The French label passed here is the single letter S, unlike the full
                        // words passed for the month and weekday names below.
                        eventArgs.Text = oLocal.GetText(0, "_#0622", "S");
                        return;
                    }

                // The twelve month names take consecutive keys, from _#0623 for January to _#0634
                // for December, in calendar order.
                case VcTextEntryIndex.VcTxtMonth_January:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0623", "Janvier");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_February:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0624", "Février");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_March:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0625", "Mars");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_April:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0626", "Avril");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_May:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0627", "Mai");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_June:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0628", "Juin");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_July:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0629", "Juillet");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_August:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0630", "Août");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_September:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0631", "Septembre");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_October:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0632", "Octobre");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_November:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0633", "Novembre");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMonth_December:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0634", "Décembre");
                        return;
                    }

                // The weekday names continue the same run, from _#0635 for Monday to _#0641 for
                // Sunday, right after December's key.
                case VcTextEntryIndex.VcTxtWeekDay_Monday:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0635", "Lundi");
                        return;
                    }

                case VcTextEntryIndex.VcTxtWeekDay_Tuesday:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0636", "Mardi");
                        return;
                    }

                case VcTextEntryIndex.VcTxtWeekDay_Wednesday:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0637", "Mercredi");
                        return;
                    }

                case VcTextEntryIndex.VcTxtWeekDay_Thursday:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0638", "Jeudi");
                        return;
                    }

                case VcTextEntryIndex.VcTxtWeekDay_Friday:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0639", "Vendredi");
                        return;
                    }

                case VcTextEntryIndex.VcTxtWeekDay_Saturday:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0640", "Samedi");
                        return;
                    }

                case VcTextEntryIndex.VcTxtWeekDay_Sunday:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0641", "Dimanche");
                        return;
                    }

                case VcTextEntryIndex.VcTxtDrag_Title:
                    {
                        // The drag title and the make-line title in the next case use different
                        // keys, _#0642 and _#0643, but pass the same French label, so they read
                        // the same unless the two keys are translated differently.
                        eventArgs.Text = oLocal.GetText(0, "_#0642", "Déplacement de tâche");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMakeLine_Title:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0643", "Déplacement de tâche");
                        return;
                    }

                case VcTextEntryIndex.VcTxtDrag_Empty:
                    {
                        // The empty-drag text uses key _#0822, outside the run of keys used by the
                        // cases around it.
                        eventArgs.Text = oLocal.GetText(0, "_#0822", "Création de tâche");
                        return;
                    }

                case VcTextEntryIndex.VcTxtModifyTime_Caption:
                    {
                        // The time-change dialog labels take keys _#0644 to _#0651. The two
                        // captions ending in Ok carry the end-date and start-date change texts, in
                        // that order.
                        eventArgs.Text = oLocal.GetText(0, "_#0644", "Début");
                        return;
                    }

                case VcTextEntryIndex.VcTxtModifyTime_CaptionFin:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0645", "Fin");
                        return;
                    }

                case VcTextEntryIndex.VcTxtModifyTime_CaptionOk:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0646", "Modifier la date de fin");
                        return;
                    }

                case VcTextEntryIndex.VcTxtModifyTime_CaptionOkStart:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0647", "Modifier la date de début");
                        return;
                    }

                case VcTextEntryIndex.VcTxtModifyTime_Day:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0648", "Jours");
                        return;
                    }

                case VcTextEntryIndex.VcTxtModifyTime_DayOne:
                    {
                        // DayOne receives the singular form of the word and Day, above, the plural
                        // form.
                        eventArgs.Text = oLocal.GetText(0, "_#0649", "Jour");
                        return;
                    }

                case VcTextEntryIndex.VcTxtModifyTime_InfoTask:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0650", "Durée");
                        return;
                    }

                // Both unit labels share one text.
                case VcTextEntryIndex.VcTxtModifyTime_Units:
                case VcTextEntryIndex.VcTxtModifyTime_UnitsMulti:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0651", "Dimension de l'échelle");
                        return;
                    }

                case VcTextEntryIndex.VcTxtMenuLink_Delete:
                    {
                        // The link menu has a single entry handled here, the delete command.
                        eventArgs.Text = oLocal.GetText(0, "_#0652", "Supprimer ce lien");
                        return;
                    }

                case VcTextEntryIndex.VcTxtClone_Title:
                    {
                        // The clone title has its own key, distinct from the drag and make-line
                        // titles.
                        eventArgs.Text = oLocal.GetText(0, "_#0653", "Copie de tâche");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_TitlePrint:
                    {
                        // The print setup labels from here to the Cancel and Ok cases take keys
                        // _#0654 to _#0682. Key _#0666 is not used: PrintMarck takes _#0665 and
                        // NumberingPages _#0667.
                        eventArgs.Text = oLocal.GetText(0, "_#0654", "Configuration de l'impression");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_GroupPage:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0655", "Echelle");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PageScale:
                    {
                        // The French label ends with a space and the TextEnd label below starts
                        // with '%', so the two read as one phrase around a percentage value.
                        eventArgs.Text = oLocal.GetText(0, "_#0656", "Réduire/Agrandir à ");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_TextEnd:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0657", "% de la taille normale");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_Adjust:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0658", "Ajuster");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PageW:
                    {
                        // PageW and PageH, below, give the page counts across and down; their
                        // labels start in lower case because they follow a number.
                        eventArgs.Text = oLocal.GetText(0, "_#0659", "page(s) en largeur");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PageH:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0660", "page(s) en hauteur");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_GroupOpt:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0661", "Options");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_Borders:
                    {
                        // The options group runs from Borders to PrintScale20, keys _#0662 to
                        // _#0670.
                        eventArgs.Text = oLocal.GetText(0, "_#0662", "Cadres externes");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_NotCutTask:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0663", "Ne pas couper de tâche");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_DontPrintEmpty:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0664", "Supprimer les pages vides");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintMarck:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0665", "Ajouter les marques de découpe");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_NumberingPages:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0667", "Numéroter les pages");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_Commentaires:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0668", "Commentaire");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintTasksDate:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0669", "Imprimer les dates");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintScale20:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0670", "Ajuster l'échelle");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_GroupMargin:
                    {
                        // The margin group takes the title key _#0671 and one key per side, top,
                        // bottom, left and right, from _#0672 to _#0675.
                        eventArgs.Text = oLocal.GetText(0, "_#0671", "Marges");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_MarginTop:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0672", "Haut");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_MarginBottom:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0673", "Bas");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_MarginLeft:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0674", "Gauche");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_MarginRight:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0675", "Droite");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_GroupPrint:
                    {
                        // The print group offers three color modes, each with its own key: color,
                        // shades of grey and black and white.
                        eventArgs.Text = oLocal.GetText(0, "_#0676", "Impression");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintCouleur:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0677", "Couleur");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintGray:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0678", "Nuances de gris");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintNB:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0679", "Noir et blanc");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_GroupAlignement:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0680", "Alignement");
                        return;
                    }

                case VcTextEntryIndex.VcTxtCancel:
                    {
                        // Cancel is the only index in this run without the PrintSetup prefix; its
                        // key _#0681 still continues the print setup numbering.
                        eventArgs.Text = oLocal.GetText(0, "_#0681", "Annuler");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_Ok:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0682", "Appliquer");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintscaleW:
                    {
                        // From here on the print setup keys leave the _#06xx run and come from the
                        // _#22xx and _#27xx ranges, mixed within the same dialog.
                        eventArgs.Text = oLocal.GetText(0, "_#2752", "Ajuster à l'échelle horizontale");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_AjustMode:
                    {
                        // AjustMode passes the single word for the current setting.
                        eventArgs.Text = oLocal.GetText(0, "_#2217", "Actuel");
                        return;
                    }

                // This reuses key _#0656, so it always shows the same text as PageScale.
                case VcTextEntryIndex.VcTxtPrintSetup_AdjustPercent:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0656", "Réduire/Agrandir à ");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_RepTableHeaderPages:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#2753", "Répéter le titre/tableau/échelle de temps/légende");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintTable:
                    {
                        // PrintTable and PrintChart, below, label the switches that choose whether
                        // the table and the chart are printed.
                        eventArgs.Text = oLocal.GetText(0, "_#2218", "Afficher le tableau");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintTableType:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#2754", "Même apparence que ce qui est affiché à l'écran");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintTableCol:
                    {
                        // The French label shows the column syntax the user types: ranges with
                        // '-', items separated by ';', so 1-5;7 selects columns 1 to 5 and column
                        // 7.
                        eventArgs.Text = oLocal.GetText(0, "_#2219", "Colonnes du tableau (ex : 1-5;7)");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintChart:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#2220", "Afficher le diagramme");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintDateBegin:
                    {
                        // The begin and end date labels both end with a colon, as they sit before
                        // a date field.
                        eventArgs.Text = oLocal.GetText(0, "_#2755", "Date de début :");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintDateEnd:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#2221", "Date de fin :");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintBlankSpace:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#2222", "Remplir les pages avec des espaces");
                        return;
                    }

                // The alignment labels are set by the control at runtime, so this translation is
                // applied only when the language is French. Other languages keep the control's own
                // text.
                case VcTextEntryIndex.VcTxtPrintSetup_PrintAlignementtext:
                    {

                        // note/warning: some translations cannot be done, because labels are set on-the-fly (By Tool) during runtime 
                        if (oLocal.Language == "fr")
                        {
                            // The nine labels are separated by '|', ordered row by row from
                            // top-left to bottom-right. The control splits on this separator, so
                            // the count and order must be kept.
                            eventArgs.Text = oLocal.GetText(0, "_#2842", "Haut gauche|Haut|Haut droite|Gauche|Centrer|Droite|Bas gauche|Bas|Bas droite");
                        }

                        // The test compares Language with the exact lowercase string "fr", so a
                        // value such as "fr-FR" or "FR" does not match and leaves Text as it came
                        // in.
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintExternalBorders:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#2223", "Afficher les marques de pliage");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_DisplayText:
                    {
                        // This holds three '|'-separated page numbering formats.
                        eventArgs.Text = oLocal.GetText(0, "_#2843", "Ligne.Colonne|Colonne.Ligne|Page/Total");
                        // A translation of key _#2843 has to keep both separators, or the list of
                        // formats gets a different number of entries.
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_PrintTitle:
                    {
                        // The print title is fixed and not localized.
                        eventArgs.Text = "DirectPlanning 4";
                        return;
                    }

                // The margin warnings are replaced only in French. %s is filled in by the control.
                case VcTextEntryIndex.VcTxtPrintSetup_mar_left_plus_petit:
                    {
                        if (oLocal.Language == "fr")
                        {
                            // Keys _#2756 to _#2759 follow the order of the case labels: left,
                            // right, up and bottom.
                            eventArgs.Text = oLocal.GetText(0, "_#2756", "La marge de gauche est en dehors des valeurs autorisées. Elle sera donc réduite à %s cm");
                        }

                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_mar_right_plus_petit:
                    {
                        if (oLocal.Language == "fr")
                        {
                            eventArgs.Text = oLocal.GetText(0, "_#2757", "La marge du haut est en dehors des valeurs autorisées. Elle sera donc réduite à %s cm");
                        }

                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_mar_up_plus_petit:
                    {
                        if (oLocal.Language == "fr")
                        {
                            eventArgs.Text = oLocal.GetText(0, "_#2758", "La marge de droite est en dehors des valeurs autorisées. Elle sera donc réduite à %s cm");
                        }

                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_mar_bot_plus_petit:
                    {
                        if (oLocal.Language == "fr")
                        {
                            eventArgs.Text = oLocal.GetText(0, "_#2759", "La marge du bas est en dehors des valeurs autorisées. Elle sera donc réduite à %s cm");
                        }

                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_alignement:
                    {
                        if (oLocal.Language == "fr")
                        {
                            // The alignment index carries the message shown when the current
                            // settings cannot produce a page layout; like the margin warnings it
                            // is replaced only when Language is "fr".
                            eventArgs.Text = oLocal.GetText(0, "_#2760", "Les réglages actuels ne permettent pas d'effectuer la mise en page ! Vous pouvez réduire les marges, le format d'échelle, changer le format de papier, augmenter le nombre de pages ou décocher la répétition de titre et légende");
                        }

                        return;
                    }

                // The placeholders %1, %2 and %3 are filled by the control and must stay in the
                // translated text.
                case VcTextEntryIndex.VcTxtPrintSetup_totalpage:
                    {
                        // Example: with 6 pages in 2 rows and 3 columns, the French label reads "6
                        // pages sur 2 lignes et 3 colonnes", %1 being the total, %2 the rows and
                        // %3 the columns.
                        eventArgs.Text = oLocal.GetText(0, "_#2224", "%1 pages sur %2 lignes et %3 colonnes");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrintSetup_CurrentPage:
                    {
                        // Here %1 is the page number, %2 its row and %3 its column, so page 4 in
                        // row 2, column 1 reads "Page 4 sélectionnée (sur la ligne 2, colonne 1)".
                        eventArgs.Text = oLocal.GetText(0, "_#2761", "Page %1 sélectionnée (sur la ligne %2, colonne %3)");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_ErrorNoPrinter:
                    {
                        // The two print error messages, no printer installed and printing not
                        // possible now, come from the _#27xx and _#22xx ranges.
                        eventArgs.Text = oLocal.GetText(0, "_#2762", "L'imprimante n'est pas installée");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_Plotting:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#2225", "Impossible d'imprimer pour le moment");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_PreviewTitle:
                    {
                        // The print preview window labels take keys _#0683 to _#0693, from the
                        // window title to the print-area button.
                        eventArgs.Text = oLocal.GetText(0, "_#0683", "Aperçu avant impression");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_Close:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0684", "Fermer");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_Previous:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0685", "Précédent");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_Next:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0686", "Suivant");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_OnePage:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0687", "Une page");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_FitToPage:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0688", "Ajuster à la page");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_Setup:
                    {
                        // Setup and Printer end with an ellipsis character, as both open a further
                        // dialog.
                        eventArgs.Text = oLocal.GetText(0, "_#0689", "Configuration…");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_Printer:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0690", "Imprimante…");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_Imprimer:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0691", "Imprimer");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_VoirTout:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0692", "Voir Tout");
                        return;
                    }

                case VcTextEntryIndex.VcTxtPrint_ThisDocument:
                    {
                        eventArgs.Text = oLocal.GetText(0, "_#0693", "Imprimer la zone");
                        return;
                    }

                // These two indices break without setting Text, so the control keeps its own text
                // rather than getting the empty default.
                case VcTextEntryIndex.VcTxtPrintSetup_PrintTaskFinished:
                case VcTextEntryIndex.VcTxtPrintSetup_TaskFinishedPagePrint:
                    {
                        // Leaving by break with Text untouched ends the handler, since no code
                        // follows the switch.
                        break;
                    }

                default:
                    {
                        // Any index without a case of its own gets an empty string, so a text
                        // index the control adds shows nothing until a case is added here for it.
                        eventArgs.Text = string.Empty;
                        break;
                    }
            }
        }

        /// <summary>mettre en évidence les taches sélectionnées</summary>
        /// <param name="p_couleur">
        /// (-4144690 classique, couleur pour récupérer la  couleur du context_menu_evidence_taches associé)</param>
        /// <param name="p_Elements">liste des id taches sélectionnées</param>
        /// <remarks></remarks>
        public void fa_gantt_MettreEnEvidence(int p_couleur, List<ListElementsEvidence> p_Elements)
        {
            // Does nothing until the form is loaded.
            if (_Formulaire_Charge)
            {
                // Filled with the parsed node ID for each node in turn. A node is highlighted only
                // when p_couleur differs from INACTIF and some entry of p_Elements parses to the
                // same number; passing INACTIF thus resets every node. The & operator evaluates
                // both sides, so p_Elements is searched even when p_couleur is INACTIF, and it
                // must not be null. Example: an entry with ID_TACHE "42" parses to 42.0 and
                // matches the node whose ID is "42".
                int IdTache;
                // Both branches set this to true, so Update runs once for every node visited; it
                // is cleared again right after that call.
                bool ChangementCouleur = false;

                // boucler sur les taches
                foreach (VcNode xTache in obj_gantt.NodeCollection)
                {
                    // Node ids must parse as integers, or int.Parse throws. The ID_TACHE values in
                    // p_Elements are parsed as double before the comparison.
                    IdTache = int.Parse(xTache.ID);

                    // une mise en évidence a été appliquée                     
                    if (p_couleur != INACTIF & p_Elements.Exists(x => double.Parse(x.ID_TACHE) == IdTache))
                    {
                        // colorisation image principale                          
                        xTache.set_DataField(NODE_MAP_TACHE, p_couleur);
                        // The highlight writes only the main picture field. Layer fields 17 to 21
                        // and the marker fields keep whatever they held, and are reset only when a
                        // later call puts the node in the else branch.
                        ChangementCouleur = true;
                    }
                    else
                    {
                        // on remet la couleur d'origine sur la tache                            
                        xTache.set_DataField(NODE_MAP_TACHE, INACTIF);   // image principale    

                        // on remet les couleurs des layers d'origine avant mise en évidence sur la tache                            
                        for (var _i = 0; _i <= 4; _i++)
                            xTache.set_DataField((short)(17 + _i), INACTIF);

                        // réinitialiser la couleur des layers

                        if (int_DataField(xTache, NODE_MAP_MARQUEUR1) != 0) // Porteur
                            xTache.set_DataField(NODE_MAP_MARQUEUR1, INACTIF);
                        // Each marker field is reset only when it reads non-zero, so a marker at
                        // zero stays at zero and is not set to INACTIF.
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR2) != 0) // porté
                            xTache.set_DataField(NODE_MAP_MARQUEUR2, INACTIF);
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR3) != 0) // Evenementiel défaut ou Fenetre non-travaillée
                            xTache.set_DataField(NODE_MAP_MARQUEUR3, INACTIF);
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR4) != 0) // Evenementiel Fixe
                            xTache.set_DataField(NODE_MAP_MARQUEUR4, INACTIF);
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR5) != 0) // Evenementiel Flottant
                            xTache.set_DataField(NODE_MAP_MARQUEUR5, INACTIF);
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR6) != 0) // Evenementiel Asap
                            xTache.set_DataField(NODE_MAP_MARQUEUR6, INACTIF);
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR7) != 0) // Evenementiel bloqué                      
                            xTache.set_DataField(NODE_MAP_MARQUEUR7, INACTIF);
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR8) != 0) // Evenementiel Autoflex
                            xTache.set_DataField(NODE_MAP_MARQUEUR8, INACTIF);
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR9) != 0) // Evenementiel Stretch Min Max
                            xTache.set_DataField(NODE_MAP_MARQUEUR9, INACTIF);
                        // Ten marker fields are checked one by one; a marker field added to the
                        // node needs its own line here for the reset to cover it.
                        if (int_DataField(xTache, NODE_MAP_MARQUEUR10) != 0) // Evenementiel Refuse Preemption
                            xTache.set_DataField(NODE_MAP_MARQUEUR10, INACTIF);
                        // The else branch always marks the node as changed, so every node that is
                        // not highlighted is updated.
                        ChangementCouleur = true;
                    }

                    // mettre à jour les taches après avoir appliqué une mise en évidence
                    if (ChangementCouleur)
                    {
                        // Update makes the control apply the data fields changed above to the
                        // displayed node.
                        xTache.Update();
                        ChangementCouleur = false;
                    }
                }
            }          // (formulaire chargé?) 
        }

        /// <summary>Attribue les différentes propriétés d'affichage en fonction de leurs couleurs</summary>
        /// <param name="p_Cle">La zonne cle</param>
        /// <remarks></remarks>
        public void fa_gantt_Coloriser(claZoneDonnee p_Cle, bool p_Layout, bool p_Events)
        {
            // CouleurTache is the node's color from the view's key zone; CouleurStretcherChange is
            // the color taken from a layer's own zone when that layer has an imposed color.
            int CouleurTache, CouleurStretcherChange;
            DateTime DateDebVue = default(DateTime);
            DateTime DateFinVue = default(DateTime);
            // Tracks whether any color field of the current node was written; it is cleared after
            // each node.
            bool MiseAJourTache = false;
            int _index = 0;
            // The five slots stand for layers 1 to 5. Slot j matches node data field 11+j for the
            // layer's content and 17+j for its color, the same fields written in the loop below.
            var FlagImposeCouleurLayer = new bool[5];
            string[] ZoneCouleurLayer = new string[5];
            // Starts true and is switched off by the checks below. In mono mode only the main
            // picture field gets the task color and the layer fields are left alone.
            bool bModeMono = true;

            // no color for deleted elements 
            if (_oFormStatus.AffichageActif.Enregistrement.RowState == DataRowState.Deleted | _oFormStatus.AffichageActif.Enregistrement.RowState == DataRowState.Detached)
            {
                // Deleted or detached display rows are skipped before any of their values is read;
                // reading the current values of a deleted row raises an exception.
                return;
            }

            // recuperer les différente couleurs qui seront affectées
            {
                // The layer settings are copied once from the active display record, so the node
                // loop works from these two arrays and does not read the record again.
                var oAffichage = _oFormStatus.AffichageActif;
                FlagImposeCouleurLayer[0] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_1;
                ZoneCouleurLayer[0] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_1;
                FlagImposeCouleurLayer[1] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_2;
                ZoneCouleurLayer[1] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_2;
                FlagImposeCouleurLayer[2] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_3;
                ZoneCouleurLayer[2] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_3;
                FlagImposeCouleurLayer[3] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_4;
                ZoneCouleurLayer[3] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_4;
                FlagImposeCouleurLayer[4] = oAffichage.Enregistrement.FLAG_IMPOSE_COULEUR_LAYER_5;
                ZoneCouleurLayer[4] = oAffichage.Enregistrement.ZONE_COULEUR_LAYER_5;
                // Mono mode stays on unless one of the first NB_LIGNE_PAR_TACHE layers has an
                // imposed color. For example, with 2 lines per task and only layer 3 imposed, mono
                // mode stays on.
                if (oAffichage.Enregistrement.NB_LIGNE_PAR_TACHE >= 1 && FlagImposeCouleurLayer[0])
                {
                    bModeMono = false;
                }

                // A line count of 0 keeps mono mode whatever flags are set, since every test needs
                // at least one line.
                if (oAffichage.Enregistrement.NB_LIGNE_PAR_TACHE >= 2 && FlagImposeCouleurLayer[1])
                {
                    bModeMono = false;
                }

                if (oAffichage.Enregistrement.NB_LIGNE_PAR_TACHE >= 3 && FlagImposeCouleurLayer[2])
                {
                    bModeMono = false;
                }

                if (oAffichage.Enregistrement.NB_LIGNE_PAR_TACHE >= 4 && FlagImposeCouleurLayer[3])
                {
                    bModeMono = false;
                }

                if (oAffichage.Enregistrement.NB_LIGNE_PAR_TACHE == 5 && FlagImposeCouleurLayer[4])
                {
                    bModeMono = false;
                }
            }

            // The view dates are fetched but are not used below.
            obj_gantt.GetCurrentViewDates(ref DateDebVue, ref DateFinVue);
            // The node loop runs only once the form is loaded; before that the method only reads
            // the display settings.
            if (_Formulaire_Charge)
            {
                // attributions de couleurs pour chaque couches
                foreach (VcNode xTache in obj_gantt.NodeCollection)
                {
                    // Pumps messages every 50 nodes to keep the UI responsive. _index is never
                    // incremented, so this condition holds on every node.
                    if (_index % 50 == 0)
                    {
                        // DoEvents processes pending window messages, so event handlers can run
                        // while the node collection is being walked.
                        Application.DoEvents();
                    }

                    // dates alertes
                    date_DataField(xTache, NODE_DATE_DEBUT_TACHE);

                    // dernier status tache 
                    date_DataField(xTache, NODE_DATE_FIN_TACHE);
                    // fa_Tache_GetCouleur finds the task row through the node's id field. When no
                    // row exists it returns -99999999, and that value is written into the fields
                    // like any other color.
                    CouleurTache = fa_Tache_GetCouleur(xTache, p_Cle); // couleur concordante avec la zone de couleur de l'affichage

                    // si couleurs dans chaque couche
                    if (!bModeMono)
                    {
                        // Writes only when the color differs, which avoids needless node updates.
                        if (int_DataField(xTache, NODE_MAP_TACHE) != CouleurTache) // si la couleur est différente de celle éxitante on l'associe
                        {
                            // attribution couleur picture principale
                            xTache.set_DataField(NODE_MAP_TACHE, CouleurTache);
                            // In layered mode the main field is written only on change; the mono
                            // branch below writes it every time.
                            MiseAJourTache = true;
                        }

                        // attribution couleur images layers
                        for (var j = 0; j <= 4; j++)
                        {
                            // j covers all five layers whatever NB_LIGNE_PAR_TACHE is; the content
                            // test inside decides which layers get a color.
                            if (!FlagImposeCouleurLayer[j])
                            {
                                // Field 11+j holds the layer's content. A layer is colored only
                                // when that content is non-blank, and it then follows the task
                                // color.
                                if (int_DataField(xTache, (short)(17 + j)) != CouleurTache && xTache.get_DataField((short)(11 + j)).ToString().Trim().Length > 0)
                                {
                                    // Example: with a task color of 5 and field 12 holding "A",
                                    // field 18 is set to 5 unless it already holds 5.
                                    xTache.set_DataField((short)(17 + j), CouleurTache);
                                    MiseAJourTache = true;
                                }
                            }
                            else
                            {
                                // couleur imposée par la zone de couleur du layer
                                CouleurStretcherChange = fa_Tache_GetCouleur(xTache, new DirectPlanning.claZoneDonnee(ZoneCouleurLayer[j]));
                                // The layer's color is computed from its own zone before the
                                // content test, so that lookup runs even for a blank layer.
                                if (xTache.get_DataField((short)(11 + j)).ToString().Trim().Length > 0 && int_DataField(xTache, (short)(17 + j)) != CouleurStretcherChange)
                                {
                                    // A layer with an imposed zone gets that zone's color instead
                                    // of the task color, so two layers of one node can differ.
                                    xTache.set_DataField((short)(17 + j), CouleurStretcherChange);
                                    MiseAJourTache = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // sinon on applique que sur l'image principale
                        xTache.set_DataField(NODE_MAP_TACHE, CouleurTache);
                        // Mono mode always writes and always marks the node, so with p_Layout set
                        // every node is redrawn.
                        MiseAJourTache = true;
                    }

                    // couleur des descripteurs d'alertes
                    xTache.set_DataField(NODE_MAP_ALERTE, fa_Couleur_Alerte(long.Parse(xTache.ID)));

                    // mettre à jour les taches après avoir appliqué les couleurs à l'intérieur
                    if (MiseAJourTache)
                    {
                        // When p_Layout is false, changes are written to the fields but the node
                        // is not redrawn here.
                        if (p_Layout)
                        {
                            // The alert color written just before is not counted in
                            // MiseAJourTache; it is pushed only when another field of the node
                            // also changed. The node ID must parse as a long for that alert
                            // lookup.
                            xTache.Update();
                        }

                        // Cleared whether or not the node was redrawn, so the next node starts
                        // unmarked.
                        MiseAJourTache = false;
                    }
                }

                // traiter les evenements de l'interface
                if (p_Events)
                {
                    // Runs once after all nodes are processed, so the window can handle its queued
                    // messages, repaints included.
                    Application.DoEvents();
                }
            }

            // This repeats the event pumping above, so when p_Events is true DoEvents runs twice
            // in a row.
            if (_Formulaire_Charge)
            {
                // traiter les evenements de l'interface
                if (p_Events)
                {
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// retourne la couleur des alertes d'une tâche
        /// </summary>
        /// <param name="p_idTache"></param>
        /// <returns></returns>
        private int fa_Couleur_Alerte(long p_idTache)
        {
            // i receives the color through the ref argument of GetLibAlerte_Tache; it stays -1 if
            // that call leaves it unchanged.
            int i = -1;
            // Stays false unless the task has at least one alert, so a task with no alerts never
            // counts as forced.
            bool _AlerteForcee = false;
            // Stays 0 when the task has no alert collection or an empty one, which leads to the -1
            // result at the end.
            int _NbAlertes = 0;
            claAppGestionTache oTache = null;
            // Factory fills oTache for the given id within the current planning. When it returns
            // false, -1 is returned before any alert is read.
            if (!claAppGestionTache.Factory(_oPlanning, p_idTache, ref oTache, true))
            {
                // erreur de récupération de l'objet tache
                return -1;
            }

            claAppGestionTacheAlertesCollection oTacheAlertes = oTache.Alertes;
            // A task whose Alertes property is null keeps a count of 0 and no forced flag, so the
            // method returns -1.
            if (oTacheAlertes is object)
            {
                if (oTacheAlertes.get_Count(false) > 0)
                {
                    // The raw alert count is taken first; the user-alert adjustment below may
                    // lower it.
                    _NbAlertes = oTacheAlertes.get_Count(false);
                    // The priority alert is computed lazily. When it is still undetermined,
                    // getAlertePrioritaire is called so that the lookup below reads a resolved
                    // alert and reference id.
                    if (oTacheAlertes.Alerte_Prioritaire == eNumero_Alerte.Invalide)
                    {
                        // This call must come before the lookup below, which reads
                        // Alerte_Prioritaire and Id_Reference_Prioritaire.
                        oTacheAlertes.getAlertePrioritaire();
                    }

                    // couleur de l'alerte prioritaire (la plus grave)
                    oTacheAlertes.GetLibAlerte_Tache((int)oTacheAlertes.Alerte_Prioritaire, oTacheAlertes.Id_Reference_Prioritaire, ref i, true, p_IdTache: (long)(int)p_idTache);
                    // The forced flag is read after the lookup, from the same alert collection.
                    _AlerteForcee = oTacheAlertes.Alerte_Forcee;
                    {
                        var oAlertes = oTacheAlertes;
                        // When the priority alert is the cumulative instability alert and there
                        // are several user alerts, they are counted as one. For example, 5 alerts
                        // including 3 user alerts gives Max(1, 5 - 2) = 3. Max keeps the count at
                        // 1 or more.
                        if (oAlertes.Alerte_Prioritaire == eNumero_Alerte.A151_SaisieCommentaire && oAlertes.NbAlertesUtilisateur > 1)
                        {
                            // The user-alert count is turned into text to fill the %1 placeholder
                            // of key _#3497.
                            var _NbAlertesUtilisateurTexte = oTacheAlertes.NbAlertesUtilisateur.ToString();
                            // The formatted text returned by this call is not stored.
                            _oBag.Local.GetText(0, "_#3497", "%1 alertes utilisateur", new string[] { _NbAlertesUtilisateurTexte });
                            // The result here is never below 1, so once this branch runs the final
                            // test returns i.
                            _NbAlertes = Math.Max(1, _NbAlertes - (oTacheAlertes.NbAlertesUtilisateur - 1)); // on compte une seule alerte utilisateur
                        }
                    }
                }
            }

            // A forced alert returns its color even when the adjusted count would mean there is no
            // alert.
            if (_AlerteForcee)
            {
                // i is whatever the lookup set, and may still be -1 if it set nothing.
                return i;
            }
            else if (_NbAlertes == 0)
            {
                // pas d'alerte
                return -1;
            }

            // Reached only when alerts remain after the adjustment.
            return i;
        }

        /// <summary>Vide la listes des couleurs déjà calculé par le fa_Tache_GetCOULEUR</summary>
        /// <remarks></remarks>
        private void f_ResetCouleur()
        {
            // All seven lists are cleared together, so none of them keeps an entry while the
            // others are empty.
            _lstCoulRessource.Clear();
            _lstCoulGrpRessource.Clear();
            _lstCoulEntite.Clear();
            _lstCoulTechnique.Clear();
            _lstCoulUnite.Clear();
            _lstCoulOperation.Clear();
            _lstCoulDonneeRef.Clear();
        }

        /// <summary>
        /// identifie une couleur pour une tache
        /// </summary>
        /// <param name="p_Noeud">noeud concerné</param>
        /// <param name="p_Cle">clé servant &#224; l'identification</param>
        /// <returns>couleur associé &#224; p_Noeud</returns>
        /// <remarks></remarks>
        private int fa_Tache_GetCouleur(VcNode p_Noeud, claZoneDonnee p_Cle)
        {
            dsTache1.TACHERow drTache;
            int t_Tache_GetCouleur;
            // The node's NODE_ID field, read as a long, is used as the primary key of the TACHE
            // table in the planning dataset.
            drTache = _oPlanning.dsTache.TACHE.FindByID_TACHE(long_DataField(p_Noeud, NODE_ID));
            // FindByID_TACHE on a typed table returns null when no row has that key.
            if (drTache != null)
            {
                // The overload taking the row works out the color from the row and the zone key.
                t_Tache_GetCouleur = fa_Tache_GetCouleur(drTache, p_Cle);
            }
            else
            {
                // quand on affecte la donnée, la tache n'existe pas encore
                t_Tache_GetCouleur = -99999999;
            }

            // Callers get either the color of the task row or -99999999, and fa_gantt_Coloriser
            // writes either one into the node's color fields.
            return t_Tache_GetCouleur;
        }
    }
}
