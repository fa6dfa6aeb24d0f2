/*
 * Downloads a text resource in full and returns it as a Maybe. Any exception, such as a network or
 * HTTP error, is caught and gives an empty result instead, so callers only need to test whether a
 * value is present.
 */
using System;
using System.Net;
using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public class TextFetcher
    {
        public Maybe<string> Fetch(Uri textFileUri)
        {
            try
            {
                using (var webClient = new WebClient())
                {
                    var textFileContents = webClient.DownloadString(textFileUri);
                    return new Maybe<string>(textFileContents);
                }
            }
            catch (Exception)
            {
                return new Maybe<string>();
            }
        }
    }
}
