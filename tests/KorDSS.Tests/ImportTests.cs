/*
 * Checks that each of the three import commands of IImportViewModel asks its open-file dialog and
 * then sends its own messenger message with the chosen paths. One FileChoice stub is registered
 * for all three dialog interfaces. Before each command runs, the test sets the stub's next answer
 * with Choose.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.Prism.Commands;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Shell.Services.OpenFileDialogs;
using Talrarel.KorDss.Shell.ViewModels;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    [Collection("data folder")]
    public class ImportTests
    {
        [Fact]
        public void EachImportCommand_SendsItsModulesMessage_WithTheChosenFiles_AndACancelledChoiceSendsNothing()
        {
            using (var rig = new ShellRig())
            {
                var dialog = new FileChoice();
                rig.Container.RegisterInstance<IGlpImportOpenFileDialog>(dialog);
                rig.Container.RegisterInstance<IInstrumentConfigImportOpenFileDialog>(dialog);
                rig.Container.RegisterInstance<IExoBinaryFileImportOpenFileDialog>(dialog);
                var messenger = rig.Container.Resolve<IMessenger>();
                // A BlockingCollection lets TryTake wait up to ten seconds, whichever thread the
                // messenger delivers on.
                var sent = new BlockingCollection<Tuple<string, IEnumerable<string>>>();
                // The cast gives every handler the same tuple type, so one collection and one
                // comparison serve all three messages.
                messenger.Register<ImportGlpFromXmlMessage>(this, m => sent.Add(Tuple.Create("GLP", (IEnumerable<string>)m.FullFilepaths)));
                messenger.Register<ImportConfigurationFromXmlMessage>(this, m => sent.Add(Tuple.Create("configuration", (IEnumerable<string>)m.FileNames)));
                messenger.Register<ImportBinarySensorDataMessage>(this, m => sent.Add(Tuple.Create("binary data", m.FileNames)));
                try
                {
                    var import = rig.Container.Resolve<IImportViewModel>();
                    foreach (var command in new[] { Tuple.Create(import.ImportGlpCommand, "GLP", "a.gxml"), Tuple.Create(import.ImportInstrumentConfigCommand, "configuration", "a.cxml"), Tuple.Create(import.ImportExoBinaryFileCommand, "binary data", "a.bin") })
                    {
                        // A null dialog result counts as cancelled. The command must send nothing
                        // and leave IsAnyImportProcessActive false, even after an earlier round
                        // set it true.
                        dialog.Choose(null, "cancelled");
                        command.Item1.Execute();
                        Assert.False(import.IsAnyImportProcessActive);

                        dialog.Choose(true, command.Item3, "b" + command.Item3);
                        command.Item1.Execute();

                        Tuple<string, IEnumerable<string>> message;
                        Assert.True(sent.TryTake(out message, TimeSpan.FromSeconds(10)), "nothing was sent");
                        Assert.Equal(command.Item2, message.Item1);
                        // The chosen paths must arrive in the order the dialog returned them.
                        Assert.Equal(new[] { command.Item3, "b" + command.Item3 }, message.Item2);
                        Assert.True(import.IsAnyImportProcessActive);
                    }

                    // Each round takes exactly one message, so an empty collection here means no
                    // command sent a second message or sent one on cancel.
                    Assert.Empty(sent);
                }
                finally
                {
                    // Unregistering in finally removes the handlers even when an assertion fails,
                    // so they cannot fire for later messages.
                    messenger.Unregister(this);
                }
            }
        }

        /// <summary>
        /// The open-file dialog, answered as the test says.
        /// </summary>
        private sealed class FileChoice : IGlpImportOpenFileDialog, IInstrumentConfigImportOpenFileDialog, IExoBinaryFileImportOpenFileDialog
        {
            /// <summary>
            /// ShowDialog returns this value as it stands, so null and false both read as a
            /// cancelled choice.
            /// </summary>
            private bool? _result;

            public string[] FileNames { get; private set; }

            public void Choose(bool? result, params string[] fileNames)
            {
                _result = result;
                FileNames = fileNames;
            }

            public bool? ShowDialog()
            {
                return _result;
            }
        }
    }
}
