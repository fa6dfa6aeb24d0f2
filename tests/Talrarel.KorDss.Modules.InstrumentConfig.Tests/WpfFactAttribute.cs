using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Tests
{
    /// <summary>
    /// A test of a view model that holds WPF types (Visibility, ImageSource). Where PresentationCore
    /// with ImageSource does not load the test is reported as skipped; on Windows it runs on an STA
    /// thread.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.Media.ImageSource, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
            {
                Skip = "WPF (PresentationCore) does not load here, as under Mono";
            }
        }

        /// <summary>
        /// Set on a test whose view models hash DependencyObjects (Distinct, dictionaries): Mono's
        /// WindowsBase does not implement DependencyObject.GetHashCode, so there it is skipped.
        /// </summary>
        public bool HashesDependencyObjects
        {
            get { return false; }
            set
            {
                if (value && Type.GetType("Mono.Runtime") != null)
                {
                    Skip = "Mono's WindowsBase cannot hash a DependencyObject";
                }
            }
        }

        /// <summary>
        /// Set on a test whose view models hold bitmaps (BitmapImage, as the site list and the site
        /// picture do): where PresentationCore has none, as under Mono now, it is skipped.
        /// </summary>
        public bool UsesBitmaps
        {
            get { return false; }
            set
            {
                if (value && Type.GetType("System.Windows.Media.Imaging.BitmapImage, PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
                {
                    Skip = "PresentationCore has no BitmapImage here";
                }
            }
        }

        /// <summary>
        /// Set on a test that answers a save dialog: only WPF's stand-in (under Mono) can be
        /// answered, through its SaveFileDialog.NextFileName; elsewhere it is skipped.
        /// </summary>
        public bool AnswersSaveDialogs
        {
            get { return false; }
            set
            {
                if (value && typeof(Microsoft.Win32.SaveFileDialog).GetProperty("NextFileName") == null)
                {
                    Skip = "only WPF's stand-in answers a save dialog";
                }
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
