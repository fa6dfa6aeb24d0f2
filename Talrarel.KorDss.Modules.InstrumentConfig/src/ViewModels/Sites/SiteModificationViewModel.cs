using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Map;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.InstrumentConfig.Messaging;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Controls;
using Talrarel.KorDss.Wpf.Views.Controls;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites
{
    /// <summary>
    /// Backs SiteModificationView: creates a site, or edits the one named in the navigation query,
    /// with its position (shown as a pin on the view's map), description, fields and picture.
    /// </summary>
    public sealed class SiteModificationViewModel : NotifyPropertyChangedBase, INavigationAware, IDataErrorInfo
    {
        private readonly IInstrumentConfigurationNavigatorService _navigator;
        private readonly ISiteRepository _siteRepository;
        private readonly ISelectSitePictureControlViewModel _selectSitePictureControlViewModel;
        private readonly IPopupManager _popupManager;
        private readonly IInstrumentConfigTranslations _translations;
        private readonly IMessenger _messenger;
        private ICustomMapControl _mapControl;
        private Site _model = new Site();
        private string _originalName = "";
        private string _latitude = "";
        private string _longitude = "";
        private IList<SiteFieldControlViewModel> _siteFields = new List<SiteFieldControlViewModel>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteModificationViewModel"/> class.
        /// </summary>
        public SiteModificationViewModel(IInstrumentConfigurationNavigatorService navigator,
            ISiteRepository siteRepository,
            ISelectSitePictureControlViewModel selectSitePictureControlViewModel,
            IPopupManager popupManager,
            IInstrumentConfigTranslations translations,
            IMessenger messenger)
        {
            _navigator = navigator;
            _siteRepository = siteRepository;
            _selectSitePictureControlViewModel = selectSitePictureControlViewModel;
            _popupManager = popupManager;
            _translations = translations;
            _messenger = messenger;
        }

        /// <summary>
        /// Saves the site and closes the screen when every entry is valid.
        /// </summary>
        public ICommand SaveCommand
        {
            get { return new BasicCommands(Save, () => true); }
        }

        /// <summary>
        /// Closes the screen once the user agrees to drop unsaved changes.
        /// </summary>
        public ICommand CloseCommand
        {
            get { return new BasicCommands(Close, () => true); }
        }

        /// <summary>
        /// The picture of the site, kept in the image folder.
        /// </summary>
        public ISelectSitePictureControlViewModel SelectSitePictureControlViewModel
        {
            get { return _selectSitePictureControlViewModel; }
        }

        /// <summary>
        /// The site name, the key of the site.
        /// </summary>
        public string SiteName
        {
            get { return _model.Name; }
            set
            {
                _model.Name = value;
                RaisePropertyChangedEvent(() => SiteName);
            }
        }

        /// <summary>
        /// The site description.
        /// </summary>
        public string Description
        {
            get { return _model.Description; }
            set
            {
                _model.Description = value;
                RaisePropertyChangedEvent(() => Description);
            }
        }

        /// <summary>
        /// The latitude as typed; empty for a site without a position.
        /// </summary>
        public string Latitude
        {
            get { return _latitude; }
            set
            {
                _latitude = value;
                RaisePropertyChangedEvent(() => Latitude);
                ShowPositionOnMap();
            }
        }

        /// <summary>
        /// The longitude as typed; empty for a site without a position.
        /// </summary>
        public string Longitude
        {
            get { return _longitude; }
            set
            {
                _longitude = value;
                RaisePropertyChangedEvent(() => Longitude);
                ShowPositionOnMap();
            }
        }

        /// <summary>
        /// One entry for each of the site's fields, numbered from 1.
        /// </summary>
        public IList<SiteFieldControlViewModel> SiteFields
        {
            get { return _siteFields; }
            private set
            {
                _siteFields = value;
                RaisePropertyChangedEvent(() => SiteFields);
            }
        }

        /// <summary>
        /// Keeps the map the view shows; the site's pin is placed on it when an
        /// <see cref="AddPushPinMessage"/> arrives.
        /// </summary>
        public void SetMapProvider(ICustomMapControl mapControl)
        {
            _mapControl = mapControl;
            _messenger.Unregister<AddPushPinMessage>(this);
            _messenger.Register<AddPushPinMessage>(this, PlacePushPin);
        }

        private void PlacePushPin(AddPushPinMessage message)
        {
            // A site has one position, so the earlier pin is taken away first.
            _mapControl.ResetGpsVectorLayer();
            _mapControl.AddPushPin(message.GeoPoint, new SolidColorBrush(Colors.Orange), SiteName, SiteName);
            _mapControl.CenterMap(message.GeoPoint);
        }

        private void ShowPositionOnMap()
        {
            if (Latitude.Trim().Length > 0 && Longitude.Trim().Length > 0 && this["Latitude"] == null && this["Longitude"] == null)
            {
                _messenger.Send(new AddPushPinMessage(new GeoPoint(
                    ReadCoordinate(Latitude, GpsCoordinate.DefaultGpsLatitude), ReadCoordinate(Longitude, GpsCoordinate.DefaultGpsLongitude))));
            }
        }

        private void Save()
        {
            var error = new[] { "SiteName", "Latitude", "Longitude" }.Select(x => this[x]).FirstOrDefault(x => x != null);
            if (error != null)
            {
                _popupManager.EnqueueOkMessage(_translations.Error,
                    SiteName.Trim().Length == 0 ? _translations.ASiteNameIsRequiredPleaseSpecifyANewSiteNameBeforeSaving : error);
                return;
            }

            _model.Name = SiteName.Trim();
            _model.GpsCoordinate = new GpsCoordinate(
                ReadCoordinate(Latitude, GpsCoordinate.DefaultGpsLatitude), ReadCoordinate(Longitude, GpsCoordinate.DefaultGpsLongitude));
            _model.ImageFileName = _selectSitePictureControlViewModel.ImageFileName;
            // Only the fields with text are kept.
            _model.SiteFields = SiteFields.Select(x => x.Model).Where(x => !string.IsNullOrEmpty(x.Text)).ToList();

            // The repository finds a stored site by its name, so a renamed site is renamed there
            // first and then updated.
            if (_originalName.Length > 0 && _originalName != _model.Name)
            {
                _siteRepository.ChangeName(_originalName, _model.Name);
            }
            _siteRepository.Save(_model);
            _originalName = _model.Name;

            _navigator.CloseOverlay();
            _popupManager.EnqueueOkMessage(_translations.Success, _translations.AllSiteChangesHaveBeenSaved);
        }

        private void Close()
        {
            _popupManager.ShowYesNoMessage(_translations.AreYouSureYouWouldLikeToLeaveThisPage, _translations.AllUnsavedWorkWillBeLost,
                isYes =>
                {
                    if (isYes)
                    {
                        _navigator.CloseOverlay();
                    }
                });
        }

        /// <summary>
        /// Null when the typed coordinate (current culture) is empty or a number within the limits,
        /// else the error to show.
        /// </summary>
        private static string CoordinateError(string text, float min, float max, string notANumber, string outOfRange)
        {
            float value;
            if (text.Trim().Length == 0)
            {
                return null;
            }
            if (!float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
            {
                return notANumber;
            }
            return value < min || value > max ? outOfRange : null;
        }

        /// <summary>
        /// The typed coordinate, or the value that means "no position" when nothing is typed.
        /// </summary>
        private static float ReadCoordinate(string text, float noPosition)
        {
            return text.Trim().Length == 0 ? noPosition : float.Parse(text, NumberStyles.Float, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The stored coordinate as text that reads back to the same value; empty for "no position".
        /// </summary>
        private static string ShowCoordinate(float value, float noPosition)
        {
            return value.Equals(noPosition) ? "" : value.ToString("R", CultureInfo.CurrentCulture);
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// The error of the named entry, or null when it is valid.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                switch (columnName)
                {
                    case "SiteName":
                        var name = SiteName.Trim();
                        if (name.Length == 0)
                        {
                            return _translations.MustEnterASiteName;
                        }
                        // The name becomes the site's file name on the handheld and in exports.
                        if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            return _translations.SiteNameContainsInvalidCharacters;
                        }
                        if (name != _originalName && _siteRepository.GetByName(name) != null)
                        {
                            return _translations.SiteNameIsNotUnique;
                        }
                        return null;
                    case "Latitude":
                        return CoordinateError(Latitude, GpsCoordinate.MinLatitude, GpsCoordinate.MaxLatitude,
                            _translations.LatitudeIsNotAValidNumber, _translations.LatitudeMustBeBetweenMinAndMax);
                    case "Longitude":
                        return CoordinateError(Longitude, GpsCoordinate.MinLongitude, GpsCoordinate.MaxLongitude,
                            _translations.LongitudeIsNotAValidNumber, _translations.LongitudeMustBeBetweenMinAndMax);
                }
                return null;
            }
        }

        /// <summary>
        /// No error for the site as a whole; the entries report their own.
        /// </summary>
        public string Error
        {
            get { return string.Empty; }
        }

        #endregion

        #region INavigationAware Members

        /// <summary>
        /// The one screen serves every site.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Nothing to do on leaving.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Opens the site named by the "SiteName" query value, or a new site when it is empty or
        /// names no stored site.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            var siteName = navigationContext.Parameters["SiteName"];
            _model = (string.IsNullOrEmpty(siteName) ? null : _siteRepository.GetByName(siteName)) ?? new Site();
            _originalName = _model.Name;
            SiteFields = Enumerable.Range(1, Site.MaximumNumberSiteFields)
                .Select(id => new SiteFieldControlViewModel(_model.SiteFields.FirstOrDefault(x => x.Id == id) ?? new SiteField(id, ""), _translations))
                .ToList();
            _selectSitePictureControlViewModel.ImageFileName = _model.ImageFileName ?? "";
            RaisePropertyChangedEvent(() => SiteName);
            RaisePropertyChangedEvent(() => Description);
            _latitude = ShowCoordinate(_model.GpsCoordinate.Latitude, GpsCoordinate.DefaultGpsLatitude);
            _longitude = ShowCoordinate(_model.GpsCoordinate.Longitude, GpsCoordinate.DefaultGpsLongitude);
            RaisePropertyChangedEvent(() => Latitude);
            RaisePropertyChangedEvent(() => Longitude);
            ShowPositionOnMap();
        }

        #endregion
    }
}
