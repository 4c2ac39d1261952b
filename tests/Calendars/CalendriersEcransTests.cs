/*
 * Drives the calendar screens on plannings built by CalendriersTestHelper. These are: the
 * configuration page's shift switch and the layouts it changes, the night pause check, the refusal
 * of an invalid day type, machine selection, the list of secondary resource calendars, and a batch
 * run over resources. Each test fills or ticks controls, saves or clicks through the screen, and
 * then checks the planning's tables or registry. Message boxes are caught through W.Messages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectPlanning;
using DirectPlanning.WinLayer;
using W = Tests.WinLayer.WinLayerTestHelper;
using Xunit;
using static Tests.Calendars.CalendriersTestHelper;

namespace Tests.Calendars
{
    public class CalendriersEcransTests
    {
        private class frmJourType : frmDetailJourTypeV2
        {
            public frmJourType(DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning) : base(p_oPlanning.Bag, p_oPlanning, null)
            {
            }

            /// <summary>
            /// Gives the test access to the protected Formulaire_Saisie_Valider: its ref message is
            /// copied into the out parameter.
            /// </summary>
            public bool Valider(out string p_strMessage)
            {
                string w_strMessage = string.Empty;
                bool w_blnValide = Formulaire_Saisie_Valider(ref w_strMessage);
                p_strMessage = w_strMessage;
                return w_blnValide;
            }
        }

        /// <summary>Coche (ou décoche) « Activer la gestion des factions » sur la page de configuration des calendriers et l'enregistre.</summary>
        private static void Gestion_Factions(DirectPlanning.AppLayer.ClaAppPlanning p_oPlanning, bool p_blnActive)
        {
            // The registry is initialised before the page is loaded. The constructor takes the bag
            // by ref, so the bag is first copied to a local.
            p_oPlanning.Initialiser_Registre();
            var w_oBag = p_oPlanning.Bag;
            using (var w_ctl = new ctlConfigCalendrier(ref w_oBag))
            {
                w_ctl.Controle_Initialiser();
                Assert.True(w_ctl.Controle_Charger(p_oPlanning));
                w_ctl.chk_Active_Faction.Checked = p_blnActive;
                Assert.True(w_ctl.Controle_Sauvegarder(p_oPlanning));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void The_shifts_switch_of_the_calendar_configuration_shows_the_shift_group_of_a_day_type_and_the_shift_columns_of_the_list(bool p_blnActive)
        {
            var w_oPlanning = Planning();
            w_oPlanning.dsCalendrier.JOUR_TYPE.FindByCOD_JOUR_TYPE("JN").COULEUR = System.Drawing.Color.LightGreen.ToArgb();
            // Setting the opposite value first means the second call always saves a switch from
            // the other state, whatever the planning held before.
            Gestion_Factions(w_oPlanning, !p_blnActive);
            Gestion_Factions(w_oPlanning, p_blnActive);
            using (var w_frm = new frmJourType(w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Consultation, "JN");
                // The day type's group is expected to sit at a different top depending on the
                // switch: 76 when shifts are on, 38 when they are off.
                Assert.Equal(p_blnActive ? 76 : 38, w_frm.grp_Jour.Top);
            }
            using (var w_frm = new frmListeJoursTypeV2(w_oPlanning.Bag, w_oPlanning))
            {
                Assert.True(w_frm.Formulaire_Initialiser());
                w_frm.Formulaire_Configurer(eModeSaisie.Consultation);
                // The mapping names of the first table style's columns show which columns the list
                // displays.
                var w_lstColonnes = w_frm.gri_Liste.TableStyles[0].GridColumnStyles.Cast<DataGridColumnStyle>().Select(c => c.MappingName).ToList();
                Assert.Equal(p_blnActive, w_lstColonnes.Contains("FLAG_FACTION_MATIN_ACTIVE"));
                Assert.Equal(p_blnActive, w_lstColonnes.Contains("FLAG_FACTION_NUIT_ACTIVE"));
            }
        }

        [Fact]
        public void An_evening_night_pause_after_the_start_of_a_night_shift_is_accepted_and_saved()
        {
            var w_oPlanning = Planning();
            w_oPlanning.Initialiser_Registre();
            var w_oBag = w_oPlanning.Bag;
            using (var w_frm = new Form())
            using (var w_ctl = new ctlConfigCalendrier(ref w_oBag))
            {
                w_frm.Controls.Add(w_ctl);
                w_frm.Show();
                w_ctl.Controle_Initialiser();
                Assert.True(w_ctl.Controle_Charger(w_oPlanning));
                // The night shift is set from 21:00 to 05:00, counted from MinDate.
                w_ctl.dte_Debut_Faction_Nuit.BoxDate = w_ctl.dte_Debut_Faction_Nuit.MinDate.AddHours(21);
                w_ctl.dte_Fin_Faction_Nuit.BoxDate = w_ctl.dte_Fin_Faction_Nuit.MinDate.AddHours(5);
                w_ctl.dte_Debut_Pause_Nuit.TextBox2.Text = "22:00";
                // Typing text alone does not validate it, so OnValidating is raised on the inner
                // text box for the pause start, and then for the pause end.
                Tests.Controls.ControlTestHelper.Raise(w_ctl.dte_Debut_Pause_Nuit.TextBox2, "OnValidating", new System.ComponentModel.CancelEventArgs());
                w_ctl.dte_Fin_Pause_Nuit.TextBox2.Text = "22:30";
                var w_Args = new System.ComponentModel.CancelEventArgs();
                Tests.Controls.ControlTestHelper.Raise(w_ctl.dte_Fin_Pause_Nuit.TextBox2, "OnValidating", w_Args);

                // A pause from 22:00 to 22:30, inside the night shift, must not cancel the
                // validation.
                Assert.False(w_Args.Cancel);
                Assert.True(w_ctl.Controle_Sauvegarder(w_oPlanning));
            }
            // After the save, the registry's pause end is expected to hold 1350.
            Assert.Equal(1350, (int)w_oPlanning.SysRegistre.Get_Valeur_Registre(eChapitreSysRegistre.General, eSousChapitreSysRegistre_General.ouvertureGlobale, ecleSysRegistre_Calendrier.PauseFinNuit));
        }

        [Fact]
        public void A_day_type_whose_shift_ends_before_it_starts_is_refused_with_its_message()
        {
            var w_oPlanning = Planning();
            w_oPlanning.dsCalendrier.JOUR_TYPE.FindByCOD_JOUR_TYPE("JN").COULEUR = System.Drawing.Color.LightGreen.ToArgb();
            // The morning shift row of JN is in use only when shifts are on, and JN is made
            // deletable before the form opens in modification mode.
            Gestion_Factions(w_oPlanning, true);
            w_oPlanning.dsCalendrier.JOUR_TYPE.FindByCOD_JOUR_TYPE("JN").FLAG_SUPPRIMABLE = true;
            using (var w_frm = new frmJourType(w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification, "JN");
                var w_ctl = (ctlDetailJourTypeScroll)w_frm.flp_Controles.Controls["Matin"];
                // Setting the morning shift to end at 07:00 makes it end before it starts.
                w_ctl.dte_Fin_Faction.BoxDate = w_ctl.dte_Fin_Faction.MinDate.AddHours(7);

                Assert.False(w_frm.Valider(out string w_strMessage));
                Assert.Equal("Au moins une plage horaire n'est pas valide", w_strMessage);
                // Clicking OK shows exactly one message and leaves the dialog without an OK
                // result.
                Assert.Single(W.Messages(() => W.Cliquer(w_frm.btn_OK)));
                Assert.NotEqual(DialogResult.OK, w_frm.DialogResult);
            }
            // The refused form must leave the stored morning shift end unchanged, at 720.
            Assert.Equal(720, w_oPlanning.dsCalendrier.DETAIL_JOUR_TYPE.Rows.Find(new object[] { "JN", (byte)eFaction.Matin })["HEURE_FIN_FACTION"]);
        }

        [Fact]
        public void The_machine_selection_keeps_the_ticked_resources_on_OK_and_restores_them_on_cancel()
        {
            var w_oPlanning = Planning();
            // A resource R2 with calendar CAL2 is added to the helper's planning.
            Ressource(w_oPlanning, "R2", "CAL2");
            using (var w_frm = new frmSelectionMachine(w_oPlanning.Bag, w_oPlanning) { PreSelection = false, Titre = "Copier vers" })
            {
                w_frm.Formulaire_Configurer();
                Assert.Equal("Copier vers", w_frm.lbl_Titre_Machines.Text);
                Assert.Empty(w_frm.Selection);
                // Ticking the second child of the first root node is expected to select R2.
                w_frm.trv_List.CheckNode(w_frm.trv_List.Nodes[0].Nodes[1]);
                W.Cliquer(w_frm.btn_OK);
                Assert.Equal(new[] { "R2" }, w_frm.Selection);
                Assert.True(w_frm.FiltreActif);
                Assert.False(w_frm.Toutes_Machines);

                // Cancel must undo the ticks made after OK: all-machines is cleared, the first
                // node stays unticked, and the selection made on OK is kept.
                w_frm.chk_ToutesMachines.Checked = true;
                W.Cliquer(w_frm.btn_Annuler);
                Assert.Equal(DialogResult.Cancel, w_frm.DialogResult);
                Assert.False(w_frm.chk_ToutesMachines.Checked);
                Assert.False(w_frm.trv_List.IsNodeChecked(w_frm.trv_List.Nodes[0].Nodes[0]));
                Assert.Equal(new[] { "R2" }, w_frm.Selection);
            }
        }

        [Fact]
        public void The_list_of_secondary_resource_calendars_shows_each_resource_with_its_family()
        {
            var w_oPlanning = Planning();
            var w_Famille = new claAppGestionFamilleRessourceSecondaire(w_oPlanning.Bag, w_oPlanning);
            Assert.True(w_Famille.Ajouter("Opérateurs") && w_Famille.Enregistrer());
            var w_Ressource = new claAppGestionRessourceSecondaire(w_oPlanning.Bag, w_oPlanning);
            // The resource is added as quantitative, given its label and saved after the family,
            // and the list is opened after both saves.
            Assert.True(w_Ressource.Ajouter(eTypeRS.Ressource_Quantitative));
            w_Ressource.Libelle = "Caristes";
            Assert.True(w_Ressource.Enregistrer());
            using (var w_frm = new frmListeCalendriersRessourcesSec(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification);

                var w_Ligne = ((System.Data.DataView)w_frm.gri_Liste.DataSource)[0];
                // The first row of the grid's DataView is expected to give the resource's id, its
                // label and the family label.
                Assert.Equal((w_Ressource.Identifiant, "Caristes", "Opérateurs"), ((int)w_Ligne["ID_RS"], w_Ligne["LIB_RS"], w_Ligne["SUP_LIB_FAMILLE"]));
                Assert.True(w_frm.ts_btn_Calendrier.Enabled);
            }
        }

        [Fact]
        public void A_batch_run_passes_over_a_resource_without_calendar_and_treats_the_next_ones()
        {
            var w_oPlanning = Planning();
            // A resource R0 with an empty calendar code gets order 1, before R1, so the batch
            // meets it first.
            Ressource(w_oPlanning, "R0", "");
            w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("R0").ORDRE = 1;
            w_oPlanning.dsRessource.RESSOURCE.FindByCOD_RESSOURCE("R1").ORDRE = 2;
            using (var w_frm = new frmCalendrierTraitementLot(w_oPlanning.Bag, w_oPlanning))
            {
                w_frm.Formulaire_Configurer(eModeSaisie.Modification);
                w_frm.txt_Annee.Text = "2026";
                w_frm.rdo_Action_Supprime_Annuelle.Checked = true;
                // The yearly deletion for 2026 is run, with its message boxes caught.
                W.Messages(() => W.Cliquer(w_frm.btn_Execute));
                // R0 is passed over, and only R1's calendar CAL1 is reported as modified.
                Assert.Equal(new[] { "CAL1" }, w_frm.ListeCalendriersModifies);
            }
        }
    }
}
