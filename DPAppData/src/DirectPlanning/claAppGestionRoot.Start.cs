using System;
using System.Collections.Generic;

namespace DirectPlanning
{
    public abstract partial class claAppGestionRoot
    {
        /// <summary>Source des mises en évidence que donnent les zones de l'enregistrement (entité, information process) ; null quand ses zones n'en donnent pas.</summary>
        protected virtual eTypeElementSource? Source_Reference => null;

        /// <summary>Numéro de l'entité ou de l'information process de l'enregistrement chargé, pour ses sources de mise en évidence.</summary>
        protected virtual int Numero_Source => -1;

        /// <summary>
        /// Les zones paramétrables de la configuration chargée (LABEL_PARAM_n, TYPE_PARAM_n) dont la
        /// valeur est le code d'une donnée de référence : chacune est la source d'une mise en évidence
        /// « Même ... » (les tâches qui partagent la valeur de la tâche courante), dans l'ordre des zones.
        /// </summary>
        public List<sElementSource> getListeReference()
        {
            var w_lst = new List<sElementSource>();
            if (!EstCharger || Source_Reference == null)
                return w_lst;
            for (int n = 1; Table.Columns.Contains("TYPE_PARAM_" + n); n++)
            {
                if (Enregistrement.IsNull("TYPE_PARAM_" + n))
                    continue;
                long w_Type = Convert.ToInt64(Enregistrement["TYPE_PARAM_" + n]);
                if (!claDataZoneParametrable.EstListe(claDataZoneParametrable.GetTypeZone(w_Type)))
                    continue;
                w_lst.Add(new sElementSource
                {
                    eTypeSource = Source_Reference.Value,
                    NumSource = Numero_Source,
                    Num_Zone_ZP = n,
                    Num_Donnee = claDataZoneParametrable.GetNumDonnee(w_Type),
                    Nom_Zone = Convert.ToString(Enregistrement["LABEL_PARAM_" + n])
                });
            }
            return w_lst;
        }
    }
}
