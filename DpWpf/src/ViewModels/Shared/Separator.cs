/*
 * Provides a single shared separator entry that lists can place among items and detect through
 * IsSeparator.
 */
namespace DpWpf.ViewModels.Shared
{
    public class Separator : IItem
    {
        public static readonly Separator Instance = new();

        private Separator() { }

        public bool IsSeparator => true;
        public bool HasContent => false;
    }
}
