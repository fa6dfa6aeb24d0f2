/*
 * Deletes each file in the configured image directory whose file name does not exactly match an
 * entry returned by the site repository, except unknown-icon.png. The directory path is captured
 * once at construction. The repository is queried only after a first file is found, so an empty
 * directory causes no repository call, and the list is then reused for every later file.
 */
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;

namespace Talrarel.KorDss.Modules.InstrumentConfig
{
    class ImageDirectoryCleaner : IImageDirectoryCleaner
    {
        readonly string _directory;
        readonly ISiteRepository _siteRepo;

        public ImageDirectoryCleaner(IPathProvider provider, ISiteRepository siteRepo)
        {
            _directory = provider.ImageDirectoryPath;
            _siteRepo = siteRepo;
        }

        public void Clean()
        {
            List<string> imagesUsed = null;

            foreach (var imageInDir in Directory.EnumerateFiles(_directory).Select(Path.GetFileName))
            {
                if (imagesUsed == null)
                {
                    imagesUsed = _siteRepo.GetAllImageFilePaths().ToList();
                }

                if (!imagesUsed.Contains(imageInDir) && imageInDir != "unknown-icon.png")
                {
                    File.Delete(Path.Combine(_directory, imageInDir));
                }
            }
        }
    }
}
