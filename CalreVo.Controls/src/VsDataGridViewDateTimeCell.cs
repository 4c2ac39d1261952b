/*
 * A grid cell for date, date-time and duration columns that edits through
 * VsDataGridViewDateTimeEditingControl. InitializeEditingControl turns the cell value (or, for a
 * row index below 0, the formatted text) into a DateTime for the control; durations are placed as
 * minutes after the control's MinDate. PositionEditingControl gives the control a fixed width per
 * column type and moves it left if it would pass the grid's right edge. VSGetFormattedValue
 * renders stored values for display, and ParseFormattedValue reads the control's text back as
 * minutes, as a TimeSpan or, through the base class, as other types. In each step, the owning
 * column's ColumnType chooses the branch.
 */
using System;

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace CalreVo.Controls
{
    public class VsDataGridViewDateTimeCell : VsDataGridViewCell
    {
        public VsDataGridViewDateTimeCell()
        {
            // Default format for this cell. Formatted output of Date and DateTime columns uses the
            // owning column's CellTemplate style format instead.
            Style.Format = "dd/MM/yyyy hh':'mm";
        }

        public override Type EditType
        {
            // Return the type of the editing contol that VsDataGridViewDateTimeCell uses.
            get
            {
                return typeof(VsDataGridViewDateTimeEditingControl);
            }
        }


        /// <summary>
        /// With no owning column, the cell reports DateTime.
        /// </summary>
        public override Type ValueType
        {
            // Return the type of the value that VsDataGridViewDateTimeCell contains.

            get
            {
                if (this.OwningColumn != null)
                {
                    return this.OwningColumn.ValueType;
                }
                else
                {
                    return typeof(DateTime);
                }
            }
        }

        /// <summary>
        /// InitializeEditingControl also gives this to the control as the fallback date when no
        /// DateTime value is available.
        /// </summary>
        public override object DefaultNewRowValue
        {
            // Use the current date and time as the default value.
            get
            {
                return DateTime.Now;
            }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Set the value of the editing control to the current cell value.            

            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            // Fetched after the base call; the as-cast gives null if the grid's editing control is
            // of another type.
            VsDataGridViewDateTimeEditingControl oCntrl = this.DataGridView.EditingControl as VsDataGridViewDateTimeEditingControl;

            DateTime oDate;
            Object oValue = null;

            // Rows at index 0 or above take the stored cell value. For other row indexes, the
            // formatted text is parsed by value type name. Integer types are read as a duration
            // and stored as minutes, so "01:30" gives 90.0. Unlisted types leave oValue null.
            try
            {
                if (rowIndex >= 0)
                {
                    oValue = this.Value;
                }
                else
                {
                    switch (this.ValueType.FullName)
                    {
                        case "System.Date":
                            oValue = DateTime.Parse(initialFormattedValue.ToString());
                            break;
                        case "System.DateTime":
                            oValue = DateTime.Parse(initialFormattedValue.ToString());
                            break;
                        case "System.TimeSpan":
                            oValue = TimeSpan.Parse(initialFormattedValue.ToString());
                            break;
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Int":
                            oValue = TimeSpan.Parse(initialFormattedValue.ToString()).TotalMinutes;
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // If reading failed, the parse by value type is tried once more; a second
                // exception leaves the method.
                switch (this.ValueType.FullName)
                {
                    case "System.Date":
                        oValue = DateTime.Parse(initialFormattedValue.ToString());
                        break;
                    case "System.DateTime":
                        oValue = DateTime.Parse(initialFormattedValue.ToString());
                        break;
                    case "System.TimeSpan":
                        oValue = TimeSpan.Parse(initialFormattedValue.ToString());
                        break;
                    case "System.Int32":
                    case "System.Int64":
                    case "System.Int":
                        oValue = TimeSpan.Parse(initialFormattedValue.ToString()).TotalMinutes;
                        break;
                }
            }

            // Date and DateTime casts require oValue to be a DateTime. A null formatted value or a
            // value that is not a date uses the current time, and other column types leave the
            // control's type and date unchanged.
            switch (this.OwningColumn.ColumnType)
            {
                case eTextBoxColumnType.Date:
                    oCntrl.BoxDataType = eDateTimeBoxDataType.Date;
                    if (initialFormattedValue == null || !(oValue is DateTime))
                        oDate = (DateTime)this.DefaultNewRowValue;
                    else
                        oDate = (DateTime)oValue;
                    oCntrl.BoxDate = oDate;
                    break;
                case eTextBoxColumnType.DateTime:
                    oCntrl.BoxDataType = eDateTimeBoxDataType.DateTime;
                    if (initialFormattedValue == null || !(oValue is DateTime))
                        oDate = (DateTime)this.DefaultNewRowValue;
                    else
                        oDate = (DateTime)oValue;
                    oCntrl.BoxDate = oDate;
                    break;
                // Duration columns show the value as a time after MinDate, so a TimeSpan of 2:15
                // becomes MinDate plus 135 minutes.
                case eTextBoxColumnType.MinTimeSpan:
                case eTextBoxColumnType.TimeSpan:
                    oCntrl.BoxDataType = eDateTimeBoxDataType.Time;
                    oCntrl.BoxDate = oCntrl.MinDate.AddMinutes(((TimeSpan)oValue).TotalMinutes);
                    break;
                // Integer columns hold minutes, so 90 becomes MinDate plus one hour thirty.
                case eTextBoxColumnType.IntTimeSpan:
                    oCntrl.BoxDataType = eDateTimeBoxDataType.Time;
                    VsDataGridViewDateTimeEditingControl oObject;

                    oObject = oCntrl;
                    oObject.BoxDate = oCntrl.MinDate.AddMinutes(Convert.ToDouble(oValue));
                    break;
            }
        }


        /// <summary>
        /// Sets a fixed editor width by column type, in place of the cell width: 100 for Date, 160
        /// for DateTime, 60 for durations. Other types keep the cell bounds.
        /// </summary>
        public override void PositionEditingControl(bool setLocation,
           bool setSize, Rectangle cellBounds, Rectangle cellClip,
           DataGridViewCellStyle cellStyle,
           bool singleVerticalBorderAdded,
           bool singleHorizontalBorderAdded,
           bool isFirstDisplayedColumn,
           bool isFirstDisplayedRow)
        {

            switch (this.OwningColumn.ColumnType)
            {
                case eTextBoxColumnType.Date:
                    cellBounds.Width = 100;
                    break;
                case eTextBoxColumnType.DateTime:
                    cellBounds.Width = 160;
                    break;
                case eTextBoxColumnType.MinTimeSpan:
                case eTextBoxColumnType.TimeSpan:
                case eTextBoxColumnType.IntTimeSpan:
                    cellBounds.Width = 60;
                    break;
            }

            // When the fixed width would pass the grid's right edge, the editor is right-aligned
            // to the visible clip instead. For a DateTime cell with clip X 500 and clip width 80,
            // X becomes 420.
            if ((cellBounds.Left + cellBounds.Width) > this.VsDataGridView.Width)
            {
                switch (this.OwningColumn.ColumnType)
                {
                    case eTextBoxColumnType.Date:
                        cellBounds.X = cellClip.X - 100 + cellClip.Width;
                        cellBounds.Width = 100;
                        break;
                    case eTextBoxColumnType.DateTime:
                        cellBounds.X = cellClip.X - 160 + cellClip.Width;
                        cellBounds.Width = 160;
                        break;
                    case eTextBoxColumnType.MinTimeSpan:
                    case eTextBoxColumnType.TimeSpan:
                    case eTextBoxColumnType.IntTimeSpan:
                        cellBounds.X = cellClip.X - 60 + cellClip.Width;
                        cellBounds.Width = 60;
                        break;
                }
            }

            // The clip is made equal to the new bounds so the wider editor is not cut to the
            // cell's original clip.
            cellClip.X = cellBounds.X;
            cellClip.Width = cellBounds.Width;

            base.PositionEditingControl(setLocation, setSize, cellBounds, cellClip, cellStyle, singleVerticalBorderAdded, singleHorizontalBorderAdded, isFirstDisplayedColumn, isFirstDisplayedRow);
        }

        /// <summary>
        /// Null and DBNull display as an empty string. Date or DateTime values at or before the
        /// column's MinDate also display empty. Other column types fall back to the value's
        /// ToString.
        /// </summary>
        protected override Object VSGetFormattedValue(Object value, Int32 rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Returns the formatted value of the cell, given its value and ambient style.

            if (!((value == null)))
            {
                if (!(value is System.DBNull))
                {
                    eTextBoxColumnType oType = this.OwningColumn.ColumnType;
                    switch (oType)
                    {
                        case eTextBoxColumnType.Date:
                            if (((DateTime)value) <= this.OwningColumn.MinDate)
                                return string.Empty;
                            return ((DateTime)value).ToString(this.OwningColumn.CellTemplate.Style.Format);
                        case eTextBoxColumnType.MinTimeSpan:
                        case eTextBoxColumnType.TimeSpan:
                            // Formats with the column template's format string through
                            // TimeSpan.ToString.
                            return ((TimeSpan)value).ToString(this.OwningColumn.CellTemplate.Style.Format);
                        case eTextBoxColumnType.IntTimeSpan:
                            // Minutes are shown as h:mm, so 90 gives "1:30" and -75 gives "-1:15".
                            // The value is converted to a number of minutes.
                            if (Convert.ToDouble(value) < 0)
                            {
                                // The sign is written separately and the absolute value formatted,
                                // so the hour floor is always taken on a non-negative number.
                                TimeSpan d = TimeSpan.FromMinutes(Math.Abs(Convert.ToDouble(value)));
                                return "-" + Math.Floor((decimal)d.TotalHours) + ":" + d.Minutes.ToString().PadLeft(2, '0');
                            }
                            else
                            {
                                TimeSpan s = TimeSpan.FromMinutes(Convert.ToDouble(value));
                                return Math.Floor((decimal)s.TotalHours) + ":" + s.Minutes.ToString().PadLeft(2, '0');
                            }
                        case eTextBoxColumnType.DateTime:
                            if (((DateTime)value) <= this.OwningColumn.MinDate)
                                return string.Empty;
                            return ((DateTime)value).ToString(this.OwningColumn.CellTemplate.Style.Format);
                        default:
                            return value.ToString();
                    }

                }
            }

            return string.Empty;
        }

        public override Object ParseFormattedValue(Object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // Convert user-entered value to a DateTime value using the specified format.

            VsDataGridViewDateTimeEditingControl oCntrl = this.DataGridView.EditingControl as VsDataGridViewDateTimeEditingControl;

            // Reads the editing control's TextBox2 text rather than formattedValue. Integer types
            // return TotalMinutes converted to the value type, so "02:15" gives 135.
            switch (this.ValueType.FullName)
            {
                case "System.Int32":
                case "System.Int64":
                case "System.Int":
                    return Convert.ChangeType(TimeSpan.Parse(oCntrl.TextBox2.Text).TotalMinutes, this.ValueType);
                // Parsed from the same control text, so "02:15" gives a TimeSpan of two hours
                // fifteen minutes.
                case "System.TimeSpan":
                    return TimeSpan.Parse(oCntrl.TextBox2.Text);
                // Every other value type, DateTime included, uses the base parser on
                // formattedValue rather than the control text.
                default:
                    return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }
    }
}
