/*
 * Downloads a file from a URI to a local path, creating the destination directory first if it is
 * missing. Any exception from creating the directory or downloading is caught and discarded, so
 * callers can only detect failure by checking the file afterwards.
 */
using System;
using System.IO;
using System.Net;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public class FileFetcher : IFileFetcher
    {
        public void Fetch(Uri uri, string destinationPath)
        {
            try
            {
                var directory = Path.GetDirectoryName(destinationPath);
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                using (var webClient = new WebClient())
                {
                    webClient.DownloadFile(uri, destinationPath);
                }
            }
            catch { }            
        }
    }
}
