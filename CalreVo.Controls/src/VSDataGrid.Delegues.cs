/*
 * Declares two parameterless delegate types nested in the partial grid class, as handler
 * signatures for a background double-click and a selection change.
 */
namespace CalreVo.Controls
{
    using System.Windows.Forms;
    using System.Globalization;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using CalreVo.Controls.Design;
    using System.Reflection;

    using SEC = System.ComponentModel;
    using SCG = System.Collections.Generic;
    using nCal = CalreVo.Calendar;

    using System.Dynamic;
    using System.Linq.Expressions;
    using Microsoft.CSharp.RuntimeBinder;

    using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

    public partial class VSDataGrid : DataGrid
    {
        /// <summary>
        /// Handlers get no sender or event arguments, unlike the standard EventHandler pattern.
        /// </summary>
        public delegate void BackgroundDoubleClickEventHandler();

        /// <summary>
        /// Carries no data, so handlers must read the selection from the grid itself.
        /// </summary>
        public delegate void SelectionChangedEventHandler();
    }
}
