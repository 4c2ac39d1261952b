/*
 * Moves every import_*.csv file in the user's import directory into the planning, one record per
 * line, and logs what each record did. Importer_Nouveaux_Elements lists the files in name order
 * and creates a history folder for the run. It hands each file to one claImport, which keeps a
 * single journal and a single claResultatImport across all files. claImport routes each record by
 * its type to the task, process-information, entity, reference-data or link handler. After the
 * last file the summary is appended to the journal file and the result is returned to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace DirectPlanning.AppLayer
{
    /// <summary>Ce qu'un import des fichiers du répertoire d'import a fait : ses comptes, les tâches touchées et son journal.</summary>
    public class claResultatImport
    {
        /// <summary>
        /// Counts the files read and then moved into the history folder, including a file whose
        /// reading failed.
        /// </summary>
        public int Fichiers { get; internal set; }
        /// <summary>
        /// Creations, Mises_A_Jour and Suppressions are counted per record across all files of the
        /// run; an inserted process-information row counts as an update, not a creation.
        /// </summary>
        public int Creations { get; internal set; }
        public int Mises_A_Jour { get; internal set; }
        public int Suppressions { get; internal set; }
        /// <summary>
        /// Incremented only by f_Erreur, so it includes files that could not be read as well as
        /// rejected records.
        /// </summary>
        public int Erreurs { get; internal set; }
        public int Avertissements { get; internal set; }

        /// <summary>Les tâches créées ou mises à jour, avec leur début (la liste « dernier import » de la mise en évidence).</summary>
        public Dictionary<long, DateTime> Taches { get; } = new Dictionary<long, DateTime>();

        /// <summary>Le fichier journal de l'import ; vide quand le répertoire n'avait aucun fichier à importer.</summary>
        public string Journal { get; internal set; } = string.Empty;
    }

    /// <summary>
    /// Import des nouveaux éléments : les fichiers import_*.csv du répertoire d'import (registre de
    /// l'utilisateur, Import/RepertoireImport), lus par claSourceCSV. Chaque ligne est un
    /// enregistrement : son type (TASK, TASK-IP, ENT, DREF, LINK), sa version (4), son action (C créer,
    /// M modifier : l'élément est créé ou mis à jour ; S supprimer), puis les champs de son type, dans
    /// l'ordre où la fenêtre des fichiers d'import les titre. Un champ vide laisse la valeur en place.
    /// Les tâches se reconnaissent à leur identifiant externe (ID_TACHE_ERP). Le journal du passage et
    /// les fichiers lus (renommés .001, .002...) vont dans Histo\aaaa.MM.jj-HH.mm du dossier des
    /// journaux, où la fenêtre des journaux d'import les lit.
    /// </summary>
    public partial class ClaAppPlanning
    {
        private const int IMPORT_VERSION = 4;
        /// <summary>
        /// Marker fields start at field 72, and each of the 10 markers takes a block of 13 fields:
        /// state, planned reception, actual reception and 10 zones.
        /// </summary>
        private const int IMPORT_NB_MARQUEURS = 10, IMPORT_COL_MARQUEURS = 72, IMPORT_NB_COL_MARQUEUR = 13;

        /// <summary>Le répertoire où l'import cherche ses fichiers.</summary>
        public string Repertoire_Import => Convert.ToString(SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.USER, eSousChapitreSysRegistre_General.Import, eCleSysRegistre_Import.RepertoireImport)) ?? string.Empty;

        /// <summary>Le dossier dont Histo reçoit les journaux d'import : le dossier de montage des imports, sinon le répertoire d'import.</summary>
        public string Dossier_Journaux_Import
        {
            get
            {
                // A blank mount-folder value falls back to the import directory, so the Histo
                // folder then sits beside the files being imported.
                string w_strDossier = Convert.ToString(SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.SyncParam, eSousChapitreSysRegistre_General.ImportExport, eCleSysRegistre_Import.DossierMontage));
                return string.IsNullOrWhiteSpace(w_strDossier) ? Repertoire_Import : w_strDossier;
            }
        }

        /// <summary>
        /// Importe les fichiers import_*.csv du répertoire d'import, dans l'ordre de leur nom ;
        /// p_Progression reçoit l'avancement (0 à 100) et le fichier lu. Rend null (DerniereErreur dit
        /// pourquoi) quand le répertoire n'existe pas.
        /// </summary>
        public claResultatImport Importer_Nouveaux_Elements(Action<int, string> p_Progression = null)
        {
            // Cleared first, so a caller that gets a non-null result never sees the message from
            // an earlier run.
            DerniereErreur = string.Empty;
            string w_strRepertoire = Repertoire_Import;
            if (w_strRepertoire.Trim().Length == 0 || !Directory.Exists(w_strRepertoire))
            {
                DerniereErreur = "Le répertoire " + w_strRepertoire + " n'existe pas.";
                return null;
            }
            var w_Resultat = new claResultatImport();
            // The extension is checked again because a three-letter pattern such as *.csv in
            // Directory.GetFiles also matches longer extensions that start with .csv. Ordinal,
            // case-insensitive name order sets the order in which the records of different files
            // are applied.
            string[] w_Fichiers = Directory.GetFiles(w_strRepertoire, "import_*.csv")
                .Where(f => string.Equals(Path.GetExtension(f), ".csv", StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase).ToArray();
            // With no file, no history folder is created, Journal stays empty and the progress
            // callback is never called.
            if (w_Fichiers.Length == 0)
                return w_Resultat;

            // The folder name has minute precision, so two runs in the same minute share one
            // folder and one journal file. AppendAllText then adds to that file, and f_Nom_Archive
            // gives the files new suffixes.
            string w_strPassage = DateTime.Now.ToString("yyyy.MM.dd-HH.mm", CultureInfo.InvariantCulture);
            string w_strHisto = Path.Combine(Dossier_Journaux_Import, "Histo", w_strPassage);
            Directory.CreateDirectory(w_strHisto);
            w_Resultat.Journal = Path.Combine(w_strHisto, "Journal." + w_strPassage + ".Log");
            var w_Import = new claImport(this, w_Resultat);
            w_Import.Ecrire(0, string.Empty, "Import du " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " : répertoire " + w_strRepertoire);
            for (int i = 0; i < w_Fichiers.Length; i++)
            {
                string w_strNom = Path.GetFileName(w_Fichiers[i]);
                // Progress is reported before each file, by integer division; with 4 files the
                // callback gets 0, 25, 50 and 75, and the 100 comes after the loop.
                p_Progression?.Invoke(i * 100 / w_Fichiers.Length, w_strNom);
                w_Import.Importer_Fichier(w_strRepertoire, w_strNom);
                // The file is moved even when claImport could not read it or rejected some of its
                // records, so it is never imported twice.
                File.Move(w_Fichiers[i], f_Nom_Archive(w_strHisto, w_strNom));
                w_Resultat.Fichiers++;
            }
            string w_strBilan = string.Format("Fin de l'import : {0} fichier(s), {1} création(s), {2} mise(s) à jour, {3} suppression(s), {4} erreur(s), {5} avertissement(s).",
                w_Resultat.Fichiers, w_Resultat.Creations, w_Resultat.Mises_A_Jour, w_Resultat.Suppressions, w_Resultat.Erreurs, w_Resultat.Avertissements);
            w_Import.Ecrire(0, string.Empty, w_strBilan);
            // The journal is kept in memory throughout the run and written once, as UTF-8, only
            // after the summary line.
            File.AppendAllText(w_Resultat.Journal, w_Import.Texte, Encoding.UTF8);
            p_Progression?.Invoke(100, string.Empty);
            // The summary goes to the session memo only when a planning is open and FileInfo
            // reports that it is not file-based.
            if (Est_Ouvert && FileInfo != null && !FileInfo.Est_Fichier)
            {
                Lock.Update_Memo_Session(w_strBilan);
                Lock.Enregistrement_Import();
            }
            return w_Resultat;
        }

        // Nom sous lequel le fichier lu est gardé dans l'historique : son nom suivi de .001, .002...
        private static string f_Nom_Archive(string p_strDossier, string p_strNom)
        {
            // The suffix starts at 001 and increases until a free name is found; if
            // import_a.csv.001 already exists, the file becomes import_a.csv.002.
            int w_intRang = 1;
            string w_strChemin;
            do
                w_strChemin = Path.Combine(p_strDossier, p_strNom + "." + (w_intRang++).ToString("000"));
            while (File.Exists(w_strChemin));
            return w_strChemin;
        }

        /// <summary>Un passage de l'import : les enregistrements des fichiers appliqués au planning, et ce qu'en dit le journal.</summary>
        private sealed class claImport
        {
            /// <summary>
            /// One instance serves the whole run: the result and the journal keep accumulating from
            /// file to file, while _Champs and _intLigne always describe the current record.
            /// </summary>
            private readonly ClaAppPlanning _oPlanning;
            private readonly claResultatImport _Resultat;
            private readonly StringBuilder _sbJournal = new StringBuilder();
            private string[] _Champs;
            private int _intLigne;

            internal claImport(ClaAppPlanning p_oPlanning, claResultatImport p_Resultat)
            {
                _oPlanning = p_oPlanning;
                _Resultat = p_Resultat;
            }

            internal string Texte => _sbJournal.ToString();

            /// <summary>Une ligne du journal ; une erreur est marquée ->>>, un avertissement ->> (ce que la fenêtre des journaux colore).</summary>
            internal void Ecrire(int p_intLigne, string p_strMarque, string p_strTexte)
            {
                if (p_intLigne > 0)
                    _sbJournal.Append("  Ligne " + p_intLigne + " : ");
                _sbJournal.Append(p_strMarque).Append(p_strTexte).Append(Environment.NewLine);
            }

            private void f_Info(string p_strTexte) => Ecrire(_intLigne, string.Empty, p_strTexte);

            /// <summary>
            /// Returns false so that callers such as f_Code_Element can log an error and return in
            /// one statement.
            /// </summary>
            private bool f_Erreur(string p_strTexte)
            {
                _Resultat.Erreurs++;
                Ecrire(_intLigne, "->>> ", p_strTexte);
                return false;
            }

            private void f_Avertissement(string p_strTexte)
            {
                _Resultat.Avertissements++;
                Ecrire(_intLigne, "->> ", p_strTexte);
            }

            internal void Importer_Fichier(string p_strRepertoire, string p_strNom)
            {
                // Reset before reading, so an error reading this file is not tagged with the last
                // line number of the previous file.
                _intLigne = 0;
                Ecrire(0, string.Empty, "Fichier " + p_strNom);
                DataTable w_Source;
                try
                {
                    w_Source = new claSourceCSV(p_strRepertoire, p_strNom).Source.Tables["Source"];
                }
                catch (Exception ex) when (ex is IOException || ex is MalformedLineException || ex is UnauthorizedAccessException)
                {
                    f_Erreur("Le fichier n'a pas pu être lu : " + ex.Message);
                    return;
                }
                foreach (DataRow w_Row in w_Source.Rows)
                {
                    // The first column of the source table is taken as the line number shown in
                    // the journal; the remaining columns become the record's fields, and a
                    // non-string value becomes an empty field.
                    _intLigne = Convert.ToInt32(w_Row[0]);
                    _Champs = w_Row.ItemArray.Skip(1).Select(v => v as string ?? string.Empty).ToArray();
                    string w_strType = F(0).ToUpperInvariant();
                    // Une ligne vide ou qui commence par # (titres, commentaire) n'est pas un enregistrement.
                    if (w_strType.Length == 0 || w_strType.StartsWith("#"))
                        continue;
                    try
                    {
                        f_Importer_Enregistrement(w_strType);
                    }
                    catch (Exception ex) when (ex is ArgumentException || ex is InvalidCastException || ex is FormatException || ex is DataException || ex is OverflowException)
                    {
                        f_Erreur(w_strType + " : " + ex.Message);
                    }
                }
            }

            private void f_Importer_Enregistrement(string p_strType)
            {
                // "4", " 4" and "04" are all accepted because the field is trimmed and parsed as
                // an integer; anything else rejects the record.
                if (!int.TryParse(F(1), out int w_intVersion) || w_intVersion != IMPORT_VERSION)
                {
                    f_Erreur(p_strType + " : la version « " + F(1) + " » n'est pas lue (version " + IMPORT_VERSION + " attendue).");
                    return;
                }
                string w_strAction = F(2).ToUpperInvariant();
                if (w_strAction != "C" && w_strAction != "M" && w_strAction != "S")
                {
                    f_Erreur(p_strType + " : l'action « " + F(2) + " » est inconnue (C, M ou S).");
                    return;
                }
                // C and M take the same path: the element is created when it is missing and
                // updated when it exists.
                bool w_blnSupprimer = w_strAction == "S";
                // The order of the tests matters: TASK-IP must be tested before TASK, because
                // "TASK-IP3" also starts with "TASK".
                if (p_strType.StartsWith("ENT"))
                    f_Entite(f_Numero(p_strType, "ENT"), w_blnSupprimer);
                else if (p_strType.StartsWith("DREF"))
                    f_Donnee_Reference(f_Numero(p_strType, "DREF"), w_blnSupprimer);
                else if (p_strType.StartsWith("TASK-IP"))
                    f_Information_Process(f_Numero(p_strType, "TASK-IP"), w_blnSupprimer);
                else if (p_strType.StartsWith("TASK"))
                    f_Tache(w_blnSupprimer);
                else if (p_strType.StartsWith("LINK"))
                    f_Lien(w_blnSupprimer);
                else if (p_strType.StartsWith("TEC"))
                    f_Avertissement(p_strType + " : les valeurs techniques ne sont pas importées, ligne ignorée.");
                else
                    f_Erreur("Le type d'enregistrement « " + F(0) + " » est inconnu.");
            }

            #region Tâches

            private void f_Tache(bool p_blnSupprimer)
            {
                // The external identifier in field 3 is the only key that links a record to an
                // existing task.
                string w_strId = F(3);
                if (w_strId.Length == 0)
                {
                    f_Erreur("TASK : l'identifiant externe (ID Ext) manque.");
                    return;
                }
                dsTache1.TACHERow w_Existante = f_Tache_ERP(w_strId);
                var w_oTache = new claAppGestionTache(_oPlanning.Bag, _oPlanning) { Active_Evenement_Message = false };
                if (p_blnSupprimer)
                {
                    if (w_Existante == null)
                    {
                        f_Avertissement("TASK " + w_strId + " : la tâche n'existe pas, rien à supprimer.");
                        return;
                    }
                    // Deletion loads the task, deletes it and saves it. It records a delete change
                    // and removes the id from the result's task list, so a task created earlier in
                    // the same run is no longer listed as imported.
                    long w_IdSupprime = w_Existante.ID_TACHE;
                    w_oTache.Charger(w_IdSupprime);
                    if (!w_oTache.Supprimer() || !w_oTache.Enregistrer())
                    {
                        f_Erreur("TASK " + w_strId + " : " + w_oTache.Dernier_Message);
                        return;
                    }
                    _oPlanning.ColModifTache.Add(new claModifTache(w_IdSupprime) { Action = eTypeActionModification.Supprimer });
                    _Resultat.Taches.Remove(w_IdSupprime);
                    _Resultat.Suppressions++;
                    f_Info("Suppression de la tâche #" + w_IdSupprime + " (" + w_strId + ").");
                    return;
                }

                // A new task gets its external identifier right after Ajouter, so a later record
                // in the same run finds it through f_Tache_ERP.
                bool w_blnNouvelle = w_Existante == null;
                if (w_blnNouvelle)
                {
                    w_oTache.Ajouter(string.Empty);
                    w_oTache.Enregistrement.ID_TACHE_ERP = w_strId;
                }
                else
                    w_oTache.Charger(w_Existante.ID_TACHE);
                dsTache1.TACHERow w_Row = w_oTache.Enregistrement;

                // On an existing task, an empty resource field keeps the current resource; a new
                // task cannot be created without one. The resource group is always copied from the
                // resource, never from the file.
                string w_strRessource = F(5);
                if (w_strRessource.Length > 0)
                {
                    dsRessource0.RESSOURCERow w_Ressource = _oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE(w_strRessource);
                    if (w_Ressource == null)
                    {
                        w_oTache.Annuler();
                        f_Erreur("TASK " + w_strId + " : la ressource « " + w_strRessource + " » n'existe pas, la tâche n'est pas importée.");
                        return;
                    }
                    w_Row.COD_RESSOURCE = w_Ressource.COD_RESSOURCE;
                    w_Row.COD_GROUPE_RESSOURCE = w_Ressource.COD_GROUPE_RESSOURCE;
                }
                else if (w_blnNouvelle)
                {
                    f_Erreur("TASK " + w_strId + " : la ressource (ID Ressource) manque, la tâche n'est pas importée.");
                    return;
                }
                string w_strOperation = F(6);
                if (w_strOperation.Length > 0)
                {
                    if (_oPlanning.dsActivite.ACTIVITE.FindByCOD_ACTIVITE(w_strOperation) == null)
                    {
                        w_oTache.Annuler();
                        f_Erreur("TASK " + w_strId + " : l'opération « " + w_strOperation + " » n'existe pas, la tâche n'est pas importée.");
                        return;
                    }
                    w_Row.COD_ACTIVITE = w_strOperation;
                }

                // Field numbers follow the import file layout. Each helper writes only when its
                // field is non-empty and valid, so empty or invalid fields leave the stored value
                // unchanged.
                f_Texte(w_Row, "LIB_TACHE", 4);
                f_Nombre(w_Row, "QTE_PREVUE", 9, "Qte prevue");
                f_Nombre(w_Row, "NB_UO_PRODUIRE_PAR_UO_OPERATOIRE", 11, "uapr");
                f_Nombre(w_Row, "NB_UO_CADENCE_PAR_UO_OPERATOIRE", 12, "ucad");
                f_Nombre(w_Row, "QTE_REALISEE", 13, "Qte realisee");
                f_Nombre(w_Row, "QTE_NON_CONFORME", 14, "Qte rebut");
                f_Nombre(w_Row, "DEGRE_AVANCEMENT", 15, "%Av");
                // The imposed flag is set only when a setup duration was actually written; an
                // empty field leaves the flag as it was and never clears it.
                if (f_Nombre(w_Row, "DUREE_REGLAGE_PREVUE", 17, "Duree reglage prevu"))
                    w_Row.FLAG_DUREE_REGLAGE_PREVUE_IMPOSEE = true;
                f_Nombre(w_Row, "DUREE_REGLAGE_REALISEE", 18, "Duree reglage realise");
                f_Nombre(w_Row, "DUREE_ARRETS_REGLAGE_REALISEE", 19, "Duree arrets REG REA");
                f_Booleen(w_Row, "FLAG_REGLAGE_REALISE_TERMINE", 20, "Reglage termine");
                if (f_Nombre(w_Row, "DUREE_PASSAGE_PREVUE", 21, "Duree passage prevu"))
                    w_Row.FLAG_IMPOSE_DUREE_PASSAGE_PREVUE = true;
                f_Nombre(w_Row, "DUREE_PASSAGE_REALISEE", 22, "Duree passage realise");
                f_Nombre(w_Row, "DUREE_ARRETS_REALISEE", 23, "Duree arrets realises");
                f_Date(w_Row, "DATE_DEBUT_PLUS_TOT_SAISIE", 24, "Debut + tot");
                f_Date(w_Row, "DATE_FIN_PLUS_TARD_SAISIE", 25, "Fin + tard");
                f_Texte(w_Row, "LIB_ALERTE_MANUELLE", 26);
                f_Date(w_Row, "DATE_DEBUT_TACHE_DECLAREE", 27, "Date deb realisee");
                f_Date(w_Row, "DATE_FIN_TACHE_DECLAREE", 28, "Date fin realisee");
                // Started and finished are set through the task manager's properties, not written
                // into the row.
                bool? w_blnCommencee = f_Lire_Booleen(29, "tache commencee");
                if (w_blnCommencee.HasValue)
                    w_oTache.Commencer = w_blnCommencee.Value;
                bool? w_blnTerminee = f_Lire_Booleen(30, "tache terminee");
                if (w_blnTerminee.HasValue)
                    w_oTache.Terminer = w_blnTerminee.Value;
                // Linked entities come from fields 32 to 41, zones from fields 42 to 51, and
                // technical elements 1 to 10 from fields 52 to 61. f_Elements_Techniques reads
                // those same fields again for its own table.
                for (int n = 1; n <= 10; n++)
                {
                    f_Texte(w_Row, "COD_ENTITE_" + n, 31 + n);
                    f_Texte(w_Row, "DONNEE_PARAM_" + n, 41 + n);
                    f_Texte(w_Row, "COD_ELEMENT_TECHNIQUE_" + n, 51 + n);
                }

                // Le début place la tâche sur sa ressource, sa fin suivant ses durées et le calendrier,
                // à moins que le fichier ne la donne ; une nouvelle tâche sans début attend d'être planifiée.
                DateTime? w_dteDebut = f_Lire_Date(7, "Debut");
                DateTime? w_dteFin = f_Lire_Date(8, "Fin");
                if (w_dteDebut.HasValue)
                {
                    // Planifier and the start date come before the end date, so a valid end date
                    // from the file replaces the computed one. An end date earlier than the start
                    // is ignored without any warning.
                    w_oTache.Planifier();
                    w_oTache.Assigne_Date_Debut_Tache(w_dteDebut.Value, true);
                    if (w_dteFin.HasValue && w_dteFin.Value >= w_dteDebut.Value)
                        w_Row.DATE_FIN_TACHE = w_dteFin.Value;
                }
                else if (w_blnNouvelle)
                {
                    // A new task without a start date keeps its default start and is marked as not
                    // scheduled; an existing task without a start date keeps its schedule.
                    w_oTache.Assigne_Date_Debut_Tache(w_Row.DATE_DEBUT_TACHE, true);
                    w_oTache.Non_Planifier();
                }

                int w_intChamp = -1;
                if (!w_oTache.Valider(ref w_intChamp) || !w_oTache.Enregistrer())
                {
                    // The message is read before Annuler is called, so the journal shows the
                    // validation or save message.
                    string w_strMessage = w_oTache.Dernier_Message;
                    w_oTache.Annuler();
                    f_Erreur("TASK " + w_strId + " : " + w_strMessage);
                    return;
                }
                // The child rows below are keyed on the identifier read after saving; they are
                // written straight into the dataset tables and not through Enregistrer.
                long w_IdTache = w_oTache.Identifiant;
                f_Elements_Techniques(w_IdTache);
                f_Marqueurs(w_IdTache, w_strId);
                w_oTache.Calcul_Alertes(true);

                var w_Modif = new claModifTache(w_IdTache) { Action = w_blnNouvelle ? eTypeActionModification.Ajout : eTypeActionModification.Modification };
                w_Modif.ModifierTout();
                _oPlanning.ColModifTache.Add(w_Modif);
                // The indexer replaces the earlier entry, so a task touched by several records
                // appears once, with its latest start date.
                _Resultat.Taches[w_IdTache] = w_Row.DATE_DEBUT_TACHE;
                if (w_blnNouvelle)
                {
                    _Resultat.Creations++;
                    f_Info("Création de la tâche #" + w_IdTache + " (" + w_strId + ").");
                }
                else
                {
                    _Resultat.Mises_A_Jour++;
                    f_Info("Mise à jour de la tâche #" + w_IdTache + " (" + w_strId + ").");
                }
            }

            private dsTache1.TACHERow f_Tache_ERP(string p_strId)
            {
                // Rows marked as deleted are skipped, and the comparison is ordinal, so "A12" and
                // "a12" are different tasks. If several rows share an identifier, the first one
                // found is used.
                return _oPlanning.dsTache.TACHE.Rows.Cast<dsTache1.TACHERow>()
                    .FirstOrDefault(r => r.RowState != DataRowState.Deleted && string.Equals(r.ID_TACHE_ERP, p_strId, StringComparison.Ordinal));
            }

            // Les éléments techniques 1 à 20 de la tâche (TACHE_ELEMENT_TECHNIQUE).
            private void f_Elements_Techniques(long p_IdTache)
            {
                dsTache1.TACHE_ELEMENT_TECHNIQUEDataTable w_Table = _oPlanning.dsTache.TACHE_ELEMENT_TECHNIQUE;
                // Elements 1 to 20 come from fields 52 to 71, element n from field 51 + n. An
                // empty field leaves the existing element as it is, and a non-empty one creates or
                // overwrites the row keyed on the task and n.
                for (int n = 1; n <= 20; n++)
                {
                    string w_strCode = F(51 + n);
                    if (w_strCode.Length == 0)
                        continue;
                    var w_Row = (dsTache1.TACHE_ELEMENT_TECHNIQUERow)w_Table.Rows.Find(new object[] { p_IdTache, (short)n });
                    if (w_Row == null)
                    {
                        w_Row = w_Table.InitNewRow(n, p_IdTache);
                        w_Row.COD_ELEMENT_TECHNIQUE = w_strCode;
                        w_Table.AddTACHE_ELEMENT_TECHNIQUERow(w_Row);
                    }
                    else
                        w_Row.COD_ELEMENT_TECHNIQUE = w_strCode;
                }
            }

            // Les marqueurs 1 à 10 : état, réception prévue, réception effective, zones 1 à 10.
            private void f_Marqueurs(long p_IdTache, string p_strId)
            {
                dsTache1.TACHE_MARQUEURDataTable w_Table = _oPlanning.dsTache.TACHE_MARQUEUR;
                for (short m = 1; m <= IMPORT_NB_MARQUEURS; m++)
                {
                    // Example: marker 2 starts at field 72 + 13 = 85, with its state in 85, its
                    // receptions in 86 and 87, and its zones in 88 to 97.
                    int w_intCol = IMPORT_COL_MARQUEURS + (m - 1) * IMPORT_NB_COL_MARQUEUR;
                    // A marker whose 13 fields are all empty is skipped, so no row is created for
                    // it.
                    if (Enumerable.Range(w_intCol, IMPORT_NB_COL_MARQUEUR).All(c => F(c).Length == 0))
                        continue;
                    if (_oPlanning.dsConfigMarqueur.CONFIG_MARQUEUR.FindByNUM_MARQUEUR(m) == null)
                    {
                        f_Avertissement("TASK " + p_strId + " : le marqueur " + m + " n'est pas configuré dans le planning, ses valeurs sont ignorées.");
                        continue;
                    }
                    dsTache1.TACHE_MARQUEURRow w_Row = w_Table.FindByID_TACHENUM_MARQUEUR(p_IdTache, m);
                    bool w_blnNouveau = w_Row == null;
                    if (w_blnNouveau)
                    {
                        w_Row = (dsTache1.TACHE_MARQUEURRow)w_Table.NewRow();
                        w_Row.ID_TACHE = p_IdTache;
                        w_Row.NUM_MARQUEUR = m;
                    }
                    // A numeric state sets NUM_ETAT, and the marker is active when the state is
                    // not 0; a non-numeric state only raises a warning, and the rest of the block
                    // is still applied.
                    if (F(w_intCol).Length > 0 && short.TryParse(F(w_intCol), out short w_Etat))
                    {
                        w_Row.NUM_ETAT = w_Etat;
                        w_Row.FLAG_ACTIF = w_Etat != 0;
                    }
                    else if (F(w_intCol).Length > 0)
                        f_Avertissement("TASK " + p_strId + " : l'état « " + F(w_intCol) + " » du marqueur " + m + " n'est pas un nombre, il est ignoré.");
                    f_Date(w_Row, "DATE_RECEPTION_PREVUE", w_intCol + 1, "Reception prevue");
                    f_Date(w_Row, "DATE_RECEPTION_EFFECTIVE", w_intCol + 2, "Reception effective");
                    for (int z = 1; z <= 10; z++)
                        f_Texte(w_Row, "DONNEE_PARAM_" + z, w_intCol + 2 + z);
                    // A new row is added to the table only after its key and values are set.
                    if (w_blnNouveau)
                        w_Table.AddTACHE_MARQUEURRow(w_Row);
                }
            }

            private void f_Information_Process(int p_intNumero, bool p_blnSupprimer)
            {
                // The task is found by its external identifier, and the process-information number
                // comes from the record type, with TASK-IP alone meaning 1. Zones 1 to 10 are read
                // from fields 4 to 13.
                string w_strId = F(3);
                dsTache1.TACHERow w_Tache = f_Tache_ERP(w_strId);
                if (w_Tache == null)
                {
                    f_Erreur("TASK-IP " + w_strId + " : la tâche n'existe pas.");
                    return;
                }
                dsTache1.TACHE_INFO_PROCESSDataTable w_Table = _oPlanning.dsTache.TACHE_INFO_PROCESS;
                dsTache1.TACHE_INFO_PROCESSRow w_Row = w_Table.FindByID_TACHENUM_INFO_PROCESS(w_Tache.ID_TACHE, (short)p_intNumero);
                if (p_blnSupprimer)
                {
                    if (w_Row == null)
                    {
                        f_Avertissement("TASK-IP " + w_strId + " : la tâche n'a pas d'information process " + p_intNumero + ", rien à supprimer.");
                        return;
                    }
                    w_Row.Delete();
                    _Resultat.Suppressions++;
                }
                else
                {
                    bool w_blnNouvelle = w_Row == null;
                    if (w_blnNouvelle)
                    {
                        w_Row = (dsTache1.TACHE_INFO_PROCESSRow)w_Table.NewRow();
                        w_Row.ID_TACHE = w_Tache.ID_TACHE;
                        w_Row.NUM_INFO_PROCESS = (short)p_intNumero;
                    }
                    for (int z = 1; z <= 10; z++)
                        f_Texte(w_Row, "DONNEE_PARAM_" + z, 3 + z);
                    if (w_blnNouvelle)
                        w_Table.Rows.Add(w_Row);
                    // Counted as an update whether the row was inserted or changed; on delete the
                    // task is not added to the result's task list.
                    _Resultat.Mises_A_Jour++;
                    _Resultat.Taches[w_Tache.ID_TACHE] = w_Tache.DATE_DEBUT_TACHE;
                }
                // A line-level change on the task is recorded for both deletion and update.
                _oPlanning.ColModifTache.Add(new claModifTache(w_Tache.ID_TACHE) { Action = eTypeActionModification.Modification, ModifLignes = true });
                f_Info("Information process " + p_intNumero + " de la tâche #" + w_Tache.ID_TACHE + (p_blnSupprimer ? " supprimée." : " mise à jour."));
            }

            #endregion

            #region Entités, données de référence, liens

            private void f_Entite(int p_intNumero, bool p_blnSupprimer)
            {
                string w_strCode = F(3);
                var w_oEntite = new claAppGestionEntite(_oPlanning.Bag, _oPlanning) { Active_Evenement_Message = false };
                // Charger is not called for an empty code, and f_Code_Element then rejects the
                // record.
                bool w_blnExiste = w_strCode.Length > 0 && w_oEntite.Charger(p_intNumero, w_strCode);
                if (!f_Code_Element("ENT" + p_intNumero, w_strCode, w_blnExiste, p_blnSupprimer, w_oEntite))
                    return;
                if (!w_blnExiste)
                    w_oEntite.Ajouter(p_intNumero, w_strCode);
                dsEntite0.ENTITERow w_Row = w_oEntite.Enregistrement;
                // Entity layout: label in field 4, zones in fields 5 to 14, colour in field 15,
                // linked entities 1 to 9 in fields 16 to 24.
                f_Texte(w_Row, "LIB_ENTITE", 4);
                for (int z = 1; z <= 10; z++)
                    f_Texte(w_Row, "DONNEE_PARAM_" + z, 4 + z);
                f_Couleur(w_Row, "COULEUR", 15);
                for (int e = 1; e <= 9; e++)
                    f_Texte(w_Row, "COD_ENTITE_LIEE_" + e, 15 + e);
                f_Enregistrer("ENT" + p_intNumero, w_strCode, w_blnExiste, w_oEntite);
            }

            private void f_Donnee_Reference(int p_intNumero, bool p_blnSupprimer)
            {
                string w_strCode = F(3);
                var w_oDonnee = new claAppGestionDonneeReference(_oPlanning.Bag, _oPlanning) { Active_Evenement_Message = false };
                bool w_blnExiste = w_strCode.Length > 0 && w_oDonnee.Charger(p_intNumero, w_strCode);
                if (!f_Code_Element("DREF" + p_intNumero, w_strCode, w_blnExiste, p_blnSupprimer, w_oDonnee))
                    return;
                if (!w_blnExiste)
                    w_oDonnee.Ajouter(p_intNumero, w_strCode);
                // Reference-data layout: label in field 4, colour in field 5.
                f_Texte(w_oDonnee.Enregistrement, "LIB_DONNEE_REF", 4);
                f_Couleur(w_oDonnee.Enregistrement, "COULEUR", 5);
                f_Enregistrer("DREF" + p_intNumero, w_strCode, w_blnExiste, w_oDonnee);
            }

            // Contrôle le code d'une entité ou d'une donnée de référence et fait sa suppression ; vrai quand il reste à l'écrire.
            private bool f_Code_Element(string p_strType, string p_strCode, bool p_blnExiste, bool p_blnSupprimer, claAppGestionRoot p_oGestion)
            {
                if (p_strCode.Length == 0)
                    return f_Erreur(p_strType + " : le code (ID) manque.");
                // Returns true only for a create-or-update with a code. Every deletion path
                // returns false, so the caller stops whether the deletion succeeded, failed or had
                // nothing to delete.
                if (!p_blnSupprimer)
                    return true;
                if (!p_blnExiste)
                    f_Avertissement(p_strType + " " + p_strCode + " : n'existe pas, rien à supprimer.");
                else if (p_oGestion.Supprimer())
                {
                    _Resultat.Suppressions++;
                    f_Info(p_strType + " " + p_strCode + " : suppression.");
                }
                else
                    f_Erreur(p_strType + " " + p_strCode + " : " + p_oGestion.Dernier_Message);
                return false;
            }

            private void f_Enregistrer(string p_strType, string p_strCode, bool p_blnExiste, claAppGestionRoot p_oGestion)
            {
                int w_intChamp = -1;
                // Creation or update is counted only after validation and saving succeed; on
                // failure the edit is cancelled and the saved message is logged.
                if (!p_oGestion.Valider(ref w_intChamp) || !p_oGestion.Enregistrer())
                {
                    string w_strMessage = p_oGestion.Dernier_Message;
                    p_oGestion.Annuler();
                    f_Erreur(p_strType + " " + p_strCode + " : " + w_strMessage);
                    return;
                }
                if (p_blnExiste)
                    _Resultat.Mises_A_Jour++;
                else
                    _Resultat.Creations++;
                f_Info(p_strType + " " + p_strCode + (p_blnExiste ? " : mise à jour." : " : création."));
            }

            private void f_Lien(bool p_blnSupprimer)
            {
                // The source task is in field 3 and the destination task in field 4; when both are
                // missing, the error names the source.
                dsTache1.TACHERow w_Source = f_Tache_ERP(F(3)), w_Destination = f_Tache_ERP(F(4));
                string w_strLien = "LINK " + F(3) + " -> " + F(4);
                if (w_Source == null || w_Destination == null)
                {
                    f_Erreur(w_strLien + " : la tâche « " + (w_Source == null ? F(3) : F(4)) + " » n'existe pas.");
                    return;
                }
                claAppGestionLien w_oLien = null;
                // Factory fills w_oLien whether or not the link exists, and its return value says
                // whether it exists; every link handled here has type 1.
                bool w_blnExiste = claAppGestionLien.Factory(_oPlanning, w_Source.ID_TACHE, w_Destination.ID_TACHE, 1, ref w_oLien);
                w_oLien.Active_Evenement_Message = false;
                if (p_blnSupprimer)
                {
                    if (!w_blnExiste)
                    {
                        f_Avertissement(w_strLien + " : le lien n'existe pas, rien à supprimer.");
                        return;
                    }
                    w_oLien.Supprimer();
                    _oPlanning.ColModifLiens.Add(new claModifLien(w_Source.ID_TACHE, w_Destination.ID_TACHE, 1, eTypeActionModification.Supprimer));
                    _Resultat.Suppressions++;
                    f_Info(w_strLien + " : suppression.");
                    return;
                }
                if (!w_blnExiste)
                    w_oLien.Ajouter(w_Source.ID_TACHE, w_Destination.ID_TACHE, 1);
                // The duration in field 5 must be an integer. When it is empty, an existing link
                // is still validated, saved and counted as an update.
                int? w_intDuree = f_Lire_Entier(5, "Duree");
                if (w_intDuree.HasValue)
                    w_oLien.Duree = w_intDuree.Value;
                int w_intChamp = -1;
                if (!w_oLien.Valider(ref w_intChamp) || !w_oLien.Enregistrer())
                {
                    f_Erreur(w_strLien + " : " + w_oLien.Dernier_Message);
                    return;
                }
                _oPlanning.ColModifLiens.Add(new claModifLien(w_Source.ID_TACHE, w_Destination.ID_TACHE, 1, w_blnExiste ? eTypeActionModification.Modification : eTypeActionModification.Ajout));
                if (w_blnExiste)
                    _Resultat.Mises_A_Jour++;
                else
                    _Resultat.Creations++;
                f_Info(w_strLien + (w_blnExiste ? " : mise à jour." : " : création."));
            }

            #endregion

            #region Lecture des champs

            // Le champ p_intIndex de l'enregistrement (0 = son type), sans ses blancs ; vide au-delà de la ligne.
            private string F(int p_intIndex) => p_intIndex < _Champs.Length ? _Champs[p_intIndex].Trim() : string.Empty;

            // Numéro porté par le type (ENT3, DREF2, TASK-IP4) ; 1 sans numéro.
            private static int f_Numero(string p_strType, string p_strPrefixe)
            {
                // "ENT3" gives 3; "ENT", "ENT0" and "ENTX" all give 1.
                return int.TryParse(p_strType.Substring(p_strPrefixe.Length).Trim(), out int w_intNumero) && w_intNumero > 0 ? w_intNumero : 1;
            }

            private void f_Texte(DataRow p_Row, string p_strColonne, int p_intIndex)
            {
                if (F(p_intIndex).Length > 0)
                    p_Row[p_strColonne] = F(p_intIndex);
            }

            private bool f_Nombre(DataRow p_Row, string p_strColonne, int p_intIndex, string p_strTitre)
            {
                string w_strValeur = F(p_intIndex);
                if (w_strValeur.Length == 0)
                    return false;
                // A comma is read as a decimal point: "1,5" gives 1.5, while "1.234,5" becomes
                // "1.234.5" and is ignored with a warning. Returns true only when the value was
                // written.
                if (!double.TryParse(w_strValeur.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double w_dblValeur))
                {
                    f_Avertissement(p_strTitre + " : « " + w_strValeur + " » n'est pas un nombre, la valeur est ignorée.");
                    return false;
                }
                p_Row[p_strColonne] = w_dblValeur;
                return true;
            }

            private int? f_Lire_Entier(int p_intIndex, string p_strTitre)
            {
                string w_strValeur = F(p_intIndex);
                if (w_strValeur.Length == 0)
                    return null;
                // Only plain integers are accepted: "12" is read, while "1,5" and "12.0" are
                // ignored with a warning.
                if (int.TryParse(w_strValeur, NumberStyles.Integer, CultureInfo.InvariantCulture, out int w_intValeur))
                    return w_intValeur;
                f_Avertissement(p_strTitre + " : « " + w_strValeur + " » n'est pas un nombre entier, la valeur est ignorée.");
                return null;
            }

            private void f_Couleur(DataRow p_Row, string p_strColonne, int p_intIndex)
            {
                int? w_intCouleur = f_Lire_Entier(p_intIndex, "Couleur");
                if (w_intCouleur.HasValue)
                    p_Row[p_strColonne] = w_intCouleur.Value;
            }

            private static readonly CultureInfo[] _Cultures = { CultureInfo.GetCultureInfo("fr-FR"), CultureInfo.InvariantCulture };

            private DateTime? f_Lire_Date(int p_intIndex, string p_strTitre)
            {
                string w_strValeur = F(p_intIndex);
                if (w_strValeur.Length == 0)
                    return null;
                // fr-FR is tried first, so a slash-separated date is read day first; the invariant
                // culture is tried only when the French reading fails.
                foreach (CultureInfo w_Culture in _Cultures)
                    if (DateTime.TryParse(w_strValeur, w_Culture, DateTimeStyles.AllowWhiteSpaces, out DateTime w_dteValeur))
                        return w_dteValeur;
                f_Avertissement(p_strTitre + " : « " + w_strValeur + " » n'est pas une date, la valeur est ignorée.");
                return null;
            }

            private void f_Date(DataRow p_Row, string p_strColonne, int p_intIndex, string p_strTitre)
            {
                DateTime? w_dteValeur = f_Lire_Date(p_intIndex, p_strTitre);
                if (w_dteValeur.HasValue)
                    p_Row[p_strColonne] = w_dteValeur.Value;
            }

            // Oui : 1, O, Y, OUI, YES, VRAI, TRUE ; non : 0, N, NON, NO, FAUX, FALSE.
            private bool? f_Lire_Booleen(int p_intIndex, string p_strTitre)
            {
                // Matching ignores case because the value is upper-cased first; the warning shows
                // the field as the file wrote it.
                string w_strValeur = F(p_intIndex).ToUpperInvariant();
                if (w_strValeur.Length == 0)
                    return null;
                if (new[] { "1", "O", "Y", "OUI", "YES", "VRAI", "TRUE" }.Contains(w_strValeur))
                    return true;
                if (new[] { "0", "N", "NON", "NO", "FAUX", "FALSE" }.Contains(w_strValeur))
                    return false;
                f_Avertissement(p_strTitre + " : « " + F(p_intIndex) + " » n'est ni oui ni non, la valeur est ignorée.");
                return null;
            }

            private void f_Booleen(DataRow p_Row, string p_strColonne, int p_intIndex, string p_strTitre)
            {
                bool? w_blnValeur = f_Lire_Booleen(p_intIndex, p_strTitre);
                if (w_blnValeur.HasValue)
                    p_Row[p_strColonne] = w_blnValeur.Value;
            }

            #endregion
        }
    }
}
