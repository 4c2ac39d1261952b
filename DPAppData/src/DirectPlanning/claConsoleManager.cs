using System;

namespace DirectPlanning
{
    /// <summary>Console de contrôle : les lignes des vérifications du planning y sont écrites.</summary>
    public static class claConsoleManager
    {
        public static void AddLine(string p_strLigne)
        {
            Console.WriteLine(p_strLigne);
        }
    }
}
