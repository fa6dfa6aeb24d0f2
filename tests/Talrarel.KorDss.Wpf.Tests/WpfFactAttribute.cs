using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

namespace Talrarel.KorDss.Wpf.Tests
{
    /// <summary>
    /// A test that needs WPF's PresentationCore at run time. Mono has no WPF, so there the test
    /// is reported as skipped; on Windows it runs.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.Visibility, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
            {
                Skip = "WPF (PresentationCore) does not load here, as under Mono";
            }
        }

        /// <summary>
        /// Runs the test body on an STA thread, as WPF elements require, and rethrows its failure.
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
