/*
 * Runs one import. It shows the open-file dialog, then either reports completion at once on cancel
 * or sends the chosen file names on another thread through the injected message sender, which
 * decides the import type.
 */
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.MessageObjects;
using Talrarel.KorDss.Domain.Services.Progress;
using Talrarel.KorDss.Shell.Services.OpenFileDialogs;
using System.Linq;

namespace Talrarel.KorDss.Shell.Services.Importers
{
	public class ImporterLauncher : IImporterLauncher
	{
		private readonly IImportOpenFileDialog _openFileDialog;
		private readonly IThreadLauncher _threadLauncher;
		private readonly IImportMessageSender _messageSender;

		public ImporterLauncher(

				IImportOpenFileDialog openFileDialog,
				IThreadLauncher threadLauncher,
				IImportMessageSender messageSender)
		{
			_openFileDialog = openFileDialog;
			_threadLauncher = threadLauncher;
			_messageSender = messageSender;
		}

		public void Launch(System.Action<IImportProgressMessage> progressCallback)
		{
			if (progressCallback == null)
			{
				throw new System.ArgumentNullException("progressCallback");
			}

			bool? dialogResult = _openFileDialog.ShowDialog();

			// A null or false dialog result counts as cancel: the callback gets a
			// CompleteProgressMessage synchronously and nothing is sent.
			if (dialogResult.GetValueOrDefault() == false || dialogResult == null)
			{
				progressCallback(new CompleteProgressMessage());
				return;
			}

			_threadLauncher.Start(() =>
			{
				// FileNames is read inside the started work, after the dialog has closed. The
				// callback is accepted by Send through delegate contravariance.
				_messageSender.Send(_openFileDialog.FileNames.ToList(), progressCallback);
			});
		}
	}
}
