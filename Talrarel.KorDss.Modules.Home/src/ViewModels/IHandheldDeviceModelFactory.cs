using Talrarel.KorDss.Modules.Home.Domain;

namespace Talrarel.KorDss.Modules.Home.ViewModels
{
    /// <summary>
    /// Create instances of <see cref="IHandheldDeviceModel" />.
    /// </summary>
    public interface IHandheldDeviceModelFactory
    {
        /// <summary>
        /// Creates an instance of <see cref="IHandheldDeviceModel" /> with the specified <see cref="HandheldDevice" />.
        /// </summary>
        /// <param name="handheldDevice">The handheld device.</param>
        /// <returns>The created view model.</returns>
        IHandheldDeviceModel Create(HandheldDevice handheldDevice);
    }
}
