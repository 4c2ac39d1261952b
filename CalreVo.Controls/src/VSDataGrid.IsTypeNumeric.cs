/*
 * Tells the grid whether a value's runtime type is one of a fixed list of numeric types.
 */
using System;
using System.Windows.Forms;

namespace CalreVo.Controls
{
    public partial class VSDataGrid : DataGrid
    {
        private bool f_IsTypeNumeric(object p_oValeur)
        {
            // A null argument throws here, since GetType needs an instance.
            Type c = p_oValeur.GetType();
            // Types must match exactly, so an enum value gives false.
            if (c == typeof(int) ||
                c == typeof(decimal) ||
                c == typeof(long) ||
                c == typeof(double) ||
                c == typeof(short) ||
                c == typeof(int) ||
                c == typeof(long) ||
                c == typeof(ushort) ||
                c == typeof(uint) ||
                c == typeof(ulong) ||
                c == typeof(byte) ||
                c == typeof(sbyte))
                return true;
            return false;
        }
    }
}
