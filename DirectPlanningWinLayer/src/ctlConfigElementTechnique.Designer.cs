using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.WinLayer;
using Microsoft.VisualBasic.CompilerServices;

namespace DirectPlanning.WinLayer
{
    [DesignerGenerated()]
    public partial class ctlConfigElementTechnique : DirectPlanning.WinLayer.ctlConfigBase
    {
        // Component overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Component Designer
        private IContainer components;

        /// <summary>Un enregistrement ou une suppression de l'élément oblige le planning à se redessiner.</summary>
        private bool _blnActualisePlanning;

        public bool Actualise_Planning => _blnActualisePlanning;

        // Remarque : la procédure suivante est requise par le Concepteur de composants
        // Elle peut être modifiée en utilisant le Concepteur de composants.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            txt_LibElement = new CalreVo.Controls.VSTextBox();
            txt_LibElement.Validated += new EventHandler(txt_LibElement_Validated);
            txt_CodElement = new CalreVo.Controls.VSTextBox();
            txt_CodElement.Validated += new EventHandler(txt_CodElement_Validated);
            txt_Element = new CalreVo.Controls.VSTextBox();
            txt_Element.Validated += new EventHandler(txt_Element_Validated);
            chk_Actif = new CalreVo.Controls.VSCheckBox();
            chk_Actif.CheckedChanged += new EventHandler(chk_Actif_CheckedChanged);
            lin_Element = new CalreVo.Controls.VSLine();
            chk_CouleurAuto = new CalreVo.Controls.VSCheckBox();
            SuspendLayout();
            // 
            // txt_LibElement
            // 
            txt_LibElement.Autoscaling = true;
            txt_LibElement.BoxWidth = 220;
            txt_LibElement.LabelText = "Désignation de l'élément technique";
            txt_LibElement.Location = new Point(3, 76);
            txt_LibElement.MaxLength = 100;
            txt_LibElement.MinValue = int.MinValue;
            txt_LibElement.Name = "txt_LibElement";
            txt_LibElement.Size = new Size(486, 20);
            txt_LibElement.TabIndex = 11;
            // 
            // txt_CodElement
            // 
            txt_CodElement.Autoscaling = true;
            txt_CodElement.BoxWidth = 220;
            txt_CodElement.LabelText = "Identifiant unique de l'élément technique";
            txt_CodElement.Location = new Point(3, 51);
            txt_CodElement.MaxLength = 100;
            txt_CodElement.MinValue = int.MinValue;
            txt_CodElement.Name = "txt_CodElement";
            txt_CodElement.Size = new Size(486, 20);
            txt_CodElement.TabIndex = 10;
            // 
            // txt_Element
            // 
            txt_Element.Autoscaling = true;
            txt_Element.BoxWidth = 220;
            txt_Element.Location = new Point(266, 4);
            txt_Element.MaxLength = 100;
            txt_Element.MinValue = int.MinValue;
            txt_Element.Name = "txt_Element";
            txt_Element.Size = new Size(223, 20);
            txt_Element.TabIndex = 9;
            // 
            // chk_Actif
            // 
            chk_Actif.ImageList = null;
            chk_Actif.LabelText = "Activer l'élément technique %1 et le nommer ";
            chk_Actif.Location = new Point(3, 4);
            chk_Actif.Name = "chk_Actif";
            chk_Actif.RbtnButtonEnabled = false;
            chk_Actif.Size = new Size(263, 20);
            chk_Actif.TabIndex = 8;
            // 
            // lin_Element
            // 
            lin_Element.ForeColor = System.Drawing.Color.CornflowerBlue;
            lin_Element.Location = new System.Drawing.Point(1, 26);
            lin_Element.Name = "lin_Element";
            lin_Element.Size = new System.Drawing.Size(488, 22);
            lin_Element.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            lin_Element.TabIndex = 12;
            lin_Element.TabStop = false;
            lin_Element.Text = "Propriétés de l'élément technique";
            // 
            // chk_CouleurAuto
            // 
            chk_CouleurAuto.ImageList = null;
            chk_CouleurAuto.LabelText = "Attribuer automatiquement une couleur à chaque création de cet élément technique";
            chk_CouleurAuto.Location = new Point(3, 103);
            chk_CouleurAuto.Name = "chk_CouleurAuto";
            chk_CouleurAuto.Size = new Size(486, 20);
            chk_CouleurAuto.TabIndex = 13;
            // 
            // ctlConfigElementTechnique
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(chk_CouleurAuto);
            Controls.Add(txt_LibElement);
            Controls.Add(txt_CodElement);
            Controls.Add(txt_Element);
            Controls.Add(chk_Actif);
            Controls.Add(lin_Element);
            MinimumSize = new System.Drawing.Size(500, 140);
            Name = "ctlConfigElementTechnique";
            Size = new System.Drawing.Size(500, 140);
            ResumeLayout(false);
        }
        internal CalreVo.Controls.VSTextBox txt_LibElement;
        internal CalreVo.Controls.VSTextBox txt_CodElement;
        internal CalreVo.Controls.VSTextBox txt_Element;
        internal CalreVo.Controls.VSCheckBox chk_Actif;
        internal CalreVo.Controls.VSLine lin_Element;
        internal CalreVo.Controls.VSCheckBox chk_CouleurAuto;
    }
}
