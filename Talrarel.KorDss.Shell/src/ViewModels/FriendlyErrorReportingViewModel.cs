/*
 * Collects a user's description and the error text into a plain-text report, writes it into a
 * folder the user picks, gzips it beside itself as a .kor file, deletes the plain copy and opens
 * that folder in Explorer. The public constructor wires in a desktop folder dialog and a real
 * process starter, while the internal one accepts substitutes for both, so the whole chain can run
 * from SendSupportEmailCommand without UI. Message is read only when the report is built, so it
 * must hold the user's text before the command runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Input;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Common.Wrappers;
using Microsoft.Practices.Prism.Commands;
using Application = System.Windows.Application;
using Clipboard = System.Windows.Clipboard;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public class FriendlyErrorReportingViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Raw error text from the caller; it goes last in the report, below the separator line.
        /// </summary>
        private readonly string _errorString;
        private readonly Func<string> _chooseLogFolder;
        private readonly IProcessWrapper _processWrapper;
        private string _message = string.Empty;

        public FriendlyErrorReportingViewModel(string errorString)
            : this(errorString, GetDesktopLogFolder, new ProcessWrapper())
        {
        }

        /// <summary>
        /// Takes the folder choice and the process starter, which the window's report gets from
        /// the folder dialog and the process wrapper.
        /// </summary>
        internal FriendlyErrorReportingViewModel(string errorString, Func<string> chooseLogFolder, IProcessWrapper processWrapper)
        {
            _errorString = errorString;
            _chooseLogFolder = chooseLogFolder;
            _processWrapper = processWrapper;
            // Created without a can-execute delegate, so the command is always enabled.
            SendSupportEmailCommand = new DelegateCommand(SendSupportEmail);
        }

        private void SendSupportEmail()
        {
            // A null or empty folder means the picker was cancelled, and nothing is written then.
            var logFolder = _chooseLogFolder();

            if (string.IsNullOrEmpty(logFolder))
                return;

            // Order matters: the plain log must exist to be compressed, and it is deleted only
            // after the compressed streams are closed, so only the .kor copy stays in the folder.
            var logTempFile = CreateTemporaryLogFile(logFolder);
            CompressTemporaryFile(new FileInfo(logTempFile));
            File.Delete(logTempFile);
            
            // Shows the chosen folder in Explorer so the user can find the .kor file; the start
            // goes through the wrapper so it can be replaced.
            _processWrapper.Start(new ProcessStartInfo("Explorer.exe", logFolder));
        }

        /// <summary>
        /// Modal picker rooted at the desktop; any result other than OK becomes an empty string,
        /// which SendSupportEmail treats as a cancel.
        /// </summary>
        private static string GetDesktopLogFolder()
        {
            var folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog
                                       {
                                           Description = "Choose save location", 
                                           ShowNewFolderButton = true, 
                                           RootFolder = Environment.SpecialFolder.DesktopDirectory
                                       };

            return folderBrowserDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK
                ? string.Empty
                : folderBrowserDlg.SelectedPath;
        }

        private string CreateTemporaryLogFile(string logFolder)
        {
            // The name carries local time down to the second, so two reports written in the same
            // second target the same path and WriteAllText replaces the earlier one.
            string fileName = string.Format("KorDSS Error Log - {0}.log", DateTime.Now.ToString("yyyy-dd-M--HH-mm-ss"));
            string fullpath = Path.Combine(logFolder, fileName);

            File.WriteAllText(fullpath, BuildMessageBody());

            return fullpath;
        }

        /// <summary>
        /// Writes a gzip copy named file.FullName plus ".kor"; a hidden source, or one that already
        /// ends in .kor, is skipped and no output file is created.
        /// </summary>
        private void CompressTemporaryFile(FileInfo file)
        {
            using (FileStream originalFileStream = file.OpenRead())
            {
                if ( (File.GetAttributes(file.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & 
                    file.Extension != ".kor")
                {
                    using (FileStream compressedFileStream = File.Create(file.FullName + ".kor"))
                    {
                        using (var compressionStream = new System.IO.Compression.GZipStream(compressedFileStream, 
                                                                                             System.IO.Compression.CompressionMode.Compress))
                        {
                            originalFileStream.CopyTo(compressionStream);
                        }
                    }
                }
            }
        }

        private string BuildMessageBody()
        {
            // Layout: the user's message first, then one line per system detail, a dashed
            // separator, and the raw error text last.
            var sb = new StringBuilder();

            sb.AppendLine(Message);
            sb.AppendLine(string.Format("Operating System: {0}", Environment.OSVersion));
            sb.AppendLine(string.Format("Computer Name: {0}", Environment.MachineName));
            // Width and height are those of the virtual screen spanning every monitor, e.g. two
            // 1920x1080 screens side by side give "3840w by 1080h across 2 monitor(s)".
            sb.AppendLine(string.Format("Screen Resolution: {0}w by {1}h across {2} monitor(s)", 
                                        System.Windows.Forms.SystemInformation.VirtualScreen.Width,
                                        System.Windows.Forms.SystemInformation.VirtualScreen.Height,
                                        System.Windows.Forms.Screen.AllScreens.Length));
            sb.AppendLine(string.Format("Current Culture: {0}", System.Globalization.CultureInfo.CurrentCulture.Name));
            sb.AppendLine(string.Format("Current UI Culture: {0}", System.Globalization.CultureInfo.CurrentUICulture));
            // The file version of the executing assembly, the one that contains this class.
            sb.AppendLine(string.Format("Application Version: {0}",
                                        FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion));
            sb.AppendLine("-----------------------------------------------");
            sb.AppendLine(string.Format("Exception Error: {0}", _errorString));

            return sb.ToString();
        }

        public string Message 
        { 
            get { return _message; }
            set { SetField(ref _message, value, () => Message); }
        }

        public ICommand SendSupportEmailCommand { get; private set; }
    }
}
