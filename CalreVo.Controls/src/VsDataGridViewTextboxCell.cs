/*
 * Provides the text-box cell and column that edit and display values according to the column's
 * value type. When editing starts, the cell sets its editing control's data type and its own
 * Style.Format from ValueType and loads the current value. For display, VSGetFormattedValue builds
 * a numeric format string from the column's unit, thousands and decimal settings. The column
 * accepts only templates that leave it with a VsDataGridViewTextBoxCell.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace CalreVo.Controls
{
	public class VsDataGridViewTextBoxCell : VsDataGridViewCell
	{
		public VsDataGridViewTextBoxCell()
			: base()
		{
			// Starts with no format; InitializeEditingControl sets one from the value type when
			// editing begins.
			Style.Format = "";
		}

		public override void InitializeEditingControl(int rowIndex // Row number of the cell being formatted.
			, object initialFormattedValue // The text that will initially be displayed by the editing control.
			, DataGridViewCellStyle dataGridViewCellStyle) // Style information that can be applied to the editing control.
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			// The result is used without a null check, so the grid's editing control must be the
			// VsDataGridViewTextBoxEditingControl that EditType asks for.
			VsDataGridViewTextBoxEditingControl vscell = DataGridView.EditingControl as VsDataGridViewTextBoxEditingControl;
			// define to the type of value

			Type vt = ValueType;
			// float, decimal and double are edited as a decimal box with two decimals.
			if (vt == typeof(int) || vt == typeof(byte))
			{
				vscell.BoxDataType = eTextBoxDataType.Integer;
				Style.Format = "G";
			}
			else
			{
				if (vt == typeof(decimal) || vt == typeof(double) || vt == typeof(float))
				{
					vscell.BoxDataType = eTextBoxDataType.Decimal;
					Style.Format = "#0.00";
				}
				else
				{
					if (vt == typeof(TimeSpan))
					{
						vscell.BoxDataType = eTextBoxDataType.MinTimeSpan;
						// The quoted colon is a literal separator, so a TimeSpan of 1 h 5 min
						// shows as 01:05.
						this.Style.Format = @"hh':'mm";
					}
					else
					{
						vscell.BoxDataType = eTextBoxDataType.String;
					}
				}
			}
			if (!(this.Value is DBNull))
			{
				vscell.BoxText = this.Value.ToString();
			}
			else
			{
				vscell.BoxText = string.Empty;
			}

			vscell.BoxWidth = OwningColumn.Width;
			vscell.BoxLeft = 0;
		}

		public override Type EditType
		{
			get
			{
				// Return the type of the editing control that this cell uses.
				return typeof(VsDataGridViewTextBoxEditingControl);
			}
		}

		public override Type ValueType
		{
			get
			{
				// Return the type of the value held by the owning column.
				if (OwningColumn != null)
				{
					// Cells without a column are typed as string.
					return OwningColumn.ValueType;
				}
				return typeof(string);
			}
		}

		public override object DefaultNewRowValue
		{
			get
			{
				// Use an empty string as the default value.
				return string.Empty;
			}
		}

		protected override object VSGetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
		{
			value = base.VSGetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);

			Type vt = ValueType;
			if (vt == typeof(int) || vt == typeof(byte) || vt == typeof(short))
			{
				string strFormat = "0";
				VSDataGridViewColumn oColumn = OwningColumn;
				// Units are wrapped in double quotes so their characters print literally; with
				// RightUnit kg the format becomes 0 "kg" and 12 shows as 12 kg.
				if (oColumn.LeftUnit.Length > 0)
					strFormat = "\"" + oColumn.LeftUnit + "\" " + strFormat;

				if (oColumn.RightUnit.Length > 0)
					strFormat += " \"" + oColumn.RightUnit + "\"";

				// With either hide option a null or DBNull shows as empty text, while the other
				// options show it as 0; a stored zero is formatted as 0 either way.
				if (OwningColumn.ZeroValue == eTextBoxZero.ZeroYesHide || OwningColumn.ZeroValue == eTextBoxZero.ZeroNoHide)
				{
					if (value is DBNull || value == null)
						return string.Empty;
					else
						return int.Parse(value.ToString()).ToString(strFormat);
				}
				else
					return ((value is DBNull || value == null) ? decimal.Zero : decimal.Parse(value.ToString())).ToString(strFormat);
			}
			else
			{
				if (vt == typeof(decimal) || vt == typeof(float) || vt == typeof(double) || vt == typeof(long))
				{
					string strFormat = string.Empty;
					VSDataGridViewColumn oColumn = OwningColumn;
					// PadRight fills the format to DecimalDigits places after the point: with 2
					// digits "#,0." becomes "#,0.00", and 1234.5 shows as 1,234.50 where the
					// culture groups with commas.
					if (oColumn.ThousandsVisible)
						strFormat = new String("#,0.".ToCharArray()).PadRight(oColumn.DecimalDigits + 4, '0');
					else
						strFormat = new String("0.".ToCharArray()).PadRight(oColumn.DecimalDigits + 2, '0');

					if (oColumn.LeftUnit.Length > 0)
						strFormat = "\"" + oColumn.LeftUnit + "\" " + strFormat;

					if (oColumn.RightUnit.Length > 0)
						strFormat += " \"" + oColumn.RightUnit + "\"";

					if (OwningColumn.ZeroValue == eTextBoxZero.ZeroYesHide || OwningColumn.ZeroValue == eTextBoxZero.ZeroNoHide)
					{
						if (value is DBNull || value == null)
							return string.Empty;
						else
							return decimal.Parse(value.ToString()).ToString(strFormat);
					}
					else
						return ((value is DBNull || value == null) ? decimal.Zero : decimal.Parse(value.ToString())).ToString(strFormat);
				}
				else
				{
					if (vt == typeof(TimeSpan))
					{
						this.Style.Format = @"hh':'mm";
					}
					else
					{
						// Types other than the numeric ones and TimeSpan are displayed as stored.
						return value;
					}
					if (value is DBNull || value == null)
						return string.Format("", Style.Format);
					else
						return string.Format(value.ToString(), Style.Format);
				}
			}
		}
	}

	/// <summary>
	/// Column whose cell template, and so each cell it creates, is a VsDataGridViewTextBoxCell.
	/// </summary>
	public class VsDataGridViewTextBoxColumn : VSDataGridViewColumn
	{
		public VsDataGridViewTextBoxColumn()
			: base()
		{
		}

		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				// A VsDataGridViewTextBoxCell template is installed as given; null or a base cell
				// (the base constructor's) installs a new VsDataGridViewTextBoxCell.
				if (value != null && !value.GetType().IsAssignableFrom(typeof(VsDataGridViewTextBoxCell)))
				{
					// A subclass of VsDataGridViewTextBoxCell or an unrelated cell type fails the
					// IsAssignableFrom check and is rejected here.
					throw new InvalidCastException("VsDataGridViewTextBoxCell");
				}
				base.CellTemplate = value as VsDataGridViewTextBoxCell ?? new VsDataGridViewTextBoxCell();
			}
		}
	}
}
