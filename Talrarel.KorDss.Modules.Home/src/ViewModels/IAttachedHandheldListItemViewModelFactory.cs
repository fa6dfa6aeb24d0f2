namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    /// <summary>
    /// Create instances of <see cref="AttachedHandheldListItemViewModel" />.
    /// </summary>
    public interface IAttachedHandheldListItemViewModelFactory
    {
        /// <summary>
        /// Creates an instance of <see cref="AttachedHandheldListItemViewModel" /> with the specified <see cref="Domain.IHandheldDeviceModel" />.
        /// </summary>
        /// <param name="handheldDeviceModel">The handheld device model.</param>
        /// <returns>The created view model.</returns>
        AttachedHandheldListItemViewModel Create(Domain.IHandheldDeviceModel handheldDeviceModel);
    }
}
