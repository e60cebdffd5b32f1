using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Forms.Views
{
    /// <summary>
    /// The base of every MvvmCross content page, whatever its view model; renderers register for it.
    /// </summary>
    public class MvxContentPage : ContentPage
    {
    }

    /// <summary>
    /// A content page for a view model of type <typeparamref name="TViewModel"/>, which is the
    /// page's binding context.
    /// </summary>
    public class MvxContentPage<TViewModel> : MvxContentPage where TViewModel : class, IMvxViewModel
    {
    }
}
