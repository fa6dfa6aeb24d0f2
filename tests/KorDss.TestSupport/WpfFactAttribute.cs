using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

namespace KorDss.TestSupport
{
    /// <summary>
    /// A test of code that holds WPF types (brushes, colours, Visibility, image sources, item
    /// controls, views). Where PresentationCore and PresentationFramework do not load the test is
    /// reported as skipped; under Mono it runs on WPF's stand-ins, on Windows on WPF.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        private const string PresentationCore = ", PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";
        private const string PresentationFramework = ", PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";

        public WpfFactAttribute()
        {
            foreach (var type in new[] { "System.Windows.Visibility" + PresentationCore, "System.Windows.Media.ImageSource" + PresentationCore, "System.Windows.Media.SolidColorBrush" + PresentationCore, "System.Windows.Media.ColorConverter" + PresentationCore, "System.Windows.FrameworkElement" + PresentationFramework, "System.Windows.Controls.HeaderedItemsControl" + PresentationFramework, "System.Windows.Media.Imaging.BitmapImage" + PresentationCore })
            {
                if (Type.GetType(type) == null)
                {
                    Skip = "WPF (PresentationCore, PresentationFramework) does not load here";
                }
            }
        }

        /// <summary>
        /// Whether the tests run under Mono, on its WindowsBase and WPF's stand-ins.
        /// </summary>
        public static bool OnMono
        {
            get { return Type.GetType("Mono.Runtime") != null; }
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
                if (value && OnMono)
                {
                    Skip = "Mono's WindowsBase cannot hash a DependencyObject";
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
        /// Under Mono, makes T (a DependencyObject) hash and compare by reference, as WPF's
        /// DependencyObject does, where Mono's WindowsBase throws NotImplementedException: sets the
        /// default equality comparer that Distinct, HashSet and Dictionary use for T.
        /// </summary>
        public static void HashByReference<T>() where T : class
        {
            var defaultComparer = typeof(EqualityComparer<T>).GetField("defaultComparer", BindingFlags.Static | BindingFlags.NonPublic);
            if (OnMono && defaultComparer != null)
            {
                defaultComparer.SetValue(null, new ReferenceComparer<T>());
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

        private sealed class ReferenceComparer<T> : EqualityComparer<T> where T : class
        {
            public override bool Equals(T x, T y)
            {
                return ReferenceEquals(x, y);
            }

            public override int GetHashCode(T obj)
            {
                return RuntimeHelpers.GetHashCode(obj);
            }
        }
    }
}
