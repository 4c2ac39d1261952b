/*
 * Builds the needs-and-resources statistics screen from calculation objects passed in as
 * parameters, then tracks which date is highlighted. StartAsync reads the period's (date, slot)
 * dictionary, completes and trims the calculation data of the selected needs in place, gathers
 * secondary resources that have assigned needs, and pads every slot dictionary to the whole period
 * with -1 cells in date-then-slot order. It then turns that shared data into the bound lists: date
 * headers, one hourly block per calculated need and one block per used resource. At run time the
 * selection command and the CurrentTabItem setter share _previousDatePeriod and CurrentTabItem.
 * Together they set or clear IsSelected on a header item and on the cells with the same DatePeriod
 * in the active tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using DirectPlanning;
using DpWpf.Classes.StatistiquesRS;
using DpWpf.Commands;
using static DpWpf.core.StatistiquesRS.gestionStatistiqueWPF;
using DpWpf.Framework;
using DpWpf.Helpers;
using DpWpf.ViewModels.BesoinsRessources.Selectables;
using DpWpf.ViewModels.BesoinsRessources.Summaries;
using DpWpf.ViewModels.Shared;
using Microsoft.Extensions.DependencyInjection;

namespace DpWpf.ViewModels.BesoinsRessources;

/// <summary>
/// Screen view model with three tabs told apart by their localised header text: daily needs, hourly
/// needs and hourly resources. Selecting a date highlights the matching cells in the active tab
/// only.
/// </summary>
public class GestionStatistiqueBesoinsRessourcesViewModel : BaseViewModel
{
    #region Fields
    /// <summary>
    /// Source of the period dictionary, the date groups and the list of calculated needs; set from
    /// Parameters in StartAsync and read by every formatting step.
    /// </summary>
    private claAppGestionStatistiqueWPF                                                                  _claAppGestionStatistiqueWpf;
    /// <summary>
    /// Holds the calculation objects, keyed by need id as Int64, and the resource-to-needs data;
    /// FormatListBesoins edits those calculation objects in place, so later reads see the trimmed
    /// totals.
    /// </summary>
    private claAppCalculBesoinsDisponibilites                                                            _claAppCalculBesoinsDisponibilites;
    /// <summary>
    /// Needs chosen by the user; FormatListBesoins compares each Identifiant with a calculated
    /// need's IdBesoin to decide whether that need is formatted.
    /// </summary>
    private IEnumerable<claAppGestionBesoin>                                                             _listSelectionGestionBesoins;
    /// <summary>
    /// Gives access to localised text and to the progress indicator that StartAsync stops; resolved
    /// once in the constructor.
    /// </summary>
    private readonly claBag                                                                              _bag;
    /// <summary>
    /// Keys are Tuple&lt;DateTime, int&gt; values, which compare by content, so lookups with keys
    /// taken from other dictionaries match when date and slot are equal.
    /// </summary>
    private          Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell>       _colDateCreneauValeur;
    /// <summary>
    /// Backing field for ListeBesoin, assigned once in StartAsync from a copy of _besoins.
    /// </summary>
    private          List<besoin>                                                                        _listBesoins;
    /// <summary>
    /// Backing field for ListeRes, assigned once in StartAsync from a copy of
    /// _ressourcesSecondaire.
    /// </summary>
    private          List<ResSec>                                                                        _listRes;
    /// <summary>
    /// Each element groups one day with its time slots; assigning it through the property also
    /// rebuilds both header lists.
    /// </summary>
    private          IList<DateCreneaux>                                                                 _datesCreneaux;
    /// <summary>
    /// Flat header list for the hourly tabs: day items with slot children, separated by separator
    /// items.
    /// </summary>
    private          List<IItem>                                                                         _dayMonthYearItems;
    /// <summary>
    /// Flat header list for the daily tab: one item per day, separated by separator items.
    /// </summary>
    private          List<IItem>                                                                         _dayMonthItems;
    /// <summary>
    /// One entry per calculated need in Ordre order, built by FormatBesoinsHoraires.
    /// </summary>
    private          ObservableCollection<BesoinHoraire>                                                 _besoinsHoraires;
    /// <summary>
    /// Filled by FormatListBesoins, one entry per selected need, and then copied into ListeBesoin.
    /// </summary>
    private readonly IList<besoin>                                                                       _besoins                 = new List<besoin>();
    /// <summary>
    /// Filled by FormatListeRessources and padded by ComplementCreneauBesoins before being copied
    /// into ListeRes.
    /// </summary>
    private readonly IList<ResSec>                                                                       _ressourcesSecondaire    = new List<ResSec>();
    /// <summary>
    /// One entry per resource in ListeRes, built from its soldes, availability and per-need
    /// assignments.
    /// </summary>
    private          IList<RessourcesUtilisee>                                                           _ressourcesUtilisees;
    /// <summary>
    /// Read through CurrentTabItem, whose Header text decides which data a selection targets.
    /// </summary>
    private          TabItem                                                                             _currentTabItem;
    /// <summary>
    /// Date and time last highlighted, or default when nothing is selected. Code that reads it
    /// treats default as nothing to clear.
    /// </summary>
    private          DateTime                                                                            _previousDatePeriod      = default;
    #endregion

    #region Properties

    /// <summary>
    /// Bound list of selected needs; each entry's Data is the calculation object completed during
    /// StartAsync.
    /// </summary>
    public List<besoin> ListeBesoin
    {
        get => _listBesoins;
        set => SetProperty(ref _listBesoins, value);
    }

    /// <summary>
    /// Bound list of secondary resources with at least one assigned need, already padded to the
    /// whole period.
    /// </summary>
    public List<ResSec> ListeRes
    {
        get => _listRes;
        set => SetProperty(ref _listRes, value);
    }

    /// <summary>
    /// Date groups of the chosen period; the setter keeps the two header lists in step with this
    /// value.
    /// </summary>
    public IList<DateCreneaux> DatesCreneaux
    {
        get => _datesCreneaux;
        set
        {
            // The date lists are rebuilt only when the reference changes. Setting the same list
            // again does not refresh them.
            if (!SetProperty(ref _datesCreneaux, value))
            {
                return;
            }
            // Two views of the same dates: the day-month-year list carries one child item per time
            // slot, and the day-month list has one item per day.
            DayMonthYearItems = GetDates(true);
            // Without an argument GetDates builds the day-only list used by the daily tab.
            DayMonthItems = GetDates();
        }
    }

    /// <summary>
    /// Reads DatesCreneaux, which already returns the new value here because SetProperty stores it
    /// before the setter continues; a null DatesCreneaux would make SelectMany throw.
    /// </summary>
    private List<IItem> GetDates(Boolean dayMonthYear = false)
    {
        // True gives the hourly header list with slot children; false gives the day-only list.
        if (dayMonthYear)
        {
            // A separator goes between groups but not after the last one, so n days give 2n-1
            // items.
            return DatesCreneaux.SelectMany((groups, index) =>
            {
                // Each day yields a short list, first a parent item and then possibly a separator,
                // and SelectMany joins these lists in day order.
                IList<IItem> list = new List<IItem>
                {
                    new Item<IEnumerable<Item>>
                    {
                        // Only the child items get a black foreground. The parent takes the
                        // default from the item class.
                        Value      = groups.DayMonthYear,
                        DatePeriod = groups.Date.Date,
                        Content    = groups.Creneaux
                                           .Select(x => new Item
                                           {
                                               DatePeriod = x.Date,
                                               Foreground = System.Windows.Media.Brushes.Black,
                                               Value      = x.Time.ToString()!
                                           })
                                           .ToList()
                    }
                };
                // The index comes from the SelectMany overload that passes the element position,
                // so the comparison with Count - 1 spots the last day.
                if (index < DatesCreneaux.Count - 1) { list.Add(Shared.Separator.Instance); }
                return list;
            })
               .ToList();
        }
        // Unlike the hourly list, DatePeriod here keeps the full value of groups.Date, while
        // matching elsewhere compares against the date part only.
        return DatesCreneaux.SelectMany((groups, index) =>
        {
            // The day-only list gives its parent item no Content, so selection in the daily tab
            // looks only at these day items and never at slot children.
            IList<IItem> list = new List<IItem>
            {
                new Item<IEnumerable<Item>>
                {
                    // The label shown is the day-month text of the group, and the item's
                    // DatePeriod is what selection compares against.
                    Value      = groups.DayMonth,
                    DatePeriod = groups.Date,
                    Foreground = System.Windows.Media.Brushes.Black
                }
            };
            // Same separator rule as the hourly list, so both lists have the same shape of days
            // and separators.
            if (index < DatesCreneaux.Count - 1) { list.Add(Shared.Separator.Instance); }
            return list;
        })
           .ToList();
    }

    /// <summary>
    /// Assigned only by the DatesCreneaux setter; GetMatchingDayMonthItemValue searches it for
    /// every tab other than the daily one.
    /// </summary>
    public List<IItem> DayMonthYearItems
    {
        get => _dayMonthYearItems;
        set => SetProperty(ref _dayMonthYearItems, value);
    }

    /// <summary>
    /// Assigned only by the DatesCreneaux setter; GetMatchingDayMonthItemValue searches it when the
    /// daily tab is active.
    /// </summary>
    public List<IItem> DayMonthItems
    {
        get => _dayMonthItems;
        set => SetProperty(ref _dayMonthItems, value);
    }

    /// <summary>
    /// Source of the cells searched when the hourly needs tab or the daily needs tab is active.
    /// </summary>
    public ObservableCollection<BesoinHoraire> BesoinsHoraires
    {
        get => _besoinsHoraires;
        set => SetProperty(ref _besoinsHoraires, value);
    }

    /// <summary>
    /// Source of the cells searched when the hourly resources tab is active.
    /// </summary>
    public IList<RessourcesUtilisee> RessourcesUtilisees
    {
        get => _ressourcesUtilisees;
        set => SetProperty(ref _ressourcesUtilisees, value);
    }

    /// <summary>
    /// The Header of this tab is cast to string and compared with the header texts below, so a
    /// non-string header makes the cast throw inside selection updates.
    /// </summary>
    public TabItem CurrentTabItem
    {
        get => _currentTabItem;
        set
        {
            // Null, which can come from bindings while the view is torn down, and a reselect of
            // the same tab are both ignored, so the scroll handlers are not registered twice.
            if (value == null || _currentTabItem == value) { return; }
            // On the first assignment _currentTabItem is null but _previousDatePeriod is still
            // default, so the clear below returns before it reads the header.
            var w_oPreviousTabItem = _currentTabItem;
            // The highlight is removed while CurrentTabItem still points to the old tab, because
            // the lookup picks its cells from the current tab's header.
            UpdateDateAndItemsSelection(_previousDatePeriod, false);
            // The assignment and change notification happen between the clear on the old tab and
            // the move of the scroll handlers.
            SetProperty(ref _currentTabItem, value);
            // Scroll handlers are moved from the old tab to the new one without waiting. Errors
            // are handled by FireAndForgetSafeAsync and are not rethrown here.
            UnregisterScrollsReverseAsyncCommand?.ExecuteAsync(w_oPreviousTabItem).FireAndForgetSafeAsync();
            // Neither command is awaited, so the setter returns before either handler move
            // finishes; an unset command is skipped because of the null-conditional call.
            RegisterScrollsReverseAsyncCommand?.ExecuteAsync(value).FireAndForgetSafeAsync();
            // Once the tab changes nothing is selected, so the next pick does not try to clear
            // cells in the new tab.
            _previousDatePeriod = default;
        }
    }
    #endregion
    /// <summary>
    /// These texts also act as tab keys, because the header strings are compared to decide which
    /// data a selection targets.
    /// </summary>
    public string HeaderBesoinsJournaliers => _bag.Local.GetText(Asy.Id_Res, "_#0012", "Besoins journaliers");

    /// <summary>
    /// Compared with the current tab header to send selections to the hourly needs cells.
    /// </summary>
    public string HeaderBesoinsHoraires => _bag.Local.GetText(Asy.Id_Res, "_#0013", "Besoins horaires");

    /// <summary>
    /// Compared with the current tab header to send selections to the hourly resource cells.
    /// </summary>
    public string HeaderRessourcesHoraires => _bag.Local.GetText(Asy.Id_Res, "_#0014", "Ressources horaires");

    /// <summary>
    /// Not compared anywhere in this class; it only supplies a localised title.
    /// </summary>
    public string HeaderListRessourcesHoraires => _bag.Local.GetText(1, "_#0015", "Liste des ressources utilisées");

    #region Commands
    /// <summary>
    /// Set from outside this class; nothing here reads it.
    /// </summary>
    public IReverseAsyncCommand<RoutedEventArgs>?    MainScrollViewerReverseAsyncCommand { get; set; }
    public IReverseAsyncCommand?                     HomeScrollReverseAsyncCommand       { get; set; }
    public IReverseAsyncCommand?                     EndScrollReverseAsyncCommand        { get; set; }
    /// <summary>
    /// The only command created in the constructor; the view passes the clicked header item or
    /// cell.
    /// </summary>
    public IAsyncCommand<Shared.Item>?                SelectionAsyncCommand               { get; set; }
    public IReverseAsyncCommand<double>?             ScrollHorizontalReverseAsyncCommand { get; set; }
    /// <summary>
    /// Run by the CurrentTabItem setter with the newly selected tab.
    /// </summary>
    public IReverseAsyncCommand<TabItem>?            RegisterScrollsReverseAsyncCommand  { get; set; }
    /// <summary>
    /// Run by the CurrentTabItem setter with the previous tab, which is null on the first switch.
    /// </summary>
    public IReverseAsyncCommand<TabItem>?            UnregisterScrollsReverseAsyncCommand  { get; set; }
    #endregion
    /// <summary>
    /// GetRequiredService throws if no claBag is registered, so the view model cannot be built
    /// without one.
    /// </summary>
    public GestionStatistiqueBesoinsRessourcesViewModel(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        _bag = ServiceProvider.GetRequiredService<claBag>();
        // Only the selection command is created here. The scroll commands are set from outside and
        // may be null.
        SelectionAsyncCommand = new AsyncCommand<Shared.Item>(ExecuteSelectionAsyncCommand);
    }

    /// <summary>
    /// All the work is synchronous and the method returns a completed task. An exception in the
    /// updates skips the assignment to _previousDatePeriod, so the earlier date stays recorded.
    /// </summary>
    private Task ExecuteSelectionAsyncCommand(Shared.Item itemSelected)
    {
        // A null item, such as a click on a separator that carries none, changes nothing.
        if (itemSelected == null) { return Task.CompletedTask; }
        try
        {
            // Both header items and data cells carry a DatePeriod, so clicking either kind selects
            // the same date.
            var w_oCurrentDatePeriod = itemSelected.DatePeriod;
            // Picking a new date first turns off the old highlight. Picking the same date again
            // toggles the current highlight, because isSelected is null.
            if (_previousDatePeriod != w_oCurrentDatePeriod) { UpdateDateAndItemsSelection(_previousDatePeriod, false); }
            // Example: clicking the 10:00 cell of day D sets its highlight on; clicking it again
            // skips the clear, because the dates are equal, and the toggle turns it off; a third
            // click turns it on again.
            UpdateDateAndItemsSelection(w_oCurrentDatePeriod);
            _previousDatePeriod = w_oCurrentDatePeriod;
        }
        catch (Exception) { }

        // The work is already done, so a completed task is returned.
        return Task.CompletedTask;
    }

    /// <summary>
    /// Updates the matching header item first and then the matching data cells of the active tab;
    /// if the header lookup throws, no cell changes.
    /// </summary>
    private void UpdateDateAndItemsSelection(DateTime datePeriod, Boolean? isSelected = default)
    {
        // A default date means nothing is selected, so there is nothing to update.
        if (datePeriod == default) { return; }
        // The daily tab searches the day list, and the other tabs search the per-slot list of the
        // day-month-year headers.
        var w_oMatchingDay = GetMatchingDayMonthItemValue(datePeriod, (string)CurrentTabItem.Header != HeaderBesoinsJournaliers);
        // When isSelected is null the state is toggled, otherwise it is forced, which is how a
        // highlight gets cleared.
        w_oMatchingDay.IsSelected = isSelected ?? !w_oMatchingDay.IsSelected;
        // The cells come only from the collections behind the active tab, so highlights in other
        // tabs are not touched.
        var w_oMatchingRow = GetMatchingSummaryValuesv2(datePeriod);
        // With a null isSelected each cell flips from its own state, so cells that were out of
        // step stay out of step.
        foreach (var bh in w_oMatchingRow) { bh.IsSelected = isSelected ?? !bh.IsSelected; }
    }

    /// <summary>
    /// hour is true for the hourly tabs: the day is found by date part, then the slot child by its
    /// exact DatePeriod.
    /// </summary>
    private Item GetMatchingDayMonthItemValue(DateTime datePeriod, Boolean hour = true)
    {
        // First throws if no day matches, and the caller's catch absorbs that.
        if (!hour) { return DayMonthItems.OfType<Item>().First(x => x.DatePeriod == datePeriod.Date); }
        // The outer match compares dates only, and the inner match needs the exact date and slot
        // time.
        return DayMonthYearItems.OfType<Item<IEnumerable<Item>>>().First(x => x.DatePeriod.Date == datePeriod.Date).Content
                                .First(y => y.DatePeriod == datePeriod);
    }

    /// <summary>
    /// Chooses the cell source from the current tab header and returns the cells whose DatePeriod
    /// matches the selected date.
    /// </summary>
    private IList<Item> GetMatchingSummaryValuesv2(DateTime datePeriod)
    {
        // Stays null when the current header matches none of the three tab texts.
        IEnumerable<IItem>? w_oCollectionLists = null;
        try
        {
            // The header checks are separate ifs. If no header matches, the result stays null and
            // the caller's loop throws, and that exception is caught higher up.
            if ((string)CurrentTabItem.Header == HeaderBesoinsJournaliers)
            {
                // The daily tab matches on the date part only, so one click can select several
                // slots of a day.
                w_oCollectionLists = GetSelectionBesoinsJournaliers(datePeriod);
            }

            // The hourly needs tab matches the exact date and slot.
            if ((string)CurrentTabItem.Header == HeaderBesoinsHoraires) { w_oCollectionLists = GetAllItemsBesoinsHoraires(datePeriod); }

            if ((string)CurrentTabItem.Header == HeaderRessourcesHoraires)
            {
                // The hourly resources tab matches the exact date and slot.
                w_oCollectionLists = GetSelectionRessourcesHoraires(datePeriod);
            }
        }
        catch (Exception e)
        {
            // The exception is written to the console and then rethrown with its original stack.
            Console.WriteLine(e);
            throw;
        }

        // The helpers return List<Item>, so this cast succeeds. If it failed it would give null,
        // not throw.
        return w_oCollectionLists as IList<Item>;
    }

    /// <summary>
    /// For each used resource, in RessourcesUtilisees order, gathers the cells of one exact date
    /// and slot.
    /// </summary>
    private IEnumerable<Item> GetSelectionRessourcesHoraires(DateTime datePeriod)
    {
        // Copied to a local that the lambdas below capture.
        var w_targetPeriod = datePeriod;
        // For each resource the solde cell comes first, then the availability and assignment cells
        // for the same date and slot. First throws if a resource has no cell for that exact date
        // and slot.
        return RessourcesUtilisees.SelectMany(ru => new List<Item>
        {
            ru.SoldesDisponibilitesItems.OfType<Item>().First(x => x.DatePeriod == w_targetPeriod)
        }.Concat(GetCollectionValues(ru, w_targetPeriod)))
                                  .ToList();
    }

    /// <summary>
    /// Gathers the daily-tab cells for every need on the selected day.
    /// </summary>
    private IEnumerable<Item> GetSelectionBesoinsJournaliers(DateTime datePeriod)
    {
        // Only the date part is kept, so any time on the chosen day selects the same cells.
        var w_targetDate = datePeriod.Date;
        // The daily tab matches on the day alone, so every slot of the chosen day is taken from
        // each need's maximum row.
        return BesoinsHoraires.SelectMany(x =>x.BesoinsNonCouverts.MaxSummaryItems)
                              .OfType<Item>()
                              .Where(y => y.DatePeriod.Date == w_targetDate.Date)
                              .ToList();
    }

    /// <summary>
    /// Gathers, for each need in BesoinsHoraires order, the summary cells and then the detail cells
    /// that carry exactly the selected date and slot.
    /// </summary>
    private IEnumerable<Item> GetAllItemsBesoinsHoraires(DateTime datePeriod)
    {
        var w_targetPeriod = datePeriod;

        // The per-need lists are joined in need order and materialised once by ToList at the end.
        return BesoinsHoraires.SelectMany(bh =>
                              {
                                  // Holds the summary-row cells of one need before the detail rows
                                  // are appended.
                                  var list = new List<Item>();
                                  // BesoinsParMachines needs exactly one cell, since First throws,
                                  // while the associated and uncovered rows may match none or
                                  // several.
                                  if (bh.BesoinsParMachines?.SummaryItems != null)
                                  {
                                      // The machine summary row is skipped only when it or its
                                      // items are null.
                                      list.Add(bh.BesoinsParMachines.SummaryItems.OfType<Item>()
                                                 .First(item => item.DatePeriod == w_targetPeriod));
                                  }

                                  if (bh.RessourcesAssociees?.SummaryItems != null)
                                  {
                                      // Associated-resource summary cells for the chosen slot,
                                      // possibly none.
                                      list.AddRange(bh.RessourcesAssociees.SummaryItems.OfType<Item>()
                                                      .Where(item => item.DatePeriod == w_targetPeriod));
                                  }

                                  if (bh.BesoinsNonCouverts?.SummaryItems != null)
                                  {
                                      // Uncovered-need cells for the chosen slot, possibly none.
                                      list.AddRange(bh.BesoinsNonCouverts.SummaryItems.OfType<Item>()
                                                      .Where(item => item.DatePeriod == w_targetPeriod));
                                  }

                                  // Summary cells come before detail cells in the result.
                                  return list.Concat(GetCollectionItems(bh, w_targetPeriod));
                              })
                              .ToList();
    }
    /// <summary>
    /// Collects detail cells from each machine row and from each row of every assigned resource
    /// that carry exactly the target date and slot.
    /// </summary>
    private static IEnumerable<Item> GetCollectionItems(BesoinHoraire bh, DateTime targetPeriod)
    {
        var list = new List<Item>();
        // Needs without machine rows add nothing here.
        if (bh.BesoinsParMachines?.BesoinsMachine != null)
        {
            // A machine with no summary items adds nothing instead of throwing.
            list.AddRange(bh.BesoinsParMachines.BesoinsMachine.SelectMany(bm => bm.SummaryItems
                                                                                  ?? Array.Empty<IItem>())
                            .OfType<Item>()
                            .Where(item => item.DatePeriod == targetPeriod));
        }

        if (bh.RessourcesAssociees?.RessourceAffectees != null)
        {
            // Each assigned resource has several summary rows, so the matching cells of all of
            // them are collected.
            list.AddRange(bh.RessourcesAssociees.RessourceAffectees.SelectMany(ra => ra.SummariesResSec
                                                                                     ?? Array.Empty<Summary>())
                            .SelectMany(s => s.SummaryItems ?? Array.Empty<IItem>())
                            .OfType<Item>()
                            .Where(item => item.DatePeriod == targetPeriod));
        }

        // Empty when the need has neither machine rows nor assigned resources.
        return list;
    }

    /// <summary>
    /// Searches the availability row and every per-need assignment row of one resource for the
    /// exact date and slot.
    /// </summary>
    private static IEnumerable<Item> GetCollectionValues(RessourcesUtilisee ru, DateTime targetPeriod)
    {
        // If the resource or its list is null, this gives an empty sequence, so the caller always
        // gets something it can enumerate.
        var list = ru?.DisponibiliteAndAffectes
                   ?.SelectMany(s => s.SummaryItems ?? Array.Empty<IItem>())
                    .OfType<Item>()
                    .Where(sg => sg.DatePeriod == targetPeriod) ?? Array.Empty<Item>();
        // May be empty, in which case only the solde cell is selected for this resource.
        return list;
    }

    /// <summary>
    /// Runs the whole setup synchronously and returns a completed task; the order of the calls
    /// below matters because each step reads data the previous one changed.
    /// </summary>
    protected override Task StartAsync(CancellationToken ct)
    {
        // Without Parameters the fields stay unset, and the next line then throws a
        // NullReferenceException.
        if (Parameter is Parameters parameters)
        {
            // Each of these may be null, because the Parameters properties are nullable.
            _claAppGestionStatistiqueWpf           = parameters.ClaAppGestionStatistiqueWpf;
            _claAppCalculBesoinsDisponibilites     = parameters.ClaAppCalculBesoinsDisponibilites;
            // Used by FormatListBesoins to keep only the needs the user selected.
            _listSelectionGestionBesoins           = parameters.ListSelectionGestionBesoins;
        }

        // This must run first: every formatting step below filters on, and reads last-of-day flags
        // from, this date-and-slot dictionary.
        _colDateCreneauValeur = _claAppGestionStatistiqueWpf.GetDatesCreneauxFormatted();
        // Needs must be formatted before resources, and both before the hourly views, because they
        // fill in the missing slots in the shared calculation data that those views read.
        FormatListBesoins();
        // Builds the resource list from the resource-to-needs data and pads it over the period;
        // its exceptions are caught inside.
        FormatListeRessources();
        // Each key and value pair becomes one DateCreneaux; assigning through the property
        // rebuilds both header lists.
        DatesCreneaux          = _claAppGestionStatistiqueWpf?.DatesCreneaux.Select(x => new DateCreneaux(x.Key, x.Value)).ToList();
        // A copy is bound, so the list shown is a snapshot of the needs formatted above.
        ListeBesoin            = _besoins.ToList();
        ListeRes               = _ressourcesSecondaire.ToList();
        // Reads the totals that FormatListBesoins already trimmed and sorted for the selected
        // needs.
        BesoinsHoraires        = new ObservableCollection<BesoinHoraire>(FormatBesoinsHoraires());
        // Reads ListeRes, so it must run after ListeRes is assigned two lines above.
        RessourcesUtilisees    = FormatRessourcesUtilisees();
        
        // The progress indicator is stopped only when setup succeeds. An exception above leaves it
        // running.
        _bag.Progression.Stop ();

        // The method is synchronous, so a completed task is returned.
        return Task.CompletedTask;
    }

    /// <summary>
    /// Builds one display block per resource in ListeRes: a solde row, an availability row and one
    /// assignment row per need. GroupBy keeps the order in which dates first appear, so groups
    /// without their own OrderBy follow the dictionary's date order. Each cell's DatePeriod is
    /// built from its date and slot number, and only cells whose DatePeriod equals the selected one
    /// are found by GetSelectionRessourcesHoraires.
    /// </summary>
    private IList<RessourcesUtilisee> FormatRessourcesUtilisees()
    {
        // Soldes and Disponibilites were filtered and ordered by ComplementCreneauBesoins, so
        // every resource shows the same set of slots.
        return ListeRes.Select(res => new RessourcesUtilisee
        {
            Title = res.Libelle,
            ExpanderHeader = Localisation.GetText(1, "_#0000", "Solde de disponibilité"),
            SoldesDisponibilites = res.Soldes
                                      .GroupBy(solde => solde.Key.Item1)
                                      .OrderBy(g => g.Key.Date)
                                      .Select(group => new SummaryGroup
                                      {
                                          Date = group.Key,
                                          SummaryValues = group
                                                             .Select(total => new SoldeValue
                                                             {
                                                                 DatePeriod = group.Key.Date.ExistingWithTime(total.Key.Item2),
                                                                 Value = total.Value.Value,
                                                                 Period = total.Key.Item2
                                                             })
                                                             .OrderBy(x => x.Period)
                                                             .ToList()
                                      })
                                      .ToList(),
            DisponibiliteAndAffectes = new List<DisponibiliteAndAffecte>
            {
                new()
                {
                    // The availability row comes first, followed by one row per assigned need in
                    // dictionary order.
                    Title = res.tradDispo,
                    SummaryGroups = res.Disponibilites
                                       .GroupBy(dispo => dispo.Key.Item1)
                                       .Select(group => new SummaryGroup
                                       {
                                           Date = group.Key.Date,
                                           SummaryValues = group
                                                          .Select(value => new SummaryValue
                                                          {
                                                              DatePeriod = value.Key.Item1.ExistingWithTime(value.Key.Item2),
                                                              Value = value.Value.Value,
                                                              Period = value.Key.Item2
                                                          })
                                                          .OrderBy(x => x.Period)
                                                          .ToList()
                                       })
                                       .ToList()
                }
            }.Concat(res.BesoinAffectes.Select(besoin => new DisponibiliteAndAffecte
            {
                Title = besoin.Value.Libelle,
                SummaryGroups = besoin.Value.Affecte
                                      .GroupBy(x => x.Key.Item1)
                                      .Select(group => new SummaryGroup
                                      {
                                          Date = group.Key.Date,
                                          SummaryValues = group
                                                         .Select(value => new AffecteValue
                                                         {
                                                             DatePeriod = group.Key.Date.ExistingWithTime(value.Key.Item2),
                                                             Value = value.Value.Value,
                                                             Period = value.Key.Item2
                                                         })
                                                         .OrderBy(x => x.Period)
                                                         .ToList()
                                      })
                                      .ToList()
            })).ToList()
        }).ToList();
    }
    /// <summary>
    /// It is never assigned in this class, so the summaries below receive null unless something
    /// outside sets it.
    /// </summary>
    public IAsyncCommand RefreshScrollAsyncCommand                                 { get; private set; }

    /// <summary>
    /// Set from outside; nothing in this class reads it.
    /// </summary>
    public ReverseAsyncCommand<double>? ScrollVerticallyReverseAsyncCommand { get; set; }
    
    /// <summary>
    /// Builds one hourly block per calculated need in Ordre order: a machine section, an
    /// associated-resource section and an uncovered-need summary. Totals are filtered by the period
    /// keys here, which matters for needs not processed by FormatListBesoins. Their machines and
    /// resources appear without the padding and trimming that FormatListBesoins does.
    /// </summary>
    private IList<BesoinHoraire> FormatBesoinsHoraires()
    {
        // Collects the blocks in the order of the loop, which becomes the order of
        // BesoinsHoraires.
        List<BesoinHoraire> w_oCollection = [];
        // Unlike FormatListBesoins, this goes through every calculated need, including ones not
        // selected, and the dictionary lookup throws if a need has no calculation.
        foreach (claBesoins w_oBesoin in _claAppGestionStatistiqueWpf.ListeBesoinsCalcules.OrderBy(x => x.Ordre))
        {
            // The id is converted to Int64 to match the key type of CollectionCalculs.
            claDataBesoinDisponibilites w_oDataBesoin = _claAppCalculBesoinsDisponibilites.CollectionCalculs[Convert.ToInt64(w_oBesoin.IdBesoin)];
            // The three sections read the same calculation object, so the maximum rows, the
            // resource rows and the uncovered rows all use the same slots.
            w_oCollection.Add(new BesoinHoraire
            {
                Title = w_oBesoin.Libelle,
                BesoinsParMachines = new BesoinsParMachines(RefreshScrollAsyncCommand)
                {
                    Title          = Localisation.GetText(1, "_#0000", "Besoins par machine"),
                    ExpanderHeader = Localisation.GetText(1, "_#0000", "Besoin maximum"),
                    MaxBesoin = w_oDataBesoin
                               .Totaux.Where(total => _colDateCreneauValeur.ContainsKey(total.Key))
                               .GroupBy(total => total.Key.Item1)
                               .OrderBy(g => g.Key)
                               .Select(group => new SummaryGroup
                               {
                                   Date = group.Key,
                                   SummaryValues = group.Select(total => new SummaryValue
                                                        {
                                                            DatePeriod = group.Key.Date.ExistingWithTime(total.Key.Item2),
                                                            Value      = total.Value.Total,
                                                            Period     = total.Key.Item2
                                                        }
                                                       )
                                                       .OrderBy(x => x.Period)
                                                       .ToList()
                               }).ToList(),
                    BesoinsMachine = w_oDataBesoin.Machines.Select(machine => new BesoinsMachine
                                                  {
                                                      Title          = machine.Value.Libelle,
                                                      Description    = Localisation.GetText(1, "_#0000", "Besoins"),
                                                      SummaryGroups = machine.Value.Besoins
                                                                            .GroupBy(besoinMachine => besoinMachine.Key.Item1)
                                                                            .OrderBy(g => g.Key)
                                                                            .Select(group => new SummaryGroup
                                                                             {
                                                                                 Date          = group.Key,
                                                                                 SummaryValues = group.Select(affectes => new SummaryValue
                                                                                                          {
                                                                                                              DatePeriod = group.Key.Date.ExistingWithTime(affectes.Key.Item2),
                                                                                                              Value      = affectes.Value.Value,
                                                                                                              Period     = affectes.Key.Item2
                                                                                                          }
                                                                                                         ).OrderBy(x => x.Period)
                                                                                                         .ToList()
                                                                             })
                                                                            .ToList()
                                                  })
                },
                RessourcesAssociees = new RessourcesAssociees(RefreshScrollAsyncCommand)
                {
                    Title          = Localisation.GetText(1, "_#0000", "Ressources associées"),
                    ExpanderHeader = Localisation.GetText(1, "_#0000", "Ressources affectées à ce besoin"),
                    MaxRessourceAssociee = w_oDataBesoin.Totaux
                                              .Where(total => _colDateCreneauValeur.ContainsKey(total.Key))
                                              .GroupBy(total => total.Key.Item1)
                                              .OrderBy(g => g.Key)
                                              .Select(group => new SummaryGroup
                                               {
                                                   Date          = group.Key,
                                                   SummaryValues = group.Select(total => new AffecteValue
                                                                                {
                                                                                    DatePeriod = group.Key.Date.ExistingWithTime(total.Key.Item2),
                                                                                    Period = total.Key.Item2,
                                                                                    Value = total.Value.Affectes
                                                                                }
                                                                               )
                                                                               .OrderBy(x => x.Period)
                                                                               .ToList()
                                               })
                                              .ToList(),
                    RessourceAffectees = w_oDataBesoin.Ressources.Select((resource, index) =>
                                                         {
                                                             // index comes from the Select overload, so it counts
                                                             // the resources of this need from zero.
                                                             var bm = new RessourceAffectee();
                                                             // The row title is the resource label stored in the
                                                             // calculation data.
                                                             bm.Title = resource.Value.Libelle;
                                                             // Rows alternate background colour by index,
                                                             // starting with the even colour for the first
                                                             // resource.
                                                             bm.Background = index % 2 == 0
                                                                                 ? RessourceAffectee.EvenBackground
                                                                                 : RessourceAffectee.OddBackground;
                                                             // All three rows read from Disponibilites but take
                                                             // different fields: Disponible, Affectes and Solde.
                                                             // Slots that were filled in show -1.
                                                             bm.SummariesResSec =
                                                             [
                                                                 new()
                                                                 {
                                                                     // Uses the Disponible field; the rows below read
                                                                     // Affectes and Solde from the same cells.
                                                                     Title = Localisation.GetText(1, "_#1884", "Disponibilités"),
                                                                     SummaryGroups = resource.Value.Disponibilites
                                                                                         .GroupBy(disponibilites => disponibilites.Key.Item1)
                                                                                         .OrderBy(g => g.Key)
                                                                                         .Select(group => new SummaryGroup
                                                                                          {
                                                                                              Date          = group.Key,
                                                                                              SummaryValues = group.Select(disponibilites => new SummaryValue
                                                                                                                       {
                                                                                                                           DatePeriod = group.Key.Date.ExistingWithTime(disponibilites.Key.Item2),
                                                                                                                           Value      = disponibilites.Value.Disponible,
                                                                                                                           Period     = disponibilites.Key.Item2
                                                                                                                       }
                                                                                                                      ).OrderBy(x => x.Period)
                                                                                                                      .ToList()
                                                                                          })
                                                                                         .ToList()
                                                                 },
                                                                 new()
                                                                 {
                                                                     Title = Localisation.GetText(1, "_#1886", "Affectés à ce besoin"),
                                                                     SummaryGroups =resource.Value.Disponibilites
                                                                                           .GroupBy(affectes => affectes.Key.Item1)
                                                                                           .OrderBy(g => g.Key)
                                                                                           .Select(group => new SummaryGroup
                                                                                            {
                                                                                                Date          = group.Key,
                                                                                                SummaryValues = group.Select(affectes => new AffecteValue
                                                                                                                         {
                                                                                                                             DatePeriod =group.Key.Date.ExistingWithTime(affectes.Key.Item2),
                                                                                                                             Value      = affectes.Value.Affectes,
                                                                                                                             Period     = affectes.Key.Item2
                                                                                                                         }
                                                                                                                        )
                                                                                                                        .OrderBy(x => x.Period)
                                                                                                                        .ToList()
                                                                                            })
                                                                                           .ToList()
                                                                     
                                                                 },
                                                                 new()
                                                                 {
                                                                     Title = Localisation.GetText(1, "_#1887", "Solde disponibilités"),
                                                                     SummaryGroups = resource.Value.Disponibilites
                                                                                         .GroupBy(soldes => soldes.Key.Item1)
                                                                                         .OrderBy(g => g.Key)
                                                                                         .Select(group => new SummaryGroup
                                                                                          {
                                                                                              Date          = group.Key,
                                                                                              SummaryValues = group.Select(soldes => new SoldeValue
                                                                                                                       {
                                                                                                                           DatePeriod = group.Key.Date.ExistingWithTime(soldes.Key.Item2),
                                                                                                                           Period     = soldes.Key.Item2,
                                                                                                                           Value      = soldes.Value.Solde
                                                                                                                       }
                                                                                                                      ).OrderBy(x => x.Period)
                                                                                                                      .ToList()
                                                                                          })
                                                                                         .ToList()
                                                                 }
                                                             ];
                                                             // Each need gets its own list of resource rows,
                                                             // built from that need's Ressources dictionary.
                                                             return bm;
                                                         })
                },
                BesoinsNonCouverts = new Summary
                {
                    Title          = Localisation.GetText(1, "_#0000", "Besoins non couverts"),
                    TitleMax       = Localisation.GetText(1, "_#0000", "Besoin non couverts maximum"),
                    SummaryGroups = w_oDataBesoin.Totaux
                                               .Where(total => _colDateCreneauValeur.ContainsKey(total.Key))
                                               .GroupBy(total => total.Key.Item1)
                                               .OrderBy(g => g.Key)
                                               .Select(group => new SummaryGroup
                                                {
                                                    Date          = group.Key,
                                                    SummaryValues = group.Select(total => new NonCouvertValue
                                                                                 {
                                                                                     DatePeriod = group.Key.Date.ExistingWithTime(total.Key.Item2),
                                                                                     Value      = Math.Abs(total.Value.Solde),
                                                                                     Period     = total.Key.Item2
                                                                                 }
                                                                                )
                                                                                .OrderBy(x => x.Period)
                                                                                .ToList()
                                                })
                                               .ToList()
                }
            });
        }
        // Returned as an IList, and StartAsync wraps it in an ObservableCollection.
        return w_oCollection;
    }

    /// <summary>
    /// For each selected need, pads and trims its machine and resource slots to the period, keeps
    /// only in-period totals in date-then-slot order, computes per-day maxima of the absolute solde
    /// and adds a besoin wrapping the edited calculation object. Every step writes into the shared
    /// calculation object, so FormatBesoinsHoraires sees the result.
    /// </summary>
    private void FormatListBesoins()
    {
        // Needs are handled in Ordre order, which becomes the order of _besoins and ListeBesoin.
        foreach (claBesoins w_oBesoin in _claAppGestionStatistiqueWpf.ListeBesoinsCalcules.OrderBy(x => x.Ordre))
        {
            // Needs the user did not select are skipped, so only selected needs appear in
            // ListeBesoin.
            if (_listSelectionGestionBesoins.All(x => x.Identifiant != w_oBesoin.IdBesoin))
            {
                // The test compares every selected Identifiant with this IdBesoin, so a need is
                // kept if any selection matches.
                continue;
            }
            // The bag is passed so the besoin can reach localised text.
            besoin w_oBes = new besoin( _bag )
            {
                Libelle = w_oBesoin.Libelle,
                IdBesoin = w_oBesoin.IdBesoin
            };
            // The indexer throws KeyNotFoundException if the need has no calculation.
            claDataBesoinDisponibilites w_oDataBesoin = _claAppCalculBesoinsDisponibilites.CollectionCalculs[Convert.ToInt64(w_oBesoin.IdBesoin)];
            // These complete the calculation object in place, so the hourly views built later see
            // every slot.
            ComplementCreneauMachine(ref w_oDataBesoin, ref _colDateCreneauValeur);
            // Runs after the machine step; both use the same period dictionary.
            ComplementCreneauResSec(ref w_oDataBesoin, ref _colDateCreneauValeur);
            // Collects the in-period totals before they are sorted and put back into Totaux.
            var temp = new Dictionary<Tuple<DateTime, int>, claDataTotalBesoinPeriode>();
            // Keyed by day only, so each day ends with one maximum over its slots.
            var w_oTempTotalDispoMax = new Dictionary<DateTime, claRessourcesBesoinDisponibilites.ValueCell>();
            // Totals outside the chosen period are dropped. The kept totals get the period's
            // last-of-day flag.
            foreach (KeyValuePair<Tuple<DateTime, int>, claDataTotalBesoinPeriode> total in w_oDataBesoin.Totaux.Where(total => _colDateCreneauValeur.ContainsKey(total.Key)))
            {
                // Keys come from Totaux, which is itself a dictionary, so Add never meets a
                // duplicate here.
                temp.Add(total.Key, total.Value);
                // The total is a reference type, since a struct could not be changed through the
                // indexer, so this flag also changes the object still held by Totaux.
                temp[total.Key].IsLastFromDate = _colDateCreneauValeur[total.Key].IsLastFromDate;
                // The first slot of a day takes the else branch, and later slots of that day
                // compare with the stored maximum.
                if (w_oTempTotalDispoMax.ContainsKey(total.Key.Item1))
                {
                    // Worked example: slot soldes -2 and -6 on the same day keep 6. The flag comes
                    // from the slot seen most recently.
                    w_oTempTotalDispoMax[total.Key.Item1] = new claRessourcesBesoinDisponibilites.ValueCell(
                                                                                                            Math.Max(w_oTempTotalDispoMax[total.Key.Item1].Value
                                                                                                                   , Math.Abs(total.Value.Solde))
                                                                                                          , _colDateCreneauValeur[total.Key].IsLastFromDate
                                                                                                          , false);
                }
                else { w_oTempTotalDispoMax.Add(total.Key.Item1, new claRessourcesBesoinDisponibilites.ValueCell(Math.Abs(total.Value.Solde), _colDateCreneauValeur[total.Key].IsLastFromDate, false)); }
            }

            // Reinserting in date-then-slot order sets the order in which Totaux is read by later
            // steps.
            temp = temp.OrderBy(kvp => kvp.Key.Item1)
                       .ThenBy(kvp => kvp.Key.Item2)
                       .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            // This replaces Totaux on the shared calculation object, so FormatBesoinsHoraires
            // later reads only the in-period, ordered totals.
            w_oDataBesoin.Totaux = temp;
            // One Total per kept slot, with the absolute solde as its value; for example a solde
            // of -4 gives 4.
            w_oDataBesoin.NewTotaux = w_oDataBesoin.Totaux.Select(x => new Total
                                                   {
                                                       Date                     = x.Key.Item1,
                                                       Creneau                  = x.Key,
                                                       Value                    = Math.Abs(x.Value.Solde),
                                                       IsLastFromDate = _colDateCreneauValeur[x.Key].IsLastFromDate
                                                   })
                                                  .ToList();

            // This is the same object edited above, fetched again from the collection.
            w_oBes.Data = _claAppCalculBesoinsDisponibilites.CollectionCalculs[Convert.ToInt64(w_oBesoin.IdBesoin)];
            // The besoin's Data is the calculation object with trimmed Totaux, so
            // setLastValueOfDay builds UtilisationsMax only for slots inside the period.
            w_oBes.setLastValueOfDay(_colDateCreneauValeur);
            // The per-day maxima built by setLastValueOfDay are overwritten here by maxima taken
            // from the soldes.
            w_oBes.Data.TotauxMax = w_oTempTotalDispoMax;
            // Rebuilt because TotauxMax was replaced, so NewTotauxMax holds copies of the
            // solde-based maxima.
            w_oBes.Data.NewTotauxMax = w_oBes.Data.TotauxMax.Select(x => new claRessourcesBesoinDisponibilites.TotalMax
                                                        {
                                                            Date = x.Key,
                                                            Value = new claRessourcesBesoinDisponibilites.ValueCell(x.Value.Value, x.Value.IsLastFromDate, false)
                                                        })
                                                       .ToList();
            
            // Added only after all edits, so every entry in _besoins already has its completed
            // data.
            _besoins.Add(w_oBes);
        }
    }

    /// <summary>
    /// Makes every machine of one need cover exactly the period's slots in date-then-slot order;
    /// slots the machine lacked get the period's own cells.
    /// </summary>
    private void ComplementCreneauMachine(ref claDataBesoinDisponibilites dataBesoinDisponibilites, ref Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> dateCreneauValeur)
    {
        // Each machine is padded and trimmed on its own, so all machines end with the same keys.
        foreach (var machine in dataBesoinDisponibilites.Machines)
        {
            // The loop enumerates the period dictionary and adds to the machine's dictionary, so
            // changing Besoins during the loop does not disturb the enumeration.
            foreach (var value in dateCreneauValeur.Where(value => !machine.Value.Besoins.ContainsKey(value.Key)))
            {
                // The shared cell from the period dictionary is added to each machine, so its flag
                // is set on that shared instance, not on a copy.
                value.Value.IsLastFromDate = _colDateCreneauValeur[value.Key].IsLastFromDate;
                // After this every period key exists in the machine's Besoins, and the rebuild
                // below drops keys outside the period.
                machine.Value.Besoins.Add(value.Key, value.Value);
            }

            // The dictionary is rebuilt in date order, then slot order, because display and
            // scrolling expect the slots in that order.
            machine.Value.Besoins = machine.Value.Besoins
                                           .Where(kvp => _colDateCreneauValeur.ContainsKey(kvp.Key))
                                           .OrderBy(kvp => kvp.Key.Item1)
                                           .ThenBy(kvp => kvp.Key.Item2)
                                           .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }
    }

    /// <summary>
    /// Makes every secondary resource of one need cover exactly the period's slots in
    /// date-then-slot order. Existing slots keep their values, and missing ones get -1 cells.
    /// </summary>
    private void ComplementCreneauResSec(ref claDataBesoinDisponibilites dataBesoinDisponibilites, ref Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> dateCreneauValeur)
    {
        // Each resource is padded, trimmed and sorted on its own.
        foreach (var ressource in dataBesoinDisponibilites.Ressources)
        {
            // Walks every period key, so after this loop each key exists in the resource's
            // Disponibilites.
            foreach (var value in dateCreneauValeur)
            {
                // An existing slot keeps its Disponible, Affectes and Solde values, and only its
                // last-of-day flag is refreshed.
                if (ressource.Value.Disponibilites.ContainsKey(value.Key)) { ressource.Value.Disponibilites[value.Key].IsLastFromDate = _colDateCreneauValeur[value.Key].IsLastFromDate; }
                else
                {
                    // A missing slot is filled with -1 in every field, so it stays separate from a
                    // real zero.
                    var w_oDispoRessource = new claDataDisponibilitesRessource
                    {
                        Affectes         = -1,
                        Disponible       = -1,
                        Solde            = -1,
                        IsLastFromDate = _colDateCreneauValeur[value.Key].IsLastFromDate
                    };
                    // Adding to Disponibilites is possible here because the loop enumerates the
                    // period dictionary, not Disponibilites.
                    ressource.Value.Disponibilites.Add(value.Key, w_oDispoRessource);
                }
            }

            // Collects only in-period slots, so extra slots from the calculation are removed.
            var dicKeysOrdered = new Dictionary<Tuple<DateTime, int>, claDataDisponibilitesRessource>();
            // Slots outside the period are removed before sorting.
            foreach (var kvp in ressource.Value.Disponibilites) { if ((dateCreneauValeur.ContainsKey(kvp.Key))) { dicKeysOrdered.Add(kvp.Key, kvp.Value); } }

            // Example: keys (D2, 8), (D1, 10) and (D1, 8) come out as (D1, 8), (D1, 10), (D2, 8).
            ressource.Value.Disponibilites = dicKeysOrdered
                                            .OrderBy(kvp => kvp.Key.Item1)
                                            .ThenBy(kvp => kvp.Key.Item2)
                                            .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }
    }

    /// <summary>
    /// Pads each gathered resource's availability, soldes and per-need assignments so each covers
    /// every period slot with -1 where missing, then removes out-of-period keys and sorts by date
    /// and slot. Example: period keys (D, 8) and (D, 10), one assigned need, and data only at (D,
    /// 8) give a -1 cell at (D, 10) in all three dictionaries.
    /// </summary>
    private void ComplementCreneauBesoins(Dictionary<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> datesCreneauValeur)
    {
        // Every slot is filled only for resources that have at least one assigned need, because
        // the fill runs inside the needs loop.
        foreach (ResSec w_oResSec in _ressourcesSecondaire)
        {
            // The outer loop runs over period keys, and the inner one over needs, so padding is
            // repeated per need but ContainsKey allows only one add per key.
            foreach (KeyValuePair<Tuple<DateTime, int>, claRessourcesBesoinDisponibilites.ValueCell> w_datesCreneauValeur in datesCreneauValeur)
            {
                // With no assigned needs this loop body never runs, so nothing is padded for that
                // resource.
                foreach (BesoinAffecte w_oBesoinAffecte in w_oResSec.BesoinAffectes.Values)
                {
                    if (!w_oResSec.Disponibilites.ContainsKey(w_datesCreneauValeur.Key))
                    {
                        // Filled slots use -1, which keeps them separate from real values.
                        // Utilisee counts only values above 0, so these do not count.
                        w_oResSec.Disponibilites.Add(w_datesCreneauValeur.Key, new claRessourcesBesoinDisponibilites.ValueCell(-1, w_datesCreneauValeur.Value.IsLastFromDate, false));
                    }

                    // Soldes are padded with -1 like availability, so both rows show the same
                    // slots.
                    if (!w_oResSec.Soldes.ContainsKey(w_datesCreneauValeur.Key))
                    {
                        w_oResSec.Soldes.Add(w_datesCreneauValeur.Key, new claRessourcesBesoinDisponibilites.ValueCell(-1, w_datesCreneauValeur.Value.IsLastFromDate, false));
                    }

                    // Each need's assignment row gets its own -1 cell for the missing slot.
                    if (!w_oBesoinAffecte.Affecte.ContainsKey(w_datesCreneauValeur.Key))
                    {
                        w_oBesoinAffecte.Affecte.Add(w_datesCreneauValeur.Key, new claRessourcesBesoinDisponibilites.ValueCell(-1, w_datesCreneauValeur.Value.IsLastFromDate, false));
                    }
                }
            }

            // Ordre chrono
            var w_oDicDispoRessource = w_oResSec.Disponibilites.Where(disponibilite => datesCreneauValeur.ContainsKey(disponibilite.Key))
                                                .ToDictionary(disponibilite => disponibilite.Key, disponibilite => disponibilite.Value);
            // Sorted by date then slot, which sets the column order in the availability row.
            w_oResSec.Disponibilites = w_oDicDispoRessource.OrderBy(kvp => kvp.Key.Item1)
                                                           .ThenBy(kvp => kvp.Key.Item2)
                                                           .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);


            // Out-of-period solde keys are dropped before sorting, as with availability above.
            var w_oDicSoldeRessource = w_oResSec.Soldes.Where(solde => datesCreneauValeur.ContainsKey(solde.Key))
                                                .ToDictionary(solde => solde.Key, solde => solde.Value);
            // The sorted soldes feed the solde row built by FormatRessourcesUtilisees.
            w_oResSec.Soldes = w_oDicSoldeRessource.OrderBy(kvp => kvp.Key.Item1)
                                                   .ThenBy(kvp => kvp.Key.Item2)
                                                   .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);


            // Each need's assignment row is trimmed and sorted on its own.
            foreach (BesoinAffecte w_oBesoinAffecte in w_oResSec.BesoinAffectes.Values)
            {
                // Keeps only the slots inside the period.
                var w_oDicRessourceAffecte = w_oBesoinAffecte.Affecte.Where(affecte => datesCreneauValeur.ContainsKey(affecte.Key))
                                                      .ToDictionary(affecte => affecte.Key, affecte => affecte.Value);
                // Replaces the row's dictionary with the sorted copy, so the shown columns follow
                // date then slot.
                w_oBesoinAffecte.Affecte = w_oDicRessourceAffecte.OrderBy(kvp => kvp.Key.Item1)
                                                                 .ThenBy(kvp => kvp.Key.Item2)
                                                                 .ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
            }
        }
    }

    /// <summary>
    /// Gathers each resource that has assigned needs into a ResSec with its in-period availability,
    /// soldes and per-need assignments, then pads them all to the period.
    /// </summary>
    private void FormatListeRessources()
    {
        // Any exception is caught and only an empty line is written, so resources gathered before
        // the failure stay in _ressourcesSecondaire and ComplementCreneauBesoins does not run.
        try
        {
            // Resources are handled in resource order, and those with no assigned need are
            // skipped.
            foreach (claDataRessourcesBesoin w_oDataRessourcesBesoin in _claAppCalculBesoinsDisponibilites.Collection_Ressources_Besoins.Values
                                                                                                          .OrderBy(x => x.Ordre_Ressource))
            {
                // EstBesoinAffecte decides whether the resource has any assigned need; the others
                // are not listed.
                if (!w_oDataRessourcesBesoin.EstBesoinAffecte())
                {
                    continue;
                }
                // The id and label come from the resource's own data.
                ResSec w_oResSec = new ResSec(_bag)
                {
                    IdResSec = w_oDataRessourcesBesoin.Numero_Ressource,
                    Libelle  = w_oDataRessourcesBesoin.Libelle_Ressource
                };
                // Each entry is one (date, slot) of the resource, with its availability, solde and
                // the needs assigned at that slot.
                foreach (KeyValuePair<Tuple<DateTime, int>, claDataBesoins> w_oDisponibiliteAndAffectesDatas in w_oDataRessourcesBesoin.Datas)
                {
                    // Only the first entry for each key is kept, and only for slots inside the
                    // period. Later duplicates just update the flag.
                    if (!w_oResSec.Disponibilites.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key))
                    {
                        if (_colDateCreneauValeur.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key))
                        {
                            w_oResSec.Disponibilites.Add(w_oDisponibiliteAndAffectesDatas.Key, new claRessourcesBesoinDisponibilites.ValueCell(w_oDisponibiliteAndAffectesDatas.Value.Disponible
                                                                                                                                              , _colDateCreneauValeur[w_oDisponibiliteAndAffectesDatas.Key].IsLastFromDate, false));
                        }
                    }
                    else { if (_colDateCreneauValeur.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key)) { w_oResSec.Disponibilites[w_oDisponibiliteAndAffectesDatas.Key].IsLastFromDate = _colDateCreneauValeur[w_oDisponibiliteAndAffectesDatas.Key].IsLastFromDate; } }

                    // Soldes follow the same first-entry rule as availability above.
                    if (!w_oResSec.Soldes.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key))
                    {
                        if (_colDateCreneauValeur.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key))
                        {
                            w_oResSec.Soldes.Add(w_oDisponibiliteAndAffectesDatas.Key, new claRessourcesBesoinDisponibilites.ValueCell(w_oDisponibiliteAndAffectesDatas.Value.Solde,
                                                                                                                                         _colDateCreneauValeur[w_oDisponibiliteAndAffectesDatas.Key].IsLastFromDate, false));
                        }
                    }
                    else { if (_colDateCreneauValeur.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key)) { w_oResSec.Soldes[w_oDisponibiliteAndAffectesDatas.Key].IsLastFromDate = _colDateCreneauValeur[w_oDisponibiliteAndAffectesDatas.Key].IsLastFromDate; } }

                    // Needs at each slot are visited in Ordre order, so the first slot decides the
                    // order in which needs are added to BesoinAffectes.
                    foreach (claDataBesoin w_oDataBesoin in w_oDisponibiliteAndAffectesDatas.Value.Besoins_Affectes.Values.OrderBy(x => x.Ordre))
                    {
                        // A need seen for the first time gets a new row, and later slots for it go
                        // to the else branch.
                        if (!w_oResSec.BesoinAffectes.ContainsKey(w_oDataBesoin.IdBesoin))
                        {
                            // The row title is the localised text with the need's label in place
                            // of %1.
                            BesoinAffecte w_oBesoinAffecte = new BesoinAffecte()
                            {
                                Libelle                       = Localisation.GetText(Asy.Id_Res, "_#0000", "Affecté au besoin : %1", w_oDataBesoin.Libelle_Besoin)
                            };
                            // Only the first in-period slot is added for a new need. Later slots
                            // reach it through the else branch below.
                            if (!w_oBesoinAffecte.Affecte.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key))
                            {
                                // A first slot outside the period still creates the row, but
                                // without a cell.
                                if (_colDateCreneauValeur.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key))
                                {
                                    w_oBesoinAffecte.Affecte.Add(w_oDisponibiliteAndAffectesDatas.Key,
                                                                 new claRessourcesBesoinDisponibilites.ValueCell(w_oDataBesoin.Affectes, _colDateCreneauValeur[w_oDisponibiliteAndAffectesDatas.Key].IsLastFromDate, false));
                                }
                            }

                            // The row is keyed by need id, so each need has one assignment row per
                            // resource.
                            w_oResSec.BesoinAffectes.Add(w_oDataBesoin.IdBesoin, w_oBesoinAffecte);
                        }
                        else
                        {
                            // Out-of-period slots of known needs are skipped.
                            if (_colDateCreneauValeur.ContainsKey(w_oDisponibiliteAndAffectesDatas.Key))
                            {
                                // Add throws on a duplicate slot, which stops the whole method
                                // through the catch.
                                w_oResSec.BesoinAffectes[w_oDataBesoin.IdBesoin]
                                         .Affecte.Add(w_oDisponibiliteAndAffectesDatas.Key, new claRessourcesBesoinDisponibilites.ValueCell(w_oDataBesoin.Affectes, _colDateCreneauValeur[w_oDisponibiliteAndAffectesDatas.Key].IsLastFromDate, false));
                            }
                        }
                    }
                }
                // Added even if every slot fell outside the period; ComplementCreneauBesoins then
                // pads it with -1 cells.
                _ressourcesSecondaire.Add(w_oResSec);
            }
            // Missing slots are filled after all resources are gathered, so every dictionary spans
            // the whole period.
            ComplementCreneauBesoins(_colDateCreneauValeur);
        }
        catch (Exception)
        {
            // Only an empty line is written; the exception itself is not recorded.
            Console.WriteLine("");
        }
    }

    /// <summary>
    /// Carries the inputs StartAsync reads from Parameter; when Parameter is of another type, none
    /// of them is applied.
    /// </summary>
    public class Parameters
    {
        /// <summary>
        /// Supplies the period dictionary, the date groups and the calculated needs.
        /// </summary>
        public claAppGestionStatistiqueWPF?      ClaAppGestionStatistiqueWpf       { get; set; }
        /// <summary>
        /// Supplies the calculation objects per need and the resource-to-needs data.
        /// </summary>
        public claAppCalculBesoinsDisponibilites? ClaAppCalculBesoinsDisponibilites { get; set; }
        /// <summary>
        /// Needs selected by the user; only these are formatted into ListeBesoin.
        /// </summary>
        public IEnumerable<claAppGestionBesoin>?  ListSelectionGestionBesoins       { get; set; }
    }
}
