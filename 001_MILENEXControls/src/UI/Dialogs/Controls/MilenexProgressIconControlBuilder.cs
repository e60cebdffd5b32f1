/*
 * Builds a grid that stacks a Lottie animation container and an error image in one cell and shows
 * exactly one of them for the control's ProgressStatus. The constructor subscribes to
 * PropertyChanged. Build adds both views and calls ShowStatus once, and every later ProgressStatus
 * change calls it again. StartAnimation and StopAnimation only switch the container's Loop flag.
 */
using System.ComponentModel;
using MILENEX.Controls.Forms.UI;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Forms.UI.Controls.Lottie;
using MILENEX.Controls.Forms.UI.Dialogs.Progress;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Controls
{
    /// <summary>
    /// Shows the animation of the control's ProgressStatus: the success animation once, the error
    /// icon, or the loading animation looping while work runs.
    /// </summary>
    internal sealed class MilenexProgressIconControlBuilder : ControlBuilder
    {
        private readonly MilenexProgressIconControl _milenexProgressIconControl;
        /// <summary>
        /// Input-transparent, so taps pass through the animation to whatever lies beneath it.
        /// </summary>
        private readonly MilenexLottieAnimationContainer _animationContainer = new MilenexLottieAnimationContainer
        {
            InputTransparent = true
        };

        /// <summary>
        /// Hidden until ShowStatus sees Error; it takes the same size constants as the animations.
        /// </summary>
        private readonly Image _errorImage = new Image
        {
            HeightRequest = MilenexConstants.AnimationHeight,
            WidthRequest = MilenexConstants.AnimationWidth,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            IsVisible = false
        };

        public MilenexProgressIconControlBuilder(MilenexProgressIconControl progressIconControl)
        {
            _milenexProgressIconControl = progressIconControl;
            _milenexProgressIconControl.PropertyChanged += MilenexProgressIconControlOnPropertyChanged;
        }

        private void MilenexProgressIconControlOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MilenexProgressIconControl.ProgressStatus))
                ShowStatus();
        }

        internal override View Build()
        {
            RootGrid = new Grid();
            RootGrid.Children.Add(_animationContainer);
            RootGrid.Children.Add(_errorImage);
            ShowStatus();

            return RootGrid;
        }

        public void StartAnimation()
        {
            // Loop turns back on only while work runs; for Success or Error it stays false.
            _animationContainer.Loop = IsRunning;
        }

        /// <summary>
        /// Ends the loop, so the animation stops after its current run.
        /// </summary>
        public void StopAnimation()
        {
            _animationContainer.Loop = false;
        }

        /// <summary>
        /// Every status other than Success and Error counts as running; Progress, for example,
        /// loops.
        /// </summary>
        private bool IsRunning => _milenexProgressIconControl.ProgressStatus is not (ProgressStatus.Success or ProgressStatus.Error);

        private void ShowStatus()
        {
            var status = _milenexProgressIconControl.ProgressStatus;
            // Assigned on every call, so a changed MilenexConstants.ErrorIcon is picked up at the
            // next status change.
            _errorImage.Source = MilenexConstants.ErrorIcon;
            _errorImage.IsVisible = status == ProgressStatus.Error;
            _animationContainer.IsVisible = !_errorImage.IsVisible;
            _animationContainer.Loop = IsRunning;
            // Every status except Success, Error included, gets the loading source; for Error the
            // container is hidden anyway.
            _animationContainer.AnimationSource = status == ProgressStatus.Success
                ? MilenexConstants.SuccessAnimation
                : MilenexConstants.LoadingAnimation;
        }
    }
}
