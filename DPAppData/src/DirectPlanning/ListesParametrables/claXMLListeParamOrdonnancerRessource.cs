using System.Collections.Generic;

namespace DirectPlanning
{
    /// <summary>
    /// Réglages de l'écran de planification d'une ressource pour un groupe de ressources, gardés
    /// sérialisés en XML (claXmlStream) dans le registre du planning (ORDONNANCEMENT /
    /// Ordonnancement_Ressource, clé "serialize_" + code du groupe) : colonnes affichées, donnée de
    /// colorisation et options.
    /// </summary>
    public class claXMLListeParamOrdonnancerRessource
    {
        public List<claXMLListeParamChamp> Tableau_Champs { get; set; } = new List<claXMLListeParamChamp>();

        /// <summary>Clé de la donnée qui colore les lignes (claZoneDonnee) ; vide : pas de couleur.</summary>
        public string cle_Colorisation { get; set; } = string.Empty;

        /// <summary>Colonne de la grille qui porte la couleur.</summary>
        public string Champ_Colorisation { get; set; } = string.Empty;

        public claXMLListeParamOrdonnancerRessourceOptions Options { get; set; } = new claXMLListeParamOrdonnancerRessourceOptions();
    }
}
