/*
 * Builds the visual tree of a progress popup and keeps it in step with its ProgressDialog. Build
 * returns a root grid that holds a semi-transparent gradient backdrop under a two-row layout: a
 * title row with a close button and a centred label, and a content area whose child SwitchStatus
 * replaces with the view of a per-status state object. The title text and the close button's
 * visibility follow the dialog's PropertyChanged events, while the platform-specific sizes and
 * margins are fixed when Build runs. Tapping the backdrop or the close button dismisses the
 * dialog, depending on the dialog's status and IsCloseEnabled.
 */
using System;
using System.ComponentModel;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Forms.UI.Dialogs.Progress.States;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress
{
    internal sealed class ProgressDialogBuilder : ControlBuilder
    {
        private readonly ProgressDialog _dialog;
        /// <summary>
        /// Holds the current status view. It is created when the field is initialised, so
        /// SwitchStatus can fill it before or after Build; it has 10 units of horizontal padding.
        /// </summary>
        private readonly ContentView _stateLayout = new ContentView() {Padding = new Thickness(left: 10, top: 0, right: 10, bottom: 0)};
        private readonly Grid _titleGrid = new Grid();
        private readonly Button _closeButton = new Button();
        private readonly Label _titleLabel = new Label();
        private readonly TapGestureRecognizer _rootGridGestureRecognizer = new TapGestureRecognizer();
        /// <summary>
        /// True only for one exact manufacturer and model pair. On Android it selects different
        /// margins for the close button and the title label.
        /// </summary>
        private readonly bool _isOnePlus = DeviceInfo.Manufacturer == "OnePlus" && DeviceInfo.Model == "IN2023";
        
        public ProgressDialogBuilder(ProgressDialog dialog)
        {
            _dialog = dialog;
            // Because of this subscription, the title and the close button's visibility change
            // only when PropertyChanged fires. Build itself does not read Title or set the
            // button's IsVisible.
            _dialog.PropertyChanged += ProgressDialogOnPropertyChanged;
        }

        internal override View Build()
        {
            SetRootGrid();

            return RootGrid;
        }

        public void SwitchStatus(ProgressStatus status)
        {
            // Each call builds a new state object and replaces the whole content. A value outside
            // the five handled statuses throws ArgumentOutOfRangeException and leaves the previous
            // view in place.
            _stateLayout.Content = status switch
            {
                ProgressStatus.Progress => new ProgressDialogProgressState(_dialog).Handle(),
                ProgressStatus.Endless => new ProgressDialogEndlessState(_dialog).Handle(),
                ProgressStatus.Success => new ProgressDialogSuccessState(_dialog).Handle(),
                ProgressStatus.Loading => new ProgressDialogLoadingState(_dialog).Handle(),
                ProgressStatus.Error => new ProgressDialogErrorState(_dialog).Handle(),
                _ => throw new ArgumentOutOfRangeException(nameof(status), status, null)
            };
        }

        private void SetRootGrid()
        {
            RootGrid = new Grid();

            _rootGridGestureRecognizer.Tapped += RootGridGestureRecognizerOnTapped;
            RootGrid.GestureRecognizers.Add(_rootGridGestureRecognizer);

            // Row 0 sizes itself to the title grid, and row 1 takes the remaining height for the
            // status view. The 10-unit bottom padding keeps the content off the lower edge.
            var grid = new Grid
            {
                RowDefinitions =
                {
                    new RowDefinition {Height = GridLength.Auto},
                    new RowDefinition()
                },
                Padding = new Thickness(0, 0, 0, 10)
            };
            
            SetTitleGrid();

            Grid.SetRow(_stateLayout, 1);

            grid.Children.Add(_titleGrid);
            grid.Children.Add(_stateLayout);

            // Inserted at index 0 so the backdrop is drawn first and the content grid added after
            // it sits on top in the same cell.
            RootGrid.Children.Insert(0, new Grid
            {
                Opacity = 0.8,
                Background = MilenexConstants.BackgroundGradient
            });
            
            RootGrid.Children.Add(grid);
        }

        private void SetTitleGrid()
        {
            _titleGrid.Padding = new Thickness(0, 10, 0, 0);

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                _titleGrid.Margin = new Thickness(left: 0, top: 20, right: 0, bottom: 0);
            }

            Grid.SetRow(_titleGrid, 0);
            // Column 0 fits the close button and the star column takes the rest. The label spans
            // both columns and is centred, so it is centred across the full width and overlaps the
            // button's column instead of starting after it.
            _titleGrid.ColumnDefinitions.Add(new ColumnDefinition {Width = GridLength.Auto});
            _titleGrid.ColumnDefinitions.Add(new ColumnDefinition {Width = GridLength.Star});

            SetTitleLabelProperties();
            SetCloseButtonProperties();

            Grid.SetColumn(_closeButton, 0);
            Grid.SetColumn(_titleLabel, 0);
            Grid.SetColumnSpan(_titleLabel, 2);

            _titleGrid.Children.Add(_closeButton);
            _titleGrid.Children.Add(_titleLabel);
        }

        private void ProgressDialogOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Property names are compared as literal strings, so only changes raised under
                // exactly these names reach the views.
                case "Title":
                    _titleLabel.Text = _dialog.Title;
                    break;

                case "IsCloseEnabled":
                    _closeButton.IsVisible = _dialog.IsCloseEnabled;
                    break;
            }
        }

        private void SetCloseButtonProperties()
        {
            _closeButton.HorizontalOptions = LayoutOptions.Start;

            _closeButton.ImageSource = new FontImageSource
            {
                Glyph = "\uF156",
                FontFamily = MilenexFonts.IconFont,
                Color = Color.White
            };

            _closeButton.BackgroundColor = Color.Transparent;
            _closeButton.BorderWidth = 0;
            _closeButton.BorderColor = Color.Transparent;

            _closeButton.VerticalOptions = LayoutOptions.Start;

            _closeButton.Clicked += CloseButtonOnClicked;

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                _closeButton.FontSize = 35;
                // The negative offsets pull the button past the left edge of its cell, and in the
                // default case past the top edge as well.
                _closeButton.Margin = _isOnePlus ? new Thickness(-18, 5, 0, 0) : new Thickness(-15, -10, 0, 0);
            }

            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                _closeButton.FontSize = 35;
                // Devices that need a safe area get a top margin of 40 instead of 17, which moves
                // the button below the top inset. The title label uses the same 40/17 split.
                _closeButton.Margin = MilenexUiHelpers.SafeAreaRequired(DeviceInfo.Model)
                    ? new Thickness(10, 40, 0, 0)
                    : new Thickness(10, 17, 0, 0);
            }

            if(DeviceInfo.Platform == DevicePlatform.UWP)
            {
                _closeButton.FontSize = 35;
                _closeButton.Margin = new Thickness(left: 10, top: 30, right: 0, bottom: 0);
            }
        }

        private async void RootGridGestureRecognizerOnTapped(object sender, EventArgs e)
        {
            // Taps are ignored while the dialog is in Progress, Endless or Loading. For Success,
            // Error or any other status, a tap closes the dialog only when IsCloseEnabled is true,
            // calling OnCloseButtonClicked before awaiting DismissAsync.
            switch (_dialog.Status)
            {
                case ProgressStatus.Progress:
                case ProgressStatus.Endless:
                case ProgressStatus.Loading:
                    return;

                default:
                    if (!_dialog.IsCloseEnabled)
                        return;
                    
                    _dialog.OnCloseButtonClicked();

                    await _dialog.DismissAsync();
                    
                    break;
            }
        }

        private async void CloseButtonOnClicked(object sender, EventArgs e)
        {
            // The flag is checked when the click happens, not only through the button's
            // visibility, before the dialog is notified and dismissed.
            if (!_dialog.IsCloseEnabled)
                return;

            _dialog.OnCloseButtonClicked();

            await _dialog.DismissAsync();
        }

        private void SetTitleLabelProperties()
        {
            _titleLabel.FontAttributes = FontAttributes.Bold;
            _titleLabel.HorizontalTextAlignment = TextAlignment.Center;
            _titleLabel.HorizontalOptions = LayoutOptions.Center;
            _titleLabel.TextColor = Color.White;
            _titleLabel.VerticalTextAlignment = TextAlignment.Center;
            _titleLabel.VerticalOptions = LayoutOptions.Center;
            _titleLabel.FontFamily = MilenexFonts.BoldFont;
            _titleLabel.MinimumHeightRequest = 35;
            // TailTruncation cuts a long title at its end instead of wrapping it onto further
            // lines.
            _titleLabel.LineBreakMode = LineBreakMode.TailTruncation;

            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                _titleLabel.FontSize = 18;

                // IsCloseEnabled is read only once here, so changing it later affects the button's
                // visibility but not these margins. The left margin is 10 when close is enabled
                // and 60 when it is disabled; on iOS the values are 10 and 50.
                if (_dialog.IsCloseEnabled)
                {
                    _titleLabel.Margin = _isOnePlus
                        ? new Thickness(left: 10, top: 23, right: 10, bottom: 25)
                        : new Thickness(left: 10, top: 10, right: 10, bottom: 35);
                }

                else
                {
                    _titleLabel.Margin = _isOnePlus
                        ? new Thickness(left: 60, top: 23, right: 10, bottom: 25)
                        : new Thickness(left: 60, top: 10, right: 10, bottom: 35);
                }
            }


            if (DeviceInfo.Platform == DevicePlatform.iOS)
            {
                _titleLabel.FontSize = 17;

                if (MilenexUiHelpers.SafeAreaRequired(DeviceInfo.Model))
                {
                    _titleLabel.Margin = _dialog.IsCloseEnabled
                        ? new Thickness(left: 10, top: 40, right: 10, bottom: 0)
                        : new Thickness(left: 50, top: 40, right: 10, bottom: 0);
                }

                else
                {
                    _titleLabel.Margin = _dialog.IsCloseEnabled
                        ? new Thickness(left: 10, top: 17, right: 10, bottom: 0)
                        : new Thickness(left: 50, top: 17, right: 10, bottom: 0);
                }
            }

            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                _titleLabel.FontSize = 23;
                // On UWP the margin depends on neither IsCloseEnabled nor the safe area.
                _titleLabel.Margin = new Thickness(left: 0, top: 35, right: 0, bottom: 0);
            }
        }
    }
}
