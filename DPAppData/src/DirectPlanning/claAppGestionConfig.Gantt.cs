namespace DirectPlanning
{
    public partial class claAppGestionConfigInformationProcess
    {
        /// <summary>La zone n (1 à 10) de l'information process a un nom : elle est en usage.</summary>
        public bool get_Param_Actif(int p_intNumero) => EstCharger && !string.IsNullOrWhiteSpace(get_Libelle_Param((short)p_intNumero));
    }

    public partial class claAppGestionConfigEntite
    {
        /// <summary>La zone n (1 à 10) de l'entité a un nom : elle est en usage.</summary>
        public bool get_Param_Actif(int p_intNumero) => !string.IsNullOrWhiteSpace(get_Libelle_Parametre(p_intNumero));
    }

    public partial class claAppgestionConfigMarqueur
    {
        /// <summary>Le marqueur chargé est en usage.</summary>
        public bool EstActif() => EstCharger && Enregistrement.FLAG_ACTIF;
    }
}
