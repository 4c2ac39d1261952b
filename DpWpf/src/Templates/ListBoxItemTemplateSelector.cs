/*
 * Picks a list box item's template by the type of its data: an Item gets Children when HasContent
 * is true and Selectable otherwise, a Separator gets Separator, and anything else falls back to
 * the base selector.
 */
using DpWpf.ViewModels.Shared;
using System.Windows;
using System.Windows.Controls;

namespace DpWpf.Templates
{
    public class ListBoxItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate Separator { get; set; }
        public DataTemplate Selectable { get; set; }
        public DataTemplate Children { get; set; }

        public override DataTemplate SelectTemplate(object listBoxItem, DependencyObject container)
        {
            if (listBoxItem is Item item)
            {
                return item.HasContent ? Children : Selectable;
            }
            else if (listBoxItem is DpWpf.ViewModels.Shared.Separator)
            {
                return Separator;
            }


            return base.SelectTemplate(listBoxItem, container);
        }
    }
}
