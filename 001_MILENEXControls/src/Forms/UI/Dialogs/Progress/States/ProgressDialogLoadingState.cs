/*
 * Builds the loading screen, with a looping loading animation above the title and message. The
 * constructor sets the status to Loading and subscribes the base handler, so later InfoTitle,
 * Message and Hints changes update this screen in place.
 */
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress.States
{
    internal sealed class ProgressDialogLoadingState : ProgressDialogState
    {
        public ProgressDialogLoadingState(ProgressDialog dialog)
        {
            Dialog = dialog;
            Dialog.Status = ProgressStatus.Loading;
            Dialog.PropertyChanged += DialogOnPropertyChanged;
        }

        internal override View Handle()
        {
            SetRootGridProperties();
            SetAnimationContainer(MilenexConstants.LoadingAnimation, true);
            SetMessageStackLayout();
            return RootGrid;
        }
    }
}
