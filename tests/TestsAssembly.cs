using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Sdk;

// The tests build forms and point the application-data folder elsewhere; Mono's drawing
// (libgdiplus) and the process environment are shared, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Tests.FenetresDuTest]

namespace Tests
{
    /// <summary>
    /// Around every test. An exception that a window procedure lets out (a paint, a click, a timer's tick) goes to
    /// Application.ThreadException; with no handler there, Mono prints it and calls Application.Exit, which closes
    /// every open form and leaves a WM_QUIT in the queue of the thread: the next modal box shown on that thread, often
    /// in a later test, then returns at once, before any helper's timer sees it. Here the exception is kept and fails
    /// the test that raised it. The tests run on the thread pool's threads, so the culture that a test sets is put
    /// back after it. A window a test leaves open is closed after it: background work posts to the first open form
    /// (claTraitement's Application.OpenForms[0]), which must be the window of the test that runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class FenetresDuTestAttribute : BeforeAfterTestAttribute
    {
        private static readonly List<Exception> s_lstErreurs = new List<Exception>();
        private CultureInfo _Culture;
        private List<Form> _lstFormesAvant;

        static FenetresDuTestAttribute()
        {
            Application.ThreadException += (s, e) => { lock (s_lstErreurs) s_lstErreurs.Add(e.Exception); };
        }

        public override void Before(MethodInfo p_Methode)
        {
            _Culture = Thread.CurrentThread.CurrentCulture;
            _lstFormesAvant = Ouvertes();
            lock (s_lstErreurs)
                s_lstErreurs.Clear();
        }

        /// <summary>
        /// The open forms, read under the lock that Mono's Application takes when a form opens or closes: a window
        /// that runs on its own thread (the scheduling's progress bar) changes the list while the test's thread reads it.
        /// </summary>
        internal static List<Form> Ouvertes()
        {
            lock (Application.OpenForms)
                return Application.OpenForms.Cast<Form>().ToList();
        }

        public override void After(MethodInfo p_Methode)
        {
            Thread.CurrentThread.CurrentCulture = _Culture;
            foreach (Form w_Forme in Ouvertes().Except(_lstFormesAvant))
                w_Forme.Dispose();
            Exception[] w_Erreurs;
            lock (s_lstErreurs)
            {
                w_Erreurs = s_lstErreurs.ToArray();
                s_lstErreurs.Clear();
            }
            if (w_Erreurs.Length > 0)
                throw new AggregateException("A window procedure let an exception out during the test.", w_Erreurs);
        }
    }
}
