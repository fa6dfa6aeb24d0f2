/*
 * Ensures the images directory exists and holds the default picture. The picture is copied from
 * the current working directory only when it is absent, so a picture already in place is never
 * replaced.
 */
using System.IO;

namespace Talrarel.KorDss.Shell.Utility
{
    public class ImageDirectoryInitializer
    {
        private readonly string _imagesDirectory;
        private readonly string _defaultPictureName;

        public ImageDirectoryInitializer(string imagesDirectory,
            string defaultPictureName)
        {
            _imagesDirectory = imagesDirectory;
            _defaultPictureName = defaultPictureName;
        }

        public void Initialize()
        {
            if (!Directory.Exists(_imagesDirectory))
                Directory.CreateDirectory(_imagesDirectory);

            var destinationPath = Path.Combine(_imagesDirectory, _defaultPictureName);
            if (!File.Exists(destinationPath))
                File.Copy("./" + _defaultPictureName, destinationPath);
        }
    }
}
