/*
 * Compiles the active calculation methods of a collection into one generated class, then calls
 * them through typed delegates. Compile registers one function per active method. Each function's
 * parameters and return type come from the method's type, context and return code. Compile then
 * compiles the class, creates an instance and stores one delegate per matching method identifier.
 * ExecuteMethode wraps task, entity or resource objects into interface objects, invokes the
 * delegate, copies ref results back into the caller's array and records error state. The delegate
 * tables are filled with Add, so they must be empty before Compile, as ReCompile ensures.
 * Tester_Code compiles one snippet in a separate compiler.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using CalreVo.Kernel;
using DirectPlanning.AppLayer;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace DirectPlanning.WinLayer
{
    /// <summary>
    /// Extends the inherited compiler with the planning-specific mapping from method type and
    /// context to generated signatures and delegate types. The inherited members used here are
    /// function registration, Compile, the error list and the per-method error dictionaries. They
    /// carry the state shared between compilation and execution.
    /// </summary>
    public class claDPCompilateur : claCompilateur
    {
        /// <summary>
        /// Failure count above which a method is reported as deactivated. The warning dialog also
        /// needs the count to be an exact multiple of this value. With 20, the flag is first set at
        /// the 21st counted failure, but the first dialog can only come at the 40th.
        /// </summary>
        private const int NB_MAX_ERREUR = 20;
        /// <summary>
        /// Application context used for the progress display, localized texts and the journal when
        /// a method fails too often. When it is null, the failure count still rises but no dialog
        /// or journal entry is produced.
        /// </summary>
        private claBag _oBag;
        /// <summary>
        /// Source of the method definitions. Compile iterates over it, and ExecuteMethode searches
        /// it by identifier or by label.
        /// </summary>
        private claAppGestionMethodesCalculCollection _oColMethodes;
        /// <summary>
        /// Instance of the generated Methodes class. Every stored delegate is bound to this object.
        /// </summary>
        private object _oDynamique;
        /// <summary>
        /// Delegate per method identifier, filled by Compile and read by ExecuteMethode. A stored
        /// value can be null when the helper methods find no delegate type for the method's context
        /// or return code.
        /// </summary>
        private Dictionary<int, Delegate> _oDelegates;
        /// <summary>
        /// Method type per identifier, stored next to each delegate so that ExecuteMethode knows
        /// which delegate type to cast to before invoking.
        /// </summary>
        private Dictionary<int, eTypeMethodeCalcul> _oTypesMethodes;

        /// <summary>
        /// Keeps the method collection and the application context, creates the two empty lookup
        /// tables and declares the target namespace and class. Nothing is compiled until Compile or
        /// ReCompile is called.
        /// </summary>
        public claDPCompilateur(claAppGestionMethodesCalculCollection p_Methodes, claBag p_Bag)
        {
            _oColMethodes = p_Methodes;
            _oDelegates = new Dictionary<int, Delegate>();
            _oTypesMethodes = new Dictionary<int, eTypeMethodeCalcul>();
            _oBag = p_Bag;
            // The lookup tables must exist before this call, since the later Compile fills them.
            f_Initialise();
        }

        /// <summary>
        /// Finalizer that drops the collection reference and closes the trace log if one was
        /// opened.
        /// </summary>
        ~claDPCompilateur()
        {
            _oColMethodes = null;
            f_Fermer_Journal();
        }

        /// <summary>
        /// Trace log file and its writer. Both stay null unless trace mode opened them, and closing
        /// them does not set them back to null.
        /// </summary>
        private System.IO.FileStream w_filestream;
        private System.IO.StreamWriter w_StreamWriter;


        /// <summary>
        /// Resets the code builder's target. It closes any open log, then declares the
        /// DirectPlanningDynamics namespace, the standard imports, the Interfaces.Fonctions import
        /// and a Methodes class derived from BaseMethodes. In trace mode it opens a new log. The
        /// namespace and class names must stay in step with the type name passed to CreateInstance
        /// in Compile.
        /// </summary>
        private void f_Initialise()
        {
            // Closing first means that a ReCompile in trace mode opens a new log file instead of
            // leaving the previous one open.
            f_Fermer_Journal();
            this.AjouteNamespace("DirectPlanningDynamics");
            this.AjouteImportsStandard();
            this.AjouteImport("Interfaces.Fonctions","");
            // Generated functions are added to this class, so they can use whatever BaseMethodes
            // provides.
            this.AjouteClasse("Methodes", "DirectPlanningDynamics", typeof(BaseMethodes), null);
            // The trace flag is read each time this runs, so a ReCompile after switching trace
            // mode on starts logging.
            if (claGlobalInfo.ModeTrace)
            {
                f_initialise_Journal_log();
            }
        }

        /// <summary>
        /// Creates the log folder under the user's roaming application-data directory and opens a
        /// file whose name carries the current time stamp.
        /// </summary>
        private void f_initialise_Journal_log()
        {

            var applicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // The path is the application-data folder, then a fixed folder name, then the product
            // name from Application.ProductName, then a Log subfolder.
            applicationData = System.IO.Path.Combine(applicationData, "TelviRia", System.Windows.Forms.Application.ProductName, "Log");
            // CreateDirectory also creates missing parent folders, so this single call builds the
            // whole path.
            if (!System.IO.Directory.Exists(applicationData))
            {
                System.IO.Directory.CreateDirectory(applicationData);
            }
            // With OpenOrCreate, an existing file of the same name is opened and written from its
            // start rather than truncated.
            w_filestream = new System.IO.FileStream(System.IO.Path.Combine(applicationData, "Console_Fonctions_" + DateTimeTools.NowToFileNameString() + ".txt"), System.IO.FileMode.OpenOrCreate);
            w_StreamWriter = new System.IO.StreamWriter(w_filestream);
            // AutoFlush pushes each console write straight to the file, so output written just
            // before a failure inside generated code is kept.
            w_StreamWriter.AutoFlush = true;
        }

        /// <summary>
        /// Closes the writer and then the stream, but only when a stream exists. Any exception
        /// raised while closing is swallowed, so neither the finalizer nor the re-initialisation
        /// throws from here.
        /// </summary>
        private void f_Fermer_Journal()
        {
            try
            {
                if (w_filestream != null)
                {
                    if (w_StreamWriter != null)
                    {
                        // Closing the writer first flushes its buffer into the stream before the
                        // stream itself is closed.
                        w_StreamWriter.Close();
                    }
                    w_filestream.Close();
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds everything from the current state of the collection. It clears the delegate and
        /// type tables, releases and resets inherited state, declares the namespace and class
        /// again, then compiles. Clearing must come first, because Compile adds entries with Add
        /// and would throw on an identifier that is already present.
        /// </summary>
        public override Assembly ReCompile()
        {
            _oDelegates.Clear();
            _oTypesMethodes.Clear();
            f_LibereRessource();
            f_Initialise_Variables();
            f_Initialise();
            // Returns whatever Compile returns: the new assembly, or null on failure.
            return this.Compile();
        }

        /// <summary>
        /// Works in two passes. The first pass registers a generated function for every active
        /// method. The second compiles the code and binds delegates. Returns the assembly, or null
        /// when compilation reports errors or any step throws. When a step throws, the exception's
        /// stack trace is added to the inherited error list.
        /// </summary>
        public override Assembly Compile()
        {
            try
            {
                //Premiere Passe pour générer le code 
                _oAssembly = null;
                //Methodes calcul actives
                eTypeMethodeCalcul l_Type_Methode;
                // Inactive methods get no generated function, so they never receive a delegate.
                // ExecuteMethode answers them with default values instead.
                foreach (claAppGestionMethodeCalcul meth in _oColMethodes)
                {
                    if (meth.Actif)
                    {
                        l_Type_Methode = meth.Type;
                        switch (l_Type_Methode)
                        {
                            // Procedure methods generate no function here, and the second pass
                            // skips them as well.
                            case eTypeMethodeCalcul.Procedure:
                                break;
                            case eTypeMethodeCalcul.Cadence:
                                f_AjouteFonctionCadence(meth);
                                break;
                            case eTypeMethodeCalcul.TempsReglage:
                                f_AjouteFonctionReglage(meth);
                                break;
                            case eTypeMethodeCalcul.Couleur:
                                f_AjouteFonctionCouleur(meth);
                                break;
                            case eTypeMethodeCalcul.DonneeProgrammable:
                                // Task-context string data uses the Libelle signature (task,
                                // previous task, string). Every other combination of return code
                                // and context takes the programmable-data path, which picks its
                                // own parameter list. The Libelle shape matches dFonctionTacheStr,
                                // which the second pass binds for this case.
                                if (meth.Contexte == eContexteExecution.Tache && (meth.Type_Retour == DPTypeCode.dBString || meth.Type_Retour == DPTypeCode.dBStringFixedLength))
                                {
                                    f_AjouteFonctionLibelle(meth);
                                }
                                else
                                {
                                    f_AjouteFonctionDonneeProgrammable(meth);
                                }
                                break;
                            case eTypeMethodeCalcul.ContraintesTechniques:
                                f_AjouteFonctionContrainteTechnique(meth);
                                break;
                            case eTypeMethodeCalcul.LancementApplication:
                                f_AjouteFonctionLancementApplication(meth);
                                break;
                            case eTypeMethodeCalcul.QuantiteRS:
                                f_AjouteFonctionQuantiteRS(meth);
                                break;
                            default:
                                break;
                        }
                    }
                }

                //Placer les Ref du projet dotnet1;
                _oAssembly = Compile(new string[] { "System.dll", "System.Drawing.dll", "mscorlib.dll", Application.StartupPath + "/DPAppData.dll", Application.StartupPath + "/Interfaces.dll" });
                // The compiler can return an assembly and still record errors, so both conditions
                // are checked. In either case no instance is created and no delegate is bound.
                if (_oAssembly == null || this.Errors.Count > 0)
                {
                    return null;
                }
                // The type name must match the namespace and class declared in f_Initialise,
                // otherwise no instance is created and the next line fails.
                _oDynamique = _oAssembly.CreateInstance("DirectPlanningDynamics.Methodes");
                // GetMethods lists public methods, inherited ones included. Only methods whose
                // name matches an active method produce an entry; the others are ignored.
                foreach (MethodInfo p_Methodes in _oDynamique.GetType().GetMethods())
                {
                    Delegate l_Deleg = null;
                    // Each generated method is matched to the first active method whose validated
                    // name equals it.
                    foreach (claAppGestionMethodeCalcul meth in _oColMethodes)
                    {
                        if (meth.Actif)
                        {
                            // Names compare equal when they differ only in case, kana type or
                            // character width under the current culture; for example Cadence1
                            // matches CADENCE1. A null name on either side is treated as empty.
                            if (string.Compare((meth.ValideNomMethode() ?? ""), (p_Methodes.Name ?? ""), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth) == 0)
                            {
                                bool l_Sortie = false;
                                l_Type_Methode = meth.Type;
                                switch (l_Type_Methode)
                                {
                                    case eTypeMethodeCalcul.Cadence:
                                        // CreateDelegate throws if the generated method's
                                        // signature differs from dCadence. The outer catch then
                                        // turns the whole compilation into a null result.
                                        l_Deleg = System.Delegate.CreateDelegate(typeof(dCadence), _oDynamique, p_Methodes);
                                        break;
                                    case eTypeMethodeCalcul.TempsReglage:
                                        l_Deleg = System.Delegate.CreateDelegate(typeof(dReglage), _oDynamique, p_Methodes);
                                        break;
                                    case eTypeMethodeCalcul.Couleur:
                                        // For colour and programmable data, the delegate type
                                        // depends on context and return code. The helper methods
                                        // pick it and may return null.
                                        l_Deleg = f_getDelege_CouleurProgrammable(meth, p_Methodes);
                                        break;
                                    case eTypeMethodeCalcul.DonneeProgrammable:
                                        l_Deleg = f_getDelege_DonneeProgrammable(meth, p_Methodes);
                                        break;
                                    case eTypeMethodeCalcul.LancementApplication:
                                        // Each context has its own launch delegate type. An
                                        // unknown context leaves the delegate null, and that null
                                        // is still stored below.
                                        switch (meth.Contexte)
                                        {
                                            case eContexteExecution.Tache:
                                                l_Deleg = Delegate.CreateDelegate(typeof(dFonctionLancementTache), _oDynamique, p_Methodes);
                                                break;
                                            case eContexteExecution.Entite:
                                                l_Deleg = Delegate.CreateDelegate(typeof(dFonctionLancementEntite), _oDynamique, p_Methodes);
                                                break;
                                            case eContexteExecution.Ressource:
                                                l_Deleg = Delegate.CreateDelegate(typeof(dFonctionLancementRessource), _oDynamique, p_Methodes);
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case eTypeMethodeCalcul.ContraintesTechniques:
                                        l_Deleg = Delegate.CreateDelegate(typeof(dContrainte), _oDynamique, p_Methodes);
                                        break;
                                    case eTypeMethodeCalcul.QuantiteRS:
                                        l_Deleg = Delegate.CreateDelegate(typeof(dFonctionQuantiteRS), _oDynamique, p_Methodes);
                                        break;
                                    // For Procedure or any unlisted type, this leaves the inner
                                    // loop without storing anything for this generated method.
                                    default:
                                        l_Sortie = true;
                                        break;
                                }
                                if (l_Sortie)
                                {
                                    break;
                                }
                                // Add throws on an identifier that is already present, so both
                                // tables must be empty when Compile starts.
                                _oDelegates.Add(meth.Identifiant, l_Deleg);
                                _oTypesMethodes.Add(meth.Identifiant, meth.Type);
                                // Stops at the first matching method, so one generated method
                                // yields at most one entry.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the stack trace is stored, not the message, and the method reports the
                // failure by returning null.
                _lstErreur.Add(e.StackTrace);
                return null;
            }
            return _oAssembly;
        }

        /// <summary>
        /// Resolves a method by its label and runs it by identifier. An unknown label returns null
        /// and leaves the error state untouched.
        /// </summary>
        public override object ExecuteMethode(string p_Nom, object[] p_oArray)
        {
            object res = null;
            var methode = this._oColMethodes.FindByLibelle(p_Nom);
            if (methode != null)
                res = this.ExecuteMethode(methode.Identifiant, p_oArray);
            return res;
        }

        /// <summary>
        /// Execute la méthode de l'object dynamique
        /// </summary>
        public override object ExecuteMethode(int p_Id, object[] p_oArray)
        {
            object result = null;
            Delegate l_Method = null;
            // Stays zero until the type lookup below runs. The error bookkeeping in the catch
            // block uses this value as a key.
            eTypeMethodeCalcul meth_type = 0;
            // The per-call error flags are reset so that they always describe the most recent call
            // only.
            this._blnLastMethodeInError = false;
            this._strLastMethodeErreurText = string.Empty;
            _blnLastMethodeDesactivee = false;
            claAppGestionMethodeCalcul item;
            // The current console writer is kept so that the finally block can restore it.
            var cw_out = Console.Out;
            if (claGlobalInfo.ModeTrace)
            {
                // The log is opened on demand when trace mode is on but no writer was created yet.
                if (this.w_StreamWriter == null)
                {
                    this.f_initialise_Journal_log();
                }
                // In trace mode, anything the generated code writes to the console goes to the log
                // file for the length of the call.
                Console.SetOut(this.w_StreamWriter);
            }

            try
            {

                // Working array with the same length as the input. It holds the wrapped interface
                // objects, so the original objects in p_oArray are never replaced by wrappers.
                object[] l_Params = (object[])Array.CreateInstance(typeof(object), p_oArray.Length);

                item = this._oColMethodes.FindByID(p_Id);
                // Inactive methods return a neutral value for their type without invoking
                // anything. Cadence and setup time give -1, colour gives null, data gives its
                // return-code default, launch gives false, constraints give true and quantity
                // gives 0. These returns still pass through finally, so the console is restored.
                if (!item.Actif)
                {
                    switch (item.Type)
                    {
                        case eTypeMethodeCalcul.Cadence:
                            return -1;
                        case eTypeMethodeCalcul.TempsReglage:
                            return -1;
                        case eTypeMethodeCalcul.Couleur:
                            return null;
                        case eTypeMethodeCalcul.DonneeProgrammable:
                            return this.GetValeurDefaultRetour(item.Identifiant);
                        case eTypeMethodeCalcul.LancementApplication:
                            return false;
                        case eTypeMethodeCalcul.ContraintesTechniques:
                            return true;
                        case eTypeMethodeCalcul.QuantiteRS:
                            return 0;
                        default:
                            return null;
                    }
                }
                // A method compiled without a matching delegate makes no call. Its result stays
                // null, and the bookkeeping below still records the call as not in error.
                _oTypesMethodes.TryGetValue(p_Id, out meth_type);
                if (_oDelegates.TryGetValue(p_Id, out l_Method))
                {
                    switch (meth_type)
                    {
                        case eTypeMethodeCalcul.Cadence:
                            {
                                // Application tasks are wrapped in new Interfaces.Tache objects
                                // before being passed to the generated code.
                                l_Params[0] = new Interfaces.Tache(((claAppGestionTache)p_oArray[0]));
                                l_Params[1] = p_oArray[1];
                                // The second slot is unboxed directly as decimal, so it must hold
                                // a boxed decimal; a boxed int would fail the cast.
                                result = ((dCadence)l_Method)((Interfaces.Tache)l_Params[0], (decimal)l_Params[1]);
                                break;
                            }
                        case eTypeMethodeCalcul.TempsReglage:
                            l_Params[0] = new Interfaces.Tache(((claAppGestionTache)p_oArray[0]));
                            l_Params[1] = new Interfaces.Tache(((claAppGestionTache)p_oArray[1]));
                            l_Params[2] = p_oArray[2];
                            // The third slot must hold a boxed int. The generated function returns
                            // the setup time.
                            result = ((dReglage)(l_Method))((Interfaces.Tache)l_Params[0], (Interfaces.Tache)l_Params[1], (int)l_Params[2]);
                            break;
                        case eTypeMethodeCalcul.Couleur:
                            // Colour works in three contexts, and each has its own delegate type
                            // and slot layout.
                            switch (item.Contexte)
                            {
                                case eContexteExecution.Tache:
                                    l_Params[0] = new Interfaces.Tache(((claAppGestionTache)p_oArray[0]));
                                    l_Params[1] = new Interfaces.Tache(((claAppGestionTache)p_oArray[1]));
                                    l_Params[2] = p_oArray[2];
                                    // A null colour slot is passed as Color.Empty, so the
                                    // generated code always receives a Color value.
                                    result = ((dCouleur)l_Method)((Interfaces.Tache)l_Params[0], (Interfaces.Tache)l_Params[1], l_Params[2] == null ? Color.Empty : (Color)l_Params[2]);
                                    break;
                                case eContexteExecution.Entite:
                                    l_Params[0] = new Interfaces.Entite(((claAppGestionEntite)p_oArray[0]));
                                    l_Params[1] = p_oArray[1];
                                    // Entity and resource colour use only two slots: the object
                                    // and its current colour.
                                    result = ((dCouleurEntite)l_Method)((Interfaces.Entite)l_Params[0], l_Params[1] == null ? Color.Empty : (Color)l_Params[1]);
                                    break;
                                case eContexteExecution.Ressource:
                                    l_Params[0] = new Interfaces.Ressource(((claAppGestionRessource)p_oArray[0]));
                                    l_Params[1] = p_oArray[1];
                                    result = ((dCouleurRessource)l_Method)((Interfaces.Ressource)l_Params[0], l_Params[1] == null ? Color.Empty : (Color)l_Params[1]);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case eTypeMethodeCalcul.DonneeProgrammable:
                            // Programmable data depends on both context and return code. The same
                            // two-level choice was made when the delegate was bound, so the cast
                            // below matches the stored delegate.
                            switch (item.Contexte)
                            {
                                case eContexteExecution.Tache:
                                    l_Params[0] = new Interfaces.Tache(((claAppGestionTache)p_oArray[0]));
                                    l_Params[1] = new Interfaces.Tache(((claAppGestionTache)p_oArray[1]));
                                    l_Params[2] = p_oArray[2];
                                    switch (item.Type_Retour)
                                    {
                                        case DPTypeCode.dBBoolean:
                                            result = ((dFonctionTacheBln)l_Method)((Interfaces.Tache)l_Params[0], l_Params[1] == null ? null : ((Interfaces.Tache)l_Params[1]), (bool)l_Params[2]);
                                            break;
                                        case DPTypeCode.dBDecimal:
                                        case DPTypeCode.dBCurrency:

                                            // Decimal and Int64 inputs go through Convert, so any
                                            // convertible boxed number works. Boolean and date
                                            // inputs are unboxed directly and must have the exact
                                            // type.
                                            result = ((dFonctionTacheDec)l_Method)((Interfaces.Tache)l_Params[0], l_Params[1] == null ? null : ((Interfaces.Tache)l_Params[1]), Convert.ToDecimal(l_Params[2]));
                                            break;
                                        case DPTypeCode.dBInt64:
                                            result = ((dFonctionTacheInt)l_Method)((Interfaces.Tache)l_Params[0], l_Params[1] == null ? null : ((Interfaces.Tache)l_Params[1]), Convert.ToInt64(l_Params[2]));
                                            break;
                                        case DPTypeCode.dBDateTime:
                                        case DPTypeCode.dBDate:
                                            // DateTime and Date share one delegate type, so both
                                            // return codes expect a boxed DateTime in the value
                                            // slot.
                                            result = ((dFonctionTacheDte)l_Method)((Interfaces.Tache)l_Params[0], l_Params[1] == null ? null : ((Interfaces.Tache)l_Params[1]), (DateTime)l_Params[2]);
                                            break;
                                        default:
                                            // Any other return code, the two string codes
                                            // included, uses the string delegate.
                                            result = ((dFonctionTacheStr)l_Method)((Interfaces.Tache)l_Params[0], l_Params[1] == null ? null : ((Interfaces.Tache)l_Params[1]), (string)l_Params[2]);
                                            break;
                                    }
                                    // The result is also written into slot 1 of the caller's
                                    // array, overwriting the previous task that was passed there.
                                    p_oArray[1] = result;
                                    break;
                                case eContexteExecution.Entite:
                                    l_Params[0] = new Interfaces.Entite(((claAppGestionEntite)p_oArray[0]));
                                    l_Params[1] = p_oArray[1];
                                    switch (item.Type_Retour)
                                    {
                                        case DPTypeCode.dBBoolean:
                                            result = ((dFonctionEntiteBln)l_Method)((Interfaces.Entite)l_Params[0], (bool)l_Params[1]);
                                            break;
                                        case DPTypeCode.dBDecimal:
                                        case DPTypeCode.dBCurrency:
                                            result = ((dFonctionEntiteDec)l_Method)((Interfaces.Entite)l_Params[0], (decimal)l_Params[1]);
                                            break;
                                        case DPTypeCode.dBInt64:
                                            // The entity integer delegate takes an int value and
                                            // returns a long, so the input is converted with
                                            // Convert.ToInt32.
                                            result = ((dFonctionEntiteInt)l_Method)((Interfaces.Entite)l_Params[0], Convert.ToInt32(l_Params[1]));
                                            break;
                                        case DPTypeCode.dBDateTime:
                                        case DPTypeCode.dBDate:
                                            result = ((dFonctionEntiteDte)l_Method)((Interfaces.Entite)l_Params[0], (DateTime)l_Params[1]);
                                            break;
                                        default:
                                            result = ((dFonctionEntiteStr)l_Method)((Interfaces.Entite)l_Params[0], (string)l_Params[1]);
                                            break;
                                    }
                                    // For entity and resource context, slot 1 held the input
                                    // value, and the result replaces it.
                                    p_oArray[1] = result;
                                    break;
                                case eContexteExecution.Ressource:
                                    l_Params[0] = new Interfaces.Ressource(((claAppGestionRessource)p_oArray[0]));
                                    l_Params[1] = p_oArray[1];
                                    switch (item.Type_Retour)
                                    {
                                        case DPTypeCode.dBBoolean:
                                            result = ((dFonctionRessourceBln)l_Method)((Interfaces.Ressource)l_Params[0], (bool)l_Params[1]);
                                            break;
                                        case DPTypeCode.dBDecimal:
                                        case DPTypeCode.dBCurrency:
                                            result = ((dFonctionRessourceDec)l_Method)((Interfaces.Ressource)l_Params[0], (decimal)l_Params[1]);
                                            break;
                                        case DPTypeCode.dBInt64:
                                            // Same int-in, long-out shape as the entity case.
                                            result = ((dFonctionRessourceInt)l_Method)((Interfaces.Ressource)l_Params[0], Convert.ToInt32(l_Params[1]));
                                            break;
                                        case DPTypeCode.dBDateTime:
                                        case DPTypeCode.dBDate:
                                            result = ((dFonctionRessourceDte)l_Method)((Interfaces.Ressource)l_Params[0], (DateTime)l_Params[1]);
                                            break;
                                        default:
                                            result = ((dFonctionRessourceStr)l_Method)((Interfaces.Ressource)l_Params[0], (string)l_Params[1]);
                                            break;
                                    }
                                    p_oArray[1] = result;
                                    break;
                                default:
                                    break;
                            }

                            break;
                        case eTypeMethodeCalcul.LancementApplication:
                            switch (item.Contexte)
                            {
                                case eContexteExecution.Tache:
                                    l_Params[0] = new Interfaces.Tache(((claAppGestionTache)p_oArray[0]));
                                    l_Params[1] = p_oArray[1];
                                    l_Params[2] = p_oArray[2];
                                    l_Params[3] = p_oArray[3];
                                    l_Params[4] = p_oArray[4];
                                    // A ref argument cannot be an element of an object array cast
                                    // to another type. Each value is therefore copied into a typed
                                    // local, passed by ref and copied back afterwards.
                                    bool p1 = (bool)l_Params[1];
                                    string p2 = (string)l_Params[2];
                                    string p3 = (string)l_Params[3];
                                    string p4 = (string)l_Params[4];
                                    // The launch function returns a string. Its four ref values
                                    // carry the error flag, the error message, the launch string
                                    // and the arguments.
                                    result = ((dFonctionLancementTache)l_Method)((Interfaces.Tache)l_Params[0], ref p1, ref p2, ref p3, ref p4);
                                    l_Params[1] = p1;
                                    l_Params[2] = p2;
                                    l_Params[3] = p3;
                                    l_Params[4] = p4;
                                    // Slot 4 is written back here, inside each context branch.
                                    // Slots 1 to 3 are written back once after the switch.
                                    p_oArray[4] = l_Params[4];
                                    break;
                                case eContexteExecution.Entite:
                                    l_Params[0] = new Interfaces.Entite(((claAppGestionEntite)p_oArray[0]));
                                    l_Params[1] = p_oArray[1];
                                    l_Params[2] = p_oArray[2];
                                    l_Params[3] = p_oArray[3];
                                    l_Params[4] = p_oArray[4];
                                    bool p1a = (bool)l_Params[1];
                                    string p2a = (string)l_Params[2];
                                    string p3a = (string)l_Params[3];
                                    string p4a = (string)l_Params[4];
                                    result = ((dFonctionLancementEntite)l_Method)((Interfaces.Entite)l_Params[0], ref p1a, ref p2a, ref p3a, ref p4a);
                                    l_Params[1] = p1a;
                                    l_Params[2] = p2a;
                                    l_Params[3] = p3a;
                                    l_Params[4] = p4a;
                                    p_oArray[4] = l_Params[4];
                                    break;
                                case eContexteExecution.Ressource:
                                    l_Params[0] = new Interfaces.Ressource(((claAppGestionRessource)p_oArray[0]));
                                    l_Params[1] = p_oArray[1];
                                    l_Params[2] = p_oArray[2];
                                    l_Params[3] = p_oArray[3];
                                    l_Params[4] = p_oArray[4];
                                    bool p1b = (bool)l_Params[1];
                                    string p2b = (string)l_Params[2];
                                    string p3b = (string)l_Params[3];
                                    string p4b = (string)l_Params[4];
                                    result = ((dFonctionLancementRessource)l_Method)((Interfaces.Ressource)l_Params[0], ref p1b, ref p2b, ref p3b, ref p4b);
                                    l_Params[1] = p1b;
                                    l_Params[2] = p2b;
                                    l_Params[3] = p3b;
                                    l_Params[4] = p4b;
                                    p_oArray[4] = l_Params[4];
                                    break;

                            }
                            // With a context outside the three cases, the working slots are still
                            // null, so these lines write null into the caller's slots 1 to 3.
                            p_oArray[1] = l_Params[1];
                            p_oArray[2] = l_Params[2];
                            p_oArray[3] = l_Params[3];
                            break;
                        case eTypeMethodeCalcul.ContraintesTechniques:
                            {
                                l_Params[0] = new Interfaces.Tache(((claAppGestionTache)p_oArray[0]));
                                l_Params[1] = p_oArray[1];
                                l_Params[2] = p_oArray[2];
                                // The compatibility flag and the message go through typed locals
                                // by ref. The bool return value becomes the result, and the two
                                // ref values go back into slots 1 and 2.
                                string p_res = (string)l_Params[2];
                                bool p1 = (bool)l_Params[1];
                                result = ((dContrainte)(l_Method))((Interfaces.Tache)l_Params[0], ref p1, ref p_res);
                                p_oArray[1] = p1;
                                p_oArray[2] = p_res;
                                break;
                            }
                        case eTypeMethodeCalcul.QuantiteRS:
                            {
                                l_Params[0] = new Interfaces.Tache(((claAppGestionTache)p_oArray[0]));
                                // Quantity takes both a task and a resource, wrapped from slots 0
                                // and 1.
                                l_Params[1] = new Interfaces.Ressource(((claAppGestionRessource)p_oArray[1]));
                                l_Params[2] = p_oArray[2];
                                // The quantity is read with Convert.ToDecimal, so any convertible
                                // number is accepted. The value adjusted by ref replaces slot 2.
                                decimal p_res = Convert.ToDecimal(l_Params[2]);
                                result = ((dFonctionQuantiteRS)l_Method)((Interfaces.Tache)l_Params[0], ((Interfaces.Ressource)l_Params[1]), ref p_res);
                                p_oArray[2] = p_res;
                                break;
                            }
                        default:
                            result = null;
                            break;
                    }
                }
                // A call that completes, including one with no delegate, marks the method's last
                // execution as not in error.
                if (!_oLastExecutionInErrorByIDMethodes.ContainsKey(p_Id))
                {
                    _oLastExecutionInErrorByIDMethodes.Add(p_Id, false);
                }
                else
                {
                    _oLastExecutionInErrorByIDMethodes[p_Id] = false;
                }
            }
            catch (Exception e)
            {
                // A failure sets the per-call flags. The exception message is kept here, not its
                // stack trace.
                this._blnLastMethodeInError = true;
                this._strLastMethodeErreurText = e.Message;
                // The method is looked up again because the local item may not have been assigned
                // when the failure happened.
                var methodeCalcul = this._oColMethodes.FindByID(p_Id);
                if (methodeCalcul != null)
                {
                    // The message and the error flag are also stored on the method object itself,
                    // where its owner can read them.
                    methodeCalcul.Erreur_Execution = this._strLastMethodeErreurText;
                    methodeCalcul.EnErreur = true;
                    // A list of task identifiers is created for the method on its first failure.
                    // It is read below but nothing is added to it here.
                    if (!this._oErreurTacheByIDMethodes.ContainsKey(p_Id))
                    {
                        this._oErreurTacheByIDMethodes.Add(p_Id, new List<long>());
                    }
                    if (!this._oLastExecutionInErrorByIDMethodes.ContainsKey(p_Id))
                    {
                        this._oLastExecutionInErrorByIDMethodes.Add(p_Id, true);
                    }
                    else
                    {
                        this._oLastExecutionInErrorByIDMethodes[p_Id] = true;
                    }

                    // The task id comes from an application task or an interface task in slot 0.
                    // Any other object type gives 0.
                    var l_Id_tache = p_oArray[0].GetType() == typeof(claAppGestionTache) ? ((claAppGestionTache)p_oArray[0]).Identifiant : p_oArray[0] is Interfaces.Tache ? ((Interfaces.Tache)p_oArray[0]).Identifiant : default(long);
                    // The flag was just set to true above, so the counter rises whenever this task
                    // id is not already listed for the method.
                    if (this._oLastExecutionInErrorByIDMethodes[p_Id] && !_oErreurTacheByIDMethodes[p_Id].Contains(l_Id_tache))
                    {
                        methodeCalcul.NB_Erreur_Execution++;
                        // Once the count passes NB_MAX_ERREUR, the caller is told to treat the
                        // method as deactivated. With 20, this happens at the 21st counted failure
                        // and on every failure after it.
                        if (methodeCalcul.NB_Erreur_Execution > NB_MAX_ERREUR)
                        {
                            _blnLastMethodeDesactivee = true;
                            // The dialog needs an application context, no earlier warning, and a
                            // count that is a multiple of the threshold. With 20, that first
                            // happens at the 40th failure, after which Avertissement blocks any
                            // repeat.
                            if (this._oBag != null && !methodeCalcul.Avertissement && (methodeCalcul.NB_Erreur_Execution % NB_MAX_ERREUR == 0))
                            {
                                bool progression_stopped = false;
                                // A visible progress display is stopped around the modal dialog
                                // and restarted after it, so that it does not keep running while
                                // the dialog waits.
                                if (this._oBag.Progression.Visible)
                                {
                                    progression_stopped = true;
                                    this._oBag.Progression.Stop();
                                }
                                // The dialog is owned by the first open form. Its localized text
                                // has the method label in place of %1.
                                MessageBox.Show(Application.OpenForms[0], this._oBag.Local.GetText(Asy.Id_Res, "_#4169", "La méthode < %1 > à généré un trop grand nombre d'erreur à la suite. Merci de contrôler cette méthode en ajoutant les tests de validité des éléments (appel de la fonction <<EstValide()>>)", new string[] { methodeCalcul.Libelle }), this._oBag.Local.GetText(Asy.Id_Res, "_#0001", "Erreurs d'éxecution"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The same text is written to the application journal, so the
                                // warning is kept after the dialog closes.
                                this._oBag.AjouterJournal(this._oBag.Local.GetText(Asy.Id_Res, "_#4169", "La méthode < %1 > à généré un trop grand nombre d'erreur à la suite. Merci de contrôler cette méthode en ajoutant les tests de validité des éléments (appel de la fonction <<EstValide()>>)", new string[] { methodeCalcul.Libelle }), 0);
                                if (progression_stopped)
                                {
                                    this._oBag.Progression.Start();
                                }

                                // Setting this flag keeps the dialog from appearing again for this
                                // method.
                                methodeCalcul.Avertissement = true;
                            }
                        }
                    }
                }

                // Records that methods of this type failed at least once. The key is 0 when the
                // failure happened before the type lookup.
                if (!this._oErreurExecutionByTypeMethodes.ContainsKey((int)meth_type))
                {
                    this._oErreurExecutionByTypeMethodes.Add((int)meth_type, true);
                }

                // Per-method error log: a task line when slot 0 is an application task, then the
                // message. Each failure therefore adds one or two entries.
                if (!_oErreurExecutionByIDMethodes.ContainsKey(p_Id))
                {
                    this._oErreurExecutionByIDMethodes.Add(p_Id, new List<string> { });
                }
                if (p_oArray[0].GetType() == typeof(claAppGestionTache))
                {
                    // Two wrappers are built here only to read the task's Identifiant and its
                    // Identifiant_ERP for the log line.
                    this._oErreurExecutionByIDMethodes[p_Id].Add("Tache : " + new Interfaces.Tache((claAppGestionTache)p_oArray[0]).Identifiant + " - " + new Interfaces.Tache((claAppGestionTache)p_oArray[0]).Identifiant_ERP);
                }
                this._oErreurExecutionByIDMethodes[p_Id].Add(_strLastMethodeErreurText);
            }
            finally
            {
                // In trace mode, the log is flushed and the original console writer restored, even
                // when the method returned early or failed.
                if (claGlobalInfo.ModeTrace)
                {
                    this.w_StreamWriter.Flush();
                    this.w_filestream.Flush();
                    Console.SetOut(cw_out);
                }
            }

            return result;
        }

        /// <summary>
        /// Default value by return code: an empty string, 0L, 0m, DateTime.MinValue or false. Any
        /// other code, and an unknown identifier, give null. ExecuteMethode returns this for
        /// inactive programmable-data methods.
        /// </summary>
        public override object GetValeurDefaultRetour(int p_Id)
        {
            object l_ValeurDefaut = null;
            claAppGestionMethodeCalcul item = this._oColMethodes.FindByID(p_Id);
            if (item == null)
            {
                return null;
            }
            switch (item.Type_Retour)
            {
                case DPTypeCode.dBString:
                case DPTypeCode.dBStringFixedLength:
                    l_ValeurDefaut = string.Empty;
                    break;
                case DPTypeCode.dBInt64:
                    // A long, matching the Int64 result type used for programmable data.
                    l_ValeurDefaut = 0L;
                    break;
                case DPTypeCode.dBDecimal:
                case DPTypeCode.dBCurrency:
                    l_ValeurDefaut = 0m;
                    break;
                case DPTypeCode.dBDateTime:
                case DPTypeCode.dBDate:
                    // DateTime.MinValue stands as the neutral value for both date return codes.
                    l_ValeurDefaut = DateTime.MinValue;
                    break;
                case DPTypeCode.dBBoolean:
                    l_ValeurDefaut = false;
                    break;
            }
            return l_ValeurDefaut;
        }

        #region "Parametres"

        /// <summary>
        /// Delegate shapes that the generated methods must match exactly. CreateDelegate in Compile
        /// throws on any difference in parameter or return types. The ref parameters here line up
        /// with the true entries of the direction dictionaries below.
        /// </summary>
        private delegate decimal dCadence(Interfaces.Tache Tache, decimal Cadence);
        private delegate int dReglage(Interfaces.Tache Tache, Interfaces.Tache TachePrecedente, int Reglage);
        private delegate Color dCouleur(Interfaces.Tache Tache, Interfaces.Tache TachePrecedente, Color Couleur);
        private delegate Color dCouleurEntite(Interfaces.Entite Entite, Color Couleur);
        private delegate Color dCouleurRessource(Interfaces.Ressource Ressource, Color Couleur);
        private delegate string dLibelle(Interfaces.Tache Tache, Interfaces.Tache TachePrecedente, string Libelle);
        /// <summary>
        /// The bool return value is the result, while EstCompatible and MessageErreur are also
        /// passed back by ref.
        /// </summary>
        private delegate bool dContrainte(Interfaces.Tache Tache, ref bool EstCompatible, ref string MessageErreur);
        /// <summary>
        /// Launch delegates return a string and pass four values by ref, for the task, entity and
        /// resource contexts alike.
        /// </summary>
        private delegate string dFonctionLancementTache(Interfaces.Tache Tache, ref bool EstEnErreur, ref string MessageErreur, ref string ChaineLancement, ref string Arguments);
        private delegate string dFonctionLancementEntite(Interfaces.Entite Entite, ref bool EstEnErreur, ref string MessageErreur, ref string ChaineLancement, ref string Arguments);
        private delegate string dFonctionLancementRessource(Interfaces.Ressource Ressource, ref bool EstEnErreur, ref string MessageErreur, ref string ChaineLancement, ref string Arguments);
        private delegate string dFonctionTacheStr(Interfaces.Tache Tache, Interfaces.Tache TachePrecedente, string Valeur);
        private delegate bool dFonctionTacheBln(Interfaces.Tache Tache, Interfaces.Tache TachePrecedente, bool Valeur);
        private delegate decimal dFonctionTacheDec(Interfaces.Tache Tache, Interfaces.Tache TachePrecedente, decimal Valeur);
        private delegate long dFonctionTacheInt(Interfaces.Tache Tache, Interfaces.Tache TachePrecedente, long Valeur);
        private delegate DateTime dFonctionTacheDte(Interfaces.Tache Tache, Interfaces.Tache TachePrecedente, DateTime Valeur);
        private delegate string dFonctionEntiteStr(Interfaces.Entite Entite, string Valeur);
        private delegate bool dFonctionEntiteBln(Interfaces.Entite Entite, bool Valeur);
        private delegate decimal dFonctionEntiteDec(Interfaces.Entite Entite, decimal Valeur);
        /// <summary>
        /// The entity and resource integer delegates take an int value but return a long. Their
        /// parameter lists declare int for the value to match.
        /// </summary>
        private delegate long dFonctionEntiteInt(Interfaces.Entite Entite, int Valeur);
        private delegate DateTime dFonctionEntiteDte(Interfaces.Entite Entite, DateTime Valeur);
        private delegate string dFonctionRessourceStr(Interfaces.Ressource Ressource, string Valeur);
        private delegate bool dFonctionRessourceBln(Interfaces.Ressource Ressource, bool Valeur);
        private delegate decimal dFonctionRessourceDec(Interfaces.Ressource Ressource, decimal Valeur);
        private delegate long dFonctionRessourceInt(Interfaces.Ressource Ressource, int Valeur);
        private delegate DateTime dFonctionRessourceDte(Interfaces.Ressource Ressource, DateTime Valeur);
        /// <summary>
        /// The quantity is passed by ref, so the function can both return a decimal and adjust the
        /// quantity in place.
        /// </summary>
        private delegate decimal dFonctionQuantiteRS(Interfaces.Tache Tache, Interfaces.Ressource Ressource, ref decimal Quantite);

        #endregion
        #region "ParametreFonction"

        /// <summary>
        /// Parameter name and type lists for code generation. Each call returns a new dictionary,
        /// so changes by a caller never affect the next call. The types must agree with the
        /// matching delegate declared above, here dReglage (task, previous task, int).
        /// </summary>
        public static Dictionary<string, Type> GetParametres_FonctionReglage()
        {
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "TachePrecedente", typeof(Interfaces.Tache) }, { "TempsReglage", typeof(int) } };
        }

        /// <summary>
        /// Matches dCadence: the task and the current cadence as a decimal.
        /// </summary>
        public static Dictionary<string, Type> GetParametres_FonctionCadence()
        {
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "Cadence", typeof(decimal) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionCouleur()
        {
            // Matches dCouleur. The previous task is passed along with the current colour.
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "TachePrecedente", typeof(Interfaces.Tache) }, { "Couleur", typeof(Color) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionCouleurEntite()
        {
            // Matches dCouleurEntite, and the resource variant below matches dCouleurRessource.
            return new Dictionary<string, Type> { { "Entite", typeof(Interfaces.Entite) }, { "Couleur", typeof(Color) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionCouleurRessource()
        {
            return new Dictionary<string, Type> { { "Ressource", typeof(Interfaces.Ressource) }, { "Couleur", typeof(Color) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionLibelle()
        {
            // Same shape as dFonctionTacheStr. Compile uses it for task-context string data, and
            // Tester_Code uses it for the same case.
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "TachePrecedente", typeof(Interfaces.Tache) }, { "Libelle", typeof(string) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionContraintesTechniques()
        {
            // Matches dContrainte: the task, the compatibility flag and an error message.
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "EstCompatible", typeof(bool) }, { "MessageErreur", typeof(string) } };
        }

        /// <summary>
        /// Direction flags parallel to the parameter list. The true entries are exactly the ref
        /// parameters of dContrainte.
        /// </summary>
        public static Dictionary<string, bool> GetParametresDirection_FonctionContraintesTechniques()
        {
            return new Dictionary<string, bool> { { "Tache", false }, { "EstCompatible", true }, { "MessageErreur", true } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionLancementApplicationTache()
        {
            // Five parameters: the task, then four values matching the ref parameters of
            // dFonctionLancementTache.
            return new Dictionary<string, Type> {
                { "Tache", typeof(Interfaces.Tache) },
                { "EstEnErreur", typeof(bool) },
                { "MessageErreur", typeof(string) },
                {"ChaineLancement", typeof(string)},
                { "Arguments", typeof(string)}};
        }

        /// <summary>
        /// Only the first parameter is false. The four true entries match the ref parameters of the
        /// launch delegate.
        /// </summary>
        public static Dictionary<string, bool> GetParametresDirection_FonctionLancementApplicationTache()
        {
            return new Dictionary<string, bool>
            {
                { "Tache", false },
                { "EstEnErreur", true },
                { "MessageErreur", true },
                {"ChaineLancement", true},
                { "Arguments", true}
            };
        }

        public static Dictionary<string, Type> GetParametres_FonctionLancementApplicationEntite()
        {
            // Same as the task list, with the entity as first parameter.
            return new Dictionary<string, Type> { { "Entite", typeof(Interfaces.Entite) }, { "EstEnErreur", typeof(bool) }, { "MessageErreur", typeof(string) }, {"ChaineLancement", typeof(string)}, { "Arguments", typeof(string)} };
        }

        public static Dictionary<string, Type> GetParametres_FonctionQuantiteRS()
        {
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "Ressource", typeof(Interfaces.Ressource) }, { "Quantite", typeof(decimal) } };
        }

        /// <summary>
        /// Only Quantite is true, matching the single ref parameter of dFonctionQuantiteRS.
        /// </summary>
        public static Dictionary<string, bool> GetParametresDirection_FonctionQuantiteRS()
        {
            return new Dictionary<string, bool> { { "Tache", false }, { "Ressource", false }, { "Quantite", true } };
        }

        public static Dictionary<string, bool> GetParametresDirection_FonctionLancementApplicationEntite()
        {
            return new Dictionary<string, bool>
            {
                { "Entite", false },
                { "EstEnErreur", true },
                { "MessageErreur", true },
                {"ChaineLancement", true},
                { "Arguments", true}
            };
        }

        public static Dictionary<string, Type> GetParametres_FonctionLancementApplicationRessource()
        {
            // Same as the task list, with the resource as first parameter.
            return new Dictionary<string, Type> { { "Ressource", typeof(Interfaces.Ressource) }, { "EstEnErreur", typeof(bool) }, { "MessageErreur", typeof(string) }, {"ChaineLancement", typeof(string)}, { "Arguments", typeof(string) }};
        }

        public static Dictionary<string, bool> GetParametresDirection_FonctionLancementApplicationRessource()
        {
            return new Dictionary<string, bool>
            {
                { "Ressource", false },
                { "EstEnErreur", true },
                { "MessageErreur", true },
                {"ChaineLancement", true},
                { "Arguments", true}
            };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableTache()
        {
            // The value is typed object in this variant. It is used for task data whose return
            // code has no dedicated list, and by Tester_Code for all non-string task data.
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "TachePrecedente", typeof(Interfaces.Tache) }, { "Valeur", typeof(object) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableTacheDte()
        {
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "TachePrecedente", typeof(Interfaces.Tache) }, { "Valeur", typeof(DateTime) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableTacheBln()
        {
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "TachePrecedente", typeof(Interfaces.Tache) }, { "Valeur", typeof(bool) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableTacheDec()
        {
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "TachePrecedente", typeof(Interfaces.Tache) }, { "Valeur", typeof(decimal) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableTacheInt()
        {
            // Int64 here, matching the long value taken by dFonctionTacheInt.
            return new Dictionary<string, Type> { { "Tache", typeof(Interfaces.Tache) }, { "TachePrecedente", typeof(Interfaces.Tache) }, { "Valeur", typeof(Int64) } };
        }

        public static Dictionary<string, bool> GetParametresDirection_FonctionDonneeProgrammableTache()
        {
            // All entries are false, since programmable-data delegates take every parameter by
            // value.
            return new Dictionary<string, bool> { { "Tache", false }, { "TachePrecedente", false }, { "Valeur", false } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableEntite()
        {
            // The string variant is also the fallback for entity return codes without a dedicated
            // list, and Tester_Code uses it for all entity data.
            return new Dictionary<string, Type> { { "Entite", typeof(Interfaces.Entite) }, { "Valeur", typeof(string) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableEntiteDte()
        {
            return new Dictionary<string, Type> { { "Entite", typeof(Interfaces.Entite) }, { "Valeur", typeof(DateTime) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableEntiteBln()
        {
            return new Dictionary<string, Type> { { "Entite", typeof(Interfaces.Entite) }, { "Valeur", typeof(bool) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableEntiteDec()
        {
            return new Dictionary<string, Type> { { "Entite", typeof(Interfaces.Entite) }, { "Valeur", typeof(decimal) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableEntiteInt()
        {
            // Declared as int, not long, to match the value parameter of dFonctionEntiteInt.
            return new Dictionary<string, Type> { { "Entite", typeof(Interfaces.Entite) }, { "Valeur", typeof(int) } };
        }

        public static Dictionary<string, bool> GetParametresDirection_FonctionDonneeProgrammableEntite()
        {
            // All false for entity data, as for the task variant.
            return new Dictionary<string, bool> { { "Entite", false }, { "Valeur", false } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableRessource()
        {
            // The string variant is also the fallback for resource return codes without a
            // dedicated list.
            return new Dictionary<string, Type> { { "Ressource", typeof(Interfaces.Ressource) }, { "Valeur", typeof(string) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableRessourceDte()
        {
            return new Dictionary<string, Type> { { "Ressource", typeof(Interfaces.Ressource) }, { "Valeur", typeof(DateTime) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableRessourceBln()
        {
            return new Dictionary<string, Type> { { "Ressource", typeof(Interfaces.Ressource) }, { "Valeur", typeof(bool) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableRessourceDec()
        {
            return new Dictionary<string, Type> { { "Ressource", typeof(Interfaces.Ressource) }, { "Valeur", typeof(decimal) } };
        }

        public static Dictionary<string, Type> GetParametres_FonctionDonneeProgrammableRessourceInt()
        {
            // Declared as int, to match dFonctionRessourceInt.
            return new Dictionary<string, Type> { { "Ressource", typeof(Interfaces.Ressource) }, { "Valeur", typeof(int) } };
        }

        public static Dictionary<string, bool> GetParametresDirection_FonctionDonneeProgrammableRessource()
        {
            return new Dictionary<string, bool> { { "Ressource", false }, { "Valeur", false } };
        }

        #endregion
        /// <summary>
        /// Chooses the colour delegate type by context. Any other context returns null, and Compile
        /// still stores that null.
        /// </summary>
        private Delegate f_getDelege_CouleurProgrammable(claAppGestionMethodeCalcul p_Meth, MethodInfo p_MethInfo)
        {
            Delegate l_Deleg = null;
            switch (p_Meth.Contexte)
            {
                case eContexteExecution.Tache:
                    l_Deleg = Delegate.CreateDelegate(typeof(dCouleur), _oDynamique, p_MethInfo);
                    break;
                case eContexteExecution.Entite:
                    l_Deleg = Delegate.CreateDelegate(typeof(dCouleurEntite), _oDynamique, p_MethInfo);
                    break;
                case eContexteExecution.Ressource:
                    l_Deleg = Delegate.CreateDelegate(typeof(dCouleurRessource), _oDynamique, p_MethInfo);
                    break;
            }

            return l_Deleg;
        }

        /// <summary>
        /// Chooses the data delegate type from context and return code. Return codes other than
        /// boolean, the two dates, the two decimals, Int64 and the two strings leave the delegate
        /// null.
        /// </summary>
        private Delegate f_getDelege_DonneeProgrammable(claAppGestionMethodeCalcul p_Meth, MethodInfo p_MethInfo)
        {
            Delegate l_Deleg = null;
            switch (p_Meth.Contexte)
            {
                case eContexteExecution.Tache:
                    switch (p_Meth.Type_Retour)
                    {
                        case DPTypeCode.dBBoolean:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionTacheBln), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBDateTime:
                        case DPTypeCode.dBDate:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionTacheDte), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBDecimal:
                        case DPTypeCode.dBCurrency:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionTacheDec), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBInt64:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionTacheInt), _oDynamique, p_MethInfo);
                            break;
                        // For task context, this binds the function generated by
                        // f_AjouteFonctionLibelle, whose (task, previous task, string) shape
                        // matches dFonctionTacheStr.
                        case DPTypeCode.dBString:
                        case DPTypeCode.dBStringFixedLength:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionTacheStr), _oDynamique, p_MethInfo);
                            break;
                    }

                    break;
                case eContexteExecution.Entite:
                    switch (p_Meth.Type_Retour)
                    {
                        case DPTypeCode.dBBoolean:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionEntiteBln), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBDateTime:
                        case DPTypeCode.dBDate:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionEntiteDte), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBDecimal:
                        case DPTypeCode.dBCurrency:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionEntiteDec), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBInt64:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionEntiteInt), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBString:
                        case DPTypeCode.dBStringFixedLength:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionEntiteStr), _oDynamique, p_MethInfo);
                            break;
                    }

                    break;
                case eContexteExecution.Ressource:
                    switch (p_Meth.Type_Retour)
                    {
                        case DPTypeCode.dBBoolean:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionRessourceBln), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBDateTime:
                        case DPTypeCode.dBDate:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionRessourceDte), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBDecimal:
                        case DPTypeCode.dBCurrency:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionRessourceDec), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBInt64:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionRessourceInt), _oDynamique, p_MethInfo);
                            break;
                        case DPTypeCode.dBString:
                        case DPTypeCode.dBStringFixedLength:
                            l_Deleg = Delegate.CreateDelegate(typeof(dFonctionRessourceStr), _oDynamique, p_MethInfo);
                            break;
                    }
                    break;
            }

            return l_Deleg;
        }

        #region "ajou"
        /// <summary>
        /// Registers the user's code as a decimal-returning function under the validated name. The
        /// last argument names Cadence, one of the declared parameters.
        /// </summary>
        private bool f_AjouteFonctionCadence(claAppGestionMethodeCalcul w_Methode)
        {
            Dictionary<string, Type> l_ParametresFonction = new Dictionary<string, Type>();
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            l_ParametresFonction = GetParametres_FonctionCadence();
            // Cadence has no ref parameters, so an empty direction map and no dynamic parameters
            // are passed.
            AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, new Dictionary<string, bool>(), l_ParametresDynamique, typeof(decimal), w_Methode.Code_Precompiler, "Cadence");
            return true;
        }

        private bool f_AjouteFonctionReglage(claAppGestionMethodeCalcul w_Methode)
        {
            Dictionary<string, Type> l_ParametresFonction;
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            l_ParametresFonction = GetParametres_FonctionReglage();
            // The registration result is returned here. The int return type matches dReglage.
            return AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, new Dictionary<string, bool>(), l_ParametresDynamique, typeof(int), w_Methode.Code_Precompiler, "TempsReglage");
        }

        /// <summary>
        /// Picks the task, entity or resource parameter list by context. An unknown context leaves
        /// the list empty, and a function is still registered with a Color return type.
        /// </summary>
        private bool f_AjouteFonctionCouleur(claAppGestionMethodeCalcul w_Methode)
        {
            Dictionary<string, Type> l_ParametresFonction = new Dictionary<string, Type>();
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            switch (w_Methode.Contexte)
            {
                case eContexteExecution.Tache:
                    l_ParametresFonction = GetParametres_FonctionCouleur();
                    break;
                case eContexteExecution.Entite:
                    l_ParametresFonction = GetParametres_FonctionCouleurEntite();
                    break;
                case eContexteExecution.Ressource:
                    l_ParametresFonction = GetParametres_FonctionCouleurRessource();
                    break;
            }

            // Couleur is named last and is present in all three parameter lists.
            AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, new Dictionary<string, bool>(), l_ParametresDynamique, typeof(Color), w_Methode.Code_Precompiler, "Couleur");
            return true;
        }

        /// <summary>
        /// Registers task-context string data as (Tache, TachePrecedente, Libelle) returning
        /// string. Compile sends that case here instead of to f_AjouteFonctionDonneeProgrammable.
        /// </summary>
        private bool f_AjouteFonctionLibelle(claAppGestionMethodeCalcul w_Methode)
        {
            Dictionary<string, Type> l_ParametresFonction = new Dictionary<string, Type>();
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            l_ParametresFonction = GetParametres_FonctionLibelle();
            AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, new Dictionary<string, bool>(), l_ParametresDynamique, typeof(string), w_Methode.Code_Precompiler, "Libelle");
            return true;
        }

        /// <summary>
        /// Registers the constraint check with a bool return type, as dContrainte has. The
        /// direction map marks EstCompatible and MessageErreur.
        /// </summary>
        private bool f_AjouteFonctionContrainteTechnique(claAppGestionMethodeCalcul w_Methode)
        {
            Dictionary<string, Type> l_ParametresFonction = new Dictionary<string, Type>();
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            Dictionary<string, bool> l_DirectionParametresFonction = new Dictionary<string, bool>();
            l_ParametresFonction = GetParametres_FonctionContraintesTechniques();
            l_DirectionParametresFonction = GetParametresDirection_FonctionContraintesTechniques();
            // EstCompatible is named last, and it is one of the parameters marked by the direction
            // map.
            AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, l_DirectionParametresFonction, l_ParametresDynamique, typeof(bool), w_Methode.Code_Precompiler, "EstCompatible");
            return true;
        }

        /// <summary>
        /// Launch functions return a string and carry four values through the direction map. Their
        /// first parameter is chosen by context.
        /// </summary>
        private bool f_AjouteFonctionLancementApplication(claAppGestionMethodeCalcul w_Methode)
        {
            Dictionary<string, Type> l_ParametresFonction = new Dictionary<string, Type>();
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            Dictionary<string, bool> l_DirectionParametresFonction = new Dictionary<string, bool>();
            switch (w_Methode.Contexte)
            {
                case eContexteExecution.Tache:
                    l_ParametresFonction = GetParametres_FonctionLancementApplicationTache();
                    l_DirectionParametresFonction = GetParametresDirection_FonctionLancementApplicationTache();
                    break;
                case eContexteExecution.Entite:
                    l_ParametresFonction = GetParametres_FonctionLancementApplicationEntite();
                    l_DirectionParametresFonction = GetParametresDirection_FonctionLancementApplicationEntite();
                    break;
                case eContexteExecution.Ressource:
                    l_ParametresFonction = GetParametres_FonctionLancementApplicationRessource();
                    l_DirectionParametresFonction = GetParametresDirection_FonctionLancementApplicationRessource();
                    break;
            }

            // An unknown context leaves both maps empty, and the function is still registered with
            // a string return type.
            AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, l_DirectionParametresFonction, l_ParametresDynamique, typeof(string), w_Methode.Code_Precompiler, "ChaineLancement");
            return true;
        }

        /// <summary>
        /// Quantity function with the task and resource as inputs and Quantite marked in the
        /// direction map. It returns a decimal, as dFonctionQuantiteRS does.
        /// </summary>
        private bool f_AjouteFonctionQuantiteRS(claAppGestionMethodeCalcul w_Methode)
        {
            Dictionary<string, Type> l_ParametresFonction = new Dictionary<string, Type>();
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            Dictionary<string, bool> l_DirectionParametresFonction = new Dictionary<string, bool>();
            l_ParametresFonction = GetParametres_FonctionQuantiteRS();
            l_DirectionParametresFonction = GetParametresDirection_FonctionQuantiteRS();
            AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, l_DirectionParametresFonction, l_ParametresDynamique, typeof(decimal), w_Methode.Code_Precompiler, "Quantite");
            return true;
        }

        /// <summary>
        /// Builds the parameter list from context and return code, falling back to the untyped or
        /// string list, then registers the function. String data gets an extra dynamic parameter
        /// and an appended line of code. Other return codes take their type from
        /// GetType_From_DPTypeCode.
        /// </summary>
        private bool f_AjouteFonctionDonneeProgrammable(claAppGestionMethodeCalcul w_Methode)
        {
            Dictionary<string, Type> l_ParametresFonction = new Dictionary<string, Type>();
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            Dictionary<string, bool> l_DirectionParametresFonction = new Dictionary<string, bool>();
            switch (w_Methode.Contexte)
            {
                case eContexteExecution.Tache:
                    switch (w_Methode.Type_Retour)
                    {
                        case DPTypeCode.dBBoolean:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableTacheBln();
                            break;
                        case DPTypeCode.dBDateTime:
                        case DPTypeCode.dBDate:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableTacheDte();
                            break;
                        case DPTypeCode.dBDecimal:
                        case DPTypeCode.dBCurrency:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableTacheDec();
                            break;
                        case DPTypeCode.dBInt64:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableTacheInt();
                            break;
                        case DPTypeCode.dBString:
                        case DPTypeCode.dBStringFixedLength:
                        default:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableTache();
                            break;
                    }

                    // The direction map depends only on context, since all data parameters are
                    // passed by value.
                    l_DirectionParametresFonction = GetParametresDirection_FonctionDonneeProgrammableTache();
                    break;
                case eContexteExecution.Entite:
                    switch (w_Methode.Type_Retour)
                    {
                        case DPTypeCode.dBBoolean:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableEntiteBln();
                            break;
                        case DPTypeCode.dBDateTime:
                        case DPTypeCode.dBDate:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableEntiteDte();
                            break;
                        case DPTypeCode.dBDecimal:
                        case DPTypeCode.dBCurrency:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableEntiteDec();
                            break;
                        case DPTypeCode.dBInt64:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableEntiteInt();
                            break;
                        case DPTypeCode.dBString:
                        case DPTypeCode.dBStringFixedLength:
                        default:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableEntite();
                            break;
                    }

                    l_DirectionParametresFonction = GetParametresDirection_FonctionDonneeProgrammableEntite();
                    break;
                case eContexteExecution.Ressource:
                    switch (w_Methode.Type_Retour)
                    {
                        case DPTypeCode.dBBoolean:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableRessourceBln();
                            break;
                        case DPTypeCode.dBDateTime:
                        case DPTypeCode.dBDate:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableRessourceDte();
                            break;
                        case DPTypeCode.dBDecimal:
                        case DPTypeCode.dBCurrency:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableRessourceDec();
                            break;
                        case DPTypeCode.dBInt64:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableRessourceInt();
                            break;
                        case DPTypeCode.dBString:
                        case DPTypeCode.dBStringFixedLength:
                        default:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableRessource();
                            break;
                    }

                    l_DirectionParametresFonction = GetParametresDirection_FonctionDonneeProgrammableRessource();
                    break;
            }

            // When called from Compile, this branch only sees entity and resource contexts,
            // because task-context string data goes to f_AjouteFonctionLibelle.
            if (w_Methode.Type_Retour == DPTypeCode.dBString || w_Methode.Type_Retour == DPTypeCode.dBStringFixedLength)
            {
                // Declares Libelle as a string tied to Valeur. The appended line then copies
                // Valeur into Libelle after the user's code runs.
                l_ParametresDynamique.Add("Libelle", Tuple.Create(typeof(string), "Valeur"));
                // A line break separates the appended assignment from the last line of the user's
                // code.
                string code = w_Methode.Code_Precompiler + "" + Environment.NewLine + "Libelle = Valeur";
                AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, l_DirectionParametresFonction, l_ParametresDynamique, typeof(string), code, "Libelle");
            }
            else
            {
                // For Int64 the return type is long, matching the long returned by the entity and
                // resource integer delegates.
                AjouteFonction(w_Methode.ValideNomMethode(), l_ParametresFonction, l_DirectionParametresFonction, l_ParametresDynamique, GetType_From_DPTypeCode(w_Methode.Type_Retour), w_Methode.Code_Precompiler, "Valeur");
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Maps each return code to its .NET type. DateTime and Date share DateTime, Decimal and
        /// Currency share decimal, and both string codes give string. TimeStamp and any unknown
        /// code give null.
        /// </summary>
        public static Type GetType_From_DPTypeCode(DPTypeCode p_TypeFrom)
        {
            Type l_TypeRes = null;
            switch (p_TypeFrom)
            {
                case DPTypeCode.dBBoolean:
                    l_TypeRes = typeof(bool);
                    break;
                case DPTypeCode.dBByte:
                    l_TypeRes = typeof(byte);
                    break;
                case DPTypeCode.dBChar:
                    l_TypeRes = typeof(char);
                    break;
                case DPTypeCode.dBDateTime:
                case DPTypeCode.dBDate:
                    l_TypeRes = typeof(DateTime);
                    break;
                case DPTypeCode.dBDBNull:
                    l_TypeRes = typeof(System.DBNull);
                    break;
                case DPTypeCode.dBDecimal:
                case DPTypeCode.dBCurrency:
                    l_TypeRes = typeof(decimal);
                    break;
                case DPTypeCode.dBDouble:
                    l_TypeRes = typeof(double);
                    break;
                case DPTypeCode.dBString:
                    l_TypeRes = typeof(string);
                    break;
                case DPTypeCode.dBInt16:
                    l_TypeRes = typeof(short);
                    break;
                case DPTypeCode.dBInt32:
                    l_TypeRes = typeof(int);
                    break;
                case DPTypeCode.dBInt64:
                    l_TypeRes = typeof(long);
                    break;
                case DPTypeCode.dBObject:
                    l_TypeRes = typeof(object);
                    break;
                case DPTypeCode.dBSByte:
                    l_TypeRes = typeof(sbyte);
                    break;
                case DPTypeCode.dBSingle:
                    l_TypeRes = typeof(float);
                    break;
                case DPTypeCode.dBStringFixedLength:
                    l_TypeRes = typeof(string);
                    break;
                case DPTypeCode.dBUInt16:
                    l_TypeRes = typeof(ushort);
                    break;
                case DPTypeCode.dBUInt32:
                    l_TypeRes = typeof(uint);
                    break;
                case DPTypeCode.dBUInt64:
                    l_TypeRes = typeof(ulong);
                    break;
                // TimeStamp has no mapping and falls through to null, the same as unknown codes.
                case DPTypeCode.dBTimeStamp:
                    break;
                default:
                    break;
            }

            return l_TypeRes;
        }

        /// <summary>
        /// Compiles one snippet in a new compiler and namespace, so errors can be reported without
        /// touching the methods compiled by this instance. Returns true when the snippet compiles.
        /// On compile errors it fills p_Errors with the error texts. On an exception or an
        /// unsupported type it returns false and leaves p_Errors unchanged.
        /// </summary>
        public static bool Tester_Code(eTypeMethodeCalcul p_Type,
                                           string p_Code,
                                           ref string[] p_Errors,
                                           DPTypeCode p_TypeRetour,
                                           eContexteExecution p_Contexte)
        {
            // A plain base compiler is enough, since only compilation is checked and no delegate
            // is bound.
            claCompilateur l_oCompilateur = new claCompilateur();
            Dictionary<string, Type> l_ParametresFonction = new Dictionary<string, Type>();
            Dictionary<string, bool> l_DirectionParametresFonction = new Dictionary<string, bool>();
            Dictionary<string, Tuple<Type, string>> l_ParametresDynamique = new Dictionary<string, Tuple<Type, string>>();
            // These defaults are kept when an unknown context leaves a nested switch without a
            // match.
            Type l_TypeRetour = typeof(string);
            string l_ValeurDynamique = string.Empty;
            l_oCompilateur.AjouteNamespace("DirectPlanningDynamicsTest");
            l_oCompilateur.AjouteImportsStandard();
            l_oCompilateur.AjouteImport("Interfaces.Fonctions", "");
            // Same import set and base class as f_Initialise, so the snippet sees the same helpers
            // as live code.
            l_oCompilateur.AjouteClasse("Methodes", "DirectPlanningDynamicsTest", typeof(BaseMethodes), null);
            switch (p_Type)
            {
                case eTypeMethodeCalcul.TempsReglage:
                    l_ParametresFonction = GetParametres_FonctionReglage();
                    l_ValeurDynamique = "TempsReglage";
                    l_TypeRetour = typeof(int);
                    break;
                case eTypeMethodeCalcul.Cadence:
                    l_ParametresFonction = GetParametres_FonctionCadence();
                    l_ValeurDynamique = "Cadence";
                    l_TypeRetour = typeof(int);
                    break;
                case eTypeMethodeCalcul.Couleur:
                    switch (p_Contexte)
                    {
                        case eContexteExecution.Tache:
                            l_ParametresFonction = GetParametres_FonctionCouleur();
                            break;
                        case eContexteExecution.Entite:
                            l_ParametresFonction = GetParametres_FonctionCouleurEntite();
                            break;
                        case eContexteExecution.Ressource:
                            l_ParametresFonction = GetParametres_FonctionCouleurRessource();
                            break;
                    }

                    l_ValeurDynamique = "Couleur";
                    l_TypeRetour = typeof(Color);
                    break;
                case eTypeMethodeCalcul.DonneeProgrammable:
                    switch (p_Contexte)
                    {
                        case eContexteExecution.Tache:
                            // Task string data is tested against the Libelle parameter list, the
                            // same one Compile generates for it.
                            if (p_TypeRetour == DPTypeCode.dBString || p_TypeRetour == DPTypeCode.dBStringFixedLength)
                            {
                                l_ParametresFonction = GetParametres_FonctionLibelle();
                                l_ValeurDynamique = "Libelle";
                                l_TypeRetour = typeof(string);
                            }
                            else
                            {
                                l_ParametresFonction = GetParametres_FonctionDonneeProgrammableTache();
                                l_ValeurDynamique = "Valeur";
                                l_TypeRetour = GetType_From_DPTypeCode(p_TypeRetour);
                            }

                            break;
                        case eContexteExecution.Entite:
                            // Entity and resource data are tested with the string-valued parameter
                            // list whatever the return code, while the return type follows the
                            // code.
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableEntite();
                            l_ValeurDynamique = "Valeur";
                            l_TypeRetour = GetType_From_DPTypeCode(p_TypeRetour);
                            break;
                        case eContexteExecution.Ressource:
                            l_ParametresFonction = GetParametres_FonctionDonneeProgrammableRessource();
                            l_ValeurDynamique = "Valeur";
                            l_TypeRetour = GetType_From_DPTypeCode(p_TypeRetour);
                            break;
                    }
                    break;
                case eTypeMethodeCalcul.LancementApplication:
                    switch (p_Contexte)
                    {
                        case eContexteExecution.Tache:
                            l_ParametresFonction = GetParametres_FonctionLancementApplicationTache();
                            l_ValeurDynamique = "ChaineLancement";
                            l_TypeRetour = typeof(string);
                            break;
                        case eContexteExecution.Entite:
                            l_ParametresFonction = GetParametres_FonctionLancementApplicationEntite();
                            l_ValeurDynamique = "ChaineLancement";
                            l_TypeRetour = typeof(string);
                            break;
                        case eContexteExecution.Ressource:
                            l_ParametresFonction = GetParametres_FonctionLancementApplicationRessource();
                            l_ValeurDynamique = "ChaineLancement";
                            l_TypeRetour = typeof(string);
                            break;
                    }

                    break;
                case eTypeMethodeCalcul.ContraintesTechniques:
                    l_ParametresFonction = GetParametres_FonctionContraintesTechniques();
                    // The direction map is set only for constraints and quantity. For the other
                    // types it stays empty here.
                    l_DirectionParametresFonction = GetParametresDirection_FonctionContraintesTechniques();
                    l_ValeurDynamique = "EstCompatible";
                    l_TypeRetour = typeof(string);
                    break;
                case eTypeMethodeCalcul.QuantiteRS:
                    l_ParametresFonction = GetParametres_FonctionQuantiteRS();
                    l_DirectionParametresFonction = GetParametresDirection_FonctionQuantiteRS();
                    l_ValeurDynamique = "Quantite";
                    l_TypeRetour = typeof(decimal);
                    break;
                default:
                    // Procedure and unknown types are rejected before anything is compiled.
                    return false;
            }

            // The function name is fixed, since only the compile result matters and nothing is
            // looked up afterwards.
            l_oCompilateur.AjouteFonction("f_MettreAJourControlesNavigation", l_ParametresFonction, l_DirectionParametresFonction, l_ParametresDynamique, l_TypeRetour, p_Code, l_ValeurDynamique);
            try
            {
                l_oCompilateur.Test = true;
                // Uses the same reference list as the live Compile, so a snippet that passes here
                // is compiled against the same assemblies.
                if (l_oCompilateur.Compile(new string[] { "System.dll", "System.Drawing.dll", "mscorlib.dll", Application.StartupPath + "/DPAppData.dll", Application.StartupPath + "/Interfaces.dll" }) == null || l_oCompilateur.Errors.Count > 0)
                {
                    // The compiler's error texts are copied into the caller's array, replacing
                    // whatever it held.
                    p_Errors = l_oCompilateur.Errors.ToArray();
                    return false;
                }
            }
            catch
            {
                // Any exception during compilation is reported only as false, with no error text.
                return false;
            }
            finally
            {
                // Once the try is entered, the compiler's AppDomain is unloaded in every case,
                // which also unloads what the test compilation loaded into it.
                AppDomain.Unload(l_oCompilateur.Domain);
            }

            return true;
        }
    }
}
