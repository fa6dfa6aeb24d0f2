using System;
using System.Threading;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Models;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using IPollIntervalProvider = Talrarel.ElroLin.Communication.Services.IPollIntervalProvider;

namespace Talrarel.KorDss.Modules.DataView.Controllers
{
    /// <summary>
    /// Collects and records live readings of the connected handheld. While the device data
    /// provider offers measurement collection, a reading is taken every collection interval and
    /// added to the live data model that the live data view shows; while recording, the readings
    /// also go into a measurement session at the current site, saved when recording stops.
    /// </summary>
    public class LiveDataController : NotifyPropertyChangedBase, ILiveDataController
    {
        private readonly IDeviceDataProvider _deviceDataProvider;
        private readonly IPollIntervalProvider _pollIntervalProvider;
        private readonly ILiveDataViewModel _liveDataViewModel;
        private readonly IMultiSensorParameterMeasurementSessionRepository _sessionRepository;
        private readonly IViewDataTranslations _translations;
        private readonly IMessenger _messenger;
        private readonly IDispatcher _dispatcher;
        private readonly object _gate = new object();
        private readonly AutoResetEvent _intervalChanged = new AutoResetEvent(false);
        private Site _currentSite;
        private TimeSpan? _collectionInterval;
        private CancellationTokenSource _collection;
        private MultiSensorParameterMeasurementSession _recording;

        public LiveDataController(
            IDeviceDataProvider deviceDataProvider,
            IPollIntervalProvider pollIntervalProvider,
            ILiveDataViewModel liveDataViewModel,
            IMultiSensorParameterMeasurementSessionRepository sessionRepository,
            IParamCodeSettings paramCodeSettings,
            IViewDataTranslations translations,
            IMessenger messenger,
            IDispatcher dispatcher)
        {
            _deviceDataProvider = deviceDataProvider;
            _pollIntervalProvider = pollIntervalProvider;
            _liveDataViewModel = liveDataViewModel;
            _sessionRepository = sessionRepository;
            _translations = translations;
            _messenger = messenger;
            _dispatcher = dispatcher;

            LiveDataModel = new LiveDataModel(new HandheldState(), paramCodeSettings);
            _liveDataViewModel.SetModel(LiveDataModel);

            _deviceDataProvider.MeasurementCollectionAvailabilityStateChangedEvent += OnMeasurementCollectionAvailabilityStateChanged;
            _deviceDataProvider.HandheldStateChangedEvent += OnHandheldStateChanged;
            if (_deviceDataProvider.IsMeasurementCollectionAvailable)
            {
                StartCollecting();
            }
        }

        /// <summary>
        /// The time between two readings; until one is set, the poll interval. A new interval
        /// starts at once, with a reading.
        /// </summary>
        public TimeSpan CollectionInterval
        {
            get { return _collectionInterval ?? _pollIntervalProvider.GetPollInterval(); }
            set
            {
                _collectionInterval = value;
                _intervalChanged.Set();
            }
        }

        public bool IsRecording { get; private set; }

        public ILiveDataModel LiveDataModel { get; set; }

        public bool IsCollecting { get; private set; }

        public bool IsProODOConnected
        {
            get { return _deviceDataProvider.IsProODOConnected; }
        }

        /// <summary>
        /// The site that recorded readings are associated with.
        /// </summary>
        public void SetCurrentSite(Site site)
        {
            _currentSite = site;
        }

        /// <summary>
        /// Takes a reading now and saves it as a session of its own at the current site; false
        /// when no handheld gives a reading or it could not be saved.
        /// </summary>
        public bool RecordSinglePoint()
        {
            if (!IsCollecting)
            {
                return false;
            }

            try
            {
                var measurement = _deviceDataProvider.GetMultiSensorParameterMeasurement();
                if (measurement == null)
                {
                    return false;
                }

                var session = NewSession(measurement.Time);
                session.MultiSensorParameterMeasurements.Add(measurement);
                _sessionRepository.Save(session);
            }
            catch (Exception)
            {
                return false;
            }

            _dispatcher.Invoke(_liveDataViewModel.ReactToSingleMeasurement);
            return true;
        }

        /// <summary>
        /// Starts a session at the current site that takes every following reading; nothing starts
        /// while no readings are collected or a recording runs.
        /// </summary>
        public void StartRecording()
        {
            lock (_gate)
            {
                if (!IsCollecting || _recording != null)
                {
                    return;
                }

                _recording = NewSession(DateTime.Now);
            }

            IsRecording = true;
            RaisePropertyChangedEvent(() => IsRecording);
            _messenger.Send(new MeasurementRecordingStartingMessage());
            _dispatcher.Invoke(_liveDataViewModel.ReactToBeginRecording);
        }

