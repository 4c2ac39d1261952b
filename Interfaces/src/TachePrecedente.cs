/*
 * Exposes a Tache subtype to the VSScript attributes under the class name TachePrecedente, with a
 * label keyed by _#0188; it adds no members and passes its claAppGestionTache straight to the
 * Tache constructor.
 */
using DirectPlanning;
using Res = Interfaces.Properties.Resources;
using IResText = Interfaces.My.Resources.Interfaces_es;
using Calrevo.Controls;


namespace Interfaces
{
    /// <summary>
    /// The five VSTYPE_DONNEE attributes differ only in their number and in the third argument.
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 1, true, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 2, false, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 3, true, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 4, true, true)]
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 5, false, true)]
    [VSScriptClassAttr("TachePrecedente")]
    [VSScriptLocalisationAttr("_#0188", "Tâche précédente sur la ressource")]
    public class TachePrecedente : Tache
    {
        public TachePrecedente(claAppGestionTache p_Tache) : base (p_Tache)
        {
        }
    }
}
