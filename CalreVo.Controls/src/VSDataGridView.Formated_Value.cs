/*
 * Turns a cell value into the value to display, choosing the rule by the runtime type of the
 * column passed in. Text, tree-view, combo-box and check-box columns return the value unchanged.
 * Text-image columns look the value up in the column's list. Date-time columns render dates, time
 * spans and minute counts as fixed-pattern text. Any other column formats only DateTime values,
 * using the current culture.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ClosedXML;
using ClosedXML.Excel;
using System.Globalization;
using System.Drawing.Design;

namespace CalreVo.Controls
{
    public partial class VSDataGridView : DataGridView
    {
        object f_getFormated_Value(object p_Valeur, Object p_Column)
        {
        // The tests run in order and the first matching column type decides the result; for a
        // text-image column, List.Item is bound at run time through dynamic.
        if (p_Column is VsDataGridViewTextBoxColumn)
            {return p_Valeur;}else
            if (p_Column is VsDataGridViewTreeViewColumn)
            {return p_Valeur;}else
            if (p_Column is VsDataGridViewComboBoxColumn)
            {return p_Valeur;}else
            if (p_Column is VsDataGridViewCheckBoxColumn )
            {return p_Valeur;}else
            if (p_Column is VsDataGridViewTextImageColumn )
            {return ((dynamic)p_Column).List.Item(p_Valeur).ToString();}else
            if (p_Column is VsDataGridViewDateTimeColumn)
            {
                // A value whose type matches no case passes through unchanged.
                string mFormat;
                // Dispatch is on the runtime type name; a null value matches no case.
                switch (p_Valeur?.GetType().FullName)
                {
                    case "System.Date":
                        mFormat = "dd'/'MM'/'yyyy";
                        p_Valeur = ((DateTime)p_Valeur).ToString(mFormat);
                        break;
                    case "System.DateTime":
                        // "HH" is the 24-hour clock, so 14:05 shows as 14:05.
                        mFormat = "dd'/'MM'/'yyyy HH':'mm";
                        p_Valeur = ((DateTime)p_Valeur).ToString(mFormat);
                        break;
                    case "System.TimeSpan":
                        // Hours are written in total, so 26 hours shows as 26:00.
                        p_Valeur = f_Export_TimeSpan_Text((TimeSpan)p_Valeur);
                        break;
                    case "System.Int32":
                    case "System.Int64":
                    case "System.Int":
                        // Integers count minutes: 135 becomes 02:15, and 1500 shows 25:00.
                        p_Valeur = f_Export_TimeSpan_Text(TimeSpan.FromMinutes(Convert.ToDouble(p_Valeur)));
                        break;
                }
                return p_Valeur;
            }
            else
            {
                // Null gives a null type that no typed case matches, so null comes back from
                // default, as decimals and other non-DateTime values do.
                switch (p_Valeur?.GetType())
                {
                    case Type dtClass when dtClass== typeof(DateTime ):
                        return ((DateTime )p_Valeur).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
                    case Type c2 when c2== typeof(decimal):
                        return p_Valeur ;
                    default:
                        return p_Valeur ;
                }
            }


        }


    }


}
