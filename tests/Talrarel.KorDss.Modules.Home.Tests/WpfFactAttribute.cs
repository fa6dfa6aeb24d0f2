using System;
using System.Windows;
using Xunit;

namespace Talrarel.KorDss.Modules.Home.Tests
{
    /// <summary>
    /// A test whose code paints with WPF brushes and colours (PresentationCore's SolidColorBrush and
    /// ColorConverter). Where they do not load, as under Mono, the test is reported as skipped.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            const string PresentationCore = ", PresentationCore, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35";
            if (Type.GetType("System.Windows.Media.SolidColorBrush" + PresentationCore) == null || Type.GetType("System.Windows.Media.ColorConverter" + PresentationCore) == null)
            {
                Skip = "WPF brushes and colours (PresentationCore) do not load here, as under Mono";
            }
        }

        /// <summary>
        /// Set for a test that removes view models (DependencyObjects) from lists: Mono's WindowsBase
        /// leaves DependencyObject.Equals unimplemented, so there the test is skipped.
        /// </summary>
        public bool RemovesItems
        {
            get
            {
                return true;
            }

            set
            {
                try
                {
                    new DependencyObject().Equals(null);
                }
                catch (NotImplementedException)
                {
                    Skip = "DependencyObject.Equals is not implemented here (Mono's WindowsBase), so no view model leaves a list";
                }
            }
        }
    }
}
