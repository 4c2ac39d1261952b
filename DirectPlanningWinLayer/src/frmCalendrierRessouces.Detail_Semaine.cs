using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
    public partial class frmCalendrierRessouces : Form
    {
        /// <summary>
        /// Fonction permettant de calculer le détail de la semaine courante
        /// </summary>
        /// <returns>Un objet contenant le détail de la semaine</returns>
        private sDetailSemaine f_Calcul_Detail_Semaine()
        {
            sDetailSemaine sDetailSemaine = new sDetailSemaine();
            sTagCalendrier sTagColonne;
            string strCodeSemAnn = string.Empty;
            string strLbDtSemainePos = string.Empty;
            string strUpLbDtSemainePos = string.Empty;
            bool flagCodeSemAnnEqDef = true;
            bool flagLbDtSemainePosEqDef = false;
            bool flagUpDtSemaineEqDef = false;
            bool flagUpDtSemTypEqDef = false;
            bool flagSemainePosEstDef = false;
            string strCodeSemAnnPrecedente = string.Empty;
            string strSemAnnPrecedente = string.Empty;
            string strUpDtSemainePrecedente = string.Empty;
            string strUpDtSemTypPrecedente = string.Empty;
            int intIndexDeLigne = -1;
            List<string[]> ListDtSemaines = new List<string[]>();

            // Vider le détail de la sélection
            sDetailSemaine.Efface();

            // Si pas d'objet de la classe contrôleur de calendrier
            if (_oCtrlCalendriers is null)
                return sDetailSemaine;

            // Boucle sur chaque cellule sélectionnée
            foreach (VsDataGridViewCell oCell in gri_Calendrier.SelectedCells)
            {
                // Récupérer l'entrée du tag de la colonne
                sTagColonne = f_getColonneTag(oCell.ColumnIndex);

                // Si la cellule ne contient pas de calendrier
                if (sTagColonne.strCodeCal.Trim().Length == 0 )
                    continue;

                // Si 1er élément sélectionné
                if (intIndexDeLigne == -1)
                {
                    // Lire la date de début dans la ligne de la cellule sélectionnée
                    sDetailSemaine.dteDateDebut = f_getDateLigne(oCell.RowIndex);

                    // Calcul de la date de fin
                    sDetailSemaine.dteDatefin = sDetailSemaine.dteDateDebut.AddDays(6d);

                    // Lire le numéro de la semaine
                    sDetailSemaine.intNumSemaines = (int)gri_Calendrier.Rows[oCell.RowIndex].Cells[1].Value;

                    // Enregistrer l'index de la ligne sélectionnée
                    intIndexDeLigne = oCell.RowIndex;
                }
                // Si 2ème élément sélectionné
                else if (intIndexDeLigne != oCell.RowIndex)
                {
                    // Indéterminer les dates de la semaine
                    sDetailSemaine.dteDateDebut = DateTime.MinValue;
                    sDetailSemaine.dteDatefin = DateTime.MaxValue;
                    sDetailSemaine.intNumSemaines = -1;
                }

                // Si 1ère ressource sélectionnée
                if (sDetailSemaine.strCodeRessource is null || string.IsNullOrEmpty(sDetailSemaine.strCodeRessource))
                {
                    // Mise à jour de code et intitulé de la ressource
                    sDetailSemaine.strCodeRessource = sTagColonne.strCodeRes;
                    sDetailSemaine.strLibRessource = _oCtrlCalendriers.getLibRessource(sTagColonne.strCodeRes);
                }
                // Sinon comparer le code ressource
                else if (CultureInfo.CurrentCulture.CompareInfo.Compare(sDetailSemaine.strCodeRessource ?? "", sTagColonne.strCodeRes ?? "", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0  && CultureInfo.CurrentCulture.CompareInfo.Compare(sDetailSemaine.strCodeRessource, "-1", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
                { 
                    sDetailSemaine.strCodeRessource = "-1";
                    sDetailSemaine.strLibRessource = string.Empty;
                }

                // Déterminer le code semaine annuelle à partir du numéro de semaine et du pattern de calendrier
                strCodeSemAnn = _oCtrlCalendriers.getCodeSemaineAnnuelle(sTagColonne.strCodeCal, short.Parse(txt_Annee.Text));

                // Déterminer le status de la semaine
                strUpDtSemainePrecedente = string.Empty;
                strLbDtSemainePos = string.Empty;
                _oCtrlCalendriers.getStatutSemaine(sTagColonne.strCodeCal, f_getDateLigne(oCell.RowIndex), ref strUpDtSemainePrecedente, ref strLbDtSemainePos);

                // Ajouter une date de semaine
                sDetailSemaine.AjouteSemaine(f_getDateLigne(oCell.RowIndex), sTagColonne.strCodeCal);

                // Si la semaine est définie 
                if (!string.IsNullOrEmpty(strUpDtSemainePrecedente))
                {
                    strUpLbDtSemainePos = strUpDtSemainePrecedente;
                }
                else if (!string.IsNullOrEmpty(strCodeSemAnn))
                {
                    strUpLbDtSemainePos = strCodeSemAnn;
                }
                else
                {
                    strUpLbDtSemainePos = string.Empty;
                }
                // Sauvegarder pour analyse
                ListDtSemaines.Add(new string[] { strCodeSemAnn, strUpDtSemainePrecedente, strLbDtSemainePos, sTagColonne.strCodeCal, strUpLbDtSemainePos });
            }

            // Analyse des valeurs trouvées

            // Initialisation des valeurs par défaut
            strSemAnnPrecedente = string.Empty;
            flagLbDtSemainePosEqDef = false;
            strUpDtSemainePrecedente = string.Empty;
            flagUpDtSemTypEqDef = false;
            strCodeSemAnnPrecedente = string.Empty;
            flagUpDtSemaineEqDef = false;
            strUpDtSemTypPrecedente = string.Empty;
            flagSemainePosEstDef = false;
            strUpLbDtSemainePos = string.Empty;

            // Parcourir les semaines de la sélection
            foreach (string[] lstItem in ListDtSemaines)
            {
                // Si les valeurs du 1er article
                if (flagCodeSemAnnEqDef)
                {
                    strCodeSemAnnPrecedente = lstItem[0];
                    strUpDtSemainePrecedente = lstItem[1];
                    strSemAnnPrecedente = lstItem[2];
                    strUpDtSemTypPrecedente = lstItem[4];

                    // Si semaine positionnée
                    if (!string.IsNullOrEmpty(strUpDtSemainePrecedente))
                    {
                        flagSemainePosEstDef = true;
                    }

                    // Effacer le flag
                    flagCodeSemAnnEqDef = false;
                }
                // Sinon si valeur différente
                else
                {
                    // Si semaine positionnée
                    if (!string.IsNullOrEmpty(lstItem[1]))
                    {
                        flagSemainePosEstDef = true;
                    }

                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(strCodeSemAnnPrecedente ?? "", lstItem[0] ?? "", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
                    {
                        flagUpDtSemaineEqDef = true;
                        strCodeSemAnnPrecedente = lstItem[0];
                    }

                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(strUpDtSemainePrecedente ?? "", lstItem[1] ?? "", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
                    {
                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(strUpDtSemTypPrecedente ?? "", lstItem[4] ?? "", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
                        {
                            flagUpDtSemTypEqDef = true;
                            strUpDtSemainePrecedente = lstItem[1];
                        }
                    }

                    // Si valeurs d'UpD définies
                    if (!string.IsNullOrEmpty(strSemAnnPrecedente))
                    {

                        if (CultureInfo.CurrentCulture.CompareInfo.Compare(strSemAnnPrecedente ?? "", lstItem[2] ?? "", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
                        {
                            flagLbDtSemainePosEqDef = true;
                        }
                    }
                    // test année et semaine Hebdo
                    else if (!string.IsNullOrEmpty(lstItem[2]))
                    {
                        strSemAnnPrecedente = lstItem[2];
                        flagLbDtSemainePosEqDef = true;
                    }
                }

                // Si semaine positionnée
                if (flagSemainePosEstDef)
                {
                    strUpLbDtSemainePos = strUpDtSemTypPrecedente;
                }
                else
                {
                    strUpLbDtSemainePos = string.Empty;
                }
            }

            // Si plusieurs semaines annuelles différentes
            if (flagUpDtSemaineEqDef)
            {
                // Mise à jour des zones
                sDetailSemaine.strCodeSemaineAnnuelle = "-1";
                sDetailSemaine.blnAfficheDetailJours = false;
            }
            else
            {
                // Mise à jour des codes et intitulés
                sDetailSemaine.strCodeSemaineAnnuelle = strCodeSemAnnPrecedente;
                sDetailSemaine.strLibSemaineAnnuelle = _oCtrlCalendriers.get_Libelle_Semaine(strCodeSemAnnPrecedente);

            }

            // Si plusieurs semaines types universelles différentes
            if (flagUpDtSemTypEqDef)
            {
                sDetailSemaine.blnAfficheDetailJours = false;
                sDetailSemaine.strCodeSemaineHebdo = "-1";
            }
            else
            {
                // Si semaine type universelle positionnée
                sDetailSemaine.strCodeSemaineHebdo = strUpLbDtSemainePos;

                // Si code dans l'année positionné
                if (!string.IsNullOrEmpty(strUpLbDtSemainePos))
                {
                    // Mise à jour de la semaine annuelle
                    sDetailSemaine.strLibSemaineAnnuelle = _oCtrlCalendriers.get_Libelle_Semaine(strUpLbDtSemainePos);
                }
            }

            // Si code dans l'année positionné
            if (flagLbDtSemainePosEqDef)
            {
                sDetailSemaine.blnAfficheDetailJours = false;
            }

            // Instanciation des entrée semaine annuelle
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(sDetailSemaine.strCodeSemaineAnnuelle, "-1", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0 || string.IsNullOrEmpty(sDetailSemaine.strCodeSemaineAnnuelle))
            {
                // Semaine annuelle pas définie
                sDetailSemaine.SemaineAnnuelle = null;
            }
            else
            {
                sDetailSemaine.SemaineAnnuelle = _oCtrlCalendriers.getSemaineType(sDetailSemaine.strCodeSemaineAnnuelle);
                sDetailSemaine.strLibSemaineAnnuelle = sDetailSemaine.SemaineAnnuelle.Enregistrement.LIB_SEMAINE_TYPE;
            }

            // Instanciation des entrée semaine Hebdo
            if (string.IsNullOrEmpty(sDetailSemaine.strCodeSemaineHebdo))
            {
                // Semaine Hebdo non définie
                sDetailSemaine.SemaineHebdo = null;

                // Détection si pas de calendrier
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(sDetailSemaine.strCodeSemaineAnnuelle, "-1", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
                {
                    sDetailSemaine.strCodeSemaineHebdo = "-1";
                    sDetailSemaine.blnSelectionMultiple = true;
                }
            }
            else
            {
                // Si semaine hebdo multiple
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(sDetailSemaine.strCodeSemaineHebdo, "-1", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
                {
                    sDetailSemaine.blnSelectionMultiple = true;
                }
                // Sinon si semaine Hebdo définie
                else if (!string.IsNullOrEmpty(sDetailSemaine.strCodeSemaineHebdo))
                {
                    sDetailSemaine.SemaineHebdo = _oCtrlCalendriers.getSemaineType(sDetailSemaine.strCodeSemaineHebdo);
                    sDetailSemaine.strLibSemaineHebdo = sDetailSemaine.SemaineHebdo.Enregistrement.LIB_SEMAINE_TYPE;
                }
            }

            // Si semaine Hebdo exceptionelle définie
            if (strLbDtSemainePos.Trim().Length > 0)
            {
                // Test si élément différent
                if (sDetailSemaine.SemaineExcep is not null && sDetailSemaine.SemaineExcep.EstCharger && CultureInfo.CurrentCulture.CompareInfo.Compare(sDetailSemaine.SemaineExcep.Enregistrement.COD_SEMAINE_TYPE ?? "", strLbDtSemainePos ?? "", CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) != 0)
                {
                    sDetailSemaine.SemaineExcep = null;
                }
                else
                {
                    // Récupérer l'entrée de la semaine exceptionelle
                    sDetailSemaine.SemaineExcep = _oCtrlCalendriers.getSemaineType(strLbDtSemainePos);
                }
            }

            return sDetailSemaine;
        }

        /// <summary>
        /// Actualisation du détail de la semaine
        /// </summary>
        private void f_Actualise_Detail()
        {
            CalreVo.Controls.VSTextBox oVSTextBox;
            bool flagMultiple = false;
            string strTypeJour = string.Empty;
            bool flagSemAnnMultiDef = false;

            if (_oCtrlCalendriers is null)
                return;

            // Déterminer la valeur du bouton explorateur en fonction de la longueur du code semaine annuelle 
            txt_Semaine_Annuelle.RbtnEnabled = true;

            // Si code "-1"
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strCodeSemaineAnnuelle, "-1", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
            {
                // Mise à jour du champ zone textuel
                txt_Semaine_Annuelle.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#3074", "Plusieurs semaines types sélectionnées");

                // Désactiver bouton loupe
                txt_Semaine_Annuelle.LbtnEnabled = false;
            }
            // Sinon si code vide
            else if (_sDetailSemaineCourante.strCodeSemaineAnnuelle.Trim().Length == 0)
            {
                // Sélection multiple
                _sDetailSemaineCourante.blnSelectionMultiple = true;

                // Mise à jour du champ zone textuel
                txt_Semaine_Annuelle.BoxText = string.Empty;

                // Désactiver bouton loupe
                txt_Semaine_Annuelle.LbtnEnabled = false;
            }
            // Sinon si code positionné
            else
            {
                // Mise à jour du champ zone textuel
                txt_Semaine_Annuelle.BoxText = _sDetailSemaineCourante.strLibSemaineAnnuelle;

                // Activer bouton loupe
                txt_Semaine_Annuelle.LbtnEnabled = true;
            }

            // Visibilité du picture d'effacement de la semaine type pour plusieurs semaines sélectionnées
            if (gri_Calendrier.CurrentSelectionType == eDataGridViewTypeSelection.Cellule)
            {
                // Si code semaines annuelles vides
                if (_sDetailSemaineCourante.strCodeSemaineAnnuelle.Trim().Length == 0 || _oCtrlCalendriers.Lecture_Seule)
                {
                    // Pas possible d'effacer pour plusieurs semaines en lecture seule
                    pic_Efface_Semaine_Annuelle.Visible = false;

                }
                else
                {
                    pic_Efface_Semaine_Annuelle.Visible = true;
                }
                // Bouton explorateur actif si pas en lecture seule
                txt_Semaine_Annuelle.RbtnEnabled = !_oCtrlCalendriers.Lecture_Seule;
            }
            else
            {
                pic_Efface_Semaine_Annuelle.Visible = false;
                txt_Semaine_Annuelle.RbtnEnabled = false;
            }

            // Si code semaine annuelle non défini (nouvelle semaine pour plusieurs semaines annuelles)
            if (_sDetailSemaineCourante.strCodeSemaineAnnuelle.Trim().Length == 0)
            {
                flagSemAnnMultiDef = true;
            }

            // Désactiver L'alerte
            txt_Alerte.Visible = false;

            // Déterminer la valeur du bouton explorateur en fonction de la longueur du code semaine annuelle 
            txt_Semaine_Hebdo.RbtnEnabled = true;

            // Si code "-1"
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strCodeSemaineHebdo, "-1", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
            {

                // Mise à jour du champ zone textuel
                txt_Semaine_Hebdo.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#3074", "Plusieurs semaines types sélectionnées");
                txt_Semaine_Hebdo.BoxRoForeColor = Color.Black;
                pic_Semaine_Hebdo_Efface.Visible = !_oCtrlCalendriers.Lecture_Seule;

                // Passer le champ en blanc
                txt_Semaine_Hebdo.BoxRoBackColor = Color.White;

                // Désactiver bouton loupe
                txt_Semaine_Hebdo.LbtnEnabled = false;

            }
            // Sinon si code positionné
            else if (_sDetailSemaineCourante.SemaineHebdo is not null && _sDetailSemaineCourante.SemaineHebdo.EstCharger)
            {
                // Si semaine annuelle marguerite
                if (_sDetailSemaineCourante.SemaineHebdo.Enregistrement.COD_SEMAINE_TYPE.StartsWith("CA") && CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strLibSemaineHebdo ?? "", _sDetailSemaineCourante.strLibSemaineAnnuelle ?? "", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
                {
                    // Effacement en lecture seule et passer le champ en blanc
                    pic_Semaine_Hebdo_Efface.Visible = false;
                    txt_Semaine_Hebdo.BoxRoBackColor = Color.White;

                    // Désactiver bouton loupe
                    txt_Semaine_Hebdo.LbtnEnabled = false;
                }
                // Sinon si semaine Hebdo définie
                else
                {
                    // Mise à jour du champ zone textuel
                    txt_Semaine_Hebdo.BoxText = _sDetailSemaineCourante.strLibSemaineHebdo;

                    // Effacement possible et passer le champ en jaune
                    pic_Semaine_Hebdo_Efface.Visible = !_oCtrlCalendriers.Lecture_Seule;
                    txt_Semaine_Hebdo.BoxRoForeColor = Color.Black;
                    txt_Semaine_Hebdo.BoxRoBackColor = Color.LemonChiffon;

                    // Activer bouton loupe
                    txt_Semaine_Hebdo.LbtnEnabled = true;
                }
            }
            // Sinon si semaine Hebdo non définie
            else
            {
                // Passer le champ en blanc
                txt_Semaine_Hebdo.BoxRoBackColor = Color.White;
                txt_Semaine_Hebdo.BoxRoForeColor = Color.DarkGray;

                // Si semaine hebdo d'une sélection multiple
                if (CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strCodeSemaineAnnuelle, "-1", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) == 0)
                {
                    // Mise à jour du champ zone textuel
                    txt_Semaine_Hebdo.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#3074", "Plusieurs semaines types sélectionnées");
                }                    
                else
                {
                    // Mise à jour du champ zone textuel
                    txt_Semaine_Hebdo.BoxText = _sDetailSemaineCourante.strLibSemaineAnnuelle;
                }

                // Désactiver effacement
                pic_Semaine_Hebdo_Efface.Visible = false;

                // Activer bouton loupe
                txt_Semaine_Hebdo.LbtnEnabled = true;
            }

            // Mise à jour du nom de calendrier
            if (CultureInfo.CurrentCulture.CompareInfo.Compare(_sDetailSemaineCourante.strCodeRessource, "-1", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
            {
                lbl_Nom_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3075", " pour %1", _sDetailSemaineCourante.strLibRessource);
            }
            else
            {
                lbl_Nom_Calendrier.Text = string.Empty;
            }


            // Mise à jour de la période
            if (_sDetailSemaineCourante.dteDateDebut != DateTime.MinValue)
            {
                lbl_Periode_Calendrier.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3076", " pour la semaine %1 du %2 au %3", _sDetailSemaineCourante.intNumSemaines.ToString(), _sDetailSemaineCourante.dteDateDebut.ToString("d"), _sDetailSemaineCourante.dteDatefin.ToString("d"));
            }
            else
            {
                lbl_Periode_Calendrier.Text = string.Empty;
            }


            // Si la semaine actuelle n'est pas à sélection multiple
            if (!_sDetailSemaineCourante.blnSelectionMultiple & _sDetailSemaineCourante.blnAfficheDetailJours)
            {
                pan_Selection_Multiple.Visible = false;
                pan_Selection_Multiple.SendToBack();
                if (!flagSemAnnMultiDef)
                {
                    // Si semaineAnnuelle défini
                    if (_sDetailSemaineCourante.SemaineAnnuelle is not null)
                    {
                        // Boucle sur les jours de la semaine
                        for (int i = 1; i <= 7; i++)
                        {
                            // Raccourci la TextBox du jour
                            oVSTextBox = (CalreVo.Controls.VSTextBox)pan_Detail_Jours.Controls["txt_Jour_" + i];

                            // Mettre à jour le nom du jour
                            ((Label)pan_Detail_Jours.Controls["lbl_Jour_" + i]).Text = f_getLibelleJour(i);

                            // Mettre à jour la date du jour
                            if (_sDetailSemaineCourante.dteDateDebut != DateTime.MinValue)
                            {
                                oVSTextBox.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3077", "%1", _sDetailSemaineCourante.dteDateDebut.AddDays(i - 1).ToString("dd/MM/yyyy"));
                            }
                            else
                            {
                                oVSTextBox.LabelText = string.Empty;
                            }

                            // Police normale pour le texte du jour
                            oVSTextBox.Font = new Font(oVSTextBox.Font, FontStyle.Regular);

                            // Mettre à jour le type de jour et activer les boutons
                            oVSTextBox.BoxRoBackColor = Color.White;
                            oVSTextBox.BoxRoForeColor = Color.DarkGray;
                            strTypeJour = string.Empty;
                            oVSTextBox.RbtnEnabled = true;
                            oVSTextBox.LbtnEnabled = true;

                            if (_sDetailSemaineCourante.SemaineAnnuelle.Est_Jour_Definit(i, ref strTypeJour, ref flagMultiple))
                            {
                                // Si les jours de la semaine sont multiple
                                if (flagMultiple)
                                {
                                    // Mise à jour du libelle du jour
                                    oVSTextBox.BoxText = _sDetailSemaineCourante.SemaineAnnuelle.getLibelleJourType(i);

                                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(strTypeJour, "JT_FERIE", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
                                    {
                                        // Rendre possible la modification du type de jour
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = true;
                                    }
                                    else
                                    {
                                        oVSTextBox.RbtnEnabled = false;
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = false;
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                    }
                                }
                                else
                                {
                                    // Mise à jour du libelle du jour
                                    oVSTextBox.BoxText = _sDetailSemaineCourante.SemaineAnnuelle.getLibelleJourType(i);

                                    // Désactiver l'effacement du jour
                                    ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                    ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = true;
                                }
                            }
                            else
                            {
                                // Mise à jour du jour pas défini
                                oVSTextBox.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1525", "Jour non travaillé");


                                // Désactiver l'effacement du jour non défini
                                ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = true;
                            }
                        }
                    }

                    // Si semaine Hebdo défini
                    if (_sDetailSemaineCourante.SemaineHebdo is not null)
                    {
                        // Boucle sur les jours de la semaine
                        for (int i = 1; i <= 7; i++)
                        {
                            // Raccourci la TextBox du jour
                            oVSTextBox = (CalreVo.Controls.VSTextBox)pan_Detail_Jours.Controls["txt_Jour_" + i];

                            // Mettre à jour le nom du jour
                            ((Label)pan_Detail_Jours.Controls["lbl_Jour_" + i]).Text = f_getLibelleJour(i);

                            // Mettre à jour la date du jour
                            if (_sDetailSemaineCourante.dteDateDebut != DateTime.MinValue)
                            {
                                oVSTextBox.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3077", "%1", _sDetailSemaineCourante.dteDateDebut.AddDays(i - 1).ToString("dd/MM/yyyy"));
                            }
                            else
                            {
                                oVSTextBox.LabelText = string.Empty;
                            }

                            // Mettre à jour le type de jour
                            strTypeJour = string.Empty;
                            oVSTextBox.RbtnEnabled = true;
                            oVSTextBox.LbtnEnabled = true;

                            if (_sDetailSemaineCourante.SemaineHebdo.Est_Jour_Definit(i, ref strTypeJour, ref flagMultiple))
                            {
                                // Si les jours de la semaine sont multiple
                                if (flagMultiple)
                                {
                                    // Mise à jour du libelle du jour
                                    oVSTextBox.BoxText = _sDetailSemaineCourante.SemaineHebdo.getLibelleJourType(i);

                                    // Désactiver l'effacement
                                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(strTypeJour, "JT_FERIE", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
                                    {
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                    }
                                    else
                                    {
                                        oVSTextBox.RbtnEnabled = false;
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = false;
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                    }
                                }
                                else
                                {

                                    // Mise à jour du libelle du jour
                                    oVSTextBox.BoxText = _sDetailSemaineCourante.SemaineHebdo.getLibelleJourType(i);

                                    // Désactiver l'effacement du type de jour
                                    ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                }
                            }
                            else
                            {
                                // Mise à jour du libelle du jour
                                oVSTextBox.BoxText = _oBag.Local.GetText(Asy.Id_Res, "_#1525", "Jour non travaillé");

                                // Désactiver effacement de type de jour inexistant sur ce jour
                                ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = true;
                            }
                        }
                    }

                    // Si semaine exceptionnelle défini
                    if (_sDetailSemaineCourante.SemaineExcep is not null)
                    {
                        // Alerte Affichée
                        txt_Alerte.Visible = true;

                        // Boucle sur les jours de la semaine
                        for (int i = 1; i <= 7; i++)
                        {
                            // Raccourci la TextBox du jour
                            oVSTextBox = (CalreVo.Controls.VSTextBox)pan_Detail_Jours.Controls["txt_Jour_" + i];

                            // Mettre à jour le nom du jour
                            ((Label)pan_Detail_Jours.Controls["lbl_Jour_" + i]).Text = f_getLibelleJour(i);

                            // Mettre à jour la date du jour
                            if (_sDetailSemaineCourante.dteDateDebut != DateTime.MinValue)
                            {
                                oVSTextBox.LabelText = _oBag.Local.GetText(Asy.Id_Res, "_#3077", "%1", _sDetailSemaineCourante.dteDateDebut.AddDays(i - 1).ToString("dd/MM/yyyy"));
                            }
                            else
                            {
                                oVSTextBox.LabelText = string.Empty;
                            }

                            // Mettre à jour le type de jour
                            strTypeJour = string.Empty;
                            oVSTextBox.RbtnEnabled = true;
                            oVSTextBox.LbtnEnabled = true;

                            if (_sDetailSemaineCourante.SemaineExcep.Est_Jour_Definit(i, ref strTypeJour, ref flagMultiple))
                            {
                                // Si les jours de la semaine sont multiple
                                if (flagMultiple)
                                {
                                    // Mise à jour du libelle du jour
                                    oVSTextBox.BoxText = _sDetailSemaineCourante.SemaineExcep.getLibelleJourType(i);
                                    oVSTextBox.BoxRoBackColor = Color.LemonChiffon;
                                    oVSTextBox.BoxRoForeColor = Color.Black;
                                    oVSTextBox.Font = new Font(oVSTextBox.Font, FontStyle.Bold);

                                    if (CultureInfo.CurrentCulture.CompareInfo.Compare(strTypeJour, "JT_FERIE", (CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth)) != 0)
                                    {
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = true;
                                    }
                                    else
                                    {
                                        oVSTextBox.RbtnEnabled = false;
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = false;
                                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                                    }
                                }
                                else
                                {
                                    // Mise à jour du libelle du jour
                                    oVSTextBox.BoxText = _sDetailSemaineCourante.SemaineExcep.getLibelleJourType(i);
                                    oVSTextBox.BoxRoBackColor = Color.MistyRose;
                                    oVSTextBox.BoxRoForeColor = Color.Black;
                                    oVSTextBox.Font = new Font(oVSTextBox.Font, FontStyle.Bold);

                                    // Rendre possible l'effacement du type de jour
                                    ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = true;
                                }
                            }
                        }
                    }
                    // Sinon couleurs normales
                    else
                    {
                        txt_Semaine_Hebdo.Font = new Font(txt_Semaine_Hebdo.Font, FontStyle.Regular);

                    }
                }
                else
                {
                    // Boucle sur les jours de la semaine
                    for (int i = 1; i <= 7; i++)
                    {
                        // Raccourci la TextBox du jour
                        oVSTextBox = (CalreVo.Controls.VSTextBox)pan_Detail_Jours.Controls["txt_Jour_" + i];

                        // Mettre à jour le nom du jour
                        ((Label)pan_Detail_Jours.Controls["lbl_Jour_" + i]).Text = f_getLibelleJour(i);
                        oVSTextBox.BoxText = string.Empty;
                        oVSTextBox.LabelText = string.Empty;

                        // Neutralisation de la zone de détail de la semaine annuelle et de la semaine Hebdo
                        oVSTextBox.RbtnEnabled = false;
                        oVSTextBox.LbtnEnabled = false;
                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = false;
                        ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                    }
                }
            }
            else
            {
                pan_Selection_Multiple.Visible = true;
                pan_Selection_Multiple.BringToFront();
            }

            if (_oCtrlCalendriers.Lecture_Seule)
            {
                // Désactivation
                txt_Semaine_Hebdo.RbtnEnabled = false;

                for (int i = 1; i <= 7; i++)
                {
                    // Raccourci la TextBox du jour
                    oVSTextBox = (CalreVo.Controls.VSTextBox)pan_Detail_Jours.Controls["txt_Jour_" + i];
                    ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Efface"]).Visible = false;
                    ((PictureBox)pan_Detail_Jours.Controls["pic_Jour_" + i + "_Modif"]).Visible = false;
                    oVSTextBox.RbtnEnabled = false;
                }
            }            

            // Activer/Desactiver le bouton de semaine hebdo
            if (txt_Semaine_Hebdo.BoxText.Trim().Length == 0)
            {
                txt_Semaine_Hebdo.RbtnEnabled = false;
                txt_Semaine_Hebdo.LbtnEnabled = false;
            }

            // Activer/Desactiver le bouton de semaine annuelle
            if (txt_Semaine_Annuelle.BoxText.Trim().Length == 0)
            {
                txt_Semaine_Annuelle.LbtnEnabled = false;
                pan_Selection_Multiple.Visible = true;
                pan_Selection_Multiple.BringToFront();
                lbl_Selection_Multiple.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3195", "Le détail de la semaine n'est pas disponible.");
            }
            else
            {
                lbl_Selection_Multiple.Text = _oBag.Local.GetText(Asy.Id_Res, "_#3059", "Le détail de la semaine n'est pas disponible pour cette sélection multiple.");
            }
        }
    }
}
