/*
 * Lets the user pick a site picture, copies it into the image directory under a name that does not
 * clash, shows it as a bitmap and can delete it again. ImageFileName holds only the file name
 * inside that directory and acts as the hub. Setting it rebuilds ImageSource, raises the change
 * notifications and refreshes whether the delete command can run. Both choosing and deleting end
 * by setting it.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Talrarel.KorDss.Common.Utilities;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Win32;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.Wpf.Utilities;
using System.IO;
using File = System.IO.File;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Controls
{
    public class SelectSitePictureControlViewModel : NotifyPropertyChangedBase, ISelectSitePictureControlViewModel
    {
        private readonly IOpenFileDialog _openFileDialog;
        private readonly IPathProvider _pathProvider;
        private readonly Common.Interfaces.IPopupManager _popupManager;
        private readonly Domain.Localization.IInstrumentConfigTranslations _translations;
        private BitmapImage _imageSource;

        /// <summary>
        /// Starts empty without going through the setter, so no bitmap is loaded and deleting is
        /// disabled at first.
        /// </summary>
        private string _imageFileName = "";

        public SelectSitePictureControlViewModel(IOpenFileDialog openFileDialog, IPathProvider pathProvider, IInstrumentConfigTranslations translations, Common.Interfaces.IPopupManager popupManager)
        {
            _popupManager = popupManager;
            _openFileDialog = openFileDialog;
            _pathProvider = pathProvider;
            _openFileDialog.Filter = translations.ImageFiles + "(*.BMP;*.JPG;*.GIF;*.PNG)|*.BMP;*.JPG;*.GIF;*.PNG|All files (*.*)|*.*";
            _translations = translations;
            // Must be created here, because the ImageFileName setter calls RaiseCanExecuteChanged
            // on this command. Setting ImageFileName before this line would throw.
            DeletePictureCommand = new DelegateCommand(DeletePicture, CanDeletePicture);
        }

        public ICommand ChoosePictureCommand
        {
            get
            {
                // Every read builds a new command object, and that command can always execute.
                return new BasicCommands(ChoosePicture, () => true);
            }
        }

        public DelegateCommand DeletePictureCommand { get; private set; }

        public string ImageFileName
        {
            get { return _imageFileName; }
            set
            {
                _imageFileName = value;
                ImageSource = CreateBitmap(_imageFileName);
                RaisePropertyChangedEvent(() => ImageFileName);
                RaisePropertyChangedEvent(() => ImageSource);
                DeletePictureCommand.RaiseCanExecuteChanged();
            }
        }

        public BitmapImage ImageSource
        {
            get { return _imageSource; }
            private set
            {
                SetField(ref _imageSource, value, () => ImageSource);
                // NoSiteImageSelectedTextVisibility is derived from ImageSource, so it is
                // announced whenever ImageSource changes.
                RaisePropertyChangedEvent(() => NoSiteImageSelectedTextVisibility);
            }
        }

        public Visibility NoSiteImageSelectedTextVisibility
        {
            get { return ImageSource == null ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// An empty name from the dialog means it was cancelled. A failure while picking a
        /// destination or copying shows an error popup and leaves ImageFileName unchanged.
        /// </summary>
        private void ChoosePicture()
        {
            var chosenFileName = GetFileFromDialog();
            if (string.IsNullOrEmpty(chosenFileName))
            {
                return;
            }
            try
            {
                var destination = GetDestinationFilePath(chosenFileName);

                CopyImage(chosenFileName, destination);
                ImageFileName = Path.GetFileName(destination);
            }
            catch
            {
                DisplayError();
            }
        }

        private void CopyImage(string chosenFileName, string destination)
        {
            // Copies without overwrite, so an existing file at the destination makes this throw,
            // and ChoosePicture reports that as an error.
            File.Copy(chosenFileName, destination);
        }

        private void DisplayError()
        {
            _popupManager.EnqueueOkMessage(_translations.AnErrorOccuredWhenSelectingAPicture, _translations.AnErrorOccuredWhenSelectingAPicture + ". " + _translations.PleaseSelectAnotherPictureFile + ".");
        }

        private string GetFileFromDialog()
        {
            if (_openFileDialog.ShowDialog() != true)
            {
                return "";
            }
            return _openFileDialog.FileName;
        }

        private BitmapImage CreateBitmap(string imageName)
        {
            var image = Path.Combine(_pathProvider.ImageDirectoryPath, imageName);
            // For an empty name, Path.Combine yields the directory itself. File.Exists reports a
            // directory as missing, so no bitmap is built.
            if (string.IsNullOrEmpty(image) || !File.Exists(image))
            {
                return null;
            }
            var tempBitmap = new BitmapImage();
            using(var stream = File.OpenRead(image)){
                tempBitmap.BeginInit();
                // OnLoad reads all pixels during EndInit, so the stream can close at once and the
                // file is not held open. This is what lets DeletePicture remove it later.
                tempBitmap.CacheOption = BitmapCacheOption.OnLoad;
                tempBitmap.StreamSource = stream;
                tempBitmap.EndInit();
                return tempBitmap;
            }
        }

        private string GetDestinationFilePath(string sourceFilepath)
        {
            var destinationFileNameStart = Path.Combine(_pathProvider.ImageDirectoryPath, Path.GetFileName(sourceFilepath));
            int i = 0;
            var current = destinationFileNameStart;
            // Numbers go before the extension, e.g. a second "pond.jpg" becomes "pond(1).jpg",
            // then "pond(2).jpg".
            while (File.Exists(current))
            {
                i++;
                current = Path.Combine(_pathProvider.ImageDirectoryPath, Path.GetFileNameWithoutExtension(sourceFilepath) + "(" + i + ")" + Path.GetExtension(sourceFilepath));
            }
            return current;
        }

        private void DeletePicture()
        {
            // If the delete fails, a popup is shown, but the name is still cleared below. Either
            // way, the picture is dropped from the site.
            try
            {
                File.Delete(Path.Combine(_pathProvider.ImageDirectoryPath, ImageFileName));
            }
            catch
            {
                _popupManager.EnqueueOkMessage(_translations.AnErrorOccuredWhenDeletingTheSelectedPicture, _translations.AnErrorOccuredWhenDeletingTheSelectedPicture +". "+ _translations.PressOkToContinue + ".");
            }
            ImageFileName = "";
            RaisePropertyChangedEvent(() => NoSiteImageSelectedTextVisibility);
        }

        private bool CanDeletePicture()
        {
            return !string.IsNullOrEmpty(ImageFileName);
        }
    }
}
