/*
 * Keeps a list of item view models in step with the device hub's device list. Devices already in
 * the hub are added in the constructor, and later additions and removals arrive through an
 * observer on the same collection. Each list change is posted to the dispatcher, and HasAnyDevices
 * is re-raised afterwards because it is computed from the list. Each item is built in two steps: a
 * device model from the device, then a list item from that model.
 */
using System.Linq;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Modules.Home.Domain;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    public class AttachedHandheldsPanelViewModel : NotifyPropertyChangedBase, IAttachedHandheldsPanelViewModel
    {
      private readonly WeakObservableCollection<AttachedHandheldListItemViewModel> _handhelds = new WeakObservableCollection<AttachedHandheldListItemViewModel>();
      private readonly IAttachedHandheldListItemViewModelFactory _attachedHandheldViewModelFactory;
      private readonly IHandheldDeviceModelFactory _handheldDeviceModelFactory;
      private readonly IDispatcher _dispatcher;
      private WeakCollectionChangedObserver<HandheldDevice> _devicesObserver;

      public AttachedHandheldsPanelViewModel(
         IDeviceHub deviceHub,
         IDispatcher dispatcher,
         IAttachedHandheldListItemViewModelFactory attachedHandheldViewModelFactory,
         IHandheldDeviceModelFactory handheldDeviceModelFactory)
      {
         _attachedHandheldViewModelFactory = attachedHandheldViewModelFactory;
         _handheldDeviceModelFactory = handheldDeviceModelFactory;
         _dispatcher = dispatcher;
         // Existing devices are queued before the observer is created, so devices present at
         // construction also get items.
         foreach (var device in deviceHub.Devices)
         {
            HandheldAttached(device);
         }

            _devicesObserver = new WeakCollectionChangedObserver<HandheldDevice>(deviceHub.Devices, HandheldAttached,
                                                                                  RemoveHandheld);
      }

      public WeakObservableCollection<AttachedHandheldListItemViewModel> Handhelds
      {
         get { return _handhelds; }
      }

      public bool HasAnyDevices
      {
         get { return Handhelds.Any(); }
      }

      private void RemoveHandheld(HandheldDevice handheld)
      {
         _dispatcher.BeginInvoke(() =>
         {
            // Items are matched by serial number rather than by instance, because items wrap
            // device models, not the devices themselves.
            var listItem = Handhelds.FirstOrDefault(x => x.SerialNumber == handheld.SerialNumber);
            if (listItem != null)
            {
               Handhelds.Remove(listItem);
             }

            RaisePropertyChangedEvent(() => HasAnyDevices);
         });
      }

      private void HandheldAttached(HandheldDevice handheld)
      {
         // BeginInvoke queues the work on the dispatcher, so the add runs there rather than on
         // whichever thread raised the hub change.
         _dispatcher.BeginInvoke(() =>
                                       {
                                          AddListItem(handheld);
                                          RaisePropertyChangedEvent(() => HasAnyDevices);
                                       });
      }

      private void AddListItem(HandheldDevice handheld)
      {
          var handheldDeviceModel = _handheldDeviceModelFactory.Create(handheld);
         Handhelds.Add(_attachedHandheldViewModelFactory.Create(handheldDeviceModel));
      }
   }
}
