using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

namespace Talrarel.KorDss.Modules.Instrument.Tests
{
    /// <summary>
    /// A test of code that holds WPF brushes or builds the module's views. Under Mono the WPF
    /// stand-ins have neither, so there the test is reported as skipped; on Windows it runs on an
    /// STA thread.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.Media.SolidColorBrush, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null
                || Type.GetType("System.Windows.Controls.HeaderedItemsControl, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
            {
                Skip = "WPF brushes and item controls do not load here, as under Mono";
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
            failure?.Throw();
        }
    }
}
