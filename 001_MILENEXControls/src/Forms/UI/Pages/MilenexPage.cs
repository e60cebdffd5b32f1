/*
 * Base class for content pages bound to an MvvmCross view model of type T; every such page starts
 * with the shared main color as its background and has no navigation bar.
 */
using MvvmCross.Forms.Views;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Pages
{
    public abstract class MilenexPage<T> : MvxContentPage<T> where T: class, IMvxViewModel
    {
        protected MilenexPage()
        {
            BackgroundColor = MilenexColors.MilenexMainColor;
            NavigationPage.SetHasNavigationBar(this, false);
        }
    }
}
