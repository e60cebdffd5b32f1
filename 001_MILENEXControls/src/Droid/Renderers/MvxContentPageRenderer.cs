/*
 * Registers a PageRenderer for MvvmCross's MvxContentPage that is built with the Context stored by
 * Init, so Init must run before such a page renders.
 */
using MILENEX.Controls.Droid.Renderers;
using MvvmCross.Forms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(MvxContentPage), typeof(MvxContentPageRenderer))]

namespace MILENEX.Controls.Droid.Renderers
{
    public class MvxContentPageRenderer: PageRenderer
    {
        public MvxContentPageRenderer(): base(MilenexControls.Context)
        {
        }
    }
}
