/*
 * Defines a static-data controller contract: a change event, a has-data flag, CSV export, data
 * filtering and print preview.
 */
using System;

namespace Talrarel.KorDss.Modules.DataView.Controllers
{
    public interface IStaticDataController
    {
        event Action OnStaticDataChanged;
        bool HasData { get; }
        void ExportMeasurementDataToCsv();
        void ShowFilterData(bool showRecentlyImportedData);
        void ShowStaticDataPrintPreview();
    }
}
