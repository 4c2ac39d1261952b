/*
 * Test types whose attributes the script library reads from this assembly. The data class carries
 * a localised description, a filled node and an empty node, members filtered by planning type or
 * tied to a script type, and a method that returns a sub-class marked as an array. The global
 * class carries a variable and functions whose parameters have names, defaults, class expansions
 * or hidden arguments. Members return fixed values because the tests only read their metadata.
 */
using Calrevo.Controls;

namespace Tests.Script
{
    // Attributed classes that the script library reads from this test assembly, in the shapes
    // that Interfaces uses.

    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 1, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 2, true)]
    [VSScriptNodeAttr("", "node_info", "Informations", 1, false, "_#T01")]
    [VSScriptNodeAttr("", "node_vide", "Vide", 2, false, "")]
    [VSScriptLocalisationAttr("_#T02", "Article courant")]
    public class Article
    {
        /// <summary>
        /// Placed under node_info, so it shows as the only child of "Informations" rather than at
        /// the top level of Article.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptParentNodeAttr("node_info")]
        public string Libelle { get { return "A"; } }

        /// <summary>
        /// Two filter values: it is kept when type_planning is 1 or 2. The library test with filter
        /// 2 keeps it, and the one with filter 3 drops it.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", 1)]
        [VSScriptFilterAttr("type_planning", 2)]
        public int Quantite { get { return 1; } }

        /// <summary>
        /// Kept only with filter 3, so it appears only in the script-type-2 test, which uses that
        /// filter.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        [VSScriptFilterAttr("type_planning", 3)]
        public int Cadence { get { return 1; } }

        /// <summary>
        /// The second argument ties it to script type 2, so a type-1 library leaves it out even
        /// though it has no filter.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 2)]
        public int Reglage { get { return 1; } }

        /// <summary>
        /// The array attribute with 0 gives this sub-item an ArrayLength of 0, and its Lot return
        /// type expands it with the members of Lot.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.eMethod)]
        [VSScriptArrayAttr(0)]
        public Lot Lot(int p_Numero) { return new Lot(); }
    }

    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 0, false)]
    public class Lot
    {
        [VSScriptAttr(eVSScriptElement.ePropertyLib)]
        public string Code { get { return "L"; } }
    }

    /// <summary>
    /// Members of this class become library variables and functions rather than object members.
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSGlobalObjetClass)]
    public class FonctionsEssai
    {
        /// <summary>
        /// Script type 1 only, so the type-2 library lists no variables.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 1)]
        public static int Compteur { get; set; }

        /// <summary>
        /// Decimales is optional with a default of "2", so the precompiler turns Arrondir(a) into
        /// Arrondir(a,2). A call without Valeur is left untouched.
        /// </summary>
        [VSScriptParamAttr(1, "Valeur")]
        [VSScriptParamAttr(2, "Decimales", true, "2")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        public static decimal Arrondir(decimal p_Valeur, int p_Decimales) { return p_Valeur; }

        /// <summary>
        /// Parameter 1 expands into Tache and TachePrecedente. The template shows only {Objet} and
        /// {Defaut}, while a call such as Changement(.Libelle) receives all four object and value
        /// arguments.
        /// </summary>
        [VSScriptParamClassAttr(1, 1, "Tache")]
        [VSScriptParamClassAttr(1, 2, "TachePrecedente")]
        [VSScriptParamAttr(1, "Objet")]
        [VSScriptParamAttr(2, "Defaut", true, "True")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        public static bool Changement(object p_Objet, object p_Valeur, object p_ObjetPrec, object p_ValeurPrec, bool p_Defaut) { return p_Defaut; }

        /// <summary>
        /// Both parameters are hidden: the template is MemeJour(), and the precompiler inserts
        /// Tache,TachePrecedente. The two USED_IN attributes put it in the libraries for script
        /// types 1 and 2.
        /// </summary>
        [VSScriptParamHiddenAttr(1, "Tache")]
        [VSScriptParamHiddenAttr(2, "TachePrecedente")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 2, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        public static bool MemeJour(object p_Tache, object p_TachePrec) { return true; }
    }
}
