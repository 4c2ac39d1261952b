using System;
using System.Data;
using CalreVo.Data;
using DirectPlanning.DataLayer;
using DirectPlanning.WinLayer;

namespace DirectPlanning.AppLayer
{
    public delegate void ImportEventHandler(DataScriptEventArg e);

    /// <summary>
    /// Un planning ouvert depuis une base d'un serveur (FileInfo.Est_Fichier faux) ou enregistré
    /// vers elle : ses tables y sont rangées comme claFichierDP les range dans un fichier ; son
    /// ouverture est une session, et le verrou de la base dit s'il est en modification ou en
    /// consultation.
    /// </summary>
    public partial class ClaAppPlanning
    {
        public const string TABLE_REGISTRE = "dsSysRegistre.SYS_REGISTRE";
        public const string TABLE_UTILISATEURS = "dsSysUser.SYS_USER";

        /// <summary>Progression de la lecture des DataSets d'une base : remise à zéro, nombre de DataSets, DataSet suivant.</summary>
        public event ImportEventHandler Import_RAZ;
        public event ImportEventHandler Import_Max_Datasets;
        public event ImportEventHandler Import_DataSetSuivant;

        /// <summary>Sessions et verrou de la base ouverte ; null pour un fichier.</summary>
        public claAppLock Lock { get; private set; }

        private bool f_Ouvrir_Base(claFileInfo p_FileInfo)
        {
            var w_colProprietes = claFichierDP.Proprietes_DataSet(this);
            using (var w_oBase = new claDataBasePlanning(p_FileInfo, _oBag))
            {
                if (!w_oBase.Open(false))
                {
                    CodeRetourOuverture = -1;
                    DerniereErreur = w_oBase.ErrorMsg;
                    return false;
                }
                try
                {
                    Import_RAZ?.Invoke(new DataScriptEventArg(0));
                    Import_Max_Datasets?.Invoke(new DataScriptEventArg(w_colProprietes.Count));
                    foreach (var w_oPropriete in w_colProprietes)
                    {
                        var w_oDataSet = (DataSet)w_oPropriete.GetValue(this);
                        w_oDataSet.EnforceConstraints = false;
                        w_oDataSet.Clear();
                        foreach (DataTable w_oTable in w_oDataSet.Tables)
                        {
                            var w_strTable = claDataBasePlanning.Nom_Table(w_oPropriete.Name, w_oTable);
                            if (w_oBase.Existe_Table(w_strTable))
                                w_oBase.Lire_Table(w_strTable, w_oTable);
                        }
                        w_oDataSet.EnforceConstraints = true;
                        w_oDataSet.AcceptChanges();
                        Import_DataSetSuivant?.Invoke(new DataScriptEventArg(w_oPropriete.Name));
                    }
                }
                catch (Exception ex) when (claDataBasePlanning.Est_Erreur_Serveur(ex) || ex is ConstraintException || ex is FormatException || ex is InvalidCastException)
                {
                    foreach (var w_oPropriete in w_colProprietes)
                        ((DataSet)w_oPropriete.GetValue(this)).Clear();
                    CodeRetourOuverture = -2;
                    DerniereErreur = ex.Message;
                    return false;
                }
            }
            FileInfo = p_FileInfo;
            FileInfo.DataBaseName = p_FileInfo.FilePath;
            if (string.IsNullOrEmpty(FileInfo.Nom_Courant))
                FileInfo.Nom_Courant = Convert.ToString(SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description));
            FichierExport = null;
            Est_Modele = false;
            Utilisateur_Courant = f_Utilisateur_Ouverture(_oBag.LoginUser);
            // Relu par Actualiser, le planning garde la session et le verrou de son ouverture.
            var w_blnRelecture = Lock != null && Lock.Id_Session != 0;
            if (!w_blnRelecture)
                Lock = new claAppLock(this);
            // L'heure de cette lecture, que le traitement de fond compare à la date du dernier enregistrement de la base.
            SysRegistre.Set_Valeur_Registre(eChapitreSysRegistre.Planning, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.DerniereActualisation, Lock.Date_Serveur());
            dsSysRegistre.AcceptChanges();
            if (!w_blnRelecture)
            {
                Lock.Demarrage_Session(eTypeSession.Demarrage_Normal);
                // Sous le niveau modification, l'utilisateur ouvre en consultation.
                ModeSaisie = Utilisateur_Courant.Test_Niveau_Acces(eNiveauAccesUtilisateur.Modification) && Lock.Pose_Lock(eTypeLock.AccessBy) ? eModeSaisie.Modification : eModeSaisie.Consultation;
            }
            Lock.Get_Lock();
            Est_Ouvert = true;
            _oBag.AjouterJournal("Planning ouvert : " + FileInfo.HostName + " " + FileInfo.FilePath + (ModeSaisie == eModeSaisie.Consultation ? " (consultation)" : string.Empty));
            return true;
        }

        /// <summary>Ecrit toutes les tables du planning dans la base, en une transaction, et sa description sur la base.</summary>
        private bool f_Enregistrer_Base(claFileInfo p_FileInfo)
        {
            using (var w_oBase = new claDataBasePlanning(p_FileInfo, _oBag))
            {
                if (!w_oBase.Open(true))
                {
                    CodeRetourSauvegarde = -2;
                    DerniereErreur = w_oBase.ErrorMsg;
                    return false;
                }
                try
                {
                    foreach (var w_oPropriete in claFichierDP.Proprietes_DataSet(this))
                    {
                        foreach (DataTable w_oTable in ((DataSet)w_oPropriete.GetValue(this)).Tables)
                            w_oBase.Ecrire_Table(claDataBasePlanning.Nom_Table(w_oPropriete.Name, w_oTable), w_oTable);
                    }
                    if (Lock != null && FileInfo.Meme_Document(p_FileInfo))
                        Lock.Enregistrement(w_oBase);
                    w_oBase.Executer_Format("COMMENT ON DATABASE %I IS %L", claDataBasePlanning.Nom_Base_Serveur(p_FileInfo.FilePath),
                        Convert.ToString(SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.Information, eSousChapitreSysRegistre_Information.Base, eCleSysRegistre_Information_Base.Description)) ?? string.Empty);
                    w_oBase.Commit();
                }
                catch (Exception ex) when (claDataBasePlanning.Est_Erreur_Serveur(ex) || ex is InvalidCastException || ex is NotSupportedException)
                {
                    CodeRetourSauvegarde = -2;
                    DerniereErreur = ex.Message;
                    return false;
                }
            }
            foreach (var w_oPropriete in claFichierDP.Proprietes_DataSet(this))
                ((DataSet)w_oPropriete.GetValue(this)).AcceptChanges();
            DateDerniereSauvegarde = DateTime.Now;
            return true;
        }
    }
}
