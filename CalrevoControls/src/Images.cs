using System.Drawing;

namespace Calrevo.Controls
{
    /// <summary>
    /// Icons of the script editor's explorer. The art is missing: each icon is a blank 16x16
    /// placeholder.
    /// </summary>
    internal static class Images
    {
        private static Bitmap f_Icone_Vide()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap VB_16x16 { get { return f_Icone_Vide(); } }
        internal static Bitmap data_16x16 { get { return f_Icone_Vide(); } }
        internal static Bitmap snippet_16x16 { get { return f_Icone_Vide(); } }
        internal static Bitmap variable_16x16 { get { return f_Icone_Vide(); } }
        internal static Bitmap function_16x16 { get { return f_Icone_Vide(); } }
    }
}
