using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Forms.Views
{
    /// <summary>
    /// A content page bound to a view model of type <typeparamref name="TViewModel"/>; the view
    /// model is the page's binding context.
    /// </summary>
    public class MvxContentPage<TViewModel> : ContentPage where TViewModel : class, IMvxViewModel
    {
        public TViewModel ViewModel
        {
            get => BindingContext as TViewModel;
            set => BindingContext = value;
        }
    }
}
