using System.Collections.Generic;

namespace CalreVo.Controls
{
	/// <summary>
	/// Controle lors de la saisie
	/// </summary>
	/// 
	public class VSDataGridViewUndoRedo
	{
		/// <summary>
		/// Each entry is one step in a doubly linked history; Precedent and Follower link the older
		/// and newer steps.
		/// </summary>
		private VSDataGridViewUndoRedo _oPrecedent;
		private VSDataGridViewUndoRedo _oFollower;
		private List<VSDataGridViewUndoRedoModification> _oListModification;
		/// <summary>
		/// True means the cells show the values from before this step (undone state); false means
		/// they show the values after it.
		/// </summary>
		private bool _oStartPosition;
		private VSDataGridView _oVsDataGridview;

		/// <summary>
		/// Constructeur par default de la classe
		/// </summary>
		public VSDataGridViewUndoRedo(VSDataGridView p_Grid)
		{
			this._oPrecedent = null;
			this._oFollower = null;
			this._oListModification = new List<VSDataGridViewUndoRedoModification>();
			this._oStartPosition = true;
			this._oVsDataGridview = p_Grid;
		}

		/// <summary>
		/// Propriété précédent de l'objet
		/// </summary>
		public VSDataGridViewUndoRedo Precedent
		{
			get { return this._oPrecedent; }
			set { this._oPrecedent = value; }
		}

		/// <summary>
		/// Propriété follower de l'objet
		/// </summary>
		public VSDataGridViewUndoRedo Follower
		{
			get { return this._oFollower; }
			set { this._oFollower = value; }
		}

		/// <summary>
		/// Propriété Modifications de l'objet
		/// </summary>
		public List<VSDataGridViewUndoRedoModification> Modifications
		{
			get { return this._oListModification; }
		}

		/// <summary>
		/// Propriété StartPosition de l'objet
		/// </summary>
		public bool StartPosition
		{
			get { return this._oStartPosition; }
			set { this._oStartPosition = value; }
		}

