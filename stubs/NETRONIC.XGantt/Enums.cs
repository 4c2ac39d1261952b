// Stand-in for the Gantt chart control NETRONIC.XGantt: written from the program's callers
// (003/004 frmGanttXGantt*, claAppEvidence). The enums it names, with every spelling the callers use;
// several spellings of one meaning share a value.

namespace NETRONIC.XGantt
{
    public enum VcBorderBoxPosition
    {
        vcbbTop = 0,
        VcLeft = 1
    }

    public enum VcBorderBoxType
    {
        vcbbLabel = 0,
        VcBorderBoxTop = 1
    }

    public enum VcCalendarType
    {
        CtWorkCalendar = 0,
        vcCalendarTypeShift = 1,
        vcCalendarTypeStandard = 2,
        vcMaster = 3,
        vcUserDefined = 4
    }

    public enum VcComponentType
    {
        Diagram = 0,
        eVcDisplayArea = 1,
        vcVsbCornerComponent = 2
    }

    public enum VcFillPattern
    {
        BackwardDiagonal = 0,
        BackwardDiagonalBlack = 1,
        BackwardDiagonalYellow = 2,
        DashedDownwardDiagonalBlueToBlue = 3,
        DashedDownwardDiagonalGrayToGray = 4,
        DashedDownwardDiagonalGreenToGreen = 5,
        DashedDownwardDiagonalYellowToYellow = 6,
        DashedUpwardDiagonalBlueToBlue = 7,
        DashedUpwardDiagonalGreenToGreen = 8,
        DashedUpwardDiagonalRedToRed = 9,
        DashedUpwardDiagonalYellowToYellow = 10,
        diag2Brush = 11,
        DiagonalCross = 12,
        DiagonalHatch = 13,
        DiagonalHatchBlack = 14,
        DiagonalHatchBlue = 15,
        DiagonalHatchGreen = 16,
        DiagonalHatchRed = 17,
        DiagonalHatchYellow = 18,
        diagUpBrush = 19,
        DownwardHatch = 20,
        DownwardHatchBlue = 21,
        DownwardHatchGreen = 22,
        DownwardHatchMixture = 23,
        DownwardHatchYellow = 24,
        ForwardDiagonal = 25,
        ForwardDiagonalBlueToBlue = 26,
        ForwardDiagonalDarkRedToDarkRed = 27,
        ForwardDiagonalGray = 28,
        ForwardDiagonalGreenToGreen = 29,
        ForwardDiagonalIceToIce = 30,
        ForwardDiagonalYellow = 31,
        HorizontalHatch = 32,
        HorizontalHatchMixture = 33,
        ReyonnantsBD = 34,
        ReyonnantsHD = 35,
        RowsBlack = 36,
        RowsBlue = 37,
        RowsGreen = 38,
        RowsRed = 39,
        SolidColor = 40,
        UpwardHatchMixture = 41,
        vcBDiagonal = 42,
        vcFillPatternHorizontalBrick = 43,
        vcFillPatternSolid = 44,
        vcHorizontal = 45
    }

    public enum VcFormatFieldAlignment
    {
        vcFormatFieldAlignmentBottomRight = 0
    }

    public enum VcFormatFieldPosition
    {
        vcFormatFieldRowStart = 0
    }

    public enum VcGroupSelectionType
    {
        eVcVisible = 0
    }

    public enum VcHorizontalAlignment
    {
        Default = 0,
        eVcDefaultHorzAlignment = 0,
        Immediate = 0,
        Left = 1,
        HaLeft = 1,
        vcHorizontalAlignmentLeft = 1,
        HA_Center = 2,
        vcHCentered = 2,
        VcHorizontalAlignmentCenter = 2,
        Right = 3,
        HaRight = 3
    }

    /// <summary>What a drag with the mouse does: 0 selects and moves, 1 creates a node, 2 creates a link (several spellings each).</summary>
    public enum VcInteractionMode
    {
        Pointer = 0,
        Select = 0,
        VcM_SelectionTool = 0,
        _NoAction = 0,
        vcInteractionAllow = 0,
        NodeAddition = 1,
        NodeCreate = 1,
        VcM_NodeCreationTool = 1,
        vcNodeCreation = 1,
        _DataInteraction = 1,
        LinkAddition = 2,
        LinkCreate = 2,
        CreateLinkByDrag = 2,
        VcM_LinkCreationTool = 2,
        _LinkCreation = 2,
        vcInteractionMode4 = 2
    }

