using System;
using LiveCharts.Definitions.Series;
using LiveCharts.Wpf;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Jauge angulaire de ctlGraphiqueType (eGraphesTypes.AngularGauge) : son aiguille montre la dernière
    /// valeur donnée. Une jauge n'a ni série ni axe.
    /// </summary>
    public class claGrapheAngular : AngularGauge, IGraphe
    {
        private claGraphiqueTitreType _claTitre;

        public claGrapheAngular()
        {
            _claTitre = new claGraphiqueTitreType();
            _claTitre.Update += f_UpdateTitre;
        }

        public event IGraphe.UpdateGrapheEventHandler UpdateGraphe;

        public claGraphiqueTitreType Titre
        {
            get { return _claTitre; }
            set { _claTitre = value; }
        }

        public bool AfficherLegendes { get; set; }

        private void f_UpdateTitre()
        {
            UpdateGraphe?.Invoke();
        }

        /// <summary>Une jauge ne prend pas de série : refusée.</summary>
        public bool AjouterSerie(ISeriesView p_Serie)
        {
            return false;
        }

        /// <summary>Une jauge ne crée pas de série : null.</summary>
        public ISeriesView AjouterSerie(eTypeGraphesSeries p_eTypeSerie, string p_strTitre, [System.Runtime.InteropServices.Optional] ref Type p_TypeDonnees)
        {
            return null;
        }

        /// <summary>L'aiguille passe à p_valeur (la jauge n'a qu'une valeur, quel que soit p_numSerie).</summary>
        public object AjouterValeurSerie(int p_numSerie, object p_valeur)
        {
            base.Value = Convert.ToDouble(p_valeur);
            return true;
        }

        public Axis AjouterAxeX()
        {
            throw new InvalidOperationException("Une jauge n'a pas d'axe.");
        }

        public Axis AjouterAxeY()
        {
            throw new InvalidOperationException("Une jauge n'a pas d'axe.");
        }
    }
}
