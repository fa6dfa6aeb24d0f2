/*
 * Backs a selector for one user-defined field, with a fixed header, and an enabled flag and a
 * selected name stored on a UserDefinedFieldControlModel. Assigning Model refills the existing
 * AvailableFields collection in place from the model's Fields. It then raises notifications for
 * the list, the enabled state and the selection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public class UserDefinedFieldControlViewModel : NotifyPropertyChangedBase, IModelBackedViewModel<UserDefinedFieldControlModel>
    {
        private UserDefinedFieldControlModel _model;
        private ObservableCollection<string> _availableFields = new ObservableCollection<string>();

        public UserDefinedFieldControlViewModel(string header)
        {
            Header = header;
            Model = new UserDefinedFieldControlModel();
        }

        public string Header { get; private set; }
        public UserDefinedFieldControlModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
                // _model is already the new model here, so temp holds the new model's own
                // SelectedField. It is written back only when it appears in the new Fields list;
                // for example, "Depth" with fields [Depth, Notes] is kept.
                var temp = SelectedFieldName;
                // The same collection is cleared and refilled rather than replaced, so a view
                // bound to it sees the changes through collection notifications.
                AvailableFields.Clear();
                AvailableFields.AddRange(_model.Fields);
                if (AvailableFields.Contains(temp))
                {
                    SelectedFieldName = temp;
                }
                RaisePropertyChangedEvent(() => AvailableFields);
                RaisePropertyChangedEvent(() => IsEnabled);
                RaisePropertyChangedEvent(() => SelectedFieldName);
            }
        }

        public ObservableCollection<string> AvailableFields
        {
            get { return _availableFields; }
            set
            {
                _availableFields = value;
                RaisePropertyChangedEvent(() => AvailableFields);
            }
        }

        public bool IsEnabled
        {
            get { return Model.IsEnabled; }
            set
            {
                Model.IsEnabled = value;
                RaisePropertyChangedEvent(() => IsEnabled);
            }
        }

        public string SelectedFieldName
        {
            get { return Model.SelectedField; }
            // Writes pass straight to the model without a change notification of their own. The
            // Model setter is what raises one for this name.
            set { Model.SelectedField = value; }
        }
    }
}
