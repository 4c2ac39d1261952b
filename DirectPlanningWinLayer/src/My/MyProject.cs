using Microsoft.VisualBasic.Devices;

namespace DirectPlanning.WinLayer.My
{
    /// <summary>L'objet My de Visual Basic pour ce programme : l'ordinateur (clavier, écran).</summary>
    internal static class MyProject
    {
        private static Computer _oComputer;

        internal static Computer Computer
        {
            get { return _oComputer ?? (_oComputer = new Computer()); }
        }
    }
}
