using System;
using System.Collections.Generic;
using System.Linq;

namespace DirectPlanning
{
    /// <summary>
    /// One secondary resource over the period: per slot, its availability, what remains after
    /// every need was served, and what each need got.
    /// </summary>
    public class claDataRessourcesBesoin
    {
        public int Numero_Ressource { get; set; }
        public string Libelle_Ressource { get; set; }
        public int Ordre_Ressource { get; set; }
        public Dictionary<Tuple<DateTime, int>, claDataBesoins> Datas { get; } = new Dictionary<Tuple<DateTime, int>, claDataBesoins>();

        /// <summary>
        /// True when some need got a quantity of this resource in some slot.
        /// </summary>
        public bool EstBesoinAffecte()
        {
            return Datas.Values.Any(w_oData => w_oData.Besoins_Affectes.Values.Any(w_oBesoin => w_oBesoin.Affectes > 0));
        }
    }

    /// <summary>
    /// One slot of a secondary resource.
    /// </summary>
    public class claDataBesoins
    {
        public double Disponible { get; set; }
        public double Solde { get; set; }
        public Dictionary<int, claDataBesoin> Besoins_Affectes { get; } = new Dictionary<int, claDataBesoin>();
    }

    /// <summary>
    /// The quantity of a secondary resource assigned to one need in one slot.
    /// </summary>
    public class claDataBesoin
    {
        public int IdBesoin { get; set; }
        public string Libelle_Besoin { get; set; }
        public int Ordre { get; set; }
        public double Affectes { get; set; }
    }

    /// <summary>
    /// A need taken into the calculation.
    /// </summary>
    public class claBesoins
    {
        public int IdBesoin { get; set; }
        public string Libelle { get; set; }
        public int Ordre { get; set; }
    }
}
