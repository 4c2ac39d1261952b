using System;

namespace CalreVo.Data
{
    /// <summary>
    /// Une base de planning d'un serveur : son nom (préfixe suivi d'un numéro, "directplanning12")
    /// et sa description ; elle se montre comme "[12] description".
    /// </summary>
    public class claBaseSQLSERVER
    {
        private readonly string _strPrefixe = string.Empty;

        public claBaseSQLSERVER()
        {
        }

        /// <param name="p_strPrefixe">Le préfixe des noms de bases de plannings ("directplanning").</param>
        public claBaseSQLSERVER(string p_strNomBase, string p_strPrefixe)
        {
            Nom_Base = p_strNomBase ?? string.Empty;
            _strPrefixe = p_strPrefixe ?? string.Empty;
        }

        public int Id { get; set; }
        public string Nom_Base { get; set; } = string.Empty;
        public string Description_Base { get; set; } = string.Empty;

        /// <summary>Le numéro de la base : son nom sans le préfixe.</summary>
        public string Numero_Base
        {
            get
            {
                return _strPrefixe.Length > 0 && Nom_Base.StartsWith(_strPrefixe, StringComparison.OrdinalIgnoreCase) ? Nom_Base.Substring(_strPrefixe.Length) : Nom_Base;
            }
        }

        public string Numero_Description_Base
        {
            get { return "[" + Numero_Base + "] " + Description_Base; }
        }

        public override string ToString()
        {
            return Numero_Description_Base;
        }
    }
}
