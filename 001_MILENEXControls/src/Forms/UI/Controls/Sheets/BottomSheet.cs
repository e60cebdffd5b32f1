/*
 * Base class for bottom sheet content views, holding the sheet's height, closability and backdrop
 * color as bindable properties plus a CloseSheet action. Height can be set directly or through
 * SheetHeightPercentage, which turns a screen fraction into HeightRequest and SheetHeight.
 * Subclasses override the empty virtual hooks to react to sheet events.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Sheets
{
    public abstract class BottomSheet : MilenexView
    {
        public static readonly BindableProperty CanCloseProperty =
            BindableProperty.Create(nameof(CanClose), typeof(bool), typeof(BottomSheet), true, BindingMode.TwoWay);

        public static readonly BindableProperty SheetHeightProperty =
            BindableProperty.Create(nameof(SheetHeight), typeof(double), typeof(BottomSheet), null, BindingMode.TwoWay);

        public static readonly BindableProperty BackgroundViewColorProperty =
           BindableProperty.Create(nameof(SheetBackgroundColor), typeof(Color), typeof(BottomSheet), Color.White, BindingMode.TwoWay);

        public bool UseFixedHeight { get; set; } = true;

        private double _sheetHeightPercentage;

        protected BottomSheet()
        {
            // SheetBackgroundColor replaces the White property default, while the view's own
            // background stays White.
            SheetBackgroundColor = Color.FromHex("#9909304f");
            this.BackgroundColor = Xamarin.Forms.Color.White;
        }
        public bool CanClose
        {
            get => ((bool)GetValue(CanCloseProperty));
            set => SetValue(CanCloseProperty, value);
        }

        public double SheetHeight
        {
            get => ((double)GetValue(SheetHeightProperty));
            set => SetValue(SheetHeightProperty, value);
        }
        public Color SheetBackgroundColor
        {
            get => ((Color)GetValue(BackgroundViewColorProperty));
            set => SetValue(BackgroundViewColorProperty, value);
        }

        public Action CloseSheet { get; set; }

        public double SheetHeightPercentage
        {
            get => _sheetHeightPercentage;
            set
            {
                // Converts the display's pixel height to device-independent units, read once at
                // the moment the value is set.
                var screenHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
                var fractionalHeight = (int)(screenHeight * value);
                // The value is the share of the screen left uncovered: for a 780-unit screen and a
                // value of 0.25, fractionalHeight is 195, so HeightRequest is 585.
                this.HeightRequest = screenHeight - fractionalHeight;
                this.SheetHeight = HeightRequest;
                _sheetHeightPercentage = value;
            }
        }

        /// <summary>
        /// Empty by default; subclasses override only the hooks they need.
        /// </summary>
        public virtual void OnSheetDismissed() { }

        public virtual void OnSheetDestroyed() { }

        public virtual void OnSheetBackgroundClicked() { }

        public virtual void OnSheetDidAttemptToDismiss() { }

        public virtual void OnSheetDidTapBackground() { }
    }
}
