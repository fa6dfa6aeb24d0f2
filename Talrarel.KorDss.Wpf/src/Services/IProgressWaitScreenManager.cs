/*
 * Declares the operations of a progress wait screen: showing and hiding it, and updating the
 * message and progress percentage it displays.
 */
namespace Talrarel.KorDss.Wpf.Services
{
    using System.Windows;

    using Microsoft.Practices.Prism.Modularity;
    using Microsoft.Practices.Prism.Regions;

    using Talrarel.KorDss.Common.Utilities;
    using Talrarel.KorDss.Domain.Interfaces;

    using Talrarel.KorDss.Wpf.ViewModels;
    using Talrarel.KorDss.Wpf.Views;
    using Talrarel.KorDss.Common;

    /// <summary>
    /// Interface declaration of a progress wait screen manager.
    /// </summary>
    public interface IProgressWaitScreenManager
    {
        void Display();

        void Hide();

        void SetMessage(string message);

        /// <summary>
        /// The interface sets no range for the percentage value.
        /// </summary>
        void SetProgressPercentage(double progressPercentage);
    }
}
