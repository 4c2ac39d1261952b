using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using DirectPlanning.AppLayer;
using DirectPlanning.My.Resources;

namespace DirectPlanning.WinLayer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmGanttXGantt : DirectPlanning.WinLayer.frmMDIRoot
    {
        protected claGanttFormStatus _oFormStatus;
        private claStrDonnee _donneeTri;
        private claStrDonnee _donneeProTri;
        private claStrDonnee _donneeGrp;
        private claStrDonnee _donneePro;
        #region "Properties"
        public claGanttFormStatus FormStatus
        {
            get
            {
                return this._oFormStatus;
            }
        }
        #endregion

        #region "Méthodes privées"

        /// <summary>
        /// Recupère les listes de groupements et projections
        /// du planning et les ajoute aux listes passées en paramètre
        /// Attention, les listes doivent avoir une structure spécifique
        /// </summary>
        /// <param name="p_lstGroupements">Liste de GroupementInfo. Chaque élément doit avoir 3 cases (Code, Libelle, Ordre)</param>
        /// <param name="p_lstProjections">Liste de ProjectionInfo. Chaque élément doit avoir 6 cases (Code, Libelle, Code GroupementInfo associé, Calandrier, Ordre, CodeId)</param>
        /// <returns>Si False, affichage par Tache/Ordre non accepté</returns>
        /// <remarks>Pas de rafraichissement du rapport associé</remarks>

        private bool f_getListesProjections(ref List<object[]> p_lstGroupements, ref List<object[]> p_lstProjections)
        {
            if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("Début de génération de la liste des projections");

            // These four fields are also read by the per-task lookups below. Building the lists
            // refreshes them for the active display.
            _donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
            _donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
            _donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            _donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);

            // Both sort keys must refer to resources. If they don't, the method returns false and
            // leaves both lists untouched.
            if (!_donneeTri.Key.Contains("GROUPE_RESSOURCE") || !_donneeProTri.Key.Contains("RESSOURCE"))
            {
                // Pas de tri par ressource/section, le mode ressource n'a pas de sens
                if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("Pas de projection par Section/Ressource");
                return false;
            }

            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] oSectionVisible = FormStatus.AffichageActif.GetSectionsVisible();
            dsModeAffichageRessource0.MODE_AFFICHAGE_RESSOURCERow[] oRessourceVisible = FormStatus.AffichageActif.GetRessourcesVisible();

            List<claAppGestionGroupeRessource> lstSections = claAppGestionGroupeRessource.GetListe(ref _oBag, ref _oPlanning, false);
            // Keys are typed as object. Every key in one dictionary must be of the same comparable
            // type, or the sorted insert throws.
            var tri_section =
                new SortedDictionary<object, claAppGestionGroupeRessource>();
            var dicSection = new Dictionary<object, claAppGestionGroupeRessource>();
            Dictionary<object, claAppGestionRessource> dicRessource = new Dictionary<object, claAppGestionRessource>();
            string strGroupementTri = FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI;
            // The comparison is text-based and ignores case. Any other zone sorts sections by
            // their order.
            if (Operators.CompareString(strGroupementTri, "COD_GROUPE_RESSOURCE", true) == 0)
            {
                // Section codes are unique. Labels and orders are paired with the section code
                // below, so equal values stay distinct keys.
                foreach (var oSection in lstSections)
                    tri_section.Add(oSection.Code_Groupe_Ressource, oSection);
            }
            else if (Operators.CompareString(strGroupementTri, "LIB_GROUPE_RESSOURCE", true) == 0)
            {
                foreach (var oSection in lstSections)
                    tri_section.Add(Tuple.Create(oSection.Libelle, oSection.Code_Groupe_Ressource), oSection);
            }
            else
            {
                // Le reste =============================
                foreach (var oSection in lstSections)
                    tri_section.Add(Tuple.Create(oSection.Ordre, oSection.Code_Groupe_Ressource), oSection);
            }

            if (!FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_GROUPEMENT)
            {
                // Rows are emitted in the enumeration order of this dictionary, which is built
                // from the sorted sequence.
                dicSection = tri_section.OrderByDescending(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
            }
            else
            {

                dicSection = tri_section.OrderBy(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
            }



            int ordreSect = 0;
            int ordreRes = 0;
            foreach (var oSection in dicSection.Values)
            {
                claAppGestionGroupeRessource oSectionRef = oSection;
                if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("------->Traitement de la section : " + oSection.Libelle);
                // Only slots 0 to 2 are filled here. Slot 3 stays null.
                object[] pvntGrp = new object[4];

                // Vérifie si la section doit être exclue de l'affichage
                // Si affichage restreint aux listes sélectionnées (Mode_filtre = 1)
                if (FormStatus.AffichageActif.Type_Restriction == 1)
                {
                    if (!FormStatus.AffichageActif.EstSectionVisible(oSection.Code_Groupe_Ressource, ref oSectionVisible))
                    {
                        if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("-------------> Section exclue de l'affichage");
                        continue;
                    }
                }
                // Données du groupement
                pvntGrp[0] = oSection.Code_Groupe_Ressource;
                pvntGrp[1] = f_getLibelleGroupementByGroupeRessource(ref oSectionRef);
                pvntGrp[2] = f_getOrdreProjectionGroupement(oSection.Code_Groupe_Ressource);
                ordreSect = ordreSect + 1;
                // Ce n'est pas un mode RESSOURCE ONLY donc on ajoute le groupe
                if (FormStatus.AffichageActif.Type_Restriction != 2)
                {
                    p_lstGroupements.Add(pvntGrp);
                    if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("-------------> Ajout de la section " + oSection.Libelle + " aux projections");
                }
                // Ajout des Ressources
                var lstRessources = oSectionRef.GetListeRessource();

                var tri_Ressource = new SortedDictionary<object, claAppGestionRessource>();


                string strProjectionTri = FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI;
                // The comparison ignores case. Any zone other than code or label sorts resources
                // by their order.
                if (Operators.CompareString(strProjectionTri, "COD_RESSOURCE", true) == 0)
                {
                    // Gestion des doublons par code ressource
                    foreach (var oRessource in lstRessources)
                    {
                        // When a resource's key is already in the dictionary, Add throws and the
                        // resource is skipped. The first resource added keeps the row.
                        try
                        {
                            tri_Ressource.Add(oRessource.Code_Ressource, oRessource);
                        }

                        catch (Exception ex)
                        {
                        }
                        // doublon

                    }
                }
                else if (Operators.CompareString(strProjectionTri, "LIB_RESSOURCE", true) == 0)
                {
                    // Gestion des doublons par libéllé
                    foreach (var oRessource in lstRessources)
                    {
                        try
                        {
                            // Labels are prefixed with the section code and paired with the
                            // resource code, so two resources with the same label each keep a row.
                            tri_Ressource.Add(Tuple.Create(pvntGrp[0] + "-" + oRessource.Libelle, oRessource.Code_Ressource), oRessource);
                        }

                        catch (Exception ex)
                        {
                        }
                        // doublon

                    }
                }
                else
                {
                    // Le reste =============================
                    foreach (var oRessource in lstRessources)
                    {
                        try
                        {
                            // The order is paired with the resource code, so resources with the
                            // same order each keep a row.
                            tri_Ressource.Add(Tuple.Create(oRessource.Ordre, oRessource.Code_Ressource), oRessource);
                        }

                        catch (Exception ex)
                        {
                        }
                        // doublon

                    }
                }

                ordreRes = 0;

                if (!FormStatus.AffichageActif.Enregistrement.FLAG_TRI_ASC_PROJECTION)

                {
                    dicRessource = tri_Ressource.OrderByDescending(s => s.Key).ToDictionary(k => k.Key, v => v.Value);
                }

                else
                {

                    dicRessource = tri_Ressource.OrderBy(s => s.Key).ToDictionary(k => k.Key, v => v.Value);

                }



                bool bAddedGroup = false;
                if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("-------------> Parcours des ressources de la section");
                foreach (var oRessource in dicRessource.Values)
                {
                    claAppGestionRessource oRessourceRef = oRessource;
                    if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("-------------------> Traitement de la ressource : " + oRessource.Libelle);
                    object[] pvntPro = new object[7];
                    object[] pvntProAdd = new object[7];

                    // Vérifie si la ressource doit être exclue de l'affichage
                    // Si affichage des ressources uniquement sans les sections (Mode_filtre = 2)
                    if (FormStatus.AffichageActif.Type_Restriction == 2)
                    {
                        if (!FormStatus.AffichageActif.EstRessourceVisible(oRessource.Code_Ressource, ref oRessourceVisible))
                        {
                            if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("-------------------> La ressource ne fait pas parti de l'affichage");
                            continue;
                        }
                        // Si c'est le premier ajout de ressource : on ajoute son groupe d'abord
                        if (!bAddedGroup)
                        {
                            p_lstGroupements.Add(pvntGrp);
                            bAddedGroup = true;
                        }
                    }
                    // Données de la ressource
                    ordreRes = f_getOrdreProjectionProjection(oRessource.Code_Ressource);
                    pvntPro[0] = oRessource.Code_Ressource;
                    pvntPro[1] = f_getLibelleProjectionByRessource(ref oRessourceRef);
                    pvntPro[2] = pvntGrp[0];
                    pvntPro[3] = oRessourceRef.Code_Calendrier;
                    pvntPro[4] = ordreRes;
                    // The row ID is the group code plus the resource code, joined by the standard
                    // separator.
                    pvntPro[5] = f_getCodeIdProjection(Conversions.ToString(pvntGrp[0]), Conversions.ToString(pvntPro[0]));
                    ordreRes = ordreRes + 1;
                    // Ajout ressource à la liste
                    p_lstProjections.Add(pvntPro);
                    if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("-------------------> Ajout de la ressource " + oRessourceRef.Libelle + " aux projections");

                    // Affichage de la 2eme ligne de ressources avec les taches à planifier uniquement
                    if (FormStatus.AffichageExclusionAPlanifier == false)
                    {

                        if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("-------------------> Affichage de la ligne a planifier");

                        // The extra row is added only when this resource has tasks still to
                        // schedule between the start and end of the active horizon.
                        if (claAppGestionRessource.Taches_A_Planifier(ref _oPlanning, oRessourceRef.Code_Ressource, _oFormStatus.AffichageActif.DateDebutHorizon, _oFormStatus.AffichageActif.DateFinHorizon))
                        {

                            if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("-------------------> Ajout de la ligne a planifier de la ressource : " + oRessourceRef.Libelle);

                            // The " [*]" suffix keeps the code and label of the extra row distinct
                            // from the main row of the same resource, for example "R1" and "R1
                            // [*]".
                            pvntProAdd[0] = pvntPro[0] + " [*]";
                            pvntProAdd[1] = pvntPro[1] + " [*]";
                            pvntProAdd[2] = pvntPro[2];
                            // The extra row uses "BaseCalendar" instead of the resource's own
                            // calendar.
                            pvntProAdd[3] = "BaseCalendar";
                            pvntProAdd[4] = ordreRes;
                            // This ID is built like the main row's, from the group code and the
                            // code in slot 0, which already ends with " [*]".
                            pvntProAdd[5] = f_getCodeIdProjection(Conversions.ToString(pvntProAdd[2]), Conversions.ToString(pvntProAdd[0]));
                            // Ajout ressource à la liste
                            p_lstProjections.Add(pvntProAdd);
                        }

                        ordreRes = ordreRes + 1;


                    }
                }
            }


            if (claGlobalInfo.ModeTrace) _oBag.AjouterTrace("Fin de génération de la liste des projections");

            return true;
        }

        /// <summary>
        /// Retourne la clé du groupement lié à la tache passée en paramètre
        /// </summary>
        /// <param name="p_oTache">tache</param>
        /// <remarks></remarks>

        private string f_getCodeGroupementByTache(ref claAppGestionTache p_oTache)
        {
            string strClasse = string.Empty;

            // The per-task lookups can run before the lists are built. In that case the sort and
            // display data are read from the active display here.
            if (_donneeTri == null)
            {
                _donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
                _donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            }

            dsTache1.TACHERow row;
            // GPAO 110214 Spécifique client
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_donneeTri.Element, "ENTITE", true) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_donneeTri.Prefix, "LIB", true) == 0)
            {
                row = p_oTache.Enregistrement;
                strClasse = _oAppDonnee.GetDonnee_ByCleDonnee(ref row, "COD_ENTITE_" + Conversions.ToString(_donneeTri.NumDonnee));
            }

            else
            {
                row = p_oTache.Enregistrement;
                strClasse = _oAppDonnee.GetDonnee_ByCleDonnee(ref row, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT);
            }

            return strClasse;
        }

        /// <summary>
        /// Retourne le libelle du groupement lié à la tache passée en paramètre
        /// </summary>
        /// <param name="p_oTache">tache</param>
        /// <remarks></remarks>

        private string f_getLibelleGroupementByTache(ref claAppGestionTache p_oTache)
        {
            string strClasse = string.Empty;

            if (_donneeTri == null)
            {
                _donneeTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_TRI);
                _donneeGrp = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            }

            dsTache1.TACHERow row;

            // GPAO 110214 Spécifique client
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_donneeGrp.Element, "ENTITE", true) == 0 && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_donneeGrp.Prefix, "LIB", true) == 0)
            {
                row = p_oTache.Enregistrement;
                strClasse = _oAppDonnee.GetDonnee_ByCleDonnee(ref row, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);

                if (Strings.Trim(strClasse).Length > 0)
                {
                    row = p_oTache.Enregistrement;
                    strClasse = strClasse + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref row, "COD_ENTITE_" + Conversions.ToString(_donneeGrp.NumDonnee)) + "] ";
                }
            }

            else
            {
                row = p_oTache.Enregistrement;
                strClasse = _oAppDonnee.GetDonnee_ByCleDonnee(ref row, FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE);
            }

            return strClasse;
        }

        /// <summary>
        /// Retourne la clé de la projection liée à la tache passée en paramètre
        /// </summary>
        /// <param name="p_oTache">tache</param>
        /// <remarks></remarks>

        private string f_getCodeProjectionByTache(ref claAppGestionTache p_oTache)
        {
            string strClasse = string.Empty;

            if (_donneeProTri == null)
            {
                _donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
                _donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            dsTache1.TACHERow row;




            // When sorting on an entity label, the projection code is read from the entity code
            // column with the same number.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_donneeProTri.Element, "ENTITE", true) == 0 & Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_donneeProTri.Prefix, "LIB", true) == 0)
            {
                row = p_oTache.Enregistrement;
                strClasse = _oAppDonnee.GetDonnee_ByCleDonnee(ref row, "COD_ENTITE_" + Conversions.ToString(_donneeProTri.NumDonnee));
            }
            else
            {
                row = p_oTache.Enregistrement;
                strClasse = _oAppDonnee.GetDonnee_ByCleDonnee(ref row, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION);
            }







            return strClasse;
        }

        /// <summary>
        /// Retourne le libelle de la projection liée à la tache passée en paramètre
        /// </summary>
        /// <param name="p_oTache">tache</param>
        /// <remarks></remarks>

        private string f_getLibelleProjectionByTache(ref claAppGestionTache p_oTache)
        {
            string strClasse = string.Empty;

            if (_donneeProTri == null)
            {
                _donneeProTri = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_TRI);
                _donneePro = new claStrDonnee(FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
            }

            dsTache1.TACHERow row;

            // Same rule as for groups: a non-blank entity label is followed by its code in
            // brackets and a trailing space.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_donneePro.Element, "ENTITE", true) == 0 && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(_donneePro.Prefix, "LIB", true) == 0)
            {
                row = p_oTache.Enregistrement;
                strClasse = _oAppDonnee.GetDonnee_ByCleDonnee(ref row, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);
                if (Strings.Trim(strClasse).Length > 0)
                {
                    row = p_oTache.Enregistrement;
                    strClasse = strClasse + " [" + _oAppDonnee.GetDonnee_ByCleDonnee(ref row, "COD_ENTITE_" + Conversions.ToString(_donneePro.NumDonnee)) + "] ";
                }
            }
            else
            {
                row = p_oTache.Enregistrement;
                strClasse = _oAppDonnee.GetDonnee_ByCleDonnee(ref row, FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE);

            }

            return strClasse;
        }

        /// <summary>
        /// Retourne le code de l'ID. Sert à identifier la liaison TACHE ->(GROUPEMENT/PROJECTION)
        /// </summary>
        /// <param name="p_strCodeGroupement">CoodeGroupement (Section ou Groupe de taches)</param>
        /// <param name="p_strCodeProjection">CodeProjection (Ressource ou Tache)</param>

        private string f_getCodeIdProjection(string p_strCodeGroupement, string p_strCodeProjection)
        {
            // A blank code becomes "#", so an ID always has text on both sides of the separator.
            // Codes "S01" and "" give "S01/-\#".
            if (string.IsNullOrWhiteSpace(p_strCodeGroupement)) p_strCodeGroupement = "#";
            if (string.IsNullOrWhiteSpace(p_strCodeProjection)) p_strCodeProjection = "#";
            return p_strCodeGroupement + "/-\\" + p_strCodeProjection;
        }

        /// <summary>
        /// Retourne le code de la projection associée au code ID de la tache passée en paramètre
        /// </summary>
        private string f_getCodeProjectionbyProjectionID(string p_strCodeId)
        {
            // The separator must be present. For "S01/-\R1" it is found at index 3 and the first 6
            // characters are removed, leaving "R1". When the separator is absent, IndexOf returns
            // -1 and only the first two characters are removed. When the separator appears more
            // than once, the split happens at the first occurrence.
            int i = p_strCodeId.IndexOf("/-\\");
            p_strCodeId = p_strCodeId.Remove(0, i + 3);

            return p_strCodeId;
        }

        /// <summary>
        /// Retourne le libelle du groupement lié au groupe de ressource passé en paramètre
        /// </summary>
        /// <param name="p_oGroupeRessource">Groupe de ressources</param>

        private string f_getLibelleGroupementByGroupeRessource(ref claAppGestionGroupeRessource p_oGroupeRessource)
        {
            string strZoneAffichage = FormStatus.AffichageActif.Enregistrement.ZONE_GROUPEMENT_AFFICHAGE;
            if (Operators.CompareString(strZoneAffichage, "ORDRE_GROUPE_RESSOURCE", true) == 0)
            {
                // The order is padded to six digits so text sorting matches numeric order. 42
                // gives "000042".
                return Conversions.ToString(Strings.Format(p_oGroupeRessource.Ordre, "000000"));
            }
            else if (Operators.CompareString(strZoneAffichage, "COD_GROUPE_RESSOURCE", true) == 0)
            {
                return p_oGroupeRessource.Code_Groupe_Ressource;
            }
            else if (Operators.CompareString(strZoneAffichage, "LIB_GROUPE_RESSOURCE", true) == 0)
            {
                return p_oGroupeRessource.Libelle;
            }
            else
            {
                // A display zone not listed here gives an empty label.
                return string.Empty;
            }
        }

        /// <summary>
        /// Retourne le libelle de la projection liée à la ressource passée en paramètre
        /// </summary>
        /// <param name="p_oRessource">Ressource</param>

        private string f_getLibelleProjectionByRessource(ref claAppGestionRessource p_oRessource)
        {
            string strZoneAffichage = FormStatus.AffichageActif.Enregistrement.ZONE_PROJECTION_AFFICHAGE;
            if (Operators.CompareString(strZoneAffichage, "ORDRE_RESSOURCE", true) == 0)
            {
                // The order is padded to six digits, so 7 gives "000007".
                return Conversions.ToString(Strings.Format(p_oRessource.Ordre, "000000"));
            }
            else if (Operators.CompareString(strZoneAffichage, "COD_RESSOURCE", true) == 0)
            {
                return p_oRessource.Code_Ressource;
            }
            else if (Operators.CompareString(strZoneAffichage, "LIB_RESSOURCE", true) == 0)
            {
                return p_oRessource.Libelle;
            }
            else
            {
                // A display zone not listed here gives an empty label.
                return string.Empty;
            }
        }

        #endregion
    }
}
