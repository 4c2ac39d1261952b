using System;

namespace DirectPlanning
{
    /// <summary>
    /// Élément source d'une mise en évidence : une zone paramétrable de la tâche, de son entité,
    /// de son information process ou de sa ressource. Sa forme texte (ToString) est relue par Parse,
    /// ce qui permet de le garder comme contexte courant.
    /// </summary>
    public class sElementSource
    {
        private const char SEPARATEUR = ';';

        public eTypeElementSource eTypeSource { get; set; }

        /// <summary>Numéro de l'entité ou de l'information process ; -1 quand la source est la tâche ou la ressource.</summary>
        public int NumSource { get; set; } = -1;

        /// <summary>Numéro de la zone paramétrable ; -1 désigne le code de l'entité elle-même.</summary>
        public int Num_Zone_ZP { get; set; }

        /// <summary>Numéro de la donnée de référence qui donne la couleur des valeurs.</summary>
        public int Num_Donnee { get; set; }

        public string Nom_Zone { get; set; } = string.Empty;

        /// <summary>Relit la forme texte d'un élément source ; null pour tout autre texte.</summary>
        public static sElementSource Parse(string p_Texte)
        {
            string[] parties = (p_Texte ?? string.Empty).Split(SEPARATEUR);
            if (parties.Length != 5
                || !int.TryParse(parties[0], out int type)
                || !int.TryParse(parties[1], out int numSource)
                || !int.TryParse(parties[2], out int numZone)
                || !int.TryParse(parties[3], out int numDonnee))
            {
                return null;
            }

            return new sElementSource
            {
                eTypeSource = (eTypeElementSource)type,
                NumSource = numSource,
                Num_Zone_ZP = numZone,
                Num_Donnee = numDonnee,
                Nom_Zone = parties[4]
            };
        }

        public override string ToString()
        {
            return string.Join(SEPARATEUR.ToString(), (int)eTypeSource, NumSource, Num_Zone_ZP, Num_Donnee, Nom_Zone);
        }

        /// <summary>Deux éléments sont égaux quand ils désignent la même zone de la même source (le nom affiché ne compte pas).</summary>
        public override bool Equals(object obj)
        {
            return obj is sElementSource autre && autre.eTypeSource == eTypeSource && autre.NumSource == NumSource && autre.Num_Zone_ZP == Num_Zone_ZP && autre.Num_Donnee == Num_Donnee;
        }

        public override int GetHashCode()
        {
            return ((int)eTypeSource * 397 ^ NumSource) * 397 ^ Num_Zone_ZP;
        }
    }
}
