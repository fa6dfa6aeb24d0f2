using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// A test of the module's WPF side (view models holding brushes and Visibility, charts, the
    /// map). Mono has no WPF, so there the test is reported as skipped; on Windows it runs.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                Skip = "WPF does not run under Mono";
            }
        }

        /// <summary>
        /// Runs the test body on an STA thread, as WPF objects require, and rethrows its failure.
        /// </summary>
        public static void OnStaThread(Action test)
        {
            ExceptionDispatchInfo failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    test();
                }
                catch (Exception e)
                {
                    failure = ExceptionDispatchInfo.Capture(e);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                failure.Throw();
            }
        }
    }
}
