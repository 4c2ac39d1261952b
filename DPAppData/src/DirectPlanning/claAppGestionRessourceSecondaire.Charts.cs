using System;
using System.Collections.Generic;
using System.Linq;

namespace DirectPlanning
{
    public partial class claAppGestionRessourceSecondaire
    {
        /// <summary>
        /// Quantité de la ressource disponible sur [p_dteDebut, p_dteFin) : la plus grande de ses
        /// disponibilités (Disponibilite.Quantite) sur l'intervalle, lue à son début et à chaque début ou
        /// fin de faction ou de plage saisie qui tombe dedans.
        /// </summary>
        public double Quantite_Disponible(DateTime p_dteDebut, DateTime p_dteFin)
        {
            claAppDisponibiliteRS w_Disponibilite = Disponibilite;
            var w_colInstants = new List<DateTime> { p_dteDebut };
            for (DateTime w_dteJour = p_dteDebut.Date.AddDays(-1); w_dteJour < p_dteFin; w_dteJour = w_dteJour.AddDays(1))
                foreach (var w_Faction in w_Disponibilite.Factions_Actives())
                    w_colInstants.AddRange(new[] { w_dteJour + w_Faction.Debut, w_dteJour + w_Faction.Fin });
            foreach (var w_Plage in w_Disponibilite.Plages)
                w_colInstants.AddRange(new[] { w_Plage.Debut, w_Plage.Fin });
            return w_colInstants.Where(t => t >= p_dteDebut && t < p_dteFin).Max(t => w_Disponibilite.Quantite(t));
        }
    }
}
