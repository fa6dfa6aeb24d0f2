/*
 * Fetches the resource at a Uri and stores it at a local destination path.
 */
using System;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public interface IFileFetcher
    {
        void Fetch(Uri uri, string destinationPath);
    }
}
