/*
 * Wraps a Site for display, passing its fields through read-only properties and resolving an image
 * from the path provider's image directory. Setting Model raises change notifications for several
 * of the properties read from it. Every property reads Model, so a null Site makes them throw
 * NullReferenceException.
 */
using System;
using System.IO;
using System.Windows.Media.Imaging;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Wpf.Utilities
{
    public class SiteViewModel : NotifyPropertyChangedBase
    {
        private readonly IPathProvider _pathProvider;

        #region Properties

        private Site _model;
        public Site Model
        {
            get { return _model; }
            private set
            {
                _model = value;
                RaisePropertyChangedEvent(() => Name);
                RaisePropertyChangedEvent(() => CreationDate);
                RaisePropertyChangedEvent(() => Description);
                RaisePropertyChangedEvent(() => GpsCoordinate);
                RaisePropertyChangedEvent(() => Image);
            }
        }
        public String Name { get { return Model.Name; } }

        public DateTime CreationDate { get { return Model.CreationDate; } }
        /// <summary>
        /// ToShortDateString formats with the current culture.
        /// </summary>
        public String CreationDateStr { get { return CreationDate.ToShortDateString(); } }

        public String Description { get { return Model.Description; } }

        public GpsCoordinate GpsCoordinate { get { return Model.GpsCoordinate; } }
        public String GpsCoordinateString { get { return GpsCoordinate.ToString(); } }

        public BitmapImage Image
        {
            // Tries the site's own file first, then unknown-icon.png in the same directory, and
            // otherwise returns null. Existence is checked on each read, and each read builds a
            // new BitmapImage. Example: if ImageFileName is "a.png" and that file exists, the
            // result is imageDir combined with a.png; if it is missing, the icon file is used
            // instead.
            get
            {
                var imageDir = _pathProvider.ImageDirectoryPath;
                if (Model.ImageFileName != null)
                {
                    var fullImagePath = Path.Combine(imageDir, Model.ImageFileName);
                    if (File.Exists(fullImagePath))
                    {
                        // Uri(string) needs an absolute path, so ImageDirectoryPath is expected to
                        // be absolute.
                        return new BitmapImage(new Uri(fullImagePath));
                    }
                }
                var unknownIconImageFileName = Path.Combine(imageDir, "unknown-icon.png");
                if (File.Exists(unknownIconImageFileName))
                {
                    return new BitmapImage(new Uri(unknownIconImageFileName));
                }
                return null;
            }
        }

        #endregion

        #region Constructors

        public SiteViewModel(Site model, IPathProvider pathProvider)
        {
            _pathProvider = pathProvider;
            Model = model;
        }

        #endregion
    }
}
