/*
 * Exposes the window's size as a Xamarin.Forms Size through a service interface.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Services.Uwp
{
    public interface IWindowsService
    {
        Size WindowSize { get; }
    }
}