        /// <summary>
        /// Ends the recording and saves its session, when it took any reading.
        /// </summary>
        public void StopRecording()
        {
            MultiSensorParameterMeasurementSession session;
            lock (_gate)
            {
                session = _recording;
                _recording = null;
            }

            if (session == null)
            {
                return;
            }

            if (session.MultiSensorParameterMeasurements.Count > 0)
            {
                _sessionRepository.Save(session);
            }

            IsRecording = false;
            RaisePropertyChangedEvent(() => IsRecording);
            _messenger.Send(new MeasurementRecordingStoppingMessage());
            _dispatcher.Invoke(_liveDataViewModel.ReactToEndRecording);
        }

        /// <summary>
        /// Empties the graphs and the grid's values; the parameters stay.
        /// </summary>
        public void ClearGraph()
        {
            _dispatcher.Invoke(LiveDataModel.ClearMeasurements);
        }

        public void Dispose()
        {
            _deviceDataProvider.MeasurementCollectionAvailabilityStateChangedEvent -= OnMeasurementCollectionAvailabilityStateChanged;
            _deviceDataProvider.HandheldStateChangedEvent -= OnHandheldStateChanged;
            StopCollecting();
        }

        private void OnMeasurementCollectionAvailabilityStateChanged(bool isAvailable)
        {
            if (isAvailable)
            {
                StartCollecting();
            }
            else
            {
                StopCollecting();
            }
        }

        /// <summary>
        /// Sensors came or went: the live model takes the handheld's new state.
        /// </summary>
        private void OnHandheldStateChanged()
        {
            if (IsCollecting)
            {
                var state = GetLiveHandheldState();
                _dispatcher.Invoke(() => LiveDataModel.HandheldState = state);
            }
        }

        private void StartCollecting()
        {
            var state = GetLiveHandheldState();
            _dispatcher.Invoke(() =>
            {
                LiveDataModel.HandheldState = state;
                _liveDataViewModel.IsDeviceConnected = true;
            });

            var collection = new CancellationTokenSource();
            var previous = Interlocked.Exchange(ref _collection, collection);
            if (previous != null)
            {
                previous.Cancel();
            }

            IsCollecting = true;
            RaisePropertyChangedEvent(() => IsCollecting);
            _intervalChanged.Reset();
            Task.Factory.StartNew(() => Collect(collection.Token), TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Ends the readings; a recording that runs is stopped and saved.
        /// </summary>
        private void StopCollecting()
        {
            var collection = Interlocked.Exchange(ref _collection, null);
            if (collection == null)
            {
                return;
            }

            collection.Cancel();
            StopRecording();
            IsCollecting = false;
            RaisePropertyChangedEvent(() => IsCollecting);
            _dispatcher.Invoke(() => _liveDataViewModel.IsDeviceConnected = false);
        }

        /// <summary>
        /// Takes a reading every collection interval, and when the interval changes, until
        /// cancelled. A reading goes into the recording first, then to the live model.
        /// </summary>
        private void Collect(CancellationToken cancellation)
        {
            while (!cancellation.IsCancellationRequested)
            {
                var measurement = _deviceDataProvider.GetMultiSensorParameterMeasurement();
                if (measurement != null)
                {
                    lock (_gate)
                    {
                        if (_recording != null)
                        {
                            _recording.MultiSensorParameterMeasurements.Add(measurement);
                        }
                    }

                    _dispatcher.Invoke(() => LiveDataModel.AddMultiParameterMeasurement(measurement));
                }

                WaitHandle.WaitAny(new[] { cancellation.WaitHandle, _intervalChanged }, CollectionInterval);
            }
        }

        private HandheldState GetLiveHandheldState()
        {
            return _deviceDataProvider.GetHandheldState(_translations.DefaultSession, Environment.UserName, _currentSite, DateTime.Now);
        }

        /// <summary>
        /// A session of the connected handheld at the current site, named for its start; its data
        /// points file is named by a new id.
        /// </summary>
        private MultiSensorParameterMeasurementSession NewSession(DateTime start)
        {
            var sessionName = string.Format("{0} {1:yyyy-MM-dd HH:mm:ss.fff}", _translations.DefaultSession, start);
            var state = _deviceDataProvider.GetHandheldState(sessionName, Environment.UserName, _currentSite, start);
            return new MultiSensorParameterMeasurementSession(state, Guid.NewGuid().ToString("N"));
        }
    }
}
