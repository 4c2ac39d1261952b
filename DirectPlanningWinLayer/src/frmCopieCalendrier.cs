/*
 * Lets the user pick target resources that receive a copy of one resource's calendar for a given
 * year. The left tree holds a root node, then resource groups with their machines, leaving out the
 * source resource. Buttons, double-clicks and drag-and-drop move machines or whole groups between
 * the left and right trees through f_Ajout_Noeud, which keeps each machine under a group of the
 * same label. Copying first scans the right tree for machines that already have a calendar for the
 * year and asks before overwriting, then copies, validates and saves each machine in turn. Callers
 * build the form and then call Formulaire_Configurer, which loads the source resource and the
 * list; until then the trees are empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using DirectPlanning.AppLayer;
namespace DirectPlanning.WinLayer
{
	[DesignerGenerated]
	public class frmCopieCalendrier : Form
	{
		private IContainer components;
		internal Button btn_Copier;
		internal Button btn_ToutRetirer;
		internal Button btn_ToutAjouter;
		internal Button btn_Retirer;
		internal Button btn_Ajouter;
		internal Button btn_Fermer;
		internal CalreVo.Controls.VSTreeView trv_Source;
		internal CalreVo.Controls.VSTreeView trv_Destination;
		private claBag _oBag;
		private ClaAppPlanning _oPlanning;
		/// <summary>
		/// Source resource loaded by Formulaire_Configurer; its Calendrier is what gets copied.
		/// Formulaire_Fermer unloads and nulls it, and f_Action_Copie_Calendrier reads null as a
		/// sign that the form was closed during the check.
		/// </summary>
		private claAppGestionRessource _oclaAppRessource;
		/// <summary>
		/// Code of the source resource, set before the list is loaded so that this resource is left
		/// out of the candidates.
		/// </summary>
		private string _strCodeSource;
		/// <summary>
		/// Year whose calendar is checked in the targets and then copied.
		/// </summary>
		private short _intAnnee;

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCopieCalendrier));
			this.btn_Copier = new System.Windows.Forms.Button();
			this.btn_Copier.Click += new System.EventHandler(this.btn_Copier_Click);
			this.btn_Fermer = new System.Windows.Forms.Button();
			this.btn_Fermer.Click += new System.EventHandler(this.btn_Fermer_Click);
			this.btn_ToutRetirer = new System.Windows.Forms.Button();
			this.btn_ToutRetirer.Click += new System.EventHandler(this.btn_ToutRetirer_Click);
			this.btn_ToutAjouter = new System.Windows.Forms.Button();
			this.btn_ToutAjouter.Click += new System.EventHandler(this.btn_ToutAjouter_Click);
			this.btn_Retirer = new System.Windows.Forms.Button();
			this.btn_Retirer.Click += new System.EventHandler(this.btn_Retirer_Click);
			this.btn_Ajouter = new System.Windows.Forms.Button();
			this.btn_Ajouter.Click += new System.EventHandler(this.btn_Ajouter_Click);
			this.trv_Source = new CalreVo.Controls.VSTreeView();
			this.trv_Source.DoubleClick += new System.EventHandler(this.trv_Source_DoubleClick);
			this.trv_Source.DragDrop += new System.Windows.Forms.DragEventHandler(this.trv_Source_DragDrop);
			this.trv_Source.DragEnter += new System.Windows.Forms.DragEventHandler(this.trv_Source_DragEnter);
			this.trv_Source.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trv_Source_ItemDrag);
			this.trv_Destination = new CalreVo.Controls.VSTreeView();
			this.trv_Destination.DoubleClick += new System.EventHandler(this.trv_Destination_DoubleClick);
			this.trv_Destination.DragDrop += new System.Windows.Forms.DragEventHandler(this.trv_Destination_DragDrop);
			this.trv_Destination.DragEnter += new System.Windows.Forms.DragEventHandler(this.trv_Source_DragEnter);
			this.trv_Destination.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.trv_Source_ItemDrag);
			this.SuspendLayout();
			//btn_Copier
			this.btn_Copier.Enabled = false;
			this.btn_Copier.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Copier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_Copier.Location = new System.Drawing.Point(812, 673);
			this.btn_Copier.Name = "btn_Copier";
			this.btn_Copier.Size = new System.Drawing.Size(80, 24);
			this.btn_Copier.TabIndex = 178;
			this.btn_Copier.Text = "Copier";
			//btn_Fermer
			this.btn_Fermer.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btn_Fermer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_Fermer.Location = new System.Drawing.Point(898, 674);
			this.btn_Fermer.Name = "btn_Fermer";
			this.btn_Fermer.Size = new System.Drawing.Size(75, 23);
			this.btn_Fermer.TabIndex = 173;
			this.btn_Fermer.Text = "Fermer";
			//btn_ToutRetirer
			this.btn_ToutRetirer.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_gauche_verte_double_16;
			this.btn_ToutRetirer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_ToutRetirer.Location = new System.Drawing.Point(476, 386);
			this.btn_ToutRetirer.Name = "btn_ToutRetirer";
			this.btn_ToutRetirer.Size = new System.Drawing.Size(32, 24);
			this.btn_ToutRetirer.TabIndex = 177;
			//btn_ToutAjouter
			this.btn_ToutAjouter.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_droite_verte_double_16;
			this.btn_ToutAjouter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_ToutAjouter.Location = new System.Drawing.Point(476, 298);
			this.btn_ToutAjouter.Name = "btn_ToutAjouter";
			this.btn_ToutAjouter.Size = new System.Drawing.Size(32, 24);
			this.btn_ToutAjouter.TabIndex = 176;
			//btn_Retirer
			this.btn_Retirer.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_gauche_verte_16;
			this.btn_Retirer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_Retirer.Location = new System.Drawing.Point(476, 410);
			this.btn_Retirer.Name = "btn_Retirer";
			this.btn_Retirer.Size = new System.Drawing.Size(32, 24);
			this.btn_Retirer.TabIndex = 175;
			//btn_Ajouter
			this.btn_Ajouter.Image = DirectPlanning.WinLayer.My.Resources.Images.fleche_droite_verte_16;
			this.btn_Ajouter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btn_Ajouter.Location = new System.Drawing.Point(476, 274);
			this.btn_Ajouter.Name = "btn_Ajouter";
			this.btn_Ajouter.Size = new System.Drawing.Size(32, 24);
			this.btn_Ajouter.TabIndex = 174;
			//trv_Source
			this.trv_Source.AllowDrop = true;
			this.trv_Source.Location = new System.Drawing.Point(11, 13);
			this.trv_Source.Name = "trv_Source";
			this.trv_Source.SelectedNodesList = (System.Collections.Generic.List<System.Windows.Forms.TreeNode>)resources.GetObject("trv_Source.SelectedNodesList");
			this.trv_Source.Size = new System.Drawing.Size(450, 654);
			this.trv_Source.TabIndex = 179;
			//trv_Destination
			this.trv_Destination.AllowDrop = true;
			this.trv_Destination.Location = new System.Drawing.Point(523, 13);
			this.trv_Destination.Name = "trv_Destination";
			this.trv_Destination.SelectedNodesList = (System.Collections.Generic.List<System.Windows.Forms.TreeNode>)resources.GetObject("trv_Destination.SelectedNodesList");
			this.trv_Destination.Size = new System.Drawing.Size(450, 654);
			this.trv_Destination.TabIndex = 180;
			//frmCopieCalendrier
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(985, 709);
			this.Controls.Add(this.trv_Destination);
			this.Controls.Add(this.trv_Source);
			this.Controls.Add(this.btn_Copier);
			this.Controls.Add(this.btn_ToutRetirer);
			this.Controls.Add(this.btn_ToutAjouter);
			this.Controls.Add(this.btn_Retirer);
			this.Controls.Add(this.btn_Ajouter);
			this.Controls.Add(this.btn_Fermer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCopieCalendrier";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmCopieCalendrier";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCopieCalendrier_KeyDown);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Localisation must run after InitializeComponent, because it writes the texts of controls
		/// created there, and after _oBag is set, because _oBag supplies the texts.
		/// </summary>
		public frmCopieCalendrier(ref claBag p_oBag, ClaAppPlanning p_oPlanning)
		{
			_oBag = p_oBag;
			_oPlanning = p_oPlanning;
			InitializeComponent();
			Formulaire_Localiser();
		}

		/// <summary>
		/// Must be called after construction and before the form is shown. Returns false after a
		/// message when the code is empty or the resource or its calendar cannot be loaded; in
		/// those cases the trees stay empty.
		/// </summary>
		public bool Formulaire_Configurer(string p_strCodeSource, short p_intAnnee)
		{
			_strCodeSource = p_strCodeSource;
			_intAnnee = p_intAnnee;
			if (string.IsNullOrEmpty(p_strCodeSource))
			{
				MessageBox.Show(this, _oBag.Local.GetText(Asy.Id_Res, "_#1497", "Vous ne pouvez pas copier ce calendrier car il n\'est associé à aucune ressource."), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			_oclaAppRessource = null;
			if (!claAppGestionRessource.Factory(_oPlanning, p_strCodeSource, ref _oclaAppRessource, false))
			{
				MessageBox.Show(this, "Internal Error : Unable to find the resource.", "DirectPlanning 4");
				return false;
			}
			if (_oclaAppRessource.Calendrier == null)
			{
				MessageBox.Show(this, "Internal Error : The calendar doesn't exist.", "DirectPlanning 4");
				return false;
			}
			f_Charger_Liste_Ressource();
			// Assigning a TreeViewNodeSorter makes each tree sort the nodes it already holds with
			// SortTreeItem.
			trv_Source.TreeViewNodeSorter = new SortTreeItem();
			trv_Destination.TreeViewNodeSorter = new SortTreeItem();
			Formulaire_Agencer();
			return true;
		}

		private void Formulaire_Localiser()
		{
			btn_Copier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1048", "Copier");
			btn_Fermer.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0681", "Annuler");
			this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1498", "Sélection du ou des calendrier(s) cible(s)");
		}

		/// <summary>
		/// Resets the right tree and disables Copier; only f_Action_Ajouter_Ressource enables it
		/// again.
		/// </summary>
		private void Formulaire_Agencer()
		{
			trv_Destination.Nodes.Clear();
			btn_Copier.Enabled = false;
			trv_Source.ExpandAll();
		}

		/// <summary>
		/// Unloads the source resource before closing. f_Action_Copie_Calendrier checks the null
		/// left here to stop after a failure inside f_ControleNoeud.
		/// </summary>
		private void Formulaire_Fermer()
		{
			if (_oclaAppRessource != null)
			{
				_oclaAppRessource.Decharger();
				_oclaAppRessource = null;
			}
			Close();
		}

		private void btn_Copier_Click(object sender, EventArgs e)
		{
			f_Action_Copie_Calendrier();
		}

		private void btn_Fermer_Click(object sender, EventArgs e)
		{
			Formulaire_Fermer();
		}

		private void btn_Retirer_Click(object sender, EventArgs e)
		{
			f_Action_Retirer_Ressource();
			trv_Destination.SelectedNode = null;
		}

		private void btn_ToutRetirer_Click(object sender, EventArgs e)
		{
			f_Action_Retirer_Toutes_Ressources();
			trv_Destination.SelectedNode = null;
		}

		private void btn_ToutAjouter_Click(object sender, EventArgs e)
		{
			f_Action_Ajouter_Toutes_Ressources();
			trv_Source.SelectedNode = null;
		}

		private void btn_Ajouter_Click(object sender, EventArgs e)
		{
			f_Action_Ajouter_Ressource();
			trv_Source.SelectedNode = null;
		}

		/// <summary>
		/// Double-click moves only leaves (machines). Groups and the root are ignored here but can
		/// still be moved with the arrow buttons.
		/// </summary>
		private void trv_Destination_DoubleClick(object sender, EventArgs e)
		{
			if (trv_Destination.SelectedNode != null && trv_Destination.SelectedNode.Nodes.Count == 0)
			{
				f_Action_Retirer_Ressource();
				trv_Destination.SelectedNode = null;
			}
		}

		private void trv_Source_DoubleClick(object sender, EventArgs e)
		{
			if (trv_Source.SelectedNode != null && trv_Source.SelectedNode.Nodes.Count == 0)
			{
				f_Action_Ajouter_Ressource();
				trv_Source.SelectedNode = null;
			}
		}

		/// <summary>
		/// Builds the left tree in three levels. The top is one root whose label depends on the
		/// planning type (empty for other types) and whose Tag is null. Below it is one node per
		/// resource group tagged Groupe, and under each group its machines tagged Machine. A null
		/// Tag is how f_Action_Ajouter_Ressource recognises the root.
		/// </summary>
		private void f_Charger_Liste_Ressource()
		{
			TreeNode oNode;
			switch (_oPlanning.Type_Planning)
			{
				case eTypePlanning.eOrdonnancement:
					oNode = new TreeNode(_oBag.Local.GetText(Asy.Id_Res, "_#1319", "Toutes les machines"));
					break;

				case eTypePlanning.eMixte:
				case eTypePlanning.Service:
					oNode = new TreeNode(_oBag.Local.GetText(Asy.Id_Res, "_#1499", "Toutes les %1", (string)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Parametre, eSousChapitreSysRegistre_General.Libelles, eCleSysRegistre_Ressource.Ressources)));
					break;

				default:
					oNode = new TreeNode("");
					break;
			}
			oNode.Tag = null;
			int nIndx = trv_Source.Nodes.Add(oNode);
			foreach (dsRessource0.GROUPE_RESSOURCERow oGROUPE_ROW in _oPlanning.dsRessource.GROUPE_RESSOURCE.Rows)
			{
				oNode = new TreeNode(oGROUPE_ROW.LIB_GROUPE_RESSOURCE);
				var oTreeItem = new sTreeItem();
				oTreeItem.Type = sTreeItem.eType.Groupe;
				oTreeItem.Code = oGROUPE_ROW.COD_GROUPE_RESSOURCE;
				oTreeItem.Ordre = oGROUPE_ROW.ORDRE;
				oNode.Tag = oTreeItem;
				TreeNode oGrpNode = oNode;
				trv_Source.Nodes[nIndx].Nodes.Add(oNode);
				foreach (var oRESSOURCE_ROW in oGROUPE_ROW.GetRESSOURCERows())
				{
					// Culture-aware comparison that ignores case, kana type and width, with null
					// read as empty; for example "mach01" matches a source code "MACH01", so that
					// machine is skipped.
					if (CultureInfo.CurrentCulture.CompareInfo.Compare(oRESSOURCE_ROW.COD_RESSOURCE ?? "", _strCodeSource ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
					{
						oNode = new TreeNode(oRESSOURCE_ROW.LIB_RESSOURCE);
						oTreeItem = new sTreeItem();
						oTreeItem.Type = sTreeItem.eType.Machine;
						oTreeItem.Code = oRESSOURCE_ROW.COD_RESSOURCE;
						oTreeItem.Ordre = oRESSOURCE_ROW.ORDRE;
						oNode.Tag = oTreeItem;
						oGrpNode.Nodes.Add(oNode);
					}
				}
			}
			oNode.ExpandAll();
		}

		private void f_Action_Copie_Calendrier()
		{
			string strRapport = string.Empty;
			// First pass only reports. It walks three levels, and f_ControleNoeud ignores nodes
			// without an sTreeItem tag and checks only Machine tags.
			foreach (TreeNode oGrpRNode in trv_Destination.Nodes)
			{
				f_ControleNoeud(oGrpRNode, ref strRapport);
				foreach (TreeNode oRNode in oGrpRNode.Nodes)
				{
					f_ControleNoeud(oRNode, ref strRapport);
					foreach (TreeNode oNode in oRNode.Nodes)
					{
						f_ControleNoeud(oNode, ref strRapport);
					}
				}
			}
			// f_ControleNoeud closes the form through Formulaire_Fermer when a resource or its
			// calendar cannot be loaded, which nulls this field. Stopping here keeps the copy from
			// running after that.
			if (_oclaAppRessource == null)
			{
				return;
			}
			// With an empty report no question is asked; answering No closes the form without
			// copying anything.
			if (strRapport.Trim().Length > 0)
			{
				if (MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#1500", "Il existe au moins un élément possédant déjà un calendrier pour l\'année concernée.") + Environment.NewLine + strRapport + Environment.NewLine + _oBag.Local.GetText(Asy.Id_Res, "_#1501", "Désirez-vous remplacer les informations existantes ?"), "DirectPlanning 4", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					Formulaire_Fermer();
					return;
				}
			}
			// Second pass copies to machines on the second and third levels, since top-level nodes
			// in the right tree are groups. It stops at the first machine whose validation or save
			// fails, and machines handled before it stay saved.
			foreach (TreeNode oGrpRNode in trv_Destination.Nodes)
			{
				foreach (TreeNode oRNode in oGrpRNode.Nodes)
				{
					var oTreeItemR = (sTreeItem)oRNode.Tag;
					if (oTreeItemR.Type == sTreeItem.eType.Machine)
					{
						if (!f_Modifie_Calendrier(oTreeItemR.Code))
						{
							return;
						}
					}
					foreach (TreeNode oNode in oRNode.Nodes)
					{
						oTreeItemR = (sTreeItem)oNode.Tag;
						if (oTreeItemR.Type == sTreeItem.eType.Machine)
						{
							if (!f_Modifie_Calendrier(oTreeItemR.Code))
							{
								return;
							}
						}
					}
				}
			}
			MessageBox.Show(_oBag.Local.GetText(Asy.Id_Res, "_#1502", "Opération terminée"), "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Adds a report line when SetAnneeCourante returns true, which the code reads as the
		/// machine already having the year. The resource loaded for the check is unloaded
		/// afterwards.
		/// </summary>
		private void f_ControleNoeud(TreeNode p_node, ref string p_strRapport)
		{
			claAppGestionRessource oclaAppRess = null;
			if (p_node.Tag == null)
			{
				return;
			}
			if (p_node.Tag.GetType() != typeof(sTreeItem))
			{
				return;
			}
			var oTreeItem = (sTreeItem)p_node.Tag;
			if (oTreeItem.Type == sTreeItem.eType.Machine)
			{
				if (!claAppGestionRessource.Factory(_oPlanning, oTreeItem.Code, ref oclaAppRess, false))
				{
					MessageBox.Show("Internal Error : the object doesn't exist", "DirectPlanning 4");
					Formulaire_Fermer();
					return;
				}
				if (oclaAppRess.Calendrier == null)
				{
					MessageBox.Show("Internal Error : the calendar doesn't exist", "DirectPlanning 4");
					Formulaire_Fermer();
					return;
				}
				if (oclaAppRess.Calendrier.Annees.SetAnneeCourante(_intAnnee))
				{
					p_strRapport = p_strRapport + _oBag.Local.GetText(Asy.Id_Res, "_#1503", "Un calendrier existe déjà pour %1 sur l\'année %2%/", oclaAppRess.Nom(), _intAnnee.ToString());
				}
				oclaAppRess.Decharger();
			}
		}

		/// <summary>
		/// Returns true, so the copy goes on, when the resource cannot be loaded or
		/// Copie_Calendrier reports nothing copied. Returns false only when Valider or Enregistrer
		/// fails, after showing the resource's last message.
		/// </summary>
		private bool f_Modifie_Calendrier(string p_strCodeRessource)
		{
			claAppGestionRessource oclaAppRess = null;
			int nMessageId = -1;
			if (!claAppGestionRessource.Factory(_oPlanning, p_strCodeRessource, ref oclaAppRess, false))
			{
				return true;
			}
			if (oclaAppRess.Copie_Calendrier(_oclaAppRessource.Calendrier, _intAnnee))
			{
				if (!oclaAppRess.Valider(ref nMessageId))
				{
					MessageBox.Show(oclaAppRess.Dernier_Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
				if (!oclaAppRess.Enregistrer())
				{
					MessageBox.Show(oclaAppRess.Dernier_Message, "DirectPlanning 4", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Walks top-level nodes from last to first, because each call removes the node from the
		/// collection being indexed.
		/// </summary>
		private void f_Action_Retirer_Toutes_Ressources()
		{
			int nIndx;
			int loopTo;
			for (nIndx = trv_Destination.Nodes.Count - 1, loopTo = 0; nIndx >= loopTo; nIndx += -1)
			{
				trv_Destination.SelectedNode = trv_Destination.Nodes[nIndx];
				f_Action_Retirer_Ressource();
			}
		}

		/// <summary>
		/// Selecting the root, whose Tag is null, makes f_Action_Ajouter_Ressource move every group
		/// under it.
		/// </summary>
		private void f_Action_Ajouter_Toutes_Ressources()
		{
			trv_Source.SelectedNode = trv_Source.Nodes[0];
			f_Action_Ajouter_Ressource();
		}

		private void f_Action_Retirer_Ressource()
		{
			f_Ajout_Noeud(trv_Destination, trv_Source, trv_Destination.SelectedNode);
			if (trv_Destination.Nodes.Count == 0)
			{
				btn_Copier.Enabled = false;
			}
		}

		/// <summary>
		/// A null Tag marks the root, whose groups are moved one by one starting from the last,
		/// since each move takes a child out of oGRP_RNode.Nodes. Copier is enabled even when
		/// nothing moved.
		/// </summary>
		private void f_Action_Ajouter_Ressource()
		{
			if (trv_Source.SelectedNode == null)
			{
				return;
			}
			if (trv_Source.SelectedNode.Tag == null)
			{
				TreeNode oGRP_RNode = trv_Source.SelectedNode;
				int nIndx;
				int loopTo;
				for (nIndx = oGRP_RNode.Nodes.Count - 1, loopTo = 0; nIndx >= loopTo; nIndx += -1)
				{
					f_Ajout_Noeud(trv_Source, trv_Destination, oGRP_RNode.Nodes[nIndx]);
				}
			}
			else
			{
				f_Ajout_Noeud(trv_Source, trv_Destination, trv_Source.SelectedNode);
			}
			btn_Copier.Enabled = true;
		}

		/// <summary>
		/// Moves p_trvNode from p_trvSource to p_trvCible and keeps the group structure. A group is
		/// either merged into a group with the same label already in the target or moved whole. A
		/// machine goes under the target's group with the same label, which is created from the
		/// parent's text and Tag when absent. In the left tree moved groups go under the root; in
		/// the right tree they sit at the top level.
		/// </summary>
		private void f_Ajout_Noeud(TreeView p_trvSource, TreeView p_trvCible, TreeNode p_trvNode)
		{
			if (p_trvNode == null)
			{
				return;
			}
			TreeNode oTmpNode = new TreeNode(p_trvNode.Text);
			oTmpNode.Tag = p_trvNode.Tag;
			p_trvSource.SelectedNode = null;
			p_trvSource.Refresh();
			if (p_trvNode.Nodes.Count > 0)
			{
				var p_NoeudInsert = f_TrouveNoeud(p_trvCible, p_trvNode);
				if (p_NoeudInsert != null)
				{
					oTmpNode = p_NoeudInsert;
					int nIndx;
					int loopTo;
					// Children are moved from last to first because removing one shifts the
					// indexes of those after it.
					for (nIndx = p_trvNode.Nodes.Count - 1, loopTo = 0; nIndx >= loopTo; nIndx += -1)
					{
						TreeNode oNode = p_trvNode.Nodes[nIndx];
						p_trvSource.Nodes.Remove(oNode);
						oTmpNode.Nodes.Add(oNode);
					}
					// Nulled so the emptied source group is neither added nor selected below.
					oTmpNode = null;
				}
				else
				{
					oTmpNode = p_trvNode;
				}
				p_trvSource.Nodes.Remove(p_trvNode);
				if (oTmpNode != null)
				{
					if (p_trvCible == trv_Source)
					{
						trv_Source.Nodes[0].Nodes.Add(oTmpNode);
					}
					else
					{
						p_trvCible.Nodes.Add(oTmpNode);
					}
					oTmpNode.BackColor = System.Drawing.Color.White;
				}
				p_trvCible.ExpandAll();
			}
			else
			{
				var oNode2 = f_TrouveNoeud(p_trvCible, p_trvNode.Parent);
				if (oNode2 == null)
				{
					oNode2 = new TreeNode(p_trvNode.Parent.Text);
					oNode2.Tag = p_trvNode.Parent.Tag;
					if (p_trvCible == trv_Source)
					{
						trv_Source.Nodes[0].Nodes.Add(oNode2);
					}
					else
					{
						p_trvCible.Nodes.Add(oNode2);
					}
					// When the machine is its group's only child, the whole group is removed from
					// the source so no empty group remains.
					if (p_trvNode.Parent.Nodes.Count > 1)
					{
						p_trvSource.Nodes.Remove(p_trvNode);
					}
					else
					{
						p_trvSource.Nodes.Remove(p_trvNode.Parent);
					}
					oNode2.Nodes.Add(p_trvNode);
					oNode2 = null;
				}
				else
				{
					TreeNode oTmpNode2 = p_trvNode.Parent;
					p_trvSource.Nodes.Remove(p_trvNode);
					// Same rule when the target group already exists: a source group left empty is
					// dropped.
					if (oTmpNode2.Nodes.Count == 0)
					{
						p_trvSource.Nodes.Remove(oTmpNode2);
					}
					oNode2.Nodes.Add(p_trvNode);
				}
				p_trvCible.ExpandAll();
			}
			p_trvCible.SelectedNode = null;
			p_trvCible.Refresh();
			if (oTmpNode != null)
			{
				p_trvCible.SelectedNode = oTmpNode;
			}
		}

		/// <summary>
		/// Depth-first search for the first node whose text matches p_Noeud's, ignoring case, kana
		/// type and width. With no p_NoeudStart it scans the top level, otherwise the start node's
		/// children. A match ends the search without looking inside that node, and null means no
		/// match. Matching is by label only, so two groups with the same label are treated as one.
		/// </summary>
		private TreeNode f_TrouveNoeud(TreeView p_trvCible, TreeNode p_Noeud, TreeNode p_NoeudStart = null)
		{
			TreeNode oRetNode = null;
			if (p_NoeudStart == null)
			{
				int nIndx;
				int loopTo;
				for (nIndx = 0, loopTo = p_trvCible.Nodes.Count - 1; nIndx <= loopTo; nIndx++)
				{
					TreeNode oNode = p_trvCible.Nodes[nIndx];
					if (CultureInfo.CurrentCulture.CompareInfo.Compare(oNode.Text, p_Noeud.Text, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
					{
						oRetNode = oNode;
						break;
					}
					else if (oNode.Nodes.Count > 0)
					{
						oRetNode = f_TrouveNoeud(p_trvCible, p_Noeud, oNode);
						if (oRetNode != null)
						{
							break;
						}
					}
				}
			}
			else
			{
				int nIndx;
				int loopTo1;
				for (nIndx = 0, loopTo1 = p_NoeudStart.Nodes.Count - 1; nIndx <= loopTo1; nIndx++)
				{
					TreeNode oNode = p_NoeudStart.Nodes[nIndx];
					if (CultureInfo.CurrentCulture.CompareInfo.Compare(oNode.Text ?? "", p_Noeud.Text ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
					{
						oRetNode = oNode;
						break;
					}
					else if (oNode.Nodes.Count > 0)
					{
						oRetNode = f_TrouveNoeud(p_trvCible, p_Noeud, oNode);
						if (oRetNode != null)
						{
							break;
						}
					}
				}
			}
			return oRetNode;
		}

		/// <summary>
		/// A node dropped on the left tree is made the right tree's selection and goes through the
		/// Retirer action. The drop position is not used.
		/// </summary>
		private void trv_Source_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
			{
				var oNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				trv_Destination.SelectedNode = null;
				trv_Destination.SelectedNode = oNode;
				f_Action_Retirer_Ressource();
				trv_Source.SelectedNodesList.Clear();
			}
		}

		/// <summary>
		/// Mirror of the left-tree drop: the dropped node goes through the Ajouter action, so
		/// dropping the root moves all of its groups.
		/// </summary>
		private void trv_Destination_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
			{
				var oNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				trv_Source.SelectedNode = null;
				trv_Source.SelectedNode = oNode;
				f_Action_Ajouter_Ressource();
				trv_Destination.SelectedNodesList.Clear();
			}
		}

		/// <summary>
		/// Shared by both trees: only a dragged TreeNode is accepted, and always as a move.
		/// </summary>
		private void trv_Source_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", true))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void trv_Source_ItemDrag(object sender, ItemDragEventArgs e)
		{
			// MouseButtons is the static state of the pressed buttons, so a drag starts only when
			// the left button alone is held.
			if ((MouseButtons == MouseButtons.Left))
			{
				((TreeView)sender).DoDragDrop(e.Item, DragDropEffects.Move);
			}
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so Escape reaches this handler whatever
		/// control has focus. It calls Close directly rather than going through Formulaire_Fermer.
		/// </summary>
		private void frmCopieCalendrier_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}
	}
}
