/*
 * Declares a disposable view that can be shown, shown over, dismissed and relocalised, and that
 * exposes a task for its loading.
 */
using System;
using System.Threading.Tasks;

namespace SharedLibrary.CrossPlatformViewInterfaces
{
    public interface ICrossView : IDisposable
    {
        Task ShowOverAsync();
        void ShowOver();
        void Show();
        void Dismiss();
        void RefreshUILocale();

        Task LoadedTask { get; }
    }
}
