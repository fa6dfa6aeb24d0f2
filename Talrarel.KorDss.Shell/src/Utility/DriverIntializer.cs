/*
 * Copies the ysiserial .inf and .cat files from the working directory into the Windows inf folder,
 * ignoring every error. An existing destination file makes File.Copy throw, which ends the method
 * through the empty catch, so any copy after it is not attempted.
 */
using System;
using System.IO;

namespace Talrarel.KorDss.Shell.Utility
{
    public class DriverIntializer : IDriverIntializer
    {
        /// <summary>
        /// copying the file to Windows\Inf directory
        /// </summary>
        public void TryCopyDriverFilesToInfDirectory()
        {
            try
            {
                // Environment.SpecialFolder.Windows is concatenated as its enum name, which gives
                // the fixed path C:\Windows\inf regardless of where Windows is installed.
                var directoryPath = @"C:\" + Environment.SpecialFolder.Windows + @"\inf";
                if (!Directory.Exists(directoryPath)) { return; }

                if (File.Exists("ysiserial.inf"))
                {
                    File.Copy("ysiserial.inf", directoryPath + @"\ysiserial.inf", false);
                }
                if (File.Exists("ysiserial.cat"))
                {
                    File.Copy("ysiserial.cat", directoryPath + @"\ysiserial.cat", false);
                }
            }
            catch
            { }
        }
    }
}
