/*
 * Holds plain settable properties, each tagged with one or more ePropertyLib numbers, inside a
 * class tagged VSGlobalObjetClass. No property has logic or validation, so values come back
 * exactly as set, and stay zero, false or null until set.
 */
using System;
using System.Drawing;
using Calrevo.Controls;

namespace Interfaces
{
    [VSScriptAttr(eVSScriptElement.VSGlobalObjetClass, 0, true)]
    public class Variables
    {
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 1, true)]
        public Int32 TempsReglage { get; set; }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, 2, true)]
        public Int32 Cadence { get; set; }

        /// <summary>
        /// Tagged three times, with the numbers stepping by 20: 3, 23, 43.
        /// </summary>
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 3, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 23, true)]
        [VSScriptAttr(eVSScriptElement.ePropertyLib, 43, true)]
        public Color Couleur { get; set; }

        [VSScriptAttr(eVSScriptElement.ePropertyLib, 4, true)]
        public String Libelle { get; set; }

		[VSScriptAttr(eVSScriptElement.ePropertyLib, 7, true)]
		public Decimal Quantite { get; set; }

		[VSScriptAttr(eVSScriptElement.ePropertyLib, 14, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 24, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 44, true)]
		public String Valeur { get; set; }

		/// <summary>
		/// Typed as Object, so any value can be stored and readers must cast it; it shares numbers
		/// 6, 26 and 46 with Arguments, EstEnErreur and MessageErreur.
		/// </summary>
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 6, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 26, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 46, true)]
		public Object ChaineLancement { get; set; }

		[VSScriptAttr(eVSScriptElement.ePropertyLib, 6, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 26, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 46, true)]
		public Object Arguments { get; set; }

		[VSScriptAttr(eVSScriptElement.ePropertyLib, 6, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 26, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 46, true)]
		public Boolean EstEnErreur { get; set; }

		[VSScriptAttr(eVSScriptElement.ePropertyLib, 5, true)]
		public Boolean EstCompatible { get; set; }

		/// <summary>
		/// Carries number 5 like EstCompatible and also the 6, 26, 46 group, making it the only
		/// property tagged under both.
		/// </summary>
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 5, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 6, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 26, true)]
		[VSScriptAttr(eVSScriptElement.ePropertyLib, 46, true)]
		public String MessageErreur { get; set; }
	}
}
