using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer;

public partial class frmDetailTache : frmAdvDetailRoot
{
	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private IContainer components;

	internal Panel pnl_Informations;

	internal VSCustomTabControl ctl_Onglets;

	internal VSCustomTabPage tab_Informations;

	internal VSCustomTabPage tab_Realise;

	internal VSCustomTabPage tab_Technique;

	internal VSCustomTabPage tab_Marqueurs;

	internal VSCustomTabPage tab_Contraintes;

	internal VSCustomTabPage tab_Notes;

	internal TableLayoutPanel TableLayoutPanel1;

	internal FlowLayoutPanel flp_Entites;

	internal TableLayoutPanel TableLayoutPanel4;

	internal FlowLayoutPanel flp_Elements_Technique;

	internal TableLayoutPanel TableLayoutPanel5;

	internal Panel pnl_Contrainte_Droite;

	internal VSDateTimeBox dte_Debut_Gamme_Reelle;

	internal VSDateTimeBox dte_Contrainte_Debut_Reelle;

	internal VSDateTimeBox dte_Contrainte_Debut_Predecesseur;

	internal VSDateTimeBox dte_Contrainte_Debut_Marqueur;

	internal VSCheckBox chk_Contrainte_Debut_Manuelle;

	internal VSDateTimeBox dte_Contrainte_Debut_Manuelle;

	internal Panel pnl_Contrainte_Gauche;

	internal VSDateTimeBox dte_Contrainte_Fin_Reelle;

	internal VSDateTimeBox dte_Contrainte_Fin_Successeurs;

	internal VSCheckBox chk_Contrainte_Fin_Manuelle;

	internal VSDateTimeBox dte_Contrainte_Fin_Manuelle;

	internal VSDateTimeBox dte_Fin_Gamme_Reelle;

	internal TableLayoutPanel TableLayoutPanel6;

	internal FlowLayoutPanel flp_Marqueurs;

	internal Panel Panel3;

	internal FlowLayoutPanel flp_Parametres;

	internal VSTextBox txt_Alerte_trop_tot;

	internal Label lbl_Debut_au_plus_tot_gamme;

	internal Label lbl_Debut_au_plus_tot_tache;

	internal VSTextBox txt_Alerte_trop_tard;

	internal Label lbl_fin_au_plus_tard_gamme;

	internal Label lbl_fin_au_plus_tard_tache;

	internal Panel pan_Notes;

	internal VSCustomTabPage tab_Alertes;

	internal Panel pnl_Marqueur_Droite;

	internal VSNotePad pad_Memo;

	internal ctlDetailTacheNavigation CtlDetailTacheNavigation1;

	internal VSCustomTabPage tab_Gamme;

	// Held as a plain Control / object: a field of a WPF type would stop the class from loading under Mono, and with it every caller.
	internal System.Windows.Forms.Integration.ElementHost HostWpf_Gamme { get => (System.Windows.Forms.Integration.ElementHost)_ctlHostWpf_Gamme; set => _ctlHostWpf_Gamme = value; }
	private Control _ctlHostWpf_Gamme;

	internal VSCustomTabPage tab_Besoins;

	internal Label lbl_besoinVide;

	private int _intSelectionCourante;

	private int _TypeSelectionCourante;

	private IDetailTacheBase _ctlDetailTache;

	private IDetailTacheBase _ctlDetailQuantite;

	private ctlDetailTacheAlertes _ctlDetailTacheAlertes;

	private ctlDetailTacheBesoins _ctlDetailTacheBesoins;

	private bool _Modif_Marqueur;

	private bool _Modif_Marqueur_Alerte;

	private bool _blnModificationRestreinte;

	private DateTime? _dteFinDerniereTache;

	private string _strCodeRessourceDerniereTache;

	private bool _blnActualiseAffichage;

	private int[] _intActualiseRaison;

	private string[] _strActualiseReference;

	private bool _blnModificationEntite;

	private bool _blnModificationNavigation;

	private List<long> _ColModificationNavigation;

	private const short CONST_HEIGHT_STD_WINDOW = 450;

	private bool _blnDateContrainteModifiee;

	private claAppHistorique _oHistoNavigation;

	private ctlDetailTicket _ctlTicketTache;

	private claAppGestionModeAffichage _oclaModeAffichage;

	private int _curTab;

	private bool _blnActualiseOne;

	private bool _blnAffecteDate;

	private System.Data.DataTable _oDataAlertes;

	private DpWpf.Core.GammeView _WpfChild { get => (DpWpf.Core.GammeView)_objWpfChild; set => _objWpfChild = value; }
	private object _objWpfChild;

	private Delegate _delClickWpf;

	private Delegate _delRightClickWpf;

	private Dictionary<long, NoeudReelVisu> w_listNoeuds;

	private claAppGestionEntite _oClaEntiteCur;

	private bool _blnModificationData;

	private bool _blnValidationEnCours;

	private eTypeActualisation _etypeActualisation;
}
