using System.Threading.Tasks;

namespace SharedLibrary.CrossPlatformViewInterfaces
{
    /// <summary>
    /// The product registration view; the platform registers it with DependencyService.
    /// </summary>
    public interface IProductRegistration
    {
        /// <summary>
        /// Shows the view over the current screen and completes when it closes.
        /// </summary>
        Task ShowOverAsync();
    }
}
