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
    /// A content page bound to a view model of type <typeparamref name="TViewModel"/>; the view
    /// model is the page's binding context.
    /// </summary>
    public class MvxContentPage<TViewModel> : MvxContentPage where TViewModel : class, IMvxViewModel
    {
        public TViewModel ViewModel
        {
            get => BindingContext as TViewModel;
            set => BindingContext = value;
        }
    }
}
