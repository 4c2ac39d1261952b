using System;

namespace DirectPlanning
{
    /// <summary>
    /// Restrictions temporelles d'une liste paramétrable, avant et après : une date fixe, ou (date
    /// à DateTime.MinValue) un nombre de périodes d'un type donné.
    /// </summary>
    public class claXMLListeParamTacheRestriction
    {
        public bool Flag_Active_Filtre_Temporel_Avant { get; set; }
        public DateTime Date_Filtre_Temporel_Avant { get; set; } = DateTime.MinValue;
        public short Type_Periode_Avant { get; set; } = 1;
        public int Nb_Periode_Avant { get; set; }
        public bool Flag_Active_Filtre_Temporel_Apres { get; set; }
        public DateTime Date_Filtre_Temporel_Apres { get; set; } = DateTime.MinValue;
        public short Type_Periode_Apres { get; set; } = 1;
        public int Nb_Periode_Apres { get; set; }
    }
}
