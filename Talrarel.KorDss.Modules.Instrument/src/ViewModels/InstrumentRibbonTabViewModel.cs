/*
 * Offers the ribbon's firmware update command, enabled while a device is connected. When the
 * connection manager reports that devices need firmware, it runs
 * EnsureAllFirmwareIsUpToDate(false) on a background worker; otherwise it queues a popup saying
 * all firmware is already current.
 */
using System.Windows.Input;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.Instrument.ViewModels
{
	public class InstrumentRibbonTabViewModel : NotifyPropertyChangedBase, IInstrumentRibbonTabViewModel
	{
		private readonly IConnectionManager _connectionManager;
		readonly IBackgroundWorker _backgroundWorkerUpdateFirmware;
		private readonly IPopupManager _popupManager;
		private bool _instrumentRibbonTabEnabled = true;
		private readonly IInstrumentTranslations _translations;

		public ICommand UpdateDeviceFirmwareCmd { get { return new BasicCommands(UpdateDeviceFirmwareExecute, () => _connectionManager.IsConnected); } }

		public InstrumentRibbonTabViewModel(IConnectionManager connectionManager, IPopupManager popupManager, IInstrumentTranslations translations, IBackgroundWorkerFactory backgroundWorkerFactory)
		{
			_backgroundWorkerUpdateFirmware = backgroundWorkerFactory.Create();
			// The handler reads the _connectionManager field when the work runs, not when it is
			// subscribed, so assigning the field after this line still works as long as the
			// constructor finishes before RunWorkerAsync.
			_backgroundWorkerUpdateFirmware.DoWork += (sender, args) => _connectionManager.EnsureAllFirmwareIsUpToDate(false);
			_connectionManager = connectionManager;
			_popupManager = popupManager;
			_translations = translations;
		}

		private void UpdateDeviceFirmwareExecute()
		{
			//kick off a background worker to update all the devices firmware
			if (_connectionManager.DevicesNeedFirmwareUpdate)
			{
				// The update runs on the worker, so the command returns immediately.
				_backgroundWorkerUpdateFirmware.RunWorkerAsync(null);
			}
			else
			{
				//'Enqueue' a message about everything being up to date
				_popupManager.EnqueueOkMessage(_translations.AllFirmwareIsAlreadyUpToDate, _translations.AllDevicesAlreadyHaveUpdatedFirmwarePressOKToContinue);
			}
		}


		#region Public Observable Properties

		/// <summary>
		/// Starts as true; nothing in this class changes it, so it is set only from outside.
		/// </summary>
		public bool InstrumentRibbonTabEnabled
		{
			get { return _instrumentRibbonTabEnabled; }
			set
			{
				_instrumentRibbonTabEnabled = value;
				RaisePropertyChangedEvent(() => InstrumentRibbonTabEnabled);
			}
		}
		#endregion
	}
}
