using System;

namespace CalreVo.Data
{
    /// <summary>Argument des événements du script de base : une valeur (maximum, description ...).</summary>
    public class DataScriptEventArg : EventArgs
    {
        public DataScriptEventArg(object p_Valeur)
        {
            Valeur = p_Valeur;
        }

        public object Valeur { get; set; }
    }
}