    public enum VcLayerShape
    {
        vcLayerShapeRectangleTop = 0
    }

    public enum VcLayerSizeability
    {
        L = 0,
        VC_X_AXIS = 1
    }

    public enum VcLocation
    {
        vcLocationNone = 0,
        vcLocationOutside = 1
    }

    public enum VcMapType
    {
        Auto = 0
    }

    public enum VcNodeMoveMode
    {
        vcNodeMoveModeChangeStartEndConstraintReference = 0,
        vcNodeMoveModeChangeStartEndTaskReference = 1,
        vnsdDrag = 2,
        vnsdNoMove = 3
    }

    public enum VcNodeReferencePoint
    {
        eVcLeft = 0
    }

    /// <summary>The kind of object found at a point of the chart.</summary>
    public enum VcObjectType
    {
        vcUndefinedObject = 0,
        Node = 1,
        vcObjectTypeNode = 1,
        VcOB_Node = 1,
        VotNode = 1,
        Group = 2,
        vcGroupObject = 2,
        vcObjectTypeGroup = 2,
        VotGroup = 2,
        Grid = 3,
        VotCalendarGrid = 3,
        Timeline = 4,
        VotDiagram = 5
    }

    public enum VcOrientation
    {
        vcoPortraitFitToPage = 0
    }

    /// <summary>What Reset clears: 0 data and settings, 1 the data only, 2 the texts only.</summary>
    public enum VcResetAction
    {
        ResetAll = 0,
        APPLICATION = 0,
        vcResetNormal = 0,
        VC_CONFIGURATION_XML = 0,
        ResetStoredDataFields = 1,
        DATA = 1,
        VC_DATABASE = 1,
        vcResetText = 2
    }

    /// <summary>What a handler answers: 0 lets the chart do its own processing, any other value stops it (the code spells each answer several ways).</summary>
    public enum VcReturnStatus
    {
        Default = 0,
        vcDoDefaultProcessing = 0,
        vcRetStatOK = 0,
        vcReturnStatusContinue = 0,
        VcRS_Default = 0,
        VrsDefaultProcessing = 0,
        VrsOK = 0,
        Abort = 1,
        OperationCanceled = 1,
        vcDoNotExecute = 1,
        vcRetStatFalse = 1,
        vcReturnStatusStop = 1,
        VcRS_Skip = 1,
        vcSkipped = 1,
        VrsCancel = 1,
        vcReturnStatusDone = 1,
        vcRetStatNoPopup = 2
    }

    /// <summary>How the user scrolled the diagram when the view reached an end of the time scale.</summary>
    public enum VcScrollAction
    {
        ScrollToStartDate = 0,
        VsaScrollUp = 0,
        ScrollToEndDate = 1,
        VsaScrollDown = 1,
        ScrollPageLeft = 2,
        VsaPageUp = 2,
        ScrollPageRight = 3,
        VsaPageDown = 3,
        ScrollToLeftmostStartDate = 4,
        VsaEndChanged = 4,
        ScrollToRightmostEndDate = 5,
        VsaBeginChanged = 5
    }

    /// <summary>What SelectNodes keeps in the node collection: 0 every node, 2 the marked nodes (the code spells each several ways).</summary>
    public enum VcSelectionType
    {
        eVcAll = 0,
        vcAll = 0,
        AllNodes = 0,
        stAll = 0,
        stNone = 0,
        DeSelectAll = 0,
        IncludeSelection = 0,
        RemoveFromCurrentSelection = 0,
        Replace = 0,
        eVcSelected = 2,
        vcSelected = 2,
        vcSelectionMarked = 2,
        VcSelectionTypeMarked = 2,
        vcSelectMarked = 2,
        VcST_Selected = 2,
        ActualSelection = 2,
        count_selected_date_and_selected_gantt = 2,
        vcSelectionTypeAccordingToFilter = 2
    }

