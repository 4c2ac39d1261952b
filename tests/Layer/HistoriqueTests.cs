/*
 * Checks that claAppGestionHistorique.From_XML rebuilds the undo history from XML: groups are
 * chained through Groupe_Suivant in document order, GroupeCourant picks the current group by its
 * number, and each Valeur is converted to the CLR type named in its Type attribute. The second
 * test shows that without that attribute the current group stays null while the chain is still
 * built.
 */
using System;
using System.Data;
using DirectPlanning;
using Xunit;

namespace Tests.Layer
{
    public class HistoriqueTests
    {
        /// <summary>
        /// Group 1 holds one modification of task key 1 whose second value moves from 5 March 08:00
        /// to 6 March 10:30 and whose third goes from DBNull to "A"; group 2 has no modifications
        /// and is named current.
        /// </summary>
        private const string XML = @"<Historique GroupeCourant=""2"">
  <Groupe Numero=""1"" Designation=""Déplacement"" Type_Groupe=""GroupStandard"" Action_Initiale=""Aucune"" Action_Finale=""Aucune""
          DateDebutGauche=""2024-03-05T08:00:00"" DateFinGauche=""2024-03-06T08:00:00"" Position_Initiale=""3"" Position_Finale=""7"">
    <Modification Cle=""1"" TypeElement=""Tache"" TypeAction=""Modification"" Statut=""Modified"">
      <EtatInitial><Valeur Type=""System.Int64"">12</Valeur><Valeur Type=""System.DateTime"">2024-03-05T08:00:00</Valeur><Valeur Type=""System.DBNull"" /></EtatInitial>
      <EtatFinal><Valeur Type=""System.Int64"">12</Valeur><Valeur Type=""System.DateTime"">2024-03-06T10:30:00</Valeur><Valeur Type=""System.String"">A</Valeur></EtatFinal>
    </Modification>
  </Groupe>
  <Groupe Numero=""2"" Designation=""Aide à la planification"" Type_Groupe=""Configuration_Ruban"" Action_Initiale=""Desactiver_Aide_Planification"" Action_Finale=""Activer_Aide_Planification"" />
</Historique>";

        [Fact]
        public void From_XML_chains_the_groups_and_types_the_recorded_values()
        {
            var w_oHisto = new claAppGestionHistorique();
            w_oHisto.From_XML(XML);

            var w_oPremier = w_oHisto.Premier_Groupe;
            Assert.Equal(1, w_oPremier.Numero);
            Assert.Same(w_oHisto.Groupe_Courant, w_oPremier.Groupe_Suivant);
            // Action_Finale is parsed from its text into the enum value.
            Assert.Equal(eTypeActionGroupeHistorique.Activer_Aide_Planification, w_oHisto.Groupe_Courant.Action_Finale);
            Assert.Null(w_oHisto.Groupe_Courant.Groupe_Suivant);

            var w_oModif = w_oPremier.Modifications[1];
            Assert.Equal(DataRowState.Modified, w_oModif.Statut);
            // An empty Valeur typed System.DBNull comes back as DBNull.Value, and the Int64 and
            // DateTime texts as long and DateTime, so the array compares equal element by element.
            Assert.Equal(new object[] { 12L, new DateTime(2024, 3, 5, 8, 0, 0), DBNull.Value }, w_oModif.EtatInitial);
            Assert.Equal(new DateTime(2024, 3, 6, 10, 30, 0), w_oModif.EtatFinal[1]);
        }

        [Fact]
        public void Without_a_current_group_attribute_there_is_no_current_group()
        {
            var w_oHisto = new claAppGestionHistorique();
            // Only the attribute is removed; both groups stay in the XML.
            w_oHisto.From_XML(XML.Replace(@" GroupeCourant=""2""", ""));

            Assert.Null(w_oHisto.Groupe_Courant);
            Assert.NotNull(w_oHisto.Premier_Groupe);
        }
    }
}
