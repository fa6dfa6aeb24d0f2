using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using Xunit;

namespace Talrarel.KorDss.Modules.DataView.Tests
{
    /// <summary>
    /// A test of the module's WPF side (view models holding brushes and Visibility, charts, the
    /// map). Where PresentationFramework does not load the test is reported as skipped; under Mono
    /// it runs on WPF's stand-in, on Windows on WPF.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("System.Windows.FrameworkElement, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
            {
                Skip = "WPF (PresentationFramework) does not load here";
            }
        }

        /// <summary>
        /// Whether the tests run under Mono, on its WindowsBase and WPF's stand-in.
        /// </summary>
        public static bool OnMono
        {
            get { return Type.GetType("Mono.Runtime") != null; }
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
            if (failure != null)
            {
                failure.Throw();
            }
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
