using System;
using LiveCharts;
using LiveCharts.Definitions.Series;
using LiveCharts.Wpf;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Graphique en secteurs de ctlGraphiqueType (eGraphesTypes.PieChart) : chaque série est une part,
    /// ses valeurs en font la taille. Un secteur n'a pas d'axe.
    /// </summary>
    public class claGraphePie : PieChart, IGraphe
    {
        private claGraphiqueTitreType _claTitre;

        public claGraphePie()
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

        /// <summary>Ajoute une part (une série de secteur) après les autres.</summary>
        public bool AjouterSerie(ISeriesView p_Serie)
        {
            base.Series.Add(p_Serie);
            return true;
        }

        /// <summary>Une part nommée p_strTitre sur des valeurs doubles ; un secteur ne prend que des parts (PieSeries), sinon null.</summary>
        public ISeriesView AjouterSerie(eTypeGraphesSeries p_eTypeSerie, string p_strTitre, [System.Runtime.InteropServices.Optional] ref Type p_TypeDonnees)
        {
            if (p_eTypeSerie != eTypeGraphesSeries.PieSeries)
                return null;
            var oPart = new PieSeries { Values = new ChartValues<double>(), DataLabels = true, Title = p_strTitre };
            base.Series.Add(oPart);
            return oPart;
        }

        /// <summary>Ajoute p_valeur aux valeurs de la part N°p_numSerie (à partir de 0) ; faux sans cette part.</summary>
        public object AjouterValeurSerie(int p_numSerie, object p_valeur)
        {
            if (p_numSerie < 0 || p_numSerie >= base.Series.Count)
                return false;
            base.Series[p_numSerie].Values.Add(p_valeur);
            return true;
        }

        public Axis AjouterAxeX()
        {
            throw new InvalidOperationException("Un graphique en secteurs n'a pas d'axe.");
        }

        public Axis AjouterAxeY()
        {
            throw new InvalidOperationException("Un graphique en secteurs n'a pas d'axe.");
        }
    }
}
