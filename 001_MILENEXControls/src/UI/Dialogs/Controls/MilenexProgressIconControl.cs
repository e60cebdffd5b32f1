/*
 * Exposes a bindable ProgressStatus and start and stop calls for a progress icon's animation. The
 * animation calls are passed to MilenexProgressIconControlBuilder, whose built view becomes the
 * control's content in the constructor.
 */
using MvvmCross.Forms.Views;
using MILENEX.Controls.Forms.UI.Dialogs.Progress;
using Xamarin.Forms;

namespace MILENEX.Controls.UI.Dialogs.Controls
{
    public class MilenexProgressIconControl : ContentView
    {
        private readonly MilenexProgressIconControlBuilder _milenexProgressIconControlBuilder;
        /// <summary>
        /// Bindable, so ProgressStatus can be set through a data binding as well as in code.
        /// </summary>
        public static readonly BindableProperty ProgressStatusProperty =
            BindableProperty.Create(nameof(ProgressStatus), typeof(ProgressStatus), typeof(MilenexProgressIconControl));

        public MilenexProgressIconControl()
        {
            _milenexProgressIconControlBuilder = new MilenexProgressIconControlBuilder(this);

            Content = _milenexProgressIconControlBuilder.Build();
        }

        public ProgressStatus ProgressStatus
        {
            get => (ProgressStatus)GetValue(ProgressStatusProperty);
            set => SetValue(ProgressStatusProperty, value);
        }

        public void StartAnimation()
        {
            _milenexProgressIconControlBuilder.StartAnimation();
        }

        public void StopAnimation()
        {
            _milenexProgressIconControlBuilder.StopAnimation();
        }
    }
}
