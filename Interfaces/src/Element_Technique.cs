using System.Drawing;
using Calrevo.Controls;

namespace Interfaces
{
    /// <summary>
    /// Représente un élement technique
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSTYPE_DONNEE, 0, false)]
    public class Element_Technique : IDirectPlanningObjects
    {
        /// <summary>
        /// Shared task object; the element is addressed by index inside it rather than held on its
        /// own.
        /// </summary>
        private DirectPlanning.claAppGestionTache _TacheRef;
        private int _NumElement;
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public Element_Technique()
        {
            _TacheRef = null;
            // -1 marks the default instance; EstValide still fails through the null task, so the
            // index is never read.
            _NumElement = -1;
        }
        /// <summary>
        /// Constructeur classqiue avec récupération de la tâche et du numéro d'élément
        /// </summary> 
        public Element_Technique(ref DirectPlanning.claAppGestionTache p_Tache, int p_NumElement)
        {
            _TacheRef = p_Tache;
            _NumElement = p_NumElement;
        }

        #region Property

        /// <summary>
        /// Détermine si les données sont valides
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, false)]
        public bool EstValide
        {
            get
            {
                // Validity depends only on the task being loaded; the element index itself is not
                // range-checked here.
                if (_TacheRef == null || _TacheRef.EstCharger == false)
                    return false;
                else
                    return true;
            }
        }


        /// <summary>
        /// Récupère le code de l'élément technique
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 0, true)]
        [VSScriptLocalisationAttr("_#0001", "Code de l'élément technique")]
        public string Code
        {
            get
            {
                if (!EstValide)
                    return string.Empty;

                // The element number is passed straight to the task, so an out-of-range index
                // surfaces from that call.
                return _TacheRef.get_Code_Element_Technique(_NumElement);
            }
        }

        /// <summary>
        /// Récupère le libellé de l'élément
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 3, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 4, true)]
        [VSScriptLocalisationAttr("_#0002", "Libellé de l'élément technique")]
        public string Libelle
        {
            get
            {
                if (!EstValide)
                    return string.Empty;
                return _TacheRef.get_Libelle_Element_Technique(_NumElement).ToString();
            }
        }




        /// <summary>
        /// Récupère la couleur de l'élément technique
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 3, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 4, true)]
        [VSScriptLocalisationAttr("_#0000", "Couleur de l'élément technique")]
        public Color Couleur
        {
            get
            {
                if (!EstValide)
                    return new Color();

                return _TacheRef.GetCouleurElement_Technique(_NumElement);

            }
        }
        #endregion

    }
}
