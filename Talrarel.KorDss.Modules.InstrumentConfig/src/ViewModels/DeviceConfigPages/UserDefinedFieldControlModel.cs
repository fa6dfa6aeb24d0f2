/*
 * Holds the choices, enabled flag and selection for a user-defined field. The list starts empty
 * and the selection starts as an empty string rather than null.
 */
using System.Collections.ObjectModel;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class UserDefinedFieldControlModel
    {
        public  ObservableCollection<string> Fields { get; set; }
        public  bool IsEnabled { get; set; }
        public string  SelectedField { get; set; }

        public UserDefinedFieldControlModel()
        {
            Fields = new ObservableCollection<string>();
            SelectedField = "";
        }
    }
}
