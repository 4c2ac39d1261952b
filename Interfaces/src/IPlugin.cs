/*
 * Declares the contracts between the host and its plugins. A plugin exposes read-only descriptive
 * and status properties, receives a configuration string, processes a list of Tache objects and
 * can be stopped, and signals through an event. A separate form interface reads, writes and
 * displays that same configuration string.
 */
using DirectPlanning;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Interfaces
{
    public interface IDirectPlanningObjects
    {
        bool EstValide
        {
            get;
        }
    }

	public interface IDirectPlanningPlugin
	{
		String GUID 
		{
			get;
		}

		SByte TypePlugin
		{
			get;
		}

		SByte Declencheur
		{
			get;
		}

		String Libelle
		{
			get;
		}

		String Description
		{
			get;
		}

		String Version
		{
			get;
		}

		String Message
		{
			get;
		}

		SByte Statut
		{
			get;
		}

		Int32 Delai_Execution_Maximum
		{
			get;
		}

		/// <summary>
		/// The parent form is passed by reference, so an implementation may replace the caller's
		/// variable.
		/// </summary>
		IDirectPlanningPluginForm Creer_Formulaire_ConfigForm(ref Form Formulaire_Parent);

        void Initialiser(String Config);

		void Demarrer_Traitement(List<Tache> ListeTaches);

		void Arreter_Traitement(Boolean Immediat);

		event EventHandler PresenceElements;
	}

	public interface IDirectPlanningPluginForm
	{
		String Configuration
		{
			get;
			set;
		}

		void Configurer(String Config);

		DialogResult Afficher();

		void Supprimer();
	}

    public interface IDirectPlanningPlugin_V2 : IDirectPlanningPlugin
    {
        string Configuration { get; }

    }
}
