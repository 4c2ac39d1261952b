using System;
using System.Linq;
using System.Reflection;

namespace DirectPlanning
{
    /// <summary>
    /// Lecture des attributs posés sur les membres d'une énumération (clés des critères rapides,
    /// types d'export...). Un membre sans l'attribut demandé donne la valeur par défaut de la méthode.
    /// </summary>
    public static partial class claEnumAcces
    {
        /// <summary>Valeur « sans couleur » des critères.</summary>
        public const int COULEUR_AUCUNE = -99999999;

        private static T Attribut<T>(Enum p_Enum) where T : Attribute
        {
            FieldInfo champ = p_Enum.GetType().GetField(p_Enum.ToString());
            return champ == null ? null : champ.GetCustomAttribute<T>();
        }

        /// <summary>Liste tenue à part (1 recherche, 2 gamme, 3 unité d'oeuvre, 4 dernier import, 9 spéciale) ; -1 : recherche dans les données.</summary>
        public static int GetAttribut_Special(Enum p_Enum) => Attribut<SpecialAttribute>(p_Enum)?.Valeur ?? -1;

        /// <summary>Numéro de la donnée (entité, élément technique...) lue sur la tâche ; -1 : la source est lue sans numéro.</summary>
        public static int GetNumeroDataSelect(Enum p_Enum) => Attribut<NumeroDataSelectAttribute>(p_Enum)?.Valeur ?? -1;

        public static eTypesCriteresRapides GetTypesCriteresRapides(Enum p_Enum) => Attribut<TypeCritereAttribute>(p_Enum)?.Valeur ?? eTypesCriteresRapides.AUCUN;

        /// <summary>Le critère s'applique sans tâche sélectionnée (bouton), sinon il lui faut une seule tâche sélectionnée.</summary>
        public static bool GetAttribut_Bouton(Enum p_Enum) => Attribut<BoutonAttribute>(p_Enum) != null;

        /// <summary>Membre de la tâche courante qui donne la valeur cherchée.</summary>
        public static string GetAttribut_Source(Enum p_Enum) => Attribut<SourceAttribute>(p_Enum)?.Valeur ?? string.Empty;

        /// <summary>Filtre des tâches : %1 valeur source, %2 début de la tâche courante, %3 son indicateur à planifier.</summary>
        public static string GetAttribut_Recherche(Enum p_Enum) => Attribut<RechercheAttribute>(p_Enum)?.Valeur ?? string.Empty;

        public static bool GetAttribut_ElementTechniqueExiste(Enum p_Enum) => Attribut<ElementTechniqueExisteAttribute>(p_Enum) != null;

        public static int GetAttribut_Categorie(Enum p_Enum) => Attribut<CategorieAttribute>(p_Enum)?.Valeur ?? 0;

        public static int GetAttribut_CouleurPermanente(Enum p_Enum) => Attribut<CouleurPermanenteAttribute>(p_Enum)?.Valeur ?? COULEUR_AUCUNE;

        /// <summary>Classe de gestion (claAppGestionRoot) qui charge la configuration du critère.</summary>
        public static Type GetGestionConfig(Enum p_Enum) => Attribut<GestionConfigAttribute>(p_Enum)?.Valeur;

        /// <summary>Libellé français du membre (texte par défaut de sa localisation) ; à défaut, le nom du membre.</summary>
        public static string GetDescription(Enum p_Enum) => Attribut<DescriptionAttribute>(p_Enum)?.Valeur ?? p_Enum.ToString();

        /// <summary>Code du texte du membre dans son jeu de ressources (ClaLocalisation.GetText) ; vide : le libellé par défaut s'applique.</summary>
        public static string GetCodeLocalisation(Enum p_Enum) => Attribut<CodeLocalisationAttribute>(p_Enum)?.Valeur ?? string.Empty;

        /// <summary>Numéro du jeu de ressources qui tient le texte du membre, sinon p_strDefaut (celui de l'appelant).</summary>
        public static string GetSourceLocalisation(Enum p_Enum, string p_strDefaut) => Attribut<SourceLocalisationAttribute>(p_Enum)?.Valeur.ToString() ?? p_strDefaut;

        /// <summary>Nom de l'image du membre dans les ressources d'images ; vide : pas d'image.</summary>
        public static string GetImageCritere(Enum p_Enum) => Attribut<ImageCritereAttribute>(p_Enum)?.Valeur ?? string.Empty;

        /// <summary>Le membre a une entrée dans les menus (menus d'export...).</summary>
        public static bool GetAttribut_Visible(Enum p_Enum) => Attribut<VisibleAttribute>(p_Enum) != null;

        /// <summary>Le critère a aussi une entrée dans les menus « étendre la sélection » (ruban et Gantt).</summary>
        public static bool GetAttribut_ListeSelection(Enum p_Enum) => Attribut<ListeSelectionAttribute>(p_Enum) != null;

        /// <summary>
        /// Type de planning le plus simple où le critère s'offre (frmMain le garde quand ce type est supérieur
        /// ou égal à celui du planning) ; sans attribut, le plus simple de tous : le critère s'offre partout.
        /// </summary>
        public static eTypePlanning GetAttribut_TypePlanning(Enum p_Enum) => Attribut<TypePlanningAttribute>(p_Enum)?.Valeur ?? Enum.GetValues(typeof(eTypePlanning)).Cast<eTypePlanning>().Max();

