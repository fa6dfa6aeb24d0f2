/*
 * Presents a site group to bindings as its name plus a list of site view models, each built from
 * one site in the group and sharing the path provider given at construction.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels
{
    public class SiteGroupViewModel : NotifyPropertyChangedBase
    {
        #region Properties

        private readonly IPathProvider _pathProvider;
        private SiteGroup _model;

        public SiteGroupViewModel(SiteGroup model, IPathProvider pathProvider)
        {
            _pathProvider = pathProvider;
            Model = model;
        }

        public SiteGroup Model
        {
            get { return _model; }
            set
            {
                _model = value;
                RaisePropertyChangedEvent(() => Name);
                RaisePropertyChangedEvent(() => SiteViewModels);
            }
        }

        public string Name
        {
            get
            {
                return Model.Name;
            }
        }

        /// <summary>
        /// Each read builds a new collection of new SiteViewModel objects from Model.Sites, so
        /// edits to a returned collection are not kept and a fresh read reflects any later change
        /// to the group.
        /// </summary>
        public ObservableCollection<SiteViewModel> SiteViewModels
        {
            get
            {
                return new ObservableCollection<SiteViewModel>(
                    Model.Sites.Select(x => new SiteViewModel(x, _pathProvider)));
            }
        }
        #endregion
    }
}
