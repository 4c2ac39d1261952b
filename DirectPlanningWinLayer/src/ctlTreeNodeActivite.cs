using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DirectPlanning.WinLayer
{
    [Serializable()]
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class ctlTreeNodeActivite : TreeNode, System.IDisposable
    {
        public ctlTreeNodeActivite()
        {

            //Cette instruction est requise par le Concepteur Windows Form.
            InitializeComponent();

            // Both codes start empty rather than null, so a fresh node can be read without null
            // checks.
            _strCodeUnite_Oeuvre = string.Empty;
            _Cod_Ressource = "";
        }
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Runs on deserialization. Only base TreeNode state is restored, so both codes stay null
        /// here and the two rates stay 0.
        /// </summary>
        protected ctlTreeNodeActivite(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            InitializeComponent();
        }

        #region "Variables Partagées"

        private string _Cod_Ressource;
        public string Cod_Ressource
        {
            get { return _Cod_Ressource; }
            set
            {
                _Cod_Ressource = value;
            }
        }
        private string _strCodeUnite_Oeuvre;
        public string Id_Unite_Oeuvre
        {
            get
            {
                return _strCodeUnite_Oeuvre;
            }
            set
            {
                _strCodeUnite_Oeuvre = value;
            }
        }
        #endregion

        private bool disposedValue = false;

        // Ce code a été ajouté par le Concepteur Windows Forms pour implémenter correctement le modèle supprimable.
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
            }
            this.disposedValue = true;
        }

        #region "Propriété Ajoutée au TreeNode de base"

        public Int32 Cadence_Moyenne_Ressource { get; set; } = default;

        public Int32 Duree_Reglage_Ressource { get; set; } = default;

        /// <summary>
        /// TreeNode.Clone builds a node of the runtime type, so the cast holds. It does not copy
        /// the members added here, so each is copied below, and any new member must be added too.
        /// </summary>
        public override object Clone()
        {
            ctlTreeNodeActivite c = default;

            c = (ctlTreeNodeActivite)base.Clone();
            c.Cod_Ressource = Cod_Ressource;
            c.Id_Unite_Oeuvre = Id_Unite_Oeuvre;
            c.Cadence_Moyenne_Ressource = Cadence_Moyenne_Ressource;
            c.Duree_Reglage_Ressource = Duree_Reglage_Ressource;

            return c;
        }
        #endregion

        //
        // Code de nettoyage supprimable ajouté par Visual Basic pour prendre en charge la bonne implémentation du modèle supprimable.
        //
        // Ne modifiez pas ce code. Placez le code de nettoyage dans Dispose(ByVal disposing As Boolean).
        public void Dispose()
        {
            // Ne changez pas ce code. Placez le code de nettoyage dans Dispose (disposing As Boolean).
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