        /// <summary>DataSet et membres où le critère cherche ses valeurs ; faux si le critère n'en déclare pas.</summary>
        public static bool GetAttribut_Data_Select(Enum p_Enum, ref Type p_DataSet, ref string p_Membre, ref string p_TypeDataRefTri, ref string p_MembreId, ref string p_TableMembres, ref string p_MembreParent)
        {
            DataSelectAttribute attribut = Attribut<DataSelectAttribute>(p_Enum);
            if (attribut == null)
            {
                return false;
            }

            p_DataSet = attribut.DataSet;
            p_Membre = attribut.Membre;
            p_TypeDataRefTri = attribut.TypeDataRefTri;
            p_MembreId = attribut.MembreId;
            p_TableMembres = attribut.TableMembres;
            p_MembreParent = attribut.MembreParent;
            return true;
        }

        /// <summary>Couleur lue dans une table d'un DataSet du planning (filtre : %1 valeur, %2 numéro de donnée).</summary>
        public static bool GetAttribut_CouleurDS(Enum p_Enum, ref Type p_DataSet, ref string p_Table, ref string p_Filtre)
        {
            CouleurDSAttribute attribut = Attribut<CouleurDSAttribute>(p_Enum);
            if (attribut == null)
            {
                return false;
            }

            p_DataSet = attribut.DataSet;
            p_Table = attribut.Table;
            p_Filtre = attribut.Filtre;
            return true;
        }

        /// <summary>Couleur lue dans le registre du planning.</summary>
        public static bool GetAttribut_CouleurRegistre(Enum p_Enum, ref object p_Chapitre, ref object p_SousChapitre, ref object p_Cle)
        {
            CouleurRegistreAttribute attribut = Attribut<CouleurRegistreAttribute>(p_Enum);
            if (attribut == null)
            {
                return false;
            }

            p_Chapitre = attribut.Chapitre;
            p_SousChapitre = attribut.SousChapitre;
            p_Cle = attribut.Cle;
            return true;
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class DescriptionAttribute : Attribute
        {
            public DescriptionAttribute(string p_Valeur) { Valeur = p_Valeur; }
            public string Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class CodeLocalisationAttribute : Attribute
        {
            public CodeLocalisationAttribute(string p_Valeur) { Valeur = p_Valeur; }
            public string Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class SourceLocalisationAttribute : Attribute
        {
            public SourceLocalisationAttribute(int p_Valeur) { Valeur = p_Valeur; }
            public int Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class ImageCritereAttribute : Attribute
        {
            public ImageCritereAttribute(string p_Valeur) { Valeur = p_Valeur; }
            public string Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class VisibleAttribute : Attribute
        {
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class ListeSelectionAttribute : Attribute
        {
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class TypePlanningAttribute : Attribute
        {
            public TypePlanningAttribute(eTypePlanning p_Valeur) { Valeur = p_Valeur; }
            public eTypePlanning Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class SpecialAttribute : Attribute
        {
            public SpecialAttribute(int p_Valeur) { Valeur = p_Valeur; }
            public int Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class NumeroDataSelectAttribute : Attribute
        {
            public NumeroDataSelectAttribute(int p_Valeur) { Valeur = p_Valeur; }
            public int Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class TypeCritereAttribute : Attribute
        {
            public TypeCritereAttribute(eTypesCriteresRapides p_Valeur) { Valeur = p_Valeur; }
            public eTypesCriteresRapides Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class BoutonAttribute : Attribute
        {
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class SourceAttribute : Attribute
        {
            public SourceAttribute(string p_Valeur) { Valeur = p_Valeur; }
            public string Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class RechercheAttribute : Attribute
        {
            public RechercheAttribute(string p_Valeur) { Valeur = p_Valeur; }
            public string Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class ElementTechniqueExisteAttribute : Attribute
        {
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class CategorieAttribute : Attribute
        {
            public CategorieAttribute(int p_Valeur) { Valeur = p_Valeur; }
            public int Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class CouleurPermanenteAttribute : Attribute
        {
            public CouleurPermanenteAttribute(int p_Valeur) { Valeur = p_Valeur; }
            public int Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class GestionConfigAttribute : Attribute
        {
            public GestionConfigAttribute(Type p_Valeur) { Valeur = p_Valeur; }
            public Type Valeur { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class DataSelectAttribute : Attribute
        {
            public DataSelectAttribute(Type p_DataSet, string p_Membre, string p_TypeDataRefTri, string p_MembreId, string p_TableMembres, string p_MembreParent)
            {
                DataSet = p_DataSet;
                Membre = p_Membre;
                TypeDataRefTri = p_TypeDataRefTri;
                MembreId = p_MembreId;
                TableMembres = p_TableMembres;
                MembreParent = p_MembreParent;
            }

            public Type DataSet { get; }
            public string Membre { get; }
            public string TypeDataRefTri { get; }
            public string MembreId { get; }
            public string TableMembres { get; }
            public string MembreParent { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class CouleurDSAttribute : Attribute
        {
            public CouleurDSAttribute(Type p_DataSet, string p_Table, string p_Filtre)
            {
                DataSet = p_DataSet;
                Table = p_Table;
                Filtre = p_Filtre;
            }

            public Type DataSet { get; }
            public string Table { get; }
            public string Filtre { get; }
        }

        [AttributeUsage(AttributeTargets.Field)]
        public sealed class CouleurRegistreAttribute : Attribute
        {
            public CouleurRegistreAttribute(eChapitreSysRegistre p_Chapitre, object p_SousChapitre, object p_Cle)
            {
                Chapitre = p_Chapitre;
                SousChapitre = p_SousChapitre;
                Cle = p_Cle;
            }

            public eChapitreSysRegistre Chapitre { get; }
            public object SousChapitre { get; }
            public object Cle { get; }
        }
    }
}
