using System;
using System.Drawing;
using System.Windows.Forms;
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// La grille des sept jours d'une semaine, commune au détail d'un calendrier (frmDetailCalendrier)
    /// et au détail d'une semaine type (frmDetailSemaineType). Le jour N (0 à 6) y a sa case du jour
    /// type chk_JourTypeN et celle de l'horaire spécifique chk_HoraireXN, leurs titres
    /// lbl_Titre_JourType_N et lbl_Titre_Horaire_N, leurs boutons btn_ActionN et btn_HoraireXN, son
    /// libellé lbl_JourTypeN et ses plages horaires lbl_PlageN_0, lbl_PlageN_1...
    /// </summary>
    internal static class claGrilleJours
    {
        /// <summary>Le Click de p_Ancien passe au contrôle p_Nouveau.</summary>
        internal static Label Lier(Label p_Ancien, Label p_Nouveau, EventHandler p_Click)
        {
            if (p_Ancien != null)
                p_Ancien.Click -= p_Click;
            if (p_Nouveau != null)
                p_Nouveau.Click += p_Click;
            return p_Nouveau;
        }

        /// <summary>
        /// Montre le jour p_intJour (1 à 7) de p_Grille : la case du jour type, ou de l'horaire
        /// spécifique (p_blnHoraire), cochée quand le jour est défini (p_blnDefini) ; cases, titres et
        /// bouton de la case cochée en saisie seule (p_blnSaisie) ; le libellé p_strLibelle sur le fond
        /// p_Fond, et les plages horaires de p_oJour (aucune sans lui).
        /// </summary>
        internal static void Afficher_Jour(Control p_Grille, int p_intJour, bool p_blnDefini, bool p_blnHoraire, bool p_blnSaisie, string p_strLibelle, Color p_Fond, claAppGestionJour p_oJour)
        {
            string w_strJour = (p_intJour - 1).ToString();
            CheckBox w_chkJour = (CheckBox)p_Grille.Controls["chk_JourType" + w_strJour];
            CheckBox w_chkHoraire = (CheckBox)p_Grille.Controls["chk_HoraireX" + w_strJour];
            w_chkJour.Checked = p_blnDefini && !p_blnHoraire;
            w_chkHoraire.Checked = p_blnDefini && p_blnHoraire;
            w_chkJour.Enabled = p_blnSaisie;
            w_chkHoraire.Enabled = p_blnSaisie;
            p_Grille.Controls["lbl_Titre_JourType_" + w_strJour].Enabled = p_blnSaisie;
            p_Grille.Controls["lbl_Titre_Horaire_" + w_strJour].Enabled = p_blnSaisie;
            p_Grille.Controls["btn_Action" + w_strJour].Visible = p_blnSaisie && w_chkJour.Checked;
            p_Grille.Controls["btn_HoraireX" + w_strJour].Visible = p_blnSaisie && w_chkHoraire.Checked;

            Control w_lblJour = p_Grille.Controls["lbl_JourType" + w_strJour];
            w_lblJour.Text = p_strLibelle;
            w_lblJour.BackColor = p_Fond;

            // La journée seule, sinon matin, après-midi et nuit.
            string[] w_tabPlages = new string[3];
            if (p_oJour != null)
            {
                string w_strJournee = p_oJour.GetPlageHoraire(eFaction.Jour);
                w_tabPlages = w_strJournee.Length > 0 ? new[] { w_strJournee, string.Empty, string.Empty }
                    : new[] { p_oJour.GetPlageHoraire(eFaction.Matin), p_oJour.GetPlageHoraire(eFaction.ApresMidi), p_oJour.GetPlageHoraire(eFaction.Nuit) };
            }
            Control w_lblPlage;
            for (int i = 0; (w_lblPlage = p_Grille.Controls["lbl_Plage" + w_strJour + "_" + i]) != null; i++)
            {
                w_lblPlage.Text = (i < w_tabPlages.Length ? w_tabPlages[i] : null) ?? string.Empty;
                w_lblPlage.Visible = w_lblPlage.Text.Length > 0;
            }
        }
    }
}
