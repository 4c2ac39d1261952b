namespace CalreVo.Kernel
{
	/// <summary>Moment où une liste paramétrable est exportée.</summary>
	public enum eModeExportAutomatique
	{
		/// <summary>À chaque sauvegarde du planning.</summary>
		Automatique = 1,
		/// <summary>Sur demande de l'utilisateur.</summary>
		Manuel = 2
	}
}

namespace DirectPlanning
{
	/// <summary>
	/// Nature d'un groupe de l'historique (annulation) : les modifications faites par
	/// l'utilisateur, un ordonnancement, ou un changement de réglage du ruban.
	/// </summary>
	public enum eTypeGroupeHistorique
	{
		GroupStandard,
		Ordonnancement,
		Configuration_Ruban
	}

	/// <summary>
	/// Réglage du ruban qu'un groupe Configuration_Ruban a changé, pour qu'une annulation le
	/// remette ; Aucune pour les autres groupes.
	/// </summary>
	public enum eTypeActionGroupeHistorique
	{
		Aucune,
		Activer_Aide_Planification,
		Desactiver_Aide_Planification,
		Desactiver_Aide_Planification_et_Caler_a_Gauche,
		Desactiver_Aide_Planification_et_Caler_a_Droite,
		Activer_Mode_Calage_Gauche,
		Activer_Mode_Calage_Date_Droite,
		Desactiver_Mode_Calage_Date_Gauche,
		Desactiver_Mode_Calage_Date_Droite
	}
}
