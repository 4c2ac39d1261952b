/*
 * Wraps a DirectPlanning task requirement and exposes its identifier, label and quantity as
 * read-only properties for the scripting layer. Every getter first checks EstValide and returns a
 * fallback value if the wrapped object is missing or not loaded.
 */
using Calrevo.Controls;

namespace Interfaces
{
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 0, false)]
    public class Besoin : IDirectPlanningObjects
    {
        private DirectPlanning.claAppGestionTacheBesoins _oBesoin;

        public Besoin(DirectPlanning.claAppGestionTacheBesoins p_Besoin)
        {
            // A null argument is kept as is; EstValide then reports false and every property
            // returns its fallback.
            _oBesoin = p_Besoin;
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptArrayAttr(0)]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0195", "Détermine si les données de du besoin sont valides")]
        public bool EstValide
        {
            get
            {
                // The null test runs first, so EstCharger is never read on a null reference.
                if (_oBesoin == null || _oBesoin.EstCharger == false)
                    return false;
                else
                    return true;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0000", "Identifiant du besoin")]
        public int Numero
        {
            get
            {
                // An invalid requirement reports identifier 0.
                if (!EstValide)
                    return 0;
                return _oBesoin.Identifiant_Besoin;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0000", "Libellé du besoin")]
        public string Libelle
        {
            get
            {
                // When invalid, the label is the text "0" rather than an empty string.
                if (!EstValide)
                    return 0.ToString();
                return _oBesoin.Libelle_Besoin;
            }
        }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptVisuSimpleAttr(true)]
        [VSScriptLocalisationAttr("_#0000", "Quantité de besoin pour cette tâche")]
        public double Quantite
        {
            get
            {
                // When invalid, the quantity is 0, so callers must check EstValide to tell that
                // apart from a genuine zero quantity.
                if (!EstValide)
                    return 0;
                return _oBesoin.Quantite_Besoin;

            }
        }
    }
}