    public enum VcTextEntryIndex
    {
        colorDesignerDialog = 0,
        VcDlgAlertMessageBoxCanNotDoItNow = 1,
        VcTXT_ADJUST_DRAWING_HORIZONTAL_TO_TIMEFRAME = 2,
        VcTXT_ALIGNMENT_LISTBOX = 3,
        VcTXT_APPLY = 4,
        VcTXT_CANCEL = 5,
        VcTXT_CHECK_DELETE_BLANKS = 6,
        VcTXT_CHECK_DONT_DIVIDE = 7,
        VcTXT_CHECK_EXTERNAL_BORDERS = 8,
        VcTXT_CHECK_SHOW_CUTS = 9,
        VcTXT_CHECK_SHOW_PAGENUMBERS = 10,
        VcTXT_DATE_AOUT = 11,
        VcTXT_DATE_AVRIL = 12,
        VcTXT_DATE_DECEMBRE = 13,
        VcTXT_DATE_DIMANCHE = 14,
        VcTXT_DATE_FEVRIER = 15,
        VcTXT_DATE_JANVIER = 16,
        VcTXT_DATE_JEUDI = 17,
        VcTXT_DATE_JUILLET = 18,
        VcTXT_DATE_JUIN = 19,
        VcTXT_DATE_LUNDI = 20,
        VcTXT_DATE_MAI = 21,
        VcTXT_DATE_MARDI = 22,
        VcTXT_DATE_MARS = 23,
        VcTXT_DATE_MERCREDI = 24,
        VcTXT_DATE_NOVEMBRE = 25,
        VcTXT_DATE_OCTOBRE = 26,
        VcTXT_DATE_SAMEDI = 27,
        VcTXT_DATE_SEPTEMBRE = 28,
        VcTXT_DATE_VENDREDI = 29,
        VcTXT_DATE_WK1 = 30,
        VcTXT_DISPLAY_CURRENT_DATE_WITH_VERTICALE_LINE = 31,
        VcTXT_DISPLAY_FOLDING_MARKS = 32,
        VcTXT_DISPLAY_TABLE = 33,
        VcTXT_DISPLAY_TIMEAXIS = 34,
        VcTXT_DISPLAY_TIMEAXIS_LESSRESTRICT = 35,
        VcTXT_DISPLAY_TIMEAXIS_LESSRESTRICT_LABEL = 36,
        VcTXT_DONT_PRINT_EMPTY_PAGES = 37,
        VcTXT_DRAWING_APPEARANCE_SIMILAR_TO_VISABLE_ON_SCREEN = 38,
        VcTXT_DURATION_MILIEU = 39,
        VcTXT_DURATION_ROLLUP = 40,
        VcTXT_DUREE_RESIZE2 = 41,
        VcTXT_END_DATE_LABEL = 42,
        VcTXT_ERROR_BOTTOM = 43,
        VcTXT_ERROR_INVALID_FORMAT = 44,
        VcTXT_ERROR_LEFT = 45,
        VcTXT_ERROR_NO_PRINTER = 46,
        VcTXT_ERROR_RIGHT = 47,
        VcTXT_ERROR_TOP = 48,
        VcTXT_FINALIZE_PRINT_ERROR_CALLBACK = 49,
        VcTXT_FINISH = 50,
        VcTXT_FIT_PAGES = 51,
        VcTXT_LABEL_ALIGN_HEADERFOOTER = 52,
        VcTXT_LABEL_BOTTOM = 53,
        VcTXT_LABEL_COLOR = 54,
        VcTXT_LABEL_GRAY = 55,
        VcTXT_LABEL_GRAY1 = 56,
        VcTXT_LABEL_LEFT = 57,
        VcTXT_LABEL_RIGHT = 58,
        VcTXT_LABEL_TOP = 59,
        VcTXT_ORDER_LISTBOX = 60,
        VcTXT_PAGE_SELECTED_MESSAGE = 61,
        VcTXT_PAGE_TOTAL_FIT_MESSAGE = 62,
        VcTXT_RADIO_FIT = 63,
        VcTXT_RADIO_FIT1 = 64,
        VcTXT_RADIO_FIT2 = 65,
        VcTXT_RADIO_PAGES = 66,
        VcTXT_RADIO_PAGES2 = 67,
        VcTXT_RADIO_ROWSCOLSORDER = 68,
        VcTXT_REPEAT_SHRINK_TABLE_TIMEFRAME_TOPTITLE = 69,
        VcTXT_ROWS_OR_COLUMNS = 70,
        VcTXT_SETUP_DIALOG_DEFAULT_TITLE = 71,
        VcTXT_START = 72,
        VcTXT_START_DATE_LABEL = 73,
        VcTXT_TAB_DIALOG = 74,
        VcTXT_TAB_DIALOG_MARGIN_TITLE = 75,
        VcTXT_TAB_DIALOG_OPTIONS_TITLE = 76,
        VcTXT_TAB_DIALOG_PRINT_SIZE_TITLE = 77,
        VcTXT_TAB_DIALOG_PRINT_TITLE = 78,
        VcTXT_TITLEBAR_TEXT_CLOSE_TEXT = 79,
        VcTXT_TITLEBAR_TEXT_GOTO_NEXT_PAGE = 80,
        VcTXT_TITLEBAR_TEXT_GOTO_PREVIOUS_PAGE = 81,
        VcTXT_TITLEBAR_TEXT_PRINT = 82,
        VcTXT_TITLEBAR_TEXT_PRINT_PREVIEW_DIALOG = 83,
        VcTXT_TITLEBAR_TEXT_PRINT_SELECTION = 84,
        VcTXT_TITLEBAR_TEXT_PRINTER_SETUP = 85,
        VcTXT_TITLEBAR_TEXT_SETUP = 86,
        VcTXT_TITLEBAR_TEXT_VIEW_EVERYTHING = 87,
        VcTXT_TITLEBAR_TEXT_VIEW_ONE_PAGE = 88,
        VcTXT_TITLEBAR_TEXT_VIEW_PAGE_WIDTH = 89,
        VcTXT_UNIT_DAY = 90,
        VcTXT_UNIT_DURATION = 91,
        VcTXT_UNIT_XGANTTSHELL = 92,
        VcTxtCancel = 93,
        VcTxtClone_Title = 94,
        VcTxtDrag_Empty = 95,
        VcTxtDrag_Title = 96,
        VcTxtMakeLine_Title = 97,
        VcTxtMenuChart_Days = 98,
        VcTxtMenuLink_Delete = 99,
        VcTxtModifyTime_Caption = 100,
        VcTxtModifyTime_CaptionFin = 101,
        VcTxtModifyTime_CaptionOk = 102,
        VcTxtModifyTime_CaptionOkStart = 103,
        VcTxtModifyTime_Day = 104,
        VcTxtModifyTime_DayOne = 105,
        VcTxtModifyTime_InfoTask = 106,
        VcTxtModifyTime_Units = 107,
        VcTxtModifyTime_UnitsMulti = 108,
        VcTxtMonth_April = 109,
        VcTxtMonth_August = 110,
        VcTxtMonth_December = 111,
        VcTxtMonth_February = 112,
        VcTxtMonth_January = 113,
        VcTxtMonth_July = 114,
        VcTxtMonth_June = 115,
        VcTxtMonth_March = 116,
        VcTxtMonth_May = 117,
        VcTxtMonth_November = 118,
        VcTxtMonth_October = 119,
        VcTxtMonth_September = 120,
        VcTxtPrint_Close = 121,
        VcTxtPrint_ErrorNoPrinter = 122,
        VcTxtPrint_FitToPage = 123,
        VcTxtPrint_Imprimer = 124,
        VcTxtPrint_Next = 125,
        VcTxtPrint_OnePage = 126,
        VcTxtPrint_Plotting = 127,
        VcTxtPrint_PreviewTitle = 128,
        VcTxtPrint_Previous = 129,
        VcTxtPrint_Printer = 130,
        VcTxtPrint_Setup = 131,
        VcTxtPrint_ThisDocument = 132,
        VcTxtPrint_VoirTout = 133,
        VcTxtPrintSetup_Adjust = 134,
        VcTxtPrintSetup_AdjustPercent = 135,
        VcTxtPrintSetup_AjustMode = 136,
        VcTxtPrintSetup_alignement = 137,
        VcTxtPrintSetup_Borders = 138,
        VcTxtPrintSetup_Commentaires = 139,
        VcTxtPrintSetup_CurrentPage = 140,
        VcTxtPrintSetup_DisplayText = 141,
        VcTxtPrintSetup_DontPrintEmpty = 142,
        VcTxtPrintSetup_GroupAlignement = 143,
        VcTxtPrintSetup_GroupMargin = 144,
        VcTxtPrintSetup_GroupOpt = 145,
        VcTxtPrintSetup_GroupPage = 146,
        VcTxtPrintSetup_GroupPrint = 147,
        VcTxtPrintSetup_mar_bot_plus_petit = 148,
        VcTxtPrintSetup_mar_left_plus_petit = 149,
        VcTxtPrintSetup_mar_right_plus_petit = 150,
        VcTxtPrintSetup_mar_up_plus_petit = 151,
        VcTxtPrintSetup_MarginBottom = 152,
        VcTxtPrintSetup_MarginLeft = 153,
        VcTxtPrintSetup_MarginRight = 154,
        VcTxtPrintSetup_MarginTop = 155,
        VcTxtPrintSetup_NotCutTask = 156,
        VcTxtPrintSetup_NumberingPages = 157,
        VcTxtPrintSetup_Ok = 158,
        VcTxtPrintSetup_PageH = 159,
        VcTxtPrintSetup_PageScale = 160,
        VcTxtPrintSetup_PageW = 161,
        VcTxtPrintSetup_PrintAlignementtext = 162,
        VcTxtPrintSetup_PrintBlankSpace = 163,
        VcTxtPrintSetup_PrintChart = 164,
        VcTxtPrintSetup_PrintCouleur = 165,
        VcTxtPrintSetup_PrintDateBegin = 166,
        VcTxtPrintSetup_PrintDateEnd = 167,
        VcTxtPrintSetup_PrintExternalBorders = 168,
        VcTxtPrintSetup_PrintGray = 169,
        VcTxtPrintSetup_PrintMarck = 170,
        VcTxtPrintSetup_PrintNB = 171,
        VcTxtPrintSetup_PrintScale20 = 172,
        VcTxtPrintSetup_PrintscaleW = 173,
        VcTxtPrintSetup_PrintTable = 174,
        VcTxtPrintSetup_PrintTableCol = 175,
        VcTxtPrintSetup_PrintTableType = 176,
        VcTxtPrintSetup_PrintTaskFinished = 177,
        VcTxtPrintSetup_PrintTasksDate = 178,
        VcTxtPrintSetup_PrintTitle = 179,
        VcTxtPrintSetup_RepTableHeaderPages = 180,
        VcTxtPrintSetup_TaskFinishedPagePrint = 181,
        VcTxtPrintSetup_TextEnd = 182,
        VcTxtPrintSetup_TitlePrint = 183,
        VcTxtPrintSetup_totalpage = 184,
        VcTxtWeekDay_Friday = 185,
        VcTxtWeekDay_Monday = 186,
        VcTxtWeekDay_Saturday = 187,
        VcTxtWeekDay_Sunday = 188,
        VcTxtWeekDay_Thursday = 189,
        VcTxtWeekDay_Tuesday = 190,
        VcTxtWeekDay_Wednesday = 191,
        xgpcommandCombinationDelete = 192,
        xgpcommandCopy = 193,
        xgpcommandMove = 194,
        xgpcommandMoveResize = 195,
        xgpcommandNew = 196,
        xgpcommandResize = 197
    }

