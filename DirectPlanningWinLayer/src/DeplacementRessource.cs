/*
 * Describes a move of tasks from one resource to another: sDeplacement holds the origin and
 * destination resource names, two dates and the moved tasks, kept as sTacheDeplacement entries
 * keyed and ordered by date. Both classes have copy constructors, so a move can be duplicated with
 * or without independent copies of its tasks.
 */
using System;
using System.Collections.Generic;

namespace DirectPlanning.WinLayer
{
    public class sDeplacement
    {
        public string RessourceOrg;
        public string RessourceDest;
        public DateTime DateMinSuiv;
        public DateTime DateDebutCalcul;
        public bool Enfants;
        /// <summary>
        /// Sorted by key, so enumeration yields tasks in ascending date order; adding a task whose
        /// date is already a key throws.
        /// </summary>
        public SortedDictionary<DateTime, sTacheDeplacement> dicTaches;

        public sDeplacement()
        {
            dicTaches = new SortedDictionary<DateTime, sTacheDeplacement>();
            // DateTime.MaxValue marks that no following date is known yet, since any real date
            // compares as earlier.
            DateMinSuiv = DateTime.MaxValue;
            Enfants = false;
        }
        // constructeur par copie
        public sDeplacement(sDeplacement p_copie, bool p_blnCopieEnfants = false)
        {
            RessourceOrg = p_copie.RessourceOrg;
            RessourceDest = p_copie.RessourceDest;
            DateMinSuiv = p_copie.DateMinSuiv;
            DateDebutCalcul = p_copie.DateDebutCalcul;

            // A fresh dictionary, so the copy never shares the source's collection; without
            // p_blnCopieEnfants it stays empty and Enfants stays false.
            dicTaches = new SortedDictionary<DateTime, sTacheDeplacement>();
            DateMinSuiv = p_copie.DateMinSuiv;
            Enfants = false;

            if (p_blnCopieEnfants)
            {
                foreach (DateTime dteCle in p_copie.dicTaches.Keys)
                {
                    // Each task goes through its copy constructor, so changing a task in the copy
                    // leaves the source untouched; keys come from the source dictionary, so none
                    // repeats.
                    dicTaches.Add(dteCle, new sTacheDeplacement( p_copie.dicTaches[dteCle]));
                }
                Enfants = p_copie.Enfants;
            }
        }
    }

    public class sTacheDeplacement
    {
        public long Id;
        public int Duree;
        public bool ChangePlanifier;
        public DateTime DateOrigine;

        public sTacheDeplacement()
        {
            // A value of -1 in Id and Duree means it was not supplied; constructors without a date
            // argument leave DateOrigine at DateTime.MinValue.
            Id = -1;
            Duree = -1;
            ChangePlanifier = false;
        }
        public sTacheDeplacement(long p_ID)
        {
            Id = p_ID;
            Duree = -1;
            ChangePlanifier = false;
        }
        public sTacheDeplacement(long p_ID, int p_Duree)
        {
            Id = p_ID;
            Duree = p_Duree;
            ChangePlanifier = false;
        }
        public sTacheDeplacement(long p_ID, int p_Duree, bool p_blnChangePlanifier)
        {
            Id = p_ID;
            Duree = p_Duree;
            ChangePlanifier = p_blnChangePlanifier;
        }

        public sTacheDeplacement(long p_ID, int p_Duree, bool p_blnChangePlanifier, System.DateTime p_dteOrigine)
        {
            Id = p_ID;
            Duree = p_Duree;
            ChangePlanifier = p_blnChangePlanifier;
            DateOrigine = p_dteOrigine;
        }

        // Constructeur par copie
        public sTacheDeplacement(sTacheDeplacement p_Copie)
        {
            Id = p_Copie.Id;
            Duree = p_Copie.Duree;
            ChangePlanifier = p_Copie.ChangePlanifier;
            DateOrigine = p_Copie.DateOrigine;
        }
        public override string ToString()
        {
            return "ID : "  + Id.ToString() + " - Date : " + DateOrigine.ToString();
        }
    }
}
