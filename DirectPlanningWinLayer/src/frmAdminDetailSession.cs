/*
 * Shows one session row from a dsSysSession dataset as a read-only detail dialog. The caller
 * builds the form with the claBag constructor, which supplies the localisation object used for
 * labels and the title. It then calls Formulaire_Configurer with the dataset and a session id.
 * That method looks the row up and, on success, copies its columns and parent-row values into the
 * controls through Session_Saisie_Charger. Escape or the close button closes the form.
 */
using System;
using System.Windows.Forms;
using CalreVo.Controls;

namespace DirectPlanning.WinLayer
{
		public partial class frmAdminDetailSession : Form
		{
				/// <summary>
				/// Supplies _oLocal; only the claBag constructor sets it, and both
				/// Formulaire_Localiser and Session_Saisie_Charger read _oLocal.
				/// </summary>
				private claBag _oBag;
				private CalreVo.Kernel.ClaLocalisation _oLocal;

				private dsSysSession ds_Session;
				private Int32 _Id_Session;
				private dsSysSession.SYS_SESSIONRow row_DetailSession;
				private bool _FormulaireCharge;
				private eModeSaisie _ModeSaisie;

				#region New 
				public frmAdminDetailSession ( ) : base ( )
				{
						InitializeComponent ( );
						Formulaire_Initialiser ( );
				}
				/// <summary>
				/// Labels are localised right after InitializeComponent, so the texts from the
				/// resource ids replace the designer defaults before the form is shown.
				/// </summary>
				public frmAdminDetailSession ( claBag p_oBag ) : base ( )
				{

						_oBag = p_oBag;
						_oLocal = p_oBag.Local;

						InitializeComponent ( );
						Formulaire_Initialiser ( );
						Formulaire_Localiser ( );

				}
				/// <summary>
				/// KeyPreview is set on the form, so Escape reaches this handler even when a child
				/// control has focus.
				/// </summary>
				protected override void OnKeyDown ( KeyEventArgs e )
				{
						if ( e.KeyCode == Keys.Escape )
						{
								this.Close ( );
						}
				}
				#endregion
				#region Initialisation du formulaire
				private void Formulaire_Initialiser ( )
				{
				}
				private void Formulaire_Localiser ( )
				{
						this.tap_Generale.Text = _oLocal.GetText ( Asy.Id_Res, "_#1540", "Général" );
						this.tap_Events.Text = _oLocal.GetText ( Asy.Id_Res, "_#3283", "Evénements de la session" );

						this.txt_type_session.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2384", "Type de la session" );
						this.txt_nom_machine.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2385", "Nom de la machine" );
						this.txt_UserName.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2386", "Nom de l'utilisateur" );

						this.chk_session_terminee.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2804", "Session terminée" );
						this.chk_Erreur.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2805", "Session terminée en erreur" );

						this.txt_message_erreur.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2373", "Message d'erreur" );


						this.dat_date_debut.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2806", "Date début session" );
						this.dat_date_fin.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2387", "Date fin session" );

						this.dat_derniere_sauvegarde.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2807", "Date dernière sauvegarde" );
						this.dat_dernier_import.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#2388", "Date dernier import" );
						this.txt_duree.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#0650", "Durée" );
						this.txt_Nb_Sauvegardes.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#3284", "Nombre de sauvegardes" );
						this.txt_Nb_Imports.LabelText = _oLocal.GetText ( Asy.Id_Res, "_#3285", "Nombre d'imports" );

						this.btn_OK.Text = _oLocal.GetText ( Asy.Id_Res, "_#0684", "Fermer" );
				}
				#endregion
				#region Traitements du form

				/// <summary>
				/// Returns false and leaves every control empty when the id has no row in
				/// SYS_SESSION. Otherwise it fills the form and returns true, so the caller can
				/// skip showing a dialog for a missing session.
				/// </summary>
				public bool Formulaire_Configurer ( dsSysSession p_ds_session, Int32 p_id_session )
				{
						ds_Session = p_ds_session;
						_Id_Session = p_id_session;

						// Looks the row up by primary key; the result is null when no row matches.
						row_DetailSession = ds_Session.SYS_SESSION.FindByID_SESSION ( _Id_Session );
						if ( row_DetailSession == null) return false; 

						Session_Saisie_Charger ( );

						return true;
				}

				#region Saisies 
				private void Session_Saisie_Charger ( )
				{
						this.Text = _oLocal.GetText ( Asy.Id_Res, "_#2389", "Session" ) + " #" + row_DetailSession.ID_SESSION.ToString ( );

						this.txt_nom_machine.BoxText = row_DetailSession.MACHINE_NAME;
						this.chk_session_terminee.Checked = row_DetailSession.FLAG_SESSION_TERMINEE;
						this.chk_Erreur.Checked = row_DetailSession.FLAG_SESSION_TERMINEE_EN_ERREUR;

						this.dat_date_debut.BoxDate = row_DetailSession.DATE_DEBUT;
						// A null end date leaves both the end date and the duration boxes blank.
						// The duration is the gap between the start and end dates, converted to
						// minutes. For example, a start of 10:00:00 and an end of 10:45:30 gives
						// 45.5.
						if ( row_DetailSession.IsDATE_FINNull() == false )
						{
								this.dat_date_fin.BoxDate = row_DetailSession.DATE_FIN;
								this.txt_duree.BoxText = row_DetailSession.DATE_FIN.Subtract ( row_DetailSession.DATE_DEBUT ).TotalMinutes.ToString ( );
						}
						// Each optional date is assigned only when its column is not null, so a
						// null value leaves the date box blank.
						if ( row_DetailSession.IsDATE_DERNIERE_SAUVEGARDENull() == false )
						{
								this.dat_derniere_sauvegarde.BoxDate = row_DetailSession.DATE_DERNIERE_SAUVEGARDE;
						}
						if ( row_DetailSession.IsDATE_DERNIER_IMPORTNull() == false)
						{
								this.dat_dernier_import.BoxDate = row_DetailSession.DATE_DERNIER_IMPORT;
						}

						this.txt_message_erreur.BoxText = row_DetailSession.MESSAGE_ERREUR;

						this.txt_Nb_Imports.Value = row_DetailSession.NB_IMPORTS;
						this.txt_Nb_Sauvegardes.Value = row_DetailSession.NB_SAUVEGARDES;

						this.txt_Events.Text = row_DetailSession.MEMO_SESSION.Trim ( );



						// Reads the type label through the named relation to its parent row. When
						// no parent row exists, the box stays empty.
						var lrow_Type = (dsSysSession.TYPE_SESSIONRow)row_DetailSession.GetParentRow ( "TYPE_SESSION_SYS_SESSION" );
						if ( lrow_Type != null)
						{
							this.txt_type_session.BoxText = lrow_Type.LIB_TYPE_SESSION;
						}

						// Follows the same pattern through the user relation to show the user's
						// full name.
						var lrow_User = (dsSysSession.SYS_USERRow)row_DetailSession.GetParentRow ( "SYS_USER_SYS_SESSION" );
						if ( lrow_User != null )
						{
								this.txt_UserName.BoxText = lrow_User.NOM_PRENOM_USER;
						}
				}
				#endregion

				#region Evènements 
				private void btn_OK_Click ( object sender, EventArgs e )
				{
						this.Close ( );
				}
				#endregion 
				#endregion
		}
}
