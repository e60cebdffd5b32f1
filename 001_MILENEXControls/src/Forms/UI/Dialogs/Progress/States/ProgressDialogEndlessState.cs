/*
 * Sets up the endless-progress state of a ProgressDialog. The constructor marks the dialog Endless
 * and subscribes to its changes, and Handle fills the root grid with a looping ring animation in
 * row 0 plus the message layout before returning that grid.
 */
using MILENEX.Controls.Forms.UI.Controls.Loading;
using MILENEX.Controls.UI.Dialogs.Progress;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress.States
{
    internal sealed class ProgressDialogEndlessState : ProgressDialogState
    {
        public ProgressDialogEndlessState(ProgressDialog dialog)
        {
            Dialog = dialog;
            Dialog.Status = ProgressStatus.Endless;
            Dialog.PropertyChanged += DialogOnPropertyChanged;
        }

        internal override View Handle()
        {
            SetRootGridProperties();
            SetEndlessAnimation();
            SetMessageStackLayout();

            return RootGrid;
        }

        private void SetEndlessAnimation()
        {
            // IsLoading starts as true, so the ring animates as soon as it is shown.
            var milenexEndlessRingAnimation = new MilenexEndlessRingAnimation
            {
                IsLoading = true
            };

            Grid.SetRow(milenexEndlessRingAnimation, 0);
            RootGrid.Children.Add(milenexEndlessRingAnimation);
        }
    }
}
