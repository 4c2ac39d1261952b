using System;
using System.Drawing;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class frmDetailJourTypeV2 : frmAdvDetailRoot
    {
        public frmDetailJourTypeV2(claBag p_obag, DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, frmAdvListeRoot p_frmListeParent) : base(p_obag, p_oPlanning, p_frmListeParent)
        {
            InitializeComponent();
            _oClassGestion = new claAppGestionJour(_oBag, _oPlanning);
            _strTitreFenetre = _oBag.Local.GetText(Asy.Id_Res, "_#1519", "Jour type");
            _strNomChampCode = _oPlanning.dsCalendrier.JOUR_TYPE.COD_JOUR_TYPEColumn.ColumnName;
            _oPalette = new CalreVo.Kernel.claPaletteDP();
            _oPalette.Transforme();
        }

        public claAppGestionJour ClasseGestion
        {
            get
            {
                return (claAppGestionJour)_oClassGestion;
            }
        }
        


        
        private System.TimeSpan CONST_FACTION_MATIN_DEBUT = new System.TimeSpan(5, 0, 0);
        private System.TimeSpan CONST_FACTION_MATIN_FIN = new System.TimeSpan(13, 0, 0);

        private System.TimeSpan CONST_FACTION_AP_DEBUT = new System.TimeSpan(13, 0, 0);      
        private System.TimeSpan CONST_FACTION_AP_FIN = new System.TimeSpan(21, 0, 0);

        private System.TimeSpan CONST_FACTION_NUIT_DEBUT = new System.TimeSpan(21, 0, 0);
        private System.TimeSpan CONST_FACTION_NUIT_FIN = new System.TimeSpan(5, 0, 0);
        
        private System.TimeSpan CONST_FACTION_JOUR_DEBUT = new System.TimeSpan(0, 0, 0);
        private System.TimeSpan CONST_FACTION_JOUR_FIN = new System.TimeSpan(0, 0, 0);

        #region Variables
        
        private System.ComponentModel.IContainer components;

        private CalreVo.Kernel.claPaletteDP _oPalette;


        private string _strCodeSemaine;
        private object _objOption;
        private eJourType _eCategorie;

        private System.Drawing.Color _Couleur_Initiale;

        #endregion

        public eJourType Categorie
        {
            get
            {
                return _eCategorie;
            }
            set
            {
                _eCategorie = value;

            }
        }

        public string CodeSemaine
        {
            get
            {
                return _strCodeSemaine;
            }
            set
            {
                _strCodeSemaine = value;
            }
        }

        public object OptionAjout
        {
            get
            {
                return _objOption;
            }
            set
            {
                _objOption = value;
            }
        }

        #region Initialisation

        protected override void Formulaire_Saisie_Initialiser()
        {
            ClasseGestion.Annuler();
            _blnActionEnCours = true;
            chk_ApresMidi.Checked = false;
            chk_Jour.Checked = false;
            chk_Matin.Checked = false;
            chk_Nuit.Checked = false;

            flp_Controles.Controls.Clear();
            _blnActionEnCours = true;
            ClasseGestion.Decharger();
            if (ClasseGestion.Ajouter("", _strCodeSemaine, _objOption, _eCategorie) == true)
            {
                _rowDetail = _oClassGestion.Enregistrement;

                f_Positionne_Donnees_Formulaire();
                Formulaire_Agencer();
                _SaisieEnregistree = false;
            }
            else
            {
                this.Close();
            }
        }

        #endregion

        #region Valider

        protected override bool f_Controle_Modification()
        {
            if (ClasseGestion.EstModifie==true)
                return true;
            if (System.Globalization.CultureInfo.CurrentCulture.CompareInfo.Compare(ClasseGestion.LIB_JOUR_TYPE ?? "", this.txt_Designation.BoxText ?? "", (System.Globalization.CompareOptions.IgnoreKanaType | (System.Globalization.CompareOptions.IgnoreWidth | System.Globalization.CompareOptions.IgnoreCase))) != 0)
                return true;
            if (ClasseGestion.Enregistrement.COULEUR != txt_Couleur.BoxRoBackColor.ToArgb())
                return true;

            if (ClasseGestion.get_Details_Jour(eFaction.Jour) != null)
            {
                if (flp_Controles.Controls["Jour"] != null)
                {
                    ctlDetailJourTypeScroll ct = (ctlDetailJourTypeScroll)flp_Controles.Controls["Jour"];
                    if (ct.ClasseGestion != null &&
                        ct.ClasseGestion.EstCharger == true &&
                        ct.Controler_Modifier())
                    {
                        return true;
                    }
                }
                if (ClasseGestion.get_Details_Jour(eFaction.Jour).EstModifie == true)
                    return true;
            }

            if (ClasseGestion.get_Details_Jour(eFaction.ApresMidi) != null)
            {
                if (flp_Controles.Controls["Apres_Midi"] != null)
                {
                    ctlDetailJourTypeScroll ct = (ctlDetailJourTypeScroll)flp_Controles.Controls["Apres_Midi"];
                    if (ct.ClasseGestion != null &&
                        ct.ClasseGestion.EstCharger == true &&
                        ct.Controler_Modifier())
                    {
                        return true;
                    }
                }
                if (ClasseGestion.get_Details_Jour(eFaction.ApresMidi).EstModifie == true)
                    return true;
            }

            if (ClasseGestion.get_Details_Jour(eFaction.Matin) != null)
            {
                if (flp_Controles.Controls["Matin"] != null)
                {
                    ctlDetailJourTypeScroll ct = (ctlDetailJourTypeScroll)flp_Controles.Controls["Matin"];
                    if (ct.ClasseGestion != null &&
                        ct.ClasseGestion.EstCharger == true &&
                        ct.Controler_Modifier())
                    {
                        return true;
                    }
                }
                if (ClasseGestion.get_Details_Jour(eFaction.Matin).EstModifie == true)
                    return true;
            }

            if (ClasseGestion.get_Details_Jour(eFaction.Nuit) != null)
            {
                if (flp_Controles.Controls["Nuit"] != null)
                {
                    ctlDetailJourTypeScroll ct = (ctlDetailJourTypeScroll)flp_Controles.Controls["Nuit"];
                    if (ct.ClasseGestion != null &&
                        ct.ClasseGestion.EstCharger == true &&
                        ct.Controler_Modifier())
                    {
                        return true;
                    }
                }
                if (ClasseGestion.get_Details_Jour(eFaction.Nuit).EstModifie == true)
                    return true;
            }
            return false;
        }
        #endregion

        public override bool Formulaire_Configurer(eModeSaisie p_Mode, object p_strCodeJour = null)
        {
            _blnActionEnCours = true;
            if (base.Formulaire_Configurer(p_Mode, p_strCodeJour) == false)
            {
                return false;
            }

            if (p_Mode == eModeSaisie.Ajout)
            {
                Formulaire_Saisie_Initialiser();
                if (p_strCodeJour != null && p_strCodeJour.ToString().Trim().Length > 0)
                {
                    var oClasseGestionTemp = new claAppGestionJour(_oBag, _oPlanning);
                    oClasseGestionTemp.Lecture_Seule = true;

                    if (oClasseGestionTemp.Charger(p_strCodeJour))
                    {
                        ClasseGestion.Copie(ref oClasseGestionTemp, false, true);
                        ClasseGestion.LIB_JOUR_TYPE = _oBag.Local.GetText(Asy.Id_Res, "_#0125", "Modification de %1", new string[] { oClasseGestionTemp.LIB_JOUR_TYPE });

                    }
                }
                f_Positionne_Donnees_Formulaire();
            }
            else
            if (p_Mode == eModeSaisie.Duplication)
            {
                Formulaire_Saisie_Dupliquer(Convert.ToString(p_strCodeJour));
            }
            else
            {
                Formulaire_Saisie_Charger(p_strCodeJour);
            }

            if (_Btn_Escape_clic == true)
            {
                return false;
            }

            Formulaire_Localiser();
            Formulaire_Agencer();
            if (_eCategorie!=eJourType.Type)
            {
                btn_Suivant.Visible = false;
            }
            
            _FormulaireCharge = true;


            if (txt_Designation.CanFocus)
            {
                this.ActiveControl = this.txt_Designation;

            }
            _blnActionEnCours = false;
            return true;
        }
        
        
        
        
        
        
        private void Controle_Suspend(bool p_Suspend)
        {

            if (p_Suspend == true)
            {
                this.SuspendLayout();
                this.flp_Controles.SuspendLayout();
                foreach (System.Windows.Forms.Control c in this.flp_Controles.Controls)
                {
                    c.SuspendLayout();
                }

            }
            else
            {
                foreach (System.Windows.Forms.Control c in this.flp_Controles.Controls)
                {
                    c.ResumeLayout();
                }
                this.flp_Controles.ResumeLayout();
                this.ResumeLayout();
            }
        }
        

        private void f_Agencer_Control(ref object sender, System.EventArgs e)
        {
            int nTotalheight=0;
            this.Controle_Suspend(true);

            if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionActivées) == false)
            {
                nTotalheight = 158;
                this.grp_Factions.Visible = false;
                this.grp_Jour.Top = 38;
                this.ln_Faction.Visible = false;
                this.chk_Jour.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3116", "Travaillé");
            }
            else
            {
                nTotalheight = 180;
                this.grp_Jour.Top = 76;
                this.ln_Faction.Visible = true;

                this.grp_Factions.Visible = true;
            }


            int nControleHeigth = 0;
            foreach (System.Windows.Forms.Control ct in this.flp_Controles.Controls)
            {
                if (ct.GetType() == typeof(ctlDetailJourTypeScroll))
                {
                    nControleHeigth = nControleHeigth + ct.Height+5;
                }
                else if (ct.GetType() == typeof(System.Windows.Forms.Label))
                {
                    nControleHeigth = nControleHeigth + ct.Height + 5;

                }
            }
            flp_Controles.Height = nControleHeigth + 10;

            this.Height=nTotalheight + flp_Controles.Height + 30;
            pan_Bas.Top= 118 + flp_Controles.Height;
            pan_Bas.BringToFront();
            this.Controle_Suspend(false);
        }



        protected override void Formulaire_Agencer()
        {
            this._blnActionEnCours = true;
            this.Controle_Suspend(true);

            int nFormHeight=0;

            if ((bool)_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.FactionActivées) == false)
            {
                nFormHeight = 158;
                this.grp_Factions.Visible = false;
                this.grp_Jour.Top = 38;
                this.ln_Faction.Visible = false;
                this.chk_Jour.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3116", "Travaillé");
            }
            else
            {
                nFormHeight = 180;
                this.grp_Jour.Top = 76;
                this.ln_Faction.Visible = true;
                this.grp_Factions.Visible = true;
            }

            chk_ApresMidi.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;
            chk_Jour.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;
            chk_Matin.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;
            chk_Nuit.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;

            txt_Couleur.ReadOnly = true;
            txt_Couleur.RbtnEnabled = _ModeSaisie != eModeSaisie.Consultation;
            txt_Couleur.Rbtn2Enabled = _ModeSaisie != eModeSaisie.Consultation;
            txt_Designation.ReadOnly = _ModeSaisie == eModeSaisie.Consultation;

            if (ClasseGestion.EstCharger)
            {

                if (ClasseGestion.Enregistrement.FLAG_FACTION_JOUR_ACTIVE == true)
                {
                        if (ClasseGestion.get_Details_Jour(eFaction.Jour) != null)
                        {
                            if (ClasseGestion.get_Details_Jour(eFaction.Jour).EstCharger == true)
                            {
                            if (flp_Controles.Controls["Jour"] == null)
                            {
                                ctlDetailJourTypeScroll ctl = new ctlDetailJourTypeScroll();

                                ctl.Name = "Jour";
                                ctl.Controle_Configurer(this._oBag, this._oPlanning, ClasseGestion.get_Details_Jour(eFaction.Jour));
                                flp_Controles.Controls.Add(ctl);
                                ctl.Agencer += new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                                ctl.Changement_Date_Debut += new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                                ctl.Changement_Date_Fin += new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                                ctl.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;

                            }
                            else
                            {
                                ctlDetailJourTypeScroll ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Jour"];
                                ctl.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;
                            }
                        }
                    
                    }
                    else
                        {
                            if (flp_Controles.Controls["Jour"] != null)
                            {
                                var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Jour"];
                                ctl.Agencer -= new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                                ctl.Changement_Date_Debut -= new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                                ctl.Changement_Date_Fin -= new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                                ctl.Controle_Detruire();
                                flp_Controles.Controls.Remove(ctl);
                            }
                        
                    }
                }
                else
                {
                    if (flp_Controles.Controls["Jour"] != null)
                    {
                        var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Jour"];
                        ctl.Agencer -= new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                        ctl.Changement_Date_Debut -= new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                        ctl.Changement_Date_Fin -= new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                        ctl.Controle_Detruire();
                        flp_Controles.Controls.Remove(ctl);
                    }
                }



                    
                if (ClasseGestion.Enregistrement.FLAG_FACTION_MATIN_ACTIVE== true)
                {
                    if (ClasseGestion.get_Details_Jour(eFaction.Matin) != null)
                    {
                        if (ClasseGestion.get_Details_Jour(eFaction.Matin).EstCharger == true)
                        {

                            if (flp_Controles.Controls["Matin"] == null)
                            {
                                ctlDetailJourTypeScroll ctl = new ctlDetailJourTypeScroll();
                                ctl.Name = "Matin";
                                ctl.Controle_Configurer(this._oBag, this._oPlanning, ClasseGestion.get_Details_Jour(eFaction.Matin));
                                flp_Controles.Controls.Add(ctl);
                                ctl.Agencer += new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                                ctl.Changement_Date_Debut += new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                                ctl.Changement_Date_Fin += new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                            flp_Controles.Controls.SetChildIndex(ctl, 1);
                                ctl.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;

                            }
                            else
                            {
                            var ctl=(ctlDetailJourTypeScroll)flp_Controles.Controls["Matin"];
                            flp_Controles.Controls.SetChildIndex(ctl, 1);
                            ctl.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;

                        }
                    }

                    }
                    else
                {
                    if (flp_Controles.Controls["Matin"] != null)
                    {
                        var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Matin"];
                        ctl.Agencer -= new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                        ctl.Changement_Date_Debut -= new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                        ctl.Changement_Date_Fin -= new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                        ctl.Controle_Detruire();
                        flp_Controles.Controls.Remove(ctl);
                    }

                }
                     
                }
                else
                {
                    if (flp_Controles.Controls["Matin"] != null)
                    {
                        var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Matin"];
                        ctl.Agencer -= new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                        ctl.Changement_Date_Debut -= new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                        ctl.Changement_Date_Fin -= new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                        ctl.Controle_Detruire();
                        flp_Controles.Controls.Remove(ctl);
                    }
                }

                if (ClasseGestion.Enregistrement.FLAG_FACTION_APRESMIDI_ACTIVE == true)
                {
                    if (ClasseGestion.get_Details_Jour(eFaction.ApresMidi) != null)
                    {
                        if (ClasseGestion.get_Details_Jour(eFaction.ApresMidi).EstCharger == true)
                        {
                            if (flp_Controles.Controls["Apres_Midi"] == null)
                            {

                                ctlDetailJourTypeScroll ctl = new ctlDetailJourTypeScroll();
                                ctl.Name = "Apres_Midi";
                                ctl.Controle_Configurer(this._oBag, this._oPlanning, ClasseGestion.get_Details_Jour(eFaction.ApresMidi));
                                flp_Controles.Controls.Add(ctl);
                                ctl.Agencer += new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                                ctl.Changement_Date_Debut += new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                                ctl.Changement_Date_Fin += new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                            flp_Controles.Controls.SetChildIndex(ctl, 2);
                            ctl.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;
                        }
                            else
                        {
                            var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Apres_Midi"];
                            flp_Controles.Controls.SetChildIndex(ctl, 2);
                            ctl.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;

                        }
                    }
                    }
                    else
                {
                    if (flp_Controles.Controls["Apres_Midi"] != null)
                    {
                        var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Apres_Midi"];
                        ctl.Agencer -= new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                        ctl.Changement_Date_Debut -= new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                        ctl.Changement_Date_Fin -= new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                        ctl.Controle_Detruire();
                        flp_Controles.Controls.Remove(ctl);
                    }

                }
                  
                }
                else
                    {
                    if (flp_Controles.Controls["Apres_Midi"] != null)
                    {
                        var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Apres_Midi"];
                        ctl.Agencer -= new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                        ctl.Changement_Date_Debut -= new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                        ctl.Changement_Date_Fin -= new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                        ctl.Controle_Detruire();
                        flp_Controles.Controls.Remove(ctl);
                    }
                }
                    
                if (ClasseGestion.Enregistrement.FLAG_FACTION_NUIT_ACTIVE == true)
                {
                    if (ClasseGestion.get_Details_Jour(eFaction.Nuit) != null)
                    {
                        if (ClasseGestion.get_Details_Jour(eFaction.Nuit).EstCharger == true)
                        {
                            if (flp_Controles.Controls["Nuit"] == null)
                            {

                                ctlDetailJourTypeScroll ctl = new ctlDetailJourTypeScroll();
                                ctl.Name = "Nuit";
                                ctl.Controle_Configurer(this._oBag, this._oPlanning, ClasseGestion.get_Details_Jour(eFaction.Nuit));
                                flp_Controles.Controls.Add(ctl);
                                ctl.Agencer += new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                                ctl.Changement_Date_Debut += new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                                ctl.Changement_Date_Fin += new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                            flp_Controles.Controls.SetChildIndex(ctl, 3);
                                ctl.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;

                            }
                            else
                            {

                            var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Nuit"];
                            flp_Controles.Controls.SetChildIndex(ctl, 3);
                            ctl.ReadOnly = _ModeSaisie == eModeSaisie.Consultation | this.ClasseGestion.Enregistrement.FLAG_SUPPRIMABLE == false;

                        }
                    }
                    }
                    else
                    {
                    if (flp_Controles.Controls["Nuit"] != null)
                    {
                        var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Nuit"];
                        ctl.Agencer -= new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                        ctl.Changement_Date_Debut -= new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                        ctl.Changement_Date_Fin -= new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                        ctl.Controle_Detruire();
                        flp_Controles.Controls.Remove(ctl);
                    }

                }
                    
                }
                else
                {
                    if (flp_Controles.Controls["Nuit"] != null)
                    {
                        var ctl = (ctlDetailJourTypeScroll)flp_Controles.Controls["Nuit"];
                        ctl.Agencer -= new ctlDetailJourTypeScroll.AgencerEventHandler(f_Agencer_Control);
                        ctl.Changement_Date_Debut -= new ctlDetailJourTypeScroll.Changement_Date_DebutEventHandler(f_Changement_Date_Debut);
                        ctl.Changement_Date_Fin -= new ctlDetailJourTypeScroll.Changement_Date_FinEventHandler(f_Changement_Date_Fin);
                        ctl.Controle_Detruire();
                        flp_Controles.Controls.Remove(ctl);
                    }
                }
                    
                
            }
            flp_Controles.Refresh();

            if ((ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE== false) && 
                (ClasseGestion.FLAG_FACTION_JOUR_ACTIVE== false) && 
                (ClasseGestion.FLAG_FACTION_MATIN_ACTIVE== false) && 
                (ClasseGestion.FLAG_FACTION_NUIT_ACTIVE== false))
            {
                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                if (flp_Controles.Controls["lbl_NT"] == null)
                {
                    
                    lbl.Name = "lbl_NT";
                    flp_Controles.Controls.Add(lbl);
                    lbl.Dock = System.Windows.Forms.DockStyle.Fill;
                    lbl.Visible = true;
                    lbl.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1525", "Jour non travaillé");
                    lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    lbl.AutoSize = true;

                    
                }
            }
            else
            {
                System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
                lbl = (System.Windows.Forms.Label)flp_Controles.Controls["lbl_NT"];
                if (lbl != null)
                    flp_Controles.Controls.Remove(lbl);
            }
            
            int nControleHeigth = 0;
            foreach (Control ct in flp_Controles.Controls)
            {
                if (ct.GetType() == typeof(ctlDetailJourTypeScroll))
                {
                    nControleHeigth = nControleHeigth + ct.Height+5;
                }
                else if (ct.GetType() == typeof(System.Windows.Forms.Label))
                {
                    nControleHeigth = nControleHeigth + ct.Height + 5;

                }
            }
            flp_Controles.Height = nControleHeigth + 10;

            this.Height = nFormHeight + flp_Controles.Height + 30;
            pan_Bas.Top = 118 + flp_Controles.Height;
            pan_Bas.BringToFront();

            if (StartPosition==System.Windows.Forms.FormStartPosition.CenterScreen)
            {
                CenterToScreen();
            }

            this.Controle_Suspend(false);
            _blnActionEnCours = false;

        }
        
        protected override void Formulaire_Localiser()
        {
            base.Formulaire_Localiser();
            

            txt_Designation.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0273", "Désignation");
            ln_Faction.Text= _oBag.Local.GetText(Asy.Id_Res, "_#3117", "Factions travaillées");
            chk_Matin.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3118", "Matin");
            chk_ApresMidi.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3119", "Après-midi");
            chk_Nuit.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3120", "Nuit");
            chk_Jour.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0649", "Jour");

            txt_Couleur.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#0677", "Couleur");

        }

        #region Action formulaire


        protected override void f_Positionne_Donnees_Enregistrement()
        {
            _blnActionEnCours = true;
            if (ClasseGestion != null && ClasseGestion.EstCharger)
            {

                ClasseGestion.Enregistrement.LIB_JOUR_TYPE =  txt_Designation.BoxText;
                foreach (System.Windows.Forms.Control ct in this.flp_Controles.Controls)
                {
                    if (ct.GetType()==typeof(ctlDetailJourTypeScroll))
                    {
                        ((ctlDetailJourTypeScroll)ct).Controle_Sauvegarde();

                    }
                }
                ClasseGestion.Enregistrement.COULEUR = this.txt_Couleur.BoxRoBackColor.ToArgb();
            }
            _blnActionEnCours = false;
        }

        protected override void f_Positionne_Donnees_Formulaire()
        {
            _blnActionEnCours = true;
            
                txt_Designation.BoxText = this.ClasseGestion.Enregistrement.LIB_JOUR_TYPE;

            _Couleur_Initiale = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);
            txt_Couleur.BoxRoBackColor = Color.FromArgb(ClasseGestion.Enregistrement.COULEUR);

            if (ClasseGestion != null && ClasseGestion.EstCharger)
            {
                if (ClasseGestion.FLAG_FACTION_JOUR_ACTIVE == true)
                {

                    chk_Jour.Checked = true;
                    chk_ApresMidi.Checked = false;
                    chk_Matin.Checked = false;
                    chk_Nuit.Checked = false;
                }
                if (ClasseGestion.FLAG_FACTION_NUIT_ACTIVE == true)
                {
                    chk_Nuit.Checked = true;
                    chk_Jour.Checked = false;

                }

                if (ClasseGestion.FLAG_FACTION_MATIN_ACTIVE == true)
                {
                    this.chk_Matin.Checked = true;
                    chk_Jour.Checked = false;

                }
                if (ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE == true)
                {
                    this.chk_ApresMidi.Checked = true;
                    chk_Jour.Checked = false;
                }
                
            }
            _blnActionEnCours = false;

        }

        

        protected override void Formulaire_Gestion_Titre()
        {
            if (_strNomChampCode.Trim().Length > 0)
            {
                if (_oClassGestion != null && _oClassGestion.EstCharger)
                {
                    switch (this._ModeSaisie)
                    {
                        case eModeSaisie.Ajout:
                            if (Categorie == eJourType.Exceptionnel)
                                this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3592", "Création d'un horaire exceptionnel");
                            else
                                this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#0105", "Création : %1", new string[] { _strTitreFenetre });
                            break;
                        case eModeSaisie.Modification:
                            if (Categorie == eJourType.Exceptionnel)
                                this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3593", "Modification d'un horaire exceptionnel");
                            else
                                this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1521", "Modification : %1 < %2 >", new string[] { _strTitreFenetre, _oClassGestion.Enregistrement["LIB_JOUR_TYPE"].ToString() });
                            break;
                        case eModeSaisie.Duplication:
                            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1522", "Duplication : %1 < %2 >", new string[] { _strTitreFenetre, _oClassGestion.Code_Dupliquer });

                            break;
                        case eModeSaisie.Consultation:
                            this.Text = _oBag.Local.GetText(Asy.Id_Res, "_#1523", "Consultation : %1 < %2 >", new string[] { _strTitreFenetre, _oClassGestion.Enregistrement["LIB_JOUR_TYPE"].ToString() });
                            break;
                    }

                }
            }
        }


        protected override bool Formulaire_Saisie_Valider(ref string p_strMessage)
        {
            foreach (System.Windows.Forms.Control c in this.flp_Controles.Controls)
            {
                if (c.GetType() == typeof(ctlDetailJourTypeScroll))
                {
                    if (((ctlDetailJourTypeScroll)c).Controle_Valider() == false)
                    {
                        p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3121", "Au moins une plage horaire n'est pas valide");
                        return false;
                    }
                }
                
            }
            if (ClasseGestion.FLAG_FACTION_JOUR_ACTIVE != true)
            {
                if (ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE & ClasseGestion.FLAG_FACTION_MATIN_ACTIVE == true)
                {
                    var ctl_AM = (ctlDetailJourTypeScroll)flp_Controles.Controls["Apres_Midi"];
                    var ctl_M = (ctlDetailJourTypeScroll)flp_Controles.Controls["Matin"];

                    if (ctl_AM != null && ctl_M != null)
                    {
                        if (ctl_M.ClasseGestion.DP_HEURE_FIN_FACTION > ctl_AM.ClasseGestion.DP_HEURE_DEBUT_FACTION)
                        {
                            p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3122", "Les factions ne peuvent pas se chevaucher");
                            return false;
                        }
                    }



                }
                if (ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE & ClasseGestion.FLAG_FACTION_NUIT_ACTIVE == true)
                {
                    var ctl_AM = (ctlDetailJourTypeScroll)flp_Controles.Controls["Apres_Midi"];
                    var ctl_N = (ctlDetailJourTypeScroll)flp_Controles.Controls["Nuit"];

                    if (ctl_AM != null && ctl_N != null)
                    {
                        if (ctl_AM.ClasseGestion.DP_HEURE_FIN_FACTION > ctl_N.ClasseGestion.DP_HEURE_DEBUT_FACTION)
                        {
                            p_strMessage = _oBag.Local.GetText(Asy.Id_Res, "_#3122", "Les factions ne peuvent pas se chevaucher");
                            return false;
                        }
                    }

                }

                
            }

            ClasseGestion.Active_Evenement_Message = false;




            if (ClasseGestion.Controle_Unicite(ClasseGestion.CODE_JOUR_TYPE, this.txt_Designation.BoxText) == false)
            {
                p_strMessage = ClasseGestion.Dernier_Message;
                ClasseGestion.Active_Evenement_Message = true;

                return false;
            }

            
            
        
            this.f_Positionne_Donnees_Enregistrement();

            int nTypeErreur = -1;
            if (this.ClasseGestion.Valider(ref nTypeErreur) == false)
            {
                ClasseGestion.Active_Evenement_Message = true;



                p_strMessage = _oClassGestion.Dernier_Message;


                return false;
            }

            ClasseGestion.Active_Evenement_Message = true;

            return true;
        }
        #endregion

        #region evenements
        private void f_Changement_Date_Debut(object sender, System.EventArgs e)
        {
            ctlDetailJourTypeScroll ctl = (ctlDetailJourTypeScroll)sender;
            if (ctl.ClasseGestion.FACTION != eFaction.Jour)
            {
                claAppGestionDetailJour gdj;

                if (ctl.ClasseGestion.FACTION == eFaction.ApresMidi)
                {

                    gdj = ClasseGestion.get_Details_Jour(eFaction.Matin);
                    if (gdj != null && ClasseGestion.FLAG_FACTION_MATIN_ACTIVE == true)
                    {
                        if (gdj.DP_HEURE_FIN_FACTION > ctl.ClasseGestion.DP_HEURE_DEBUT_FACTION)
                        {
                            ctl.Affiche_Erreur_Debut();
                        }
                    }
                }
                if (ctl.ClasseGestion.FACTION == eFaction.Nuit)
                {
                    gdj = ClasseGestion.get_Details_Jour(eFaction.ApresMidi);

                    if (gdj != null && ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE == true)
                    {

                        if (gdj.DP_HEURE_FIN_FACTION > ctl.ClasseGestion.DP_HEURE_DEBUT_FACTION)
                        {
                            ctl.Affiche_Erreur_Debut();
                            return;
                        }
                    }
                    else
                    {
                        gdj = ClasseGestion.get_Details_Jour(eFaction.Matin);
                        if (gdj != null && ClasseGestion.FLAG_FACTION_MATIN_ACTIVE == true)
                        {
                            if (gdj.DP_HEURE_FIN_FACTION > ctl.ClasseGestion.DP_HEURE_DEBUT_FACTION)
                            {
                                ctl.Affiche_Erreur_Debut();
                            }
                        }
                    }
                }
            }
        }

        private void f_Changement_Date_Fin(object sender, System.EventArgs e)
        {
            ctlDetailJourTypeScroll ctl = (ctlDetailJourTypeScroll)sender;

            if (ctl.ClasseGestion.FACTION != eFaction.Jour)
            {
                claAppGestionDetailJour gdj;
                if (ctl.ClasseGestion.FACTION == eFaction.Matin)
                {
                    gdj = ClasseGestion.get_Details_Jour(eFaction.ApresMidi);
                    if (gdj != null && gdj.EstCharger==true && ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE == true)
                    {

                        if (gdj.DP_HEURE_DEBUT_FACTION < ctl.ClasseGestion.DP_HEURE_FIN_FACTION)
                        {
                            ctl.Affiche_Erreur_Fin();
                        }
                    }
                    else
                    {
                        gdj = ClasseGestion.get_Details_Jour(eFaction.Nuit);

                        if (gdj != null && gdj.EstCharger == true && ClasseGestion.FLAG_FACTION_NUIT_ACTIVE == true)
                        {
                            if (gdj.DP_HEURE_DEBUT_FACTION < ctl.ClasseGestion.DP_HEURE_FIN_FACTION)
                            {
                                ctl.Affiche_Erreur_Fin();
                            }
                        }
                    }
                }

                if (ctl.ClasseGestion.FACTION == eFaction.ApresMidi)
                {
                    gdj = ClasseGestion.get_Details_Jour(eFaction.Nuit);

                    if (gdj != null && gdj.EstCharger == true && ClasseGestion.FLAG_FACTION_NUIT_ACTIVE == true)
                    {
                        if (gdj.DP_HEURE_DEBUT_FACTION < ctl.ClasseGestion.DP_HEURE_FIN_FACTION)
                        {
                            ctl.Affiche_Erreur_Fin();
                        }
                    }
                }
            }
        }
        #endregion

        #region Actions

        private void Action_Ouvrir_ColorPicker()
        {
            CalreVo.Kernel.frmColorPicker frm = new CalreVo.Kernel.frmColorPicker();
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.ShowInTaskbar = false;
            frm.Formulaire_Configurer(_oPalette, this.txt_Couleur.BoxRoBackColor);

            if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this.txt_Couleur.BoxRoBackColor = frm.CouleurChoisie;
            }

        }


        #endregion
       
        
        ~frmDetailJourTypeV2()
        {
            if (ClasseGestion != null)
            {
                ClasseGestion.Annuler();
                ClasseGestion.Decharger();
            }
        }
        #region Evenements controles

        private void chk_Jour_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_blnActionEnCours == true)
            {
                return;
            }
            _blnActionEnCours = true;
            if (chk_Jour.Checked == true)
            {
                ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE = false;
                ClasseGestion.FLAG_FACTION_MATIN_ACTIVE = false;
                ClasseGestion.FLAG_FACTION_NUIT_ACTIVE = false;
                
                chk_ApresMidi.Checked = false;
                chk_Matin.Checked = false;
                chk_Nuit.Checked = false;

                ClasseGestion.FLAG_FACTION_JOUR_ACTIVE = true;
                ClasseGestion.get_Details_Jour(eFaction.Jour).DP_HEURE_DEBUT_FACTION = CONST_FACTION_JOUR_DEBUT;
                ClasseGestion.get_Details_Jour(eFaction.Jour).DP_HEURE_FIN_FACTION = CONST_FACTION_JOUR_FIN;
                ClasseGestion.get_Details_Jour(eFaction.Jour).EffacePauses();
            }
            else
                ClasseGestion.FLAG_FACTION_JOUR_ACTIVE = false;

            Formulaire_Agencer();
            _blnActionEnCours = false;

        }

        private void chk_ApresMidi_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_blnActionEnCours == true)
            {
                return;
            }

            _blnActionEnCours = true;
            if (chk_ApresMidi.Checked == true)
            {
                chk_Jour.Checked = false;
                ClasseGestion.FLAG_FACTION_JOUR_ACTIVE = false;
                ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE = true;
                ClasseGestion.get_Details_Jour(eFaction.ApresMidi).DP_HEURE_DEBUT_FACTION = CONST_FACTION_AP_DEBUT;
                ClasseGestion.get_Details_Jour(eFaction.ApresMidi).DP_HEURE_FIN_FACTION = CONST_FACTION_AP_FIN;
                ClasseGestion.get_Details_Jour(eFaction.ApresMidi).EffacePauses();

            }
            else
                ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE = false;

            Formulaire_Agencer();
            _blnActionEnCours = false;
        }

        private void chk_Matin_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_blnActionEnCours == true)
            {
                return;
            }

            _blnActionEnCours = true;
            if (chk_Matin.Checked == true)
            {
                chk_Jour.Checked = false;
                ClasseGestion.FLAG_FACTION_JOUR_ACTIVE = false;
                ClasseGestion.FLAG_FACTION_MATIN_ACTIVE = true;
                ClasseGestion.get_Details_Jour(eFaction.Matin).DP_HEURE_DEBUT_FACTION = CONST_FACTION_MATIN_DEBUT;
                ClasseGestion.get_Details_Jour(eFaction.Matin).DP_HEURE_FIN_FACTION = CONST_FACTION_MATIN_FIN;
                ClasseGestion.get_Details_Jour(eFaction.Matin).EffacePauses();
            }
            else
                ClasseGestion.FLAG_FACTION_MATIN_ACTIVE = false;

            Formulaire_Agencer();
            _blnActionEnCours = false;
        }

        private void chk_Nuit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_blnActionEnCours == true)
            {
                return;
            }

            _blnActionEnCours = true;
            if (chk_Nuit.Checked == true)
            {
                chk_Jour.Checked = false;
                ClasseGestion.FLAG_FACTION_JOUR_ACTIVE = false;
                ClasseGestion.FLAG_FACTION_NUIT_ACTIVE = true;
                ClasseGestion.get_Details_Jour(eFaction.Nuit).DP_HEURE_DEBUT_FACTION = CONST_FACTION_NUIT_DEBUT;
                ClasseGestion.get_Details_Jour(eFaction.Nuit).DP_HEURE_FIN_FACTION = CONST_FACTION_NUIT_FIN;
                ClasseGestion.get_Details_Jour(eFaction.Nuit).EffacePauses();
            }
            else
            {
                ClasseGestion.FLAG_FACTION_NUIT_ACTIVE = false;
            }

            Formulaire_Agencer();
            _blnActionEnCours = false;
        }
        
        private void txt_Designation_Validated(object sender, System.EventArgs e)
        {

        }

        private void txt_Couleur_RightButton2Click()
        {
            if (ClasseGestion.FLAG_FACTION_APRESMIDI_ACTIVE == false &&
                ClasseGestion.FLAG_FACTION_JOUR_ACTIVE == false &&
                ClasseGestion.FLAG_FACTION_MATIN_ACTIVE == false &&
                ClasseGestion.FLAG_FACTION_NUIT_ACTIVE == false)
            {
                this.txt_Couleur.BoxRoBackColor = System.Drawing.Color.White;
            }
            txt_Couleur.BoxRoBackColor = ClasseGestion.Get_Couleur_Suivante();
        }


        private void txt_Couleur_RightButtonClick(object sender, System.EventArgs e)
        {
            Action_Ouvrir_ColorPicker();
        }

        private void txt_Couleur_RightButton2Click(object sender, System.EventArgs e)
        {
            txt_Couleur_RightButton2Click();
        }
        #endregion



        #region Dispose
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetailJourTypeV2));
            this.flp_Controles = new System.Windows.Forms.FlowLayoutPanel();
            this.pnl_Haut = new System.Windows.Forms.Panel();
            this.txt_Couleur = new CalreVo.Controls.VSTextBox();
            this.txt_Couleur.RightButtonClick += new System.EventHandler(this.txt_Couleur_RightButtonClick);
            this.txt_Couleur.RightButton2Click += new System.EventHandler(this.txt_Couleur_RightButton2Click);
            this.grp_Jour = new System.Windows.Forms.GroupBox();
            this.chk_Jour = new CalreVo.Controls.VSCheckBox();
            this.chk_Jour.CheckedChanged += new System.EventHandler(this.chk_Jour_CheckedChanged);
            this.txt_Designation = new CalreVo.Controls.VSTextBox();
            this.txt_Designation.Validated += new System.EventHandler(this.txt_Designation_Validated);
            this.grp_Factions = new System.Windows.Forms.GroupBox();
            this.chk_Nuit = new CalreVo.Controls.VSCheckBox();
            this.chk_Nuit.CheckedChanged += new System.EventHandler(this.chk_Nuit_CheckedChanged);
            this.chk_ApresMidi = new CalreVo.Controls.VSCheckBox();
            this.chk_ApresMidi.CheckedChanged += new System.EventHandler(this.chk_ApresMidi_CheckedChanged);
            this.chk_Matin = new CalreVo.Controls.VSCheckBox();
            this.chk_Matin.CheckedChanged += new System.EventHandler(this.chk_Matin_CheckedChanged);
            this.ln_Faction = new CalreVo.Controls.VSLine();
            this.pan_Bas.SuspendLayout();
            this.pnl_Haut.SuspendLayout();
            this.grp_Jour.SuspendLayout();
            this.grp_Factions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pan_Bas
            // 
            this.pan_Bas.Location = new System.Drawing.Point(0, 378);
            this.pan_Bas.Size = new System.Drawing.Size(639, 36);
            this.pan_Bas.TabIndex = 2;
            // 
            // btn_Annuler
            // 
            this.btn_Annuler.Location = new System.Drawing.Point(833, 6);
            this.btn_Annuler.TabIndex = 2;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(672, 6);
            this.btn_OK.Size = new System.Drawing.Size(153, 23);
            this.btn_OK.TabIndex = 1;
            // 
            // btn_Suivant
            // 
            this.btn_Suivant.Location = new System.Drawing.Point(521, 6);
            this.btn_Suivant.Size = new System.Drawing.Size(143, 23);
            this.btn_Suivant.TabIndex = 0;
            // 
            // flp_Controles
            // 
            this.flp_Controles.AutoScroll = true;
            this.flp_Controles.AutoSize = true;
            this.flp_Controles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flp_Controles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_Controles.Location = new System.Drawing.Point(0, 118);
            this.flp_Controles.Name = "flp_Controles";
            this.flp_Controles.Size = new System.Drawing.Size(639, 260);
            this.flp_Controles.TabIndex = 1;
            // 
            // pnl_Haut
            // 
            this.pnl_Haut.AutoSize = true;
            this.pnl_Haut.Controls.Add(this.txt_Couleur);
            this.pnl_Haut.Controls.Add(this.grp_Jour);
            this.pnl_Haut.Controls.Add(this.txt_Designation);
            this.pnl_Haut.Controls.Add(this.grp_Factions);
            this.pnl_Haut.Controls.Add(this.ln_Faction);
            this.pnl_Haut.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Haut.Location = new System.Drawing.Point(0, 0);
            this.pnl_Haut.Name = "pnl_Haut";
            this.pnl_Haut.Size = new System.Drawing.Size(639, 118);
            this.pnl_Haut.TabIndex = 0;
            // 
            // txt_Couleur
            // 
            this.txt_Couleur.Autoscaling = true;
            this.txt_Couleur.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Couleur.LabelText = "Couleur";
            this.txt_Couleur.Location = new System.Drawing.Point(3, 38);
            this.txt_Couleur.MaxLength = 200;
            this.txt_Couleur.Name = "txt_Couleur";
            this.txt_Couleur.Rbtn2Image = global::DirectPlanning.WinLayer.My.Resources.Images.Change_Couleur;
            this.txt_Couleur.Rbtn2Visible = true;
            this.txt_Couleur.RbtnImage = (System.Drawing.Image)resources.GetObject("txt_Couleur.RbtnImage");
            this.txt_Couleur.RbtnVisible = true;
            this.txt_Couleur.ReadOnly = true;
            this.txt_Couleur.ShowTooltipOnText = true;
            this.txt_Couleur.Size = new System.Drawing.Size(382, 20);
            this.txt_Couleur.TabIndex = 1;
            this.txt_Couleur.ToolTipLButton = "";
            this.txt_Couleur.ToolTipRButton = "";
            this.txt_Couleur.ToolTipRButton2 = "";
            
            
            
            // 
            // grp_Jour
            // 
            this.grp_Jour.Controls.Add(this.chk_Jour);
            this.grp_Jour.Location = new System.Drawing.Point(375, 76);
            this.grp_Jour.Name = "grp_Jour";
            this.grp_Jour.Size = new System.Drawing.Size(169, 39);
            this.grp_Jour.TabIndex = 4;
            this.grp_Jour.TabStop = false;
            // 
            // chk_Jour
            // 
            this.chk_Jour.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Jour.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_Jour.ImageList = null;
            this.chk_Jour.LabelAutoSize = false;
            this.chk_Jour.LabelText = "Jour";
            this.chk_Jour.Location = new System.Drawing.Point(6, 13);
            this.chk_Jour.Name = "chk_Jour";
            this.chk_Jour.Size = new System.Drawing.Size(102, 20);
            this.chk_Jour.TabIndex = 3;
            // 
            // txt_Designation
            // 
            this.txt_Designation.Autoscaling = true;
            this.txt_Designation.BoxWidth = 300;
            this.txt_Designation.LabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txt_Designation.LabelText = "Désignation";
            this.txt_Designation.Location = new System.Drawing.Point(3, 12);
            this.txt_Designation.MaxLength = 200;
            this.txt_Designation.Name = "txt_Designation";
            this.txt_Designation.ShowTooltipOnText = true;
            this.txt_Designation.Size = new System.Drawing.Size(541, 20);
            this.txt_Designation.TabIndex = 0;
            this.txt_Designation.ToolTipLButton = "";
            this.txt_Designation.ToolTipRButton = "";
            this.txt_Designation.ToolTipRButton2 = "";
            // 
            // grp_Factions
            // 
            this.grp_Factions.Controls.Add(this.chk_Nuit);
            this.grp_Factions.Controls.Add(this.chk_ApresMidi);
            this.grp_Factions.Controls.Add(this.chk_Matin);
            this.grp_Factions.Location = new System.Drawing.Point(3, 76);
            this.grp_Factions.Name = "grp_Factions";
            this.grp_Factions.Size = new System.Drawing.Size(365, 39);
            this.grp_Factions.TabIndex = 3;
            this.grp_Factions.TabStop = false;
            // 
            // chk_Nuit
            // 
            this.chk_Nuit.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Nuit.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_Nuit.ImageList = null;
            this.chk_Nuit.LabelAutoSize = false;
            this.chk_Nuit.LabelText = "Nuit";
            this.chk_Nuit.Location = new System.Drawing.Point(247, 13);
            this.chk_Nuit.Name = "chk_Nuit";
            this.chk_Nuit.Size = new System.Drawing.Size(102, 20);
            this.chk_Nuit.TabIndex = 2;
            // 
            // chk_ApresMidi
            // 
            this.chk_ApresMidi.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_ApresMidi.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_ApresMidi.ImageList = null;
            this.chk_ApresMidi.LabelAutoSize = false;
            this.chk_ApresMidi.LabelText = "Après-midi";
            this.chk_ApresMidi.Location = new System.Drawing.Point(122, 13);
            this.chk_ApresMidi.Name = "chk_ApresMidi";
            this.chk_ApresMidi.Size = new System.Drawing.Size(102, 20);
            this.chk_ApresMidi.TabIndex = 1;
            // 
            // chk_Matin
            // 
            this.chk_Matin.Check_FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chk_Matin.Check_Position = System.Drawing.ContentAlignment.BottomLeft;
            this.chk_Matin.ImageList = null;
            this.chk_Matin.LabelAutoSize = false;
            this.chk_Matin.LabelText = "Matin";
            this.chk_Matin.Location = new System.Drawing.Point(6, 13);
            this.chk_Matin.Name = "chk_Matin";
            this.chk_Matin.Size = new System.Drawing.Size(102, 20);
            this.chk_Matin.TabIndex = 0;
            // 
            // ln_Faction
            // 
            this.ln_Faction.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.ln_Faction.Location = new System.Drawing.Point(3, 57);
            this.ln_Faction.Name = "ln_Faction";
            this.ln_Faction.Size = new System.Drawing.Size(541, 22);
            this.ln_Faction.Style = CalreVo.Controls.VSLine.VSLine_STYLE.VSLine_SUNKENHORIZ;
            this.ln_Faction.TabIndex = 2;
            this.ln_Faction.TabStop = false;
            this.ln_Faction.Text = "Faction travaillé";
            // 
            // frmDetailJourTypeV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(639, 414);
            this.Controls.Add(this.flp_Controles);
            this.Controls.Add(this.pnl_Haut);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDetailJourTypeV2";
            this.Controls.SetChildIndex(this.pnl_Haut, 0);
            this.Controls.SetChildIndex(this.pan_Bas, 0);
            this.Controls.SetChildIndex(this.flp_Controles, 0);
            this.pan_Bas.ResumeLayout(false);
            this.pnl_Haut.ResumeLayout(false);
            this.grp_Jour.ResumeLayout(false);
            this.grp_Factions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.FlowLayoutPanel flp_Controles;
        internal System.Windows.Forms.Panel pnl_Haut;
        internal System.Windows.Forms.GroupBox grp_Jour;
        internal CalreVo.Controls.VSCheckBox chk_Jour;
        internal CalreVo.Controls.VSTextBox txt_Designation;
        internal System.Windows.Forms.GroupBox grp_Factions;
        internal CalreVo.Controls.VSCheckBox chk_Nuit;
        internal CalreVo.Controls.VSCheckBox chk_ApresMidi;
        internal CalreVo.Controls.VSCheckBox chk_Matin;
        internal CalreVo.Controls.VSLine ln_Faction;
        internal CalreVo.Controls.VSTextBox txt_Couleur;
    }
}