		/// <summary>
		/// Vrai si l'on peut appliquer Undo
		/// </summary>
		/// <returns></returns>
		public bool UndoPossible()
		{
			// In the after state this step can be undone itself; in the before state undo needs an
			// older step.
			if (this._oStartPosition == false)
				return true;
			else
			{
				if (this._oPrecedent != null)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Vrai si l'on peut appliquer Redo
		/// </summary>
		/// <returns></returns>
		public bool RedoPossible()
		{
			if (this._oStartPosition == true)
				return true;
			else
			{
				if (this._oFollower != null)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Ajouter une modification
		/// </summary>
		/// <param name="p_Cell"></param>
		/// <returns></returns>
		public bool AddModification(VsDataGridViewCell p_Cell)
		{
			// Ajouter seulement la premiere modification
			if (p_Cell != null)
			{
				// Tester qu'il n'y a pas de modification deja à la position ligne/colonne
				if (!this.f_Modification_Existe(p_Cell))
					this._oListModification.Add(new VSDataGridViewUndoRedoModification(p_Cell.ColumnIndex, p_Cell.RowIndex, p_Cell.Value));
				else
					return false;
				// Returns false whether or not the change was recorded.
				return false;
			}
			return false;
		}

		/// <summary>
		/// Validation de la modification
		/// </summary>
		/// <returns></returns>
		public bool Valider()
		{
			// Stocker la valeur des cellules contenu dans la collection de modification
			// pour pouvoir faire le redo
			foreach (VSDataGridViewUndoRedoModification oModif in this._oListModification)
			{
				// Captures the current values so redo can set them back; call this after the edits
				// are applied.
				VsDataGridViewCell oCell = this._oVsDataGridview.get_Rows(oModif.Row).Cells(oModif.Column);
				oModif.ValueAfter = oCell.Value;
			}
			this._oStartPosition = false;
			return false;
		}

		/// <summary>
		/// Le contenu cell / row / datagrid view existe.
		/// </summary>
		/// <param name="p_Cell"></param>
		/// <returns></returns>
		private bool f_Modification_Existe(VsDataGridViewCell p_Cell)
		{
			foreach (VSDataGridViewUndoRedoModification oModif in this._oListModification)
				if ((oModif.Row == p_Cell.RowIndex) && (oModif.Column == p_Cell.ColumnIndex))
					return true;
			return false;
		}
	}

	public class vsDataGridViewUndoRedoCollection
	{

		#region Private Members

		private List<VSDataGridViewUndoRedo> _oList;
		private VSDataGridViewUndoRedo _oCurrent;
		private VSDataGridView _oGrid;
		#endregion

		#region Public Methods

		/// <summary>
		///  Constructeur  
		///  param = p_vsDataGridView : la référence de la DataGridView.
		/// </summary>
		/// <param name="p_vsDataGridView"></param>
		public vsDataGridViewUndoRedoCollection(VSDataGridView p_vsDataGridView)
		{
			this._oGrid = p_vsDataGridView;
			this._oCurrent = null;
		}

		/// <summary>
		/// Current modification
		/// </summary>
		public VSDataGridViewUndoRedo CurrentModification
		{
			get { return this._oCurrent; }
		}

		/// <summary>
		/// Ajout d'une modification
		/// </summary>
		/// <returns></returns>
		public VSDataGridViewUndoRedo Add()
		{
			VSDataGridViewUndoRedo oModif;
			oModif = new VSDataGridViewUndoRedo(this._oGrid);
			// The first step starts the chain. Later steps are linked after the current one, and
			// any old Follower chain is dropped from the links. A current step in its undone state
			// is dropped as well.
			if (this._oCurrent != null && this._oCurrent.StartPosition == true)
				this._oCurrent = this._oCurrent.Precedent;
			if (this._oCurrent == null)
			{
				this._oCurrent = oModif;
				return this._oCurrent;
			}

			oModif.Precedent = this._oCurrent;
			this._oCurrent.Follower = oModif;
			this._oCurrent = oModif;
			return oModif;
		}

		/// <summary>
		/// Procédure Annuler
		/// </summary>
		/// <returns></returns>
		public bool Undo()
		{
			if (this._oCurrent == null)
				return false;

			if (this._oCurrent.UndoPossible() == false)
				return false;

			if (this._oCurrent.StartPosition == true)
			{
				// In the before state the current step is already undone, so undo moves to the
				// older step first.
				this._oCurrent = this._oCurrent.Precedent;
				this._oCurrent.StartPosition = false;
			}

			foreach (VSDataGridViewUndoRedoModification oModif in this._oCurrent.Modifications)
			{
				// Changes are restored in the order they were recorded.
				this._oGrid.get_Rows(oModif.Row).Cells(oModif.Column).Value = oModif.ValueBefore;
			}
			this._oCurrent.StartPosition = true;
			return true;
		}

		/// <summary>
		/// Refaire
		/// </summary>
		/// <returns></returns>
		public bool Redo()
		{
			if (this._oCurrent == null)
				return false;

			if (this._oCurrent.RedoPossible() == false)
				return false;

			if (this._oCurrent.StartPosition == false)
			{
				// In the after state the current step is already applied, so redo moves to the
				// newer step; RedoPossible guarantees Follower is not null here.
				this._oCurrent = this._oCurrent.Follower;
				this._oCurrent.StartPosition = true;
			}
			foreach (VSDataGridViewUndoRedoModification oModif in this._oCurrent.Modifications)
				this._oGrid.get_Rows(oModif.Row).Cells(oModif.Column).Value = oModif.ValueAfter;
			this._oCurrent.StartPosition = false;

			return true;
		}

		public bool UndoPossible()
		{
			if (this._oCurrent == null)
				return false;
			return this._oCurrent.UndoPossible();
		}

		public bool RedoPossible()
		{
			if (this._oCurrent == null)
				return false;
			return this._oCurrent.RedoPossible();
		}
		#endregion
	}

	/// <summary>
	/// Classe representant une modification élémentaire
	/// </summary>
	public class VSDataGridViewUndoRedoModification
	{
		#region Private members
		private int _intColumn;
		private int _intRow;
		private object _oValueBefore;
		private object _oValueAfter;
		#endregion

		#region Procedures
		public VSDataGridViewUndoRedoModification()
		{
			this._intColumn = -1;
			this._intRow = -1;
			this._oValueBefore = null;
		}
		public VSDataGridViewUndoRedoModification(int p_intColumn, int p_intRow, object p_oValue)
		{
			this._intColumn = p_intColumn;
			this._intRow = p_intRow;
			this._oValueBefore = p_oValue;
		}
		#endregion

		#region Properties

		public int Column
		{
			get { return this._intColumn; }
			set { this._intColumn = value; }
		}

		public int Row
		{
			get { return this._intRow; }
			set { this._intRow = value; }
		}

		public object ValueBefore
		{
			get { return this._oValueBefore; }
			set { this._oValueBefore = value; }
		}

		public object ValueAfter
		{
			get { return this._oValueAfter; }
			set { this._oValueAfter = value; }
		}
		#endregion
	}
}
