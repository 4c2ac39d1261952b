namespace CalreVo.Kernel
{
	/// <summary>Élément de liste déroulante : un texte affiché et la valeur qu'il porte.</summary>
	public class cboItem
	{
		public cboItem(string p_strAffichage, object p_oValeur)
		{
			Affichage = p_strAffichage;
			Valeur = p_oValeur;
		}

		public string Affichage { get; set; }

		public object Valeur { get; set; }

		public override string ToString()
		{
			return Affichage;
		}
	}
}