    /// <summary>The unit of the time scale.</summary>
    public enum VcTimeUnit
    {
        vcMinutes = 0,
        vcHours = 1,
        vcDays = 2
    }

    public enum VcVerticalAlignment
    {
        eVcDefaultVertAlignment = 0,
        vaDefault = 0,
        vcTop = 1,
        VcVerticalAlignmentTop = 1,
        Center = 2,
        vc_v_align_center = 2,
        VcVerticalAlignmentCenter = 2
    }

    public enum VcViewReferencePoint
    {
        eVcLeft = 0
    }

    /// <summary>Monday = 1 ... Sunday = 7, in three spellings.</summary>
    public enum VcWeekday
    {
        Monday = 1,
        vcMonday = 1,
        WdnMon = 1,
        Tuesday = 2,
        vcTuesday = 2,
        WdnTue = 2,
        Wednesday = 3,
        vcWednesday = 3,
        WdnWed = 3,
        Thursday = 4,
        vcThursday = 4,
        WdnThu = 4,
        Friday = 5,
        vcFriday = 5,
        WdnFri = 5,
        Saturday = 6,
        vcSaturday = 6,
        WdnSat = 6,
        Sunday = 7,
        vcSunday = 7,
        WdnSun = 7
    }

    public enum VcWorldViewScrollBarMode
    {
        vcNoScrollBars = 0,
        vcScrollBars = 1
    }
}
