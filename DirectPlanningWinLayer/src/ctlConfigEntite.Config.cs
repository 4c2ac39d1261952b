using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    /// <summary>Le changement de type d'une zone de l'entité appliqué à ses valeurs.</summary>
    public static class claAppGestionConfigEntiteZones
    {
        /// <summary>
        /// La zone N°p_NumZone passe du type p_TypeInitial à celui de p_ZP : selon ce que la zone
        /// demande, les valeurs de l'entité restent, sont vidées, ou remplissent la liste de
        /// référence du nouveau type.
        /// </summary>
        public static void Convertit_ZoneParametrable(this claAppGestionConfigEntite p_oConfig, int p_NumZone, eNumTypeZone p_TypeInitial, ctlZoneParametrable p_ZP)
        {
            switch (p_ZP.TransformationZoneParametrable((long)p_TypeInitial))
            {
                case ctlZoneParametrable.eActionTransformation.L_RAZ_COMPLETE:
                case ctlZoneParametrable.eActionTransformation.L_RAZ_LIMITE:
                    p_oConfig.RAZ_ZoneParametrable_Donnees(p_NumZone);
                    break;
                case ctlZoneParametrable.eActionTransformation.L_REMPLIR_REFERENCE:
                    int w_NumDonnee = claDataZoneParametrable.GetNumDonnee((int)p_ZP.TypeDeZone);
                    var w_oReference = new claAppGestionDonneeReference(p_oConfig.Bag, p_oConfig.Planning);
                    foreach (dsEntite0.ENTITERow w_Row in p_oConfig.f_Valeurs())
                    {
                        string w_strValeur = w_Row.get_DONNEE_PARAM(p_NumZone);
                        if (!string.IsNullOrEmpty(w_strValeur))
                            w_oReference.Ajouter_Si_n_existe_Pas(w_NumDonnee, w_strValeur);
                    }
                    break;
            }
        }
    }
}
