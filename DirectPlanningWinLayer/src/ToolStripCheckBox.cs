using System;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    /// <summary>Case à cocher placée dans une barre d'outils (filtres de la liste des alertes du détail de tâche).</summary>
    public class ToolStripCheckBox : ToolStripControlHost
    {
        public ToolStripCheckBox() : base(new CheckBox { AutoSize = true, BackColor = System.Drawing.Color.Transparent })
        {
            CheckBox.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
        }

        public CheckBox CheckBox => (CheckBox)Control;

        public bool Checked
        {
            get => CheckBox.Checked;
            set => CheckBox.Checked = value;
        }

        public event EventHandler CheckedChanged;
    }
}
