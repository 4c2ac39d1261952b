/*
 * Holds the enumerations, event-handler signatures and small structs shared by the library's
 * controls. None of them carries behaviour. Enum members take implicit values from 0 in
 * declaration order, so any code that converts them by number depends on that order. IconInfo is
 * laid out for Win32 interop.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CalreVo.Controls
{
    #region Enumérations

    // Les valeurs de eTextBoxColumnType et de eFilterTextBoxColumnType se correspondent une à une
    // (la barre de filtre passe de l'une à l'autre par la valeur numérique) : TimeSpan reste en dernier.
    public enum eTextBoxColumnType
    {
        String,
        Integer,
        Decimal,
        Pourcent,
        Date,
        DateTime,
        MinTimeSpan,
        IntTimeSpan,
        Boolean,
        Text,
        /// <summary>
        /// TimeSpan has the value 10, which has no named member in eFilterTextBoxColumnType.
        /// </summary>
        TimeSpan
    }

    public enum eFilterTextBoxColumnType
    {
        String,
        Integer,
        Decimal,
        Pourcent,
        Date,
        DateTime,
        MinTimeSpan,
        IntTimeSpan,
        Boolean,
        Text
    }

    public enum eDijonColumnType
    {
        CT_String
    }

    public enum eTextBoxDataType
    {
        String,
        Integer,
        Decimal,
        MinTimeSpan
    }

    public enum eTextBoxZero
    {
        ZeroYes,
        ZeroNo,
        ZeroYesHide,
        ZeroNoHide,
        ZeroEmptyYes,
        ZeroNoEmpty,
        ZeroDenyNever
    }

    public enum eDataGridViewTypeSelection
    {
        Aucun,
        Ligne,
        Colonne,
        Cellule,
        Tout
    }

    public enum eDateTimeBoxDataType
    {
        Date,
        DateTime,
        Time
    }

    public enum eUniteBoxDataType
    {
        Integer,
        Decimal,
        Duree,
        String
    }

    public enum eDataGridViewTypeSaisie
    {
        Standard,
        ListeChoix,
        ComboBox,
        TreeView,
        Bascule,
        ImageComboBox
    }

    public enum eUniteErreur
    {
        ErrMinMax,
        ErrIncorrect,
        ErrDureeMinMax
    }

    public enum eDataGridRowState
    {
        Normal,
        Current,
        Selected
    }

    public enum eFilterTextBoxEngine
    {
        SQLServer,
        Dataset
    }

    public enum eDurationBoxUnit
    {
        HourMinute,
        Day
    }

    // Standard : l'image d'un élément est celle de même index ; ItemData : l'image vient de la table
    // index d'élément -> index d'image de la VSImageComboBox.
    public enum eItemImageMethodSelection
    {
        Standard,
        ItemData
    }

    public enum eArrondi
    {
        Normal,
        Superieur,
        Inferieur
    }

    public enum VSDataGridViewImageTextCellType
    {
        Image,
        ImageText,
        TextImage
    }

    public enum VSDataGridViewBackGroundColorType
    {
        Standard,
        EnFonctionDesValeurs
    }

    public enum VSDataGridViewBackGroundColorReference
    {
        Column,
        ListeEnLigne
    }

    #endregion

    #region Délégués

    public delegate void VSCellPositionEventHandler(object sender, VSCellPositionEventArgs e);
    public delegate void VSGridColumnMovedEventHandler(object sender, VSGridColumnMovedEventArgs e);
    public delegate void VSCancelEventHandler(object sender, VSCancelEventArgs e);
    /// <summary>
    /// The chosen Color is passed directly rather than inside an EventArgs object.
    /// </summary>
    public delegate void VSToolStripColorClickEventHandler(object sender, Color color);
    public delegate void VSProcessingStepEventHandler(object sender, VSProcessingStepEventArgs e);
    public delegate void VSDiagramBoxClicEventHandler(object sender, VSDiagramBoxClicEventArgs e);
    public delegate void VSDiagramLinkClicEventHandler(object sender, VSDiagramLinkClicEventArgs e);
    /// <summary>
    /// Unlike the other delegates, this one and VSDataGridViewDragEventHandler take a source and a
    /// target argument instead of a sender.
    /// </summary>
    public delegate void VSGridDragEventHandler(VSGridDragEventArgs source, VSGridDragEventArgs target);
    public delegate void VSFormatCellEventHandler(object sender, VSFormatCellEventArgs e);
    public delegate void VSDataGridViewDragEventHandler(VSDataGridViewDragEventArgs source, VSDataGridViewDragEventArgs target);

    #endregion

    #region Structures

    /// <summary>Coordonnées d'une cellule de la grille.</summary>
    public struct sDataGridViewCellCoordinate
    {
        /// <summary>
        /// A default-constructed struct reads as row 0, column 0, which is also a real cell, so it
        /// cannot mean "no cell" on its own.
        /// </summary>
        public int Row;
        public int Column;
    }

    /// <summary>Dernière sélection faite : cellule de référence et type de sélection.</summary>
    public struct sDataGridViewLastSelection
    {
        public sDataGridViewCellCoordinate Reference;
        public eDataGridViewTypeSelection Type;
    }

    /// <summary>Une valeur collée dans une cellule.</summary>
    public struct sDataGridViewPaste
    {
        /// <summary>
        /// One entry per pasted cell; Value is an object, so value types are boxed.
        /// </summary>
        public int Row;
        public int Column;
        public object Value;
    }

    /// <summary>Structure Win32 ICONINFO.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct IconInfo
    {
        /// <summary>
        /// A bool field marshals by default as a 4-byte Win32 BOOL, matching the native field.
        /// </summary>
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        /// <summary>
        /// Handles to the mask and colour bitmaps; being plain IntPtr values, they are never
        /// released by the struct itself.
        /// </summary>
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }

    #endregion
}
