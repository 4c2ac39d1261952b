/*
 * Exposes static helper functions to the scripting layer through VSScript attributes, in three
 * families. The first compares a current task with the task before it: whether both fall on the
 * same day, the gap in minutes, and whether a value changed, changed away from a reference,
 * changed to a reference, or went from one given value to another. Each of these first checks
 * EstValide on both objects and returns a fixed answer when either is invalid. The second looks up
 * a label or colour for a reference datum on a Tache, Entite or Ressource and turns any exception
 * into an empty string or black. The third maps a string to a number from 1 to 126 and that number
 * to a colour from a fixed table, so equal strings get equal colours within one process.
 */
using System;
using System.Drawing;                       // Les couleurs
using Calrevo.Controls;

namespace Interfaces
{
    /// <summary>
    /// The class carries VSScriptAttr with eVSScriptElement.VSGlobalObjetClass. All members are
    /// static and it declares no fields, so calls share no state and need not come in any order.
    /// </summary>
    [VSScriptAttr(eVSScriptElement.VSGlobalObjetClass, 0, true)]
    public class Fonctions
    {
        #region Script
        /// <summary>
        /// True only when both tasks are valid and the previous task's Date_Fin_Tache falls on the
        /// same calendar day as the current task's Date_Debut_Transition. The .Date parts drop the
        /// time of day, so an end at 23:50 and a transition start at 00:10 the next day give false
        /// although they are 20 minutes apart, while 08:00 and 17:00 on one day give true.
        /// </summary>
        [VSScriptParamHiddenAttr(1, "Tache")]
        [VSScriptParamHiddenAttr(2, "TachePrecedente")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 6, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 7, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        public static bool TachePrecMemeJournee(Tache p_TacheCourante, Tache p_TachePrecedente)
        {
            // An invalid current task gives false before either date is read.
            if (!p_TacheCourante.EstValide)
            {
                return false;
            }

            // Reached only with a valid current task; an invalid previous task also gives false,
            // so the two invalid cases cannot be told apart from the result.
            if (!p_TachePrecedente.EstValide)
            {
                return false;
            }

            // The previous task's end, not its start, is matched against the current task's
            // transition start, not its own start.
            return p_TachePrecedente.Date_Fin_Tache.Date == p_TacheCourante.Date_Debut_Transition.Date;
        }

        /// <summary>
        /// Returns the rounded number of minutes from the previous task's Date_Fin_Tache to the
        /// current task's Date_Debut_Transition, with fixed results when a task is invalid. A
        /// current task whose transition starts before the previous one ends gives a negative
        /// number; for example, an end at 10:30 and a transition start at 10:00 give -30.
        /// </summary>
        [VSScriptParamHiddenAttr(1, "Tache")]
        [VSScriptParamHiddenAttr(2, "TachePrecedente")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 7, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        public static int TachePrecNbMinutesEcart(Tache p_TacheCourante, Tache p_TachePrecedente)
        {
            // This check comes first, so when both tasks are invalid the result is 0, not -1.
            if (!p_TacheCourante.EstValide)
            {
                return 0;
            }

            // An invalid previous task with a valid current one gives -1.
            if (!p_TachePrecedente.EstValide)
            {
                return -1;
            }

            // Math.Round uses banker's rounding by default, so a gap of 90.5 minutes gives 90 and
            // 91.5 gives 92; a gap of 12 min 20 s gives 12.
            return (int)Math.Round(p_TacheCourante.Date_Debut_Transition.Subtract(p_TachePrecedente.Date_Fin_Tache).TotalMinutes);
        }

        /// <summary>
        /// Decides whether a value differs between the previous and the current task, with two
        /// flags choosing whether a missing value counts as a change. A value counts as missing
        /// when it is null or its ToString() is empty. The script attributes list the previous-task
        /// flag before the current-task flag, matching the order of the method's last two
        /// parameters, and give both the default "True". With both flags true: previous "A" and
        /// current "B" give true, "A" and "A" give false, "A" and null give true, and null and null
        /// give false.
        /// </summary>
        [VSScriptParamClassAttr(1, 1, "Tache")]
        [VSScriptParamClassAttr(1, 2, "TachePrecedente")]
        [VSScriptParamAttr(1, "Objet")]
        [VSScriptParamAttr(2, "NonRenseignePrecEstUnChangement", true, "True")]
        [VSScriptParamAttr(3, "NonRenseigneCourantEstUnChangement", true, "True")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 7, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        public static bool TachePrecChangement(IDirectPlanningObjects p_Objet_Tache, 
                                               Object p_Valeur_Tache, 
                                               IDirectPlanningObjects p_Objet_TachePrecedente, 
                                               Object p_Valeur_TachePrecedente, 
                                               Boolean p_NonRenseignePrecEstUnChangement, 
                                               Boolean p_NonRenseigneCourantEstUnChangement)
        {
            // With an invalid current object the result is exactly
            // p_NonRenseigneCourantEstUnChangement, so an invalid current task is treated like a
            // missing current value.
            if (!p_Objet_Tache.EstValide)
            {
                return p_NonRenseigneCourantEstUnChangement ? true : false;
            }

            // An invalid previous object reports a change whatever the flags and values, since
            // there is no earlier value to compare with.
            if (!p_Objet_TachePrecedente.EstValide)
            {
                return true;
            }

            //Si les deux valeurs sont null, il n'y a pas de changement
            if (p_Valeur_Tache == null && p_Valeur_TachePrecedente == null)
            {
                // Two nulls are equal, so this returns before either flag is consulted.
                return false;
            }

            //Si la première  valeur est null, évaluation de "NonRenseigneCourantEstUnChangement"
            else if (p_Valeur_Tache == null || string.IsNullOrEmpty(p_Valeur_Tache.ToString()))
            {
                // If the flag is false, or the previous value is also missing (for instance null
                // against an empty string), control skips the remaining else-if branches and ends
                // at the final return false.
                if (p_NonRenseigneCourantEstUnChangement && p_Valeur_TachePrecedente != null && !string.IsNullOrEmpty(p_Valeur_TachePrecedente.ToString())) { return true; }
            }

            //Si la deuxième valeur est null, évaluation de "NonRenseignePrecEstUnChangement"
            else if (p_Valeur_TachePrecedente == null || string.IsNullOrEmpty(p_Valeur_TachePrecedente.ToString()))
            {
                // The current value is non-null here because the branch above caught null, so
                // ToString() on it cannot hit a null. A missing previous value with a filled
                // current one counts as a change only under p_NonRenseignePrecEstUnChangement.
                if (p_NonRenseignePrecEstUnChangement && !string.IsNullOrEmpty(p_Valeur_Tache.ToString())) { return true; }
            }

            //Comparaison des deux valeurs, s'il y a une différence, retour de Vrai
            else if (!Object.Equals(p_Valeur_Tache, p_Valeur_TachePrecedente)) { return true; }

            // Reached when the values are equal, or when a missing-value branch above did not
            // return. Object.Equals compares through the runtime type, so a boxed int 1 and a
            // boxed long 1, or 1 and "1", count as different and return true above.
            return false;
        }

        /// <summary>
        /// Reports a change away from a reference value. The previous task must hold p_Valeur_Ref
        /// or hold nothing, and the current value must differ from it or be missing. Unlike
        /// TachePrecChangement, an invalid object on either side gives false. With reference "A":
        /// previous "A" and current "B" give true, previous "C" and current "B" give false, and
        /// previous "A" and current "A" give false. The last parameter decides whether a missing
        /// current value counts.
        /// </summary>
        [VSScriptParamClassAttr(1, 1, "Tache")]
        [VSScriptParamClassAttr(1, 2, "TachePrecedente")]
        [VSScriptParamAttr(1, "Objet")]
        [VSScriptParamAttr(2, "ValeurPrecedente")]
        [VSScriptParamAttr(3, "NonRenseignePrecEstUnChangement", true, "True")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 7, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        public static bool TachePrecChangementDepuis(IDirectPlanningObjects p_Objet_Tache, 
                                                     Object p_Valeur_Tache, 
                                                     IDirectPlanningObjects p_Objet_TachePrecedente, 
                                                     Object p_Valeur_TachePrecedente, 
                                                     Object p_Valeur_Ref, 
                                                     Boolean p_NonRenseigneCourantEstUnChangement)
        {
            if (!p_Objet_Tache.EstValide)
            {
                // Both validity checks return false, so no flag can turn an invalid task into a
                // change.
                return false;
            }

            if (!p_Objet_TachePrecedente.EstValide)
            {
                return false;
            }

            // Si les deux valeurs sont NULL, ce n'est pas un changement
            if (p_Valeur_TachePrecedente == null && p_Valeur_Tache == null)
            {
                // Two nulls never count, even when the flag would accept a missing current value.
                return false;
            }

            // Si la tâche précédent n'a pas la valeur souhaité on retourne faux
            if (p_Valeur_TachePrecedente != null && !Object.Equals(p_Valeur_TachePrecedente, p_Valeur_Ref))
            {
                // Reached when the previous value is non-null and differs from p_Valeur_Ref. A
                // null previous value skips this test, so previous null and current "B" with
                // reference "A" end as true below, because Object.Equals("B", null) is false.
                return false;
            }

            //Si la première  valeur est null, évaluation de "NonRenseigneCourantEstUnChangement"
            if (p_Valeur_Tache == null || string.IsNullOrEmpty(p_Valeur_Tache.ToString()))
            {
                // For a null or empty current value the flag alone decides. For example, a null
                // previous value and an empty-string current value give true when the flag is set,
                // since neither earlier test caught them.
                if (p_NonRenseigneCourantEstUnChangement) { return true; }
            }

            else if (!Object.Equals(p_Valeur_Tache, p_Valeur_TachePrecedente)) { return true; }

            // Reached for equal values or for a missing current value with the flag off. If the
            // previous value matched the reference, equality here means the current value still
            // holds the reference.
            return false;
        }

        /// <summary>
        /// Reports a change toward a reference value. The current task must hold p_Valeur_Ref, and
        /// the previous value must differ or be missing. An invalid current object gives false, but
        /// an invalid previous object gives true without checking the current value. With reference
        /// "B": previous "A" and current "B" give true, previous "B" and current "B" give false,
        /// and previous "A" and current "C" give false.
        /// </summary>
        [VSScriptParamClassAttr(1, 1, "Tache")]
        [VSScriptParamClassAttr(1, 2, "TachePrecedente")]
        [VSScriptParamAttr(1, "Objet")]
        [VSScriptParamAttr(2, "ValeurCourante")]
        [VSScriptParamAttr(3, "NonRenseignePrecEstUnChangement", true, "True")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 7, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        public static bool TachePrecChangementVers(IDirectPlanningObjects p_Objet_Tache, 
                                                   Object p_Valeur_Tache, 
                                                   IDirectPlanningObjects p_Objet_TachePrecedente, 
                                                   Object p_Valeur_TachePrecedente, 
                                                   Object p_Valeur_Ref, 
                                                   Boolean p_NonRenseignePrecEstUnChangement)
        {
            if (!p_Objet_Tache.EstValide)
            {
                return false;
            }

            //Si la tache précédente n'est pas valide ou ne contient pas de valeur
            if (!p_Objet_TachePrecedente.EstValide)
            {
                // This returns before any value comparison, so with an invalid previous task the
                // current value need not equal p_Valeur_Ref.
                return true;
            }

            // Si les deux valeurs sont NULL, ce n'est pas un changement
            if (p_Valeur_TachePrecedente == null && p_Valeur_Tache == null)
            {
                return false;
            }

            //Si la tâche courante n'a pas la valeur souhaité on retourne faux
            if (p_Valeur_Tache == null || !Object.Equals(p_Valeur_Tache, p_Valeur_Ref))
            {
                // A null current value never passes, even if p_Valeur_Ref is also null, because
                // the null test comes before Object.Equals. Past this point the current value
                // equals the reference.
                return false;
            }

            //Si la tache précédente ne contient pas de valeur
            if (p_Valeur_TachePrecedente == null || string.IsNullOrEmpty(p_Valeur_TachePrecedente.ToString()))
            {
                // A missing previous value counts as a change only when
                // p_NonRenseignePrecEstUnChangement is set. With the flag false, previous null and
                // current "B" fall through to return false.
                if (p_NonRenseignePrecEstUnChangement) { return true; }
            }

            else if (!Object.Equals(p_Valeur_Tache, p_Valeur_TachePrecedente)) { return true; }

            // Reached when the previous value already equals the current one, and so the
            // reference, or when a missing previous value is not counted.
            return false;
        }

        /// <summary>
        /// True when both objects are valid, the previous value is non-null and equals
        /// p_Valeur_Ref_Precedente, and the current value equals p_Valeur_Ref_Courante. There are
        /// no flags and no special handling of empty strings. Object.Equals(null, null) is true, so
        /// a null current value matches a null p_Valeur_Ref_Courante, but a null previous value
        /// never matches. With references "A" and "B": previous "A" and current "B" give true, and
        /// previous "A" and current "A" give false. Both objects are taken by ref but only read
        /// here.
        /// </summary>
        [VSScriptParamClassAttr(1, 1, "Tache")]
        [VSScriptParamClassAttr(1, 2, "TachePrecedente")]
        [VSScriptParamAttr(1, "Objet")]
        [VSScriptParamAttr(2, "ValeurPrecedente")]
        [VSScriptParamAttr(3, "ValeurCourante")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 1, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 7, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        public static bool TachePrecChangementDepuisVers(ref IDirectPlanningObjects p_Objet_Tache, 
                                                                       Object p_Valeur_Tache, 
                                                         ref IDirectPlanningObjects p_Objet_TachePrecedente, 
                                                                       Object p_Valeur_TachePrecedente, 
                                                                       Object p_Valeur_Ref_Precedente, 
                                                                       Object p_Valeur_Ref_Courante)
        {
            if (!p_Objet_Tache.EstValide)
            {
                return false;
            }

            if (!p_Objet_TachePrecedente.EstValide)
            {
                return false;
            }

            // Si la tâche précédent a la valeur voulue et que la tache courante présent la valeur de référence
            if (p_Valeur_TachePrecedente != null && Object.Equals(p_Valeur_TachePrecedente, p_Valeur_Ref_Precedente) && Object.Equals(p_Valeur_Tache, p_Valeur_Ref_Courante))
            {
                // All three conditions must hold at once; any mismatch falls to the return false
                // below.
                return true;
            }

            return false;
        }



        /// <summary>
        /// Returns the label that the given Tache gives for the reference datum with number
        /// p_Num_DonneeRef and code p_Code_DonneeRef, by calling its Libelle_DonneeRef. The three
        /// LibelleDonneeRef overloads differ only in the type of the third argument, which selects
        /// the overload, and in the USED_IN numbers on their attributes.
        /// </summary>
        [VSScriptParamAttr(1, "NumDonnéeRéf")]
        [VSScriptParamAttr(2, "CodeDonnéeRéf")]
        [VSScriptParamHiddenAttr(3, "Tache")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 5, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 6, true)]
        public static string LibelleDonneeRef(Int32 p_Num_DonneeRef, string p_Code_DonneeRef, ref Tache p_Objet_Tache)
        {
            try
            {
                // The bare catch turns any exception raised during the lookup into an empty
                // string, so a script sees the same result for a failed lookup and for an empty
                // label.
                return p_Objet_Tache.Libelle_DonneeRef(p_Num_DonneeRef, p_Code_DonneeRef);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same lookup and same empty-string fallback, for an Entite, through
        /// Entite.Libelle_DonneeRef.
        /// </summary>
        [VSScriptParamAttr(1, "NumDonnéeRéf")]
        [VSScriptParamAttr(2, "CodeDonnéeRéf")]
        [VSScriptParamHiddenAttr(3, "Entite")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 23, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 24, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 26, true)]
        public static string LibelleDonneeRef(Int32 p_Num_DonneeRef, string p_Code_DonneeRef, ref Entite p_Objet_Tache)
        {
            try
            {
                return p_Objet_Tache.Libelle_DonneeRef(p_Num_DonneeRef, p_Code_DonneeRef);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same lookup and same empty-string fallback, for a Ressource, through
        /// Ressource.Libelle_DonneeRef.
        /// </summary>
        [VSScriptParamAttr(1, "NumDonnéeRéf")]
        [VSScriptParamAttr(2, "CodeDonnéeRéf")]
        [VSScriptParamHiddenAttr(3, "Ressource")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 43, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 44, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 46, true)]
        public static string LibelleDonneeRef(Int32 p_Num_DonneeRef, string p_Code_DonneeRef, ref Ressource p_Objet_Tache)
        {
            try
            {
                return p_Objet_Tache.Libelle_DonneeRef(p_Num_DonneeRef, p_Code_DonneeRef);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Colour counterpart of LibelleDonneeRef: calls Couleur_DonneeRef on the Tache and returns
        /// Color.Black when the call throws. Color.Black is an opaque colour, so a failed lookup
        /// draws black rather than nothing, unlike NumCouleurVersCouleur, which returns an empty
        /// Color for an unknown number.
        /// </summary>
        [VSScriptParamAttr(1, "NumDonnéeRéf")]
        [VSScriptParamAttr(2, "CodeDonnéeRéf")]
        [VSScriptParamHiddenAttr(3, "Tache")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 5, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 6, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        public static Color CouleurDonneeRef(Int32 p_Num_DonneeRef, string p_Code_DonneeRef, ref Tache p_Objet_Tache)
        {
            try
            {
                // Any exception from the lookup is caught below; no exception escapes to the
                // script.
                return p_Objet_Tache.Couleur_DonneeRef(p_Num_DonneeRef, p_Code_DonneeRef);
            }
            catch
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Same colour lookup and black fallback, for an Entite.
        /// </summary>
        [VSScriptParamAttr(1, "NumDonnéeRéf")]
        [VSScriptParamAttr(2, "CodeDonnéeRéf")]
        [VSScriptParamHiddenAttr(3, "Entite")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 23, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 24, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 26, true)]
        public static Color CouleurDonneeRef(Int32 p_Num_DonneeRef, string p_Code_DonneeRef, ref Entite p_Objet)
        {
            try
            {
                return p_Objet.Couleur_DonneeRef(p_Num_DonneeRef, p_Code_DonneeRef);
            }
            catch
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Same colour lookup and black fallback, for a Ressource.
        /// </summary>
        [VSScriptParamAttr(1, "NumDonnéeRéf")]
        [VSScriptParamAttr(2, "CodeDonnéeRéf")]
        [VSScriptParamHiddenAttr(3, "Ressource")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 43, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 44, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 46, true)]
        public static Color CouleurDonneeRef(Int32 p_Num_DonneeRef, string p_Code_DonneeRef, ref Ressource p_Objet)
        {
            try
            {
                return p_Objet.Couleur_DonneeRef(p_Num_DonneeRef, p_Code_DonneeRef);
            }
            catch
            {
                return Color.Black;
            }
        }

        /// <summary>
        /// Turns a string into a colour number from 1 to 126 for NumCouleurVersCouleur, or 0 for
        /// null, empty or whitespace-only text, which gets no table colour there. The hash is
        /// string.GetHashCode, which .NET does not promise to keep the same across processes or
        /// runtime versions. The same text can therefore get a different number in another run,
        /// although equal strings get equal numbers within one process. Different strings may share
        /// a number, since only 126 values exist.
        /// </summary>
        [VSScriptParamAttr(1, "Chaine")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 5, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 6, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 23, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 24, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 26, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 43, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 44, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 46, true)]
        public static int ChaineVersNumCouleur(string p_strChaine)
        {
            // IsNullOrWhiteSpace also catches text such as "   ", so blank text gets 0 rather than
            // a hashed number.
            if (string.IsNullOrWhiteSpace(p_strChaine))
            {
                return 0;
            }

            // Math.Abs folds negative hashes onto positives, % 126 gives 0..125, and +1 shifts
            // that into 1..126, the range of the table. For example, a hash of -253 becomes 253,
            // 253 % 126 = 1, and the result is 2. Math.Abs throws OverflowException for a hash
            // equal to Int32.MinValue.
            int b_iNum = Math.Abs(p_strChaine.GetHashCode()) % 126 + 1;

            return b_iNum;
        }

        /// <summary>
        /// Looks up a colour by number in a fixed table of 126 entries. Numbers outside 1..126,
        /// including the 0 that ChaineVersNumCouleur returns for blank text, give the default new
        /// Color(), which equals Color.Empty and has every channel, alpha included, at zero.
        /// Color.FromArgb with three arguments sets alpha to 255, so each table entry is opaque.
        /// The labels beside the entries repeat for different triples; only the case numbers drive
        /// the lookup.
        /// </summary>
        [VSScriptParamAttr(1, "Numéro Couleur")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 5, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 6, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 23, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 24, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 26, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 43, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 44, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 46, true)]
        public static Color NumCouleurVersCouleur(int p_numCouleur)
        {
            // Starting from the empty colour means any number the switch does not match is
            // returned unchanged.
            Color b_CouleurRetour = new Color();

            // This bound matches the switch cases 1 through 126 and the modulus in
            // ChaineVersNumCouleur; changing the table size means changing all three together.
            if (p_numCouleur > 0 && p_numCouleur <= 126)
            {
                switch (p_numCouleur)
                {
                    // Case numbers are the values ChaineVersNumCouleur produces, so editing or
                    // reordering entries changes the colour that existing strings receive.
                    case 1: b_CouleurRetour = Color.FromArgb(0, 255, 255); break;       // Cyan
                    case 2: b_CouleurRetour = Color.FromArgb(0, 255, 0); break;         // Vert
                    case 3: b_CouleurRetour = Color.FromArgb(255, 255, 0); break;       // Jaune
                    case 4: b_CouleurRetour = Color.FromArgb(255, 0, 0); break;         // Rouge
                    case 5: b_CouleurRetour = Color.FromArgb(255, 0, 255); break;       // Magenta
                    case 6: b_CouleurRetour = Color.FromArgb(0, 0, 255); break;         // Bleu
                    case 7: b_CouleurRetour = Color.FromArgb(0, 255, 153); break;       // Bleu Turquoise
                    case 8: b_CouleurRetour = Color.FromArgb(153, 255, 0); break;       // Vert Olive
                    case 9: b_CouleurRetour = Color.FromArgb(255, 153, 0); break;       // Orange
                    case 10: b_CouleurRetour = Color.FromArgb(255, 0, 152); break;      // Violet foncé
                    case 11: b_CouleurRetour = Color.FromArgb(152, 0, 255); break;      // Violet
                    case 12: b_CouleurRetour = Color.FromArgb(0, 153, 255); break;      // Bleu céleste
                    case 13: b_CouleurRetour = Color.FromArgb(145, 255, 255); break;    // Cyan clair
                    case 14: b_CouleurRetour = Color.FromArgb(145, 255, 145); break;    // Vert clair
                    case 15: b_CouleurRetour = Color.FromArgb(255, 255, 145); break;    // Jaune clair
                    case 16: b_CouleurRetour = Color.FromArgb(255, 145, 145); break;    // Rouge clair
                    case 17: b_CouleurRetour = Color.FromArgb(255, 145, 255); break;    // Magenta clair
                    case 18: b_CouleurRetour = Color.FromArgb(145, 145, 255); break;    // Bleu clair
                    case 19: b_CouleurRetour = Color.FromArgb(117, 255, 186); break;    // Bleu Turquoise clair
                    case 20: b_CouleurRetour = Color.FromArgb(186, 255, 117); break;    // Vert Olive clair
                    case 21: b_CouleurRetour = Color.FromArgb(255, 186, 117); break;    // Orange clair
                    case 22: b_CouleurRetour = Color.FromArgb(255, 117, 186); break;    // Violet foncé clair
                    case 23: b_CouleurRetour = Color.FromArgb(186, 117, 255); break;    // Violet clair
                    case 24: b_CouleurRetour = Color.FromArgb(117, 186, 255); break;    // Bleu céleste clair
                    case 25: b_CouleurRetour = Color.FromArgb(0, 255, 221); break;      // Cyan pâle
                    case 26: b_CouleurRetour = Color.FromArgb(85, 255, 0); break;       // Vert pâle
                    case 27: b_CouleurRetour = Color.FromArgb(255, 221, 0); break;      // Jaune pâle
                    case 28: b_CouleurRetour = Color.FromArgb(255, 0, 84); break;       // Rouge pâle
                    case 29: b_CouleurRetour = Color.FromArgb(220, 0, 255); break;      // Magenta pâle
                    case 30: b_CouleurRetour = Color.FromArgb(0, 85, 255); break;       // Bleu pâle
                    case 31: b_CouleurRetour = Color.FromArgb(0, 255, 119); break;      // Bleu Turquoise pâle
                    case 32: b_CouleurRetour = Color.FromArgb(187, 255, 0); break;      // Vert Olive pâle
                    case 33: b_CouleurRetour = Color.FromArgb(255, 119, 0); break;      // Orange pâle
                    case 34: b_CouleurRetour = Color.FromArgb(255, 0, 187); break;      // Violet foncé pâle
                    case 35: b_CouleurRetour = Color.FromArgb(119, 0, 255); break;      // Violet pâle
                    case 36: b_CouleurRetour = Color.FromArgb(0, 187, 255); break;      // Bleu céleste pâle
                    case 37: b_CouleurRetour = Color.FromArgb(204, 255, 255); break;    // Cyan très pâle
                    case 38: b_CouleurRetour = Color.FromArgb(204, 255, 204); break;    // Vert très pâle
                    case 39: b_CouleurRetour = Color.FromArgb(255, 255, 204); break;    // Jaune très pâle
                    case 40: b_CouleurRetour = Color.FromArgb(255, 204, 204); break;    // Rouge très pâle
                    case 41: b_CouleurRetour = Color.FromArgb(255, 204, 255); break;    // Magenta très pâle
                    case 42: b_CouleurRetour = Color.FromArgb(204, 204, 255); break;    // Bleu très pâle
                    case 43: b_CouleurRetour = Color.FromArgb(89, 255, 255); break;     // Cyan faible
                    case 44: b_CouleurRetour = Color.FromArgb(89, 255, 89); break;      // Vert faible
                    case 45: b_CouleurRetour = Color.FromArgb(255, 255, 89); break;     // Jaune faible
                    case 46: b_CouleurRetour = Color.FromArgb(255, 89, 89); break;      // Rouge faible
                    case 47: b_CouleurRetour = Color.FromArgb(255, 89, 255); break;     // Magenta faible
                    case 48: b_CouleurRetour = Color.FromArgb(89, 89, 255); break;      // Bleu faible
                    case 49: b_CouleurRetour = Color.FromArgb(89, 255, 152); break;     // Bleu Turquoise faible
                    case 50: b_CouleurRetour = Color.FromArgb(188, 255, 89); break;     // Vert Olive faible
                    case 51: b_CouleurRetour = Color.FromArgb(255, 155, 89); break;     // Orange faible
                    case 52: b_CouleurRetour = Color.FromArgb(255, 89, 188); break;     // Violet foncé faible
                    case 53: b_CouleurRetour = Color.FromArgb(152, 89, 255); break;     // Violet faible
                    case 54: b_CouleurRetour = Color.FromArgb(89, 191, 255); break;     // Bleu céleste faible
                    case 55: b_CouleurRetour = Color.FromArgb(145, 255, 181); break;    // Bleu Turquoise clair
                    case 56: b_CouleurRetour = Color.FromArgb(216, 255, 145); break;    // Vert Olive clair
                    case 57: b_CouleurRetour = Color.FromArgb(255, 183, 145); break;    // Orange clair
                    case 58: b_CouleurRetour = Color.FromArgb(255, 145, 216); break;    // Violet foncé clair
                    case 59: b_CouleurRetour = Color.FromArgb(181, 145, 255); break;    // Violet clair
                    case 60: b_CouleurRetour = Color.FromArgb(145, 218, 255); break;    // Bleu céleste clair
                    case 61: b_CouleurRetour = Color.FromArgb(0, 221, 255); break;      // Cyan pâle
                    case 62: b_CouleurRetour = Color.FromArgb(0, 255, 85); break;       // Vert pâle
                    case 63: b_CouleurRetour = Color.FromArgb(221, 255, 0); break;      // Jaune pâle
                    case 64: b_CouleurRetour = Color.FromArgb(255, 85, 0); break;       // Rouge pâle
                    case 65: b_CouleurRetour = Color.FromArgb(255, 0, 220); break;      // Magenta pâle
                    case 66: b_CouleurRetour = Color.FromArgb(84, 0, 255); break;       // Bleu pâle
                    case 67: b_CouleurRetour = Color.FromArgb(173, 255, 255); break;    // Cyan très pâle
                    case 68: b_CouleurRetour = Color.FromArgb(173, 255, 173); break;    // Vert très pâle
                    case 69: b_CouleurRetour = Color.FromArgb(255, 255, 173); break;    // Jaune très pâle
                    case 70: b_CouleurRetour = Color.FromArgb(255, 173, 173); break;    // Rouge très pâle
                    case 71: b_CouleurRetour = Color.FromArgb(255, 173, 255); break;    // Magenta très pâle
                    case 72: b_CouleurRetour = Color.FromArgb(173, 173, 255); break;    // Bleu très pâle
                    case 73: b_CouleurRetour = Color.FromArgb(89, 255, 219); break;     // Bleu Turquoise faible
                    case 74: b_CouleurRetour = Color.FromArgb(122, 255, 89); break;     // Vert Olive faible
                    case 75: b_CouleurRetour = Color.FromArgb(255, 221, 89); break;     // Orange faible
                    case 76: b_CouleurRetour = Color.FromArgb(255, 89, 122); break;     // Violet foncé faible
                    case 77: b_CouleurRetour = Color.FromArgb(219, 89, 255); break;     // Violet faible
                    case 78: b_CouleurRetour = Color.FromArgb(89, 125, 255); break;     // Bleu céleste faible
                    case 79: b_CouleurRetour = Color.FromArgb(173, 255, 212); break;    // Bleu Turquoise clair   
                    case 80: b_CouleurRetour = Color.FromArgb(212, 255, 173); break;    // Vert Olive clair     
                    case 81: b_CouleurRetour = Color.FromArgb(255, 214, 173); break;    // Orange clair          
                    case 82: b_CouleurRetour = Color.FromArgb(255, 173, 212); break;    // Violet foncé clair    
                    case 83: b_CouleurRetour = Color.FromArgb(212, 173, 255); break;    // Violet clair          
                    case 84: b_CouleurRetour = Color.FromArgb(173, 214, 255); break;    // Bleu céleste très pâle
                    case 85: b_CouleurRetour = Color.FromArgb(117, 255, 255); break;    // Cyan pâle
                    case 86: b_CouleurRetour = Color.FromArgb(117, 255, 117); break;    // Vert pâle
                    case 87: b_CouleurRetour = Color.FromArgb(255, 255, 117); break;    // Jaune pâle
                    case 88: b_CouleurRetour = Color.FromArgb(255, 117, 117); break;    // Rouge pâle
                    case 89: b_CouleurRetour = Color.FromArgb(255, 117, 255); break;    // Magenta pâle
                    case 90: b_CouleurRetour = Color.FromArgb(117, 117, 255); break;    // Bleu pâle
                    case 91: b_CouleurRetour = Color.FromArgb(145, 255, 216); break;    // Bleu Turquoise clair
                    case 92: b_CouleurRetour = Color.FromArgb(181, 255, 145); break;    // Vert Olive clair
                    case 93: b_CouleurRetour = Color.FromArgb(255, 218, 145); break;    // Orange clair
                    case 94: b_CouleurRetour = Color.FromArgb(255, 145, 181); break;    // Violet foncé clair
                    case 95: b_CouleurRetour = Color.FromArgb(216, 145, 255); break;    // Violet clair
                    case 96: b_CouleurRetour = Color.FromArgb(145, 183, 255); break;    // Bleu céleste clair
                    case 97: b_CouleurRetour = Color.FromArgb(0, 255, 187); break;      // Bleu Turquoise faible
                    case 98: b_CouleurRetour = Color.FromArgb(119, 255, 0); break;      // Vert Olive faible
                    case 99: b_CouleurRetour = Color.FromArgb(255, 187, 0); break;      // Orange faible
                    case 100: b_CouleurRetour = Color.FromArgb(255, 0, 119); break;     // Violet foncé faible
                    case 101: b_CouleurRetour = Color.FromArgb(187, 0, 255); break;     // Violet faible
                    case 102: b_CouleurRetour = Color.FromArgb(0, 119, 255); break;     // Bleu céleste faible
                    case 103: b_CouleurRetour = Color.FromArgb(89, 255, 122); break;    // Bleu Turquoise clair
                    case 104: b_CouleurRetour = Color.FromArgb(219, 255, 89); break;    // Vert Olive clair
                    case 105: b_CouleurRetour = Color.FromArgb(255, 125, 89); break;    // Orange clair
                    case 106: b_CouleurRetour = Color.FromArgb(255, 89, 219); break;    // Violet foncé clair
                    case 107: b_CouleurRetour = Color.FromArgb(122, 89, 255); break;    // Violet clair
                    case 108: b_CouleurRetour = Color.FromArgb(89, 221, 255); break;    // Bleu céleste clair
                    case 109: b_CouleurRetour = Color.FromArgb(152, 255, 89); break;    // Vert Olive pâle
                    case 110: b_CouleurRetour = Color.FromArgb(255, 191, 89); break;    // Orange pâle
                    case 111: b_CouleurRetour = Color.FromArgb(255, 89, 152); break;    // Violet foncé pâle
                    case 112: b_CouleurRetour = Color.FromArgb(188, 89, 255); break;    // Violet pâle
                    case 113: b_CouleurRetour = Color.FromArgb(89, 155, 255); break;    // Bleu céleste pâle
                    case 114: b_CouleurRetour = Color.FromArgb(89, 255, 188); break;    // Bleu Turquoise pâle
                    case 115: b_CouleurRetour = Color.FromArgb(149, 255, 117); break;   // Vert Olive clair
                    case 116: b_CouleurRetour = Color.FromArgb(255, 220, 117); break;   // Orange clair
                    case 117: b_CouleurRetour = Color.FromArgb(255, 117, 149); break;   // Violet foncé clair
                    case 118: b_CouleurRetour = Color.FromArgb(218, 117, 255); break;   // Violet clair
                    case 119: b_CouleurRetour = Color.FromArgb(117, 151, 255); break;   // Bleu céleste clair
                    case 120: b_CouleurRetour = Color.FromArgb(117, 255, 218); break;   // Bleu Turquoise faible
                    case 121: b_CouleurRetour = Color.FromArgb(218, 255, 117); break;   // Vert Olive faible
                    case 122: b_CouleurRetour = Color.FromArgb(255, 151, 117); break;   // Orange faible
                    case 123: b_CouleurRetour = Color.FromArgb(255, 117, 218); break;   // Violet foncé faible
                    case 124: b_CouleurRetour = Color.FromArgb(149, 117, 255); break;   // Violet faible
                    case 125: b_CouleurRetour = Color.FromArgb(117, 220, 255); break;   // Bleu céleste faible
                    case 126: b_CouleurRetour = Color.FromArgb(117, 255, 149); break;   // Bleu Turquoise pâle
                }
            }

            // For an in-range number this is the entry set by its case; otherwise it is still the
            // empty colour from the start.
            return b_CouleurRetour;
        }

        /// <summary>
        /// Chains the two functions above. A string goes to a number from 1 to 126 and then to that
        /// number's table entry, while null, empty or whitespace text goes to 0 and so to the empty
        /// Color. Taking the traced hash of -253, the string gets number 2 and the colour set on
        /// case 2. Like ChaineVersNumCouleur, the result for a given text is fixed only within one
        /// process.
        /// </summary>
        [VSScriptParamAttr(1, "Chaine")]
        [VSScriptAttr(eVSScriptElement.USED_IN, 3, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 4, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 5, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 6, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 14, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 23, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 24, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 26, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 43, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 44, true)]
        [VSScriptAttr(eVSScriptElement.USED_IN, 46, true)]
        public static Color ChaineVersCouleur(string p_strChaine)
        {
            return NumCouleurVersCouleur(ChaineVersNumCouleur(p_strChaine));
        }
        #endregion
    }
}
