using System;
using System.Collections;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Range les nœuds d'un arbre de ressources dans l'ordre du planning : d'après l'ordre de la
    /// ligne qu'ils portent (section, famille de l'opération, ressource) ou le nombre qu'ils
    /// portent ; à ordre égal, ou sans ordre, d'après leur texte.
    /// </summary>
    public class NodeSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            TreeNode w_a = (TreeNode)x, w_b = (TreeNode)y;
            double? w_dblA = f_Ordre(w_a.Tag), w_dblB = f_Ordre(w_b.Tag);
            if (w_dblA.HasValue && w_dblB.HasValue && w_dblA != w_dblB)
                return w_dblA.Value.CompareTo(w_dblB.Value);
            return string.Compare(w_a.Text, w_b.Text, StringComparison.CurrentCultureIgnoreCase);
        }

        private static double? f_Ordre(object p_Tag)
        {
            switch (p_Tag)
            {
                case dsRessource0.RESSOURCERow w_Ressource:
                    return w_Ressource.ORDRE;
                case dsRessource0.GROUPE_RESSOURCERow w_Groupe:
                    return w_Groupe.ORDRE;
                case dsActivite_Famille_Ressource1.ACTIVITE_FAMILLE_RESSOURCERow w_Famille:
                    return w_Famille.NUM_FAMILLE_RESSOURCE;
                case short _:
                case int _:
                    return Convert.ToDouble(p_Tag);
                default:
                    return null;
            }
        }
    }

    /// <summary>Familles d'une opération puis leurs machines, dans leur ordre.</summary>
    public class RessourceNodeSorter : NodeSorter
    {
    }

    /// <summary>Sections du planning puis leurs machines, dans leur ordre.</summary>
    public class SectionRessourceNodeSorter : NodeSorter
    {
    }
}
