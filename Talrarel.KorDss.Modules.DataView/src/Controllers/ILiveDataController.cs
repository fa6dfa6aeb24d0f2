/*
 * Defines a live-data controller contract: recording at a settable collection interval into a
 * replaceable live data model, single-point capture, graph clearing and site selection, with
 * recording, collecting and connection flags, property-change notification and disposal.
 */
using System;
using System.ComponentModel;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Modules.DataView.ViewModels;

namespace Talrarel.KorDss.Modules.DataView.Controllers
{
    public interface ILiveDataController : INotifyPropertyChanged, IDisposable
    {
        TimeSpan CollectionInterval { get; set; }
        bool IsRecording { get; }
        ILiveDataModel LiveDataModel { get; set; }
        bool RecordSinglePoint();
        void StartRecording();
        void StopRecording();
        void ClearGraph();
        void SetCurrentSite(Site site);
        bool IsCollecting { get; }
        bool IsProODOConnected { get; }
    }
}
