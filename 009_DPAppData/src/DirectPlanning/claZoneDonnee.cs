namespace DirectPlanning
{
    /// <summary>
    /// Zone de données affichable (projection, groupement, couleur...) désignée par une clé unique
    /// « préfixe|type|numéro de donnée|numéro de paramètre », par exemple « PARAM|ENTITE|3|2 » pour le
    /// paramètre 2 de l'entité 3, ou « COD|RESSOURCE|0|0 » pour le code de la ressource.
    /// </summary>
    public partial class claZoneDonnee
    {
        private const char SEPARATEUR = '|';

        /// <summary>Relit une clé faite par BuildUniqueKey ; les parties absentes valent vide ou 0.</summary>
        public claZoneDonnee(string p_Key)
        {
            Key = p_Key ?? string.Empty;
            string[] parties = Key.Split(SEPARATEUR);
            Prefixe = parties[0];
            TypeDonnee = parties.Length > 1 ? parties[1] : string.Empty;
            NumDonnee = parties.Length > 2 && int.TryParse(parties[2], out int numDonnee) ? numDonnee : 0;
            NumParam = parties.Length > 3 && int.TryParse(parties[3], out int numParam) ? numParam : 0;
        }

        public string Key { get; }

        /// <summary>Ce que la zone lit de la donnée : PARAM (un paramètre), COD, LIB, ID...</summary>
        public string Prefixe { get; }

        /// <summary>Donnée lue : TACHE, RESSOURCE, GROUPE_RESSOURCE, ENTITE...</summary>
        public string TypeDonnee { get; }

        public int NumDonnee { get; }

        public int NumParam { get; }

        public static string BuildUniqueKey(string p_Prefixe, string p_TypeDonnee, int p_NumDonnee, int p_NumParam = 0)
        {
            return string.Join(SEPARATEUR.ToString(), p_Prefixe, p_TypeDonnee, p_NumDonnee, p_NumParam);
        }
    }
}
