using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DpWpf.Classes;

namespace DpWpf.Controls
{
    /// <summary>
    /// Tuile d'une tâche de la gamme (GammeView) : ses deux lignes de texte sur sa couleur courante,
    /// un bord épais pour la tâche principale, doublé pour la tâche sélectionnée.
    /// </summary>
    public class TaskView : Border
    {
        private readonly TextBlock _txtLigne1 = new TextBlock { FontWeight = FontWeights.Bold, TextTrimming = TextTrimming.CharacterEllipsis };
        private readonly TextBlock _txtLigne2 = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };

        public TaskView(TaskModel p_Model)
        {
            Model = p_Model;
            CornerRadius = new CornerRadius(3);
            Padding = new Thickness(4, 2, 4, 2);
            var w_Panel = new StackPanel();
            w_Panel.Children.Add(_txtLigne1);
            w_Panel.Children.Add(_txtLigne2);
            Child = w_Panel;
            Actualiser();
        }

        public TaskModel Model { get; }

        /// <summary>Remontre le modèle : textes, couleurs, infobulle, état principal et sélectionné.</summary>
        public void Actualiser()
        {
            _txtLigne1.Text = Model.Texte1;
            _txtLigne2.Text = Model.Texte2;
            _txtLigne1.Foreground = Model.CurrentForeColor ?? Brushes.Black;
            _txtLigne2.Foreground = Model.CurrentForeColor ?? Brushes.Black;
            Background = new SolidColorBrush(Model.CurrentColor);
            BorderBrush = Model.Selected ? SystemColors.HighlightBrush : Brushes.DimGray;
            BorderThickness = new Thickness((Model.IsMainTask ? 2 : 1) * (Model.Selected ? 2 : 1));
            ToolTip = Model.TooltipContent != null && Model.TooltipContent.Count > 0 ? string.Join("\n", Model.TooltipContent) : null;
        }
    }
}
