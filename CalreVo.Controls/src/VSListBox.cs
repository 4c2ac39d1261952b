/*
 * Keeps a Hashtable that maps each displayed item to a key, so callers add items with AddKey and
 * then read or set the selection by key through SelectedKey. ClearKey empties the items and the
 * map together.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalreVo.Controls
{
	public class VSListBox : ListBox
	{
		private System.ComponentModel.IContainer components;
		private Hashtable _ColKey = new Hashtable();

		public VSListBox() : base()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Composant Concepteur généré

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		#region Gestion Clés

		public void ClearKey()
		{
			Items.Clear();
			if (_ColKey != null) {
				_ColKey.Clear();
			}
		}

		public object AddKey(object Item, object Key)
		{
			object _Index = null;
			//Ajout de la clé dans la collection
			if (_ColKey == null) {
				_ColKey = new Hashtable();
			}

			//On ajoute l'élément dans la ListBox
			_Index = Items.Add(Item);

			//Si l'élément n'est pas déjà enregistré
			if ((!_ColKey.ContainsKey(Item) & !_ColKey.ContainsValue(Key))) {
				_ColKey.Add(Item, Key);
			}

			return _Index;
		}

		[DefaultValue("-1")]
		public string SelectedKey {
			get {
				// "-1" also comes back when nothing is selected (a null key makes the Hashtable
				// indexer throw) or the item has no key (the lookup gives null and ToString
				// throws).
				string _result = "-1";
				if (_ColKey != null) {
					try {
						_result = _ColKey[SelectedItem].ToString();
					} catch {
						_result = "-1";
					}
				}
				return _result;
			}
			set {
				if (_ColKey != null) {
					IDictionaryEnumerator _Enum = _ColKey.GetEnumerator();
					while (_Enum.MoveNext())
					{
						if (_Enum.Value.ToString() == value)
						{
							SelectedItem = _Enum.Key;
							break;
						}
					}
				}
			}
		}

		#endregion
	}
}
