/*
 * Adds a settable enabled flag to an object that raises property-change notifications.
 */
using System.ComponentModel;

namespace Talrarel.KorDss.Wpf.ViewModels.Controls.Selector
{
    public interface IEnableable : INotifyPropertyChanged
    {
        bool IsEnabled { get; set; }
    }
}
