/*
 * Builds the visual tree of a progress dialog and keeps it in step with a MilenexProgressDialog
 * model. The constructor creates the elements and subscribes to the model's PropertyChanged.
 * MilenexProgressDialogOnPropertyChanged then routes each change to a label, a visibility flag or
 * a handler method. Build places the elements in a four-row grid inside a rounded frame and
 * returns the outer tappable container. The bottom action area is shared: it holds the progress
 * bar by default, ShowActionAsync and ShowConfirmAsync swap in a lazily created action or confirm
 * control, and progress updates swap the bar back.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using MILENEX.Controls.Forms.UI.Builders;
using MILENEX.Controls.Forms.UI.Controls.Progress;
using MILENEX.Controls.UI.Dialogs.Controls;
using MILENEX.Controls.UI.Dialogs.Progress;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress
{
    internal sealed class MilenexProgressDialogBuilder : ControlBuilder
    {
        /// <summary>
        /// The model whose property changes drive this view, and whose Closed method is called when
        /// the user dismisses the dialog.
        /// </summary>
        private readonly MilenexProgressDialog _milenexProgressDialog;
        /// <summary>
        /// Created only on the first call to ShowActionAsync and reused on later calls; the confirm
        /// control below is handled the same way through ShowConfirmAsync.
        /// </summary>
        private readonly Lazy<MilenexProgressActionControl> _milenexProgressActionControl;
        private readonly Lazy<MilenexProgressConfirmControl> _milenexProgressConfirmControl;

        private readonly ContentView _container;
        private readonly TapGestureRecognizer _containerTapGestureRecognizer;
        /// <summary>
        /// Heights for the shared action area: 75 while it holds the progress bar, 45 while it
        /// holds an action or confirm control.
        /// </summary>
        private readonly int _actionViewProgressHeight;
        private readonly int _actionViewActionHeight;

        private readonly StackLayout _progressBarContainer;
        private readonly Label _percentageLabel;
        private readonly MilenexProgressBar _progressBar;

        private readonly Label _titleLabel;
        private readonly Label _messageLabel;
        private readonly Button _closeButton;

        private readonly MilenexProgressIconControl _progressIconControl;

        private readonly Frame _rootFrame;
        private readonly BoxView _seperatorBoxView;

        private readonly ContentView _actionView;

        private readonly ContentView _customView;

        /// <summary>
        /// The single recognizer handed out by CreateDummyGestureRecognizer; it stays null until
        /// the first call.
        /// </summary>
        private TapGestureRecognizer _dummyGestureRecognizer;

        public MilenexProgressDialogBuilder(MilenexProgressDialog milenexProgressDialog)
        {
            _container = new ContentView();

            _actionViewProgressHeight = 75;
            _actionViewActionHeight = 45;

            // Holds the percentage label above the bar, but it stays empty until Build adds both
            // children.
            _progressBarContainer = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                BackgroundColor = Color.White,
                InputTransparent = true,
            };

            _percentageLabel = new Label
            {
                FontFamily = MilenexFonts.BoldFont,
                TextColor = Color.Black,
                FontSize = 14,
                InputTransparent = true,
                FontAttributes = FontAttributes.Bold,
                HorizontalTextAlignment = TextAlignment.Center,
            };

            _progressBar = new MilenexProgressBar
            {
                GradientStartColor = MilenexColors.MilenexMainColor,
                GradientEndColor = MilenexColors.MilenexSecondaryColor,
                TextColor = Color.White,
                CornerRadius = 0,
                InputTransparent = true,
                Margin = new Thickness(20, 0, 20, 0),
                AlternativeTextColor = Color.Black,
                VerticalOptions = LayoutOptions.Center,
            };

            _titleLabel = new Label
            {
                TextColor = Color.Black,
                FontAttributes = FontAttributes.Bold,
                FontFamily = MilenexFonts.BoldFont,
                VerticalTextAlignment = TextAlignment.End,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 17,
                InputTransparent = true,
                Margin = new Thickness(20, 0, 20, 0),
            };

            _messageLabel = new Label
            {
                TextColor = Color.FromHex("#989898"),
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center,
                FontFamily = MilenexFonts.RegularFont,
                InputTransparent = true,
                FontSize = 14,
            };

            _closeButton = new Button
            {
                ImageSource = new FontImageSource
                {
                    Glyph = "\uF156",
                    Color = Color.Black,
                    FontFamily = MilenexFonts.IconFont,
                    Size = 24
                },
                BackgroundColor = Color.White,
                HeightRequest = 30,
                WidthRequest = 30,
                IsVisible = false,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0, 8, 10, 0)
            };

            // On UWP the icon gets a top margin of 33 and no bottom margin; other platforms use 30
            // on top and 24 below.
            _progressIconControl = new MilenexProgressIconControl
            {
                Margin = DeviceInfo.Platform == DevicePlatform.UWP ? new Thickness(0, 33, 0, 0) : new Thickness(0, 30, 0, 24),
                BackgroundColor = Color.White,
                InputTransparent = true,
            };

            // InputTransparent stops the frame itself from taking taps, while
            // CascadeInputTransparent false leaves its children able to receive input, so the
            // close button and action controls inside still respond.
            _rootFrame = new Frame
            {
                Padding = 0,
                CornerRadius = 10,
                IsClippedToBounds = true,
                InputTransparent = true,
                CascadeInputTransparent = false,
                Margin = new Thickness(20, -10, 20, 0),
                VerticalOptions = LayoutOptions.Center,
                BackgroundColor = Color.White,
            };

            _seperatorBoxView = new BoxView
            {
                BackgroundColor = Color.LightGray,
                HeightRequest = 0.7,
                InputTransparent = true,
            };

            _actionView = new ContentView
            {
                BackgroundColor = Color.Transparent
            };

            _customView = new ContentView
            {
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 145,
                BackgroundColor = Color.White
            };

            // The model must be stored before the next line reads its background color. Apart from
            // that color, the view follows the model only through PropertyChanged, so values set
            // on the model before this point appear only when they change again.
            _milenexProgressDialog = milenexProgressDialog;
            _container.BackgroundColor = _milenexProgressDialog.DialogBackgroundColor;

            _milenexProgressDialog.PropertyChanged += MilenexProgressDialogOnPropertyChanged;

            // Taps on the area around the frame go to ContainerTapGestureRecognizerOnTapped.
            _containerTapGestureRecognizer = new TapGestureRecognizer();
            _containerTapGestureRecognizer.Tapped += ContainerTapGestureRecognizerOnTapped;
            _container.GestureRecognizers.Add(_containerTapGestureRecognizer);

            _closeButton.Clicked += OnCloseButtonClicked;

            _milenexProgressActionControl = new Lazy<MilenexProgressActionControl>(() => new MilenexProgressActionControl
            {
                VerticalOptions = LayoutOptions.End
            });

            _milenexProgressConfirmControl = new Lazy<MilenexProgressConfirmControl>(() => new MilenexProgressConfirmControl
            {
                VerticalOptions = LayoutOptions.End
            });
        }

        /// <summary>
        /// Closes the dialog on a background tap only while CloseButtonEnabled is true. After a
        /// close it unsubscribes, so later taps cannot call Closed again, while ignored taps leave
        /// the handler attached.
        /// </summary>
        private void ContainerTapGestureRecognizerOnTapped(object sender, EventArgs e)
        {
            if (!_milenexProgressDialog.CloseButtonEnabled)
                return;

            _milenexProgressDialog.Closed();
            _containerTapGestureRecognizer.Tapped -= ContainerTapGestureRecognizerOnTapped;
        }

        /// <summary>
        /// Unlike the background tap, this handler stays subscribed; the button is only visible
        /// while HandleCloseButtonEnabledChange has set it visible.
        /// </summary>
        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            _milenexProgressDialog.Closed();
        }

        /// <summary>
        /// Property names not listed here, such as DialogBackgroundColor, are ignored after
        /// construction.
        /// </summary>
        private void MilenexProgressDialogOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MilenexProgressDialog.ProgressStatus):
                    HandleProgressStatusChange();
                    break;
                case nameof(MilenexProgressDialog.Progress):
                    HandleProgressChange();
                    break;
                case nameof(MilenexProgressDialog.CloseButtonEnabled):
                    HandleCloseButtonEnabledChange();
                    break;
                case nameof(MilenexProgressDialog.Title):
                    _titleLabel.Text = _milenexProgressDialog.Title;
                    break;
                case nameof(MilenexProgressDialog.Message):
                    _messageLabel.Text = _milenexProgressDialog.Message;
                    break;
                case nameof(MilenexProgressDialog.CustomView):
                    HandleCustomViewChange();
                    break;
                case nameof(MilenexProgressDialog.IsSeperatorVisible):
                    _seperatorBoxView.IsVisible = _milenexProgressDialog.IsSeperatorVisible;
                    break;
                case nameof(MilenexProgressDialog.IsProgressBarVisible):
                    _progressBarContainer.IsVisible = _milenexProgressDialog.IsProgressBarVisible;
                    break;
            }
        }

        /// <summary>
        /// Showing a custom view forces the separator on and pins the view to the bottom of its
        /// 145-high host.
        /// </summary>
        private void HandleCustomViewChange()
        {
            _seperatorBoxView.IsVisible = true;
            _milenexProgressDialog.CustomView.VerticalOptions = LayoutOptions.End;
            _customView.Content = _milenexProgressDialog.CustomView;
        }

        /// <summary>
        /// Ties background-tap closing to the close button so both turn on or off together;
        /// HandleProgressStatusChange can later turn background closing on by itself.
        /// </summary>
        private void HandleCloseButtonEnabledChange()
        {
            _closeButton.IsVisible = _milenexProgressDialog.CloseButtonEnabled;
            _milenexProgressDialog.CloseWhenBackgroundIsClicked = _milenexProgressDialog.CloseButtonEnabled;
        }

        /// <summary>
        /// Makes sure the action area shows the progress bar at the 75 height, then turns the
        /// model's 0 to 100 value into a fraction. For example, a Progress of 75 gives 0.75, which
        /// is shown as "75%" and passed to the bar.
        /// </summary>
        private void HandleProgressChange()
        {
            _progressBarContainer.IsVisible = true;

            if (_actionView.Content == null)
                _actionView.Content = _progressBarContainer;

            if (_actionView.HeightRequest != _actionViewProgressHeight)
                _actionView.HeightRequest = _actionViewProgressHeight;

            // Content set by ShowActionAsync or ShowConfirmAsync is a different type from the
            // StackLayout, so a progress update puts the bar back in place of an action or confirm
            // control.
            if (_actionView.Content?.GetType() != _progressBarContainer?.GetType())
                _actionView.Content = _progressBarContainer;

            var progress = (float)(_milenexProgressDialog.Progress / 100);
            // The "0%" format multiplies by 100 and rounds to a whole number, so 0.5 prints as
            // "50%".
            _percentageLabel.Text = progress.ToString("0%");
            _progressBar.Percentage = progress;

            // The bar is hidden once the fraction reaches 1, but the top of this method sets it
            // visible again, so a later update below 100 brings it back.
            if (progress >= 1)
                _progressBarContainer.IsVisible = false;
        }

        /// <summary>
        /// Always forwards the status to the icon. Success and Error both hide the bar and allow
        /// closing by a background tap, and Error also hides the separator and the whole action
        /// area.
        /// </summary>
        private void HandleProgressStatusChange()
        {
            _progressIconControl.ProgressStatus = _milenexProgressDialog.ProgressStatus;

            if (_milenexProgressDialog.ProgressStatus is ProgressStatus.Success or ProgressStatus.Error)
            {
                _milenexProgressDialog.CloseWhenBackgroundIsClicked = true;
                _progressBarContainer.IsVisible = false;
            }

            if (_milenexProgressDialog.ProgressStatus is ProgressStatus.Error)
            {
                _seperatorBoxView.IsVisible = false;
                _actionView.IsVisible = false;
            }
        }

        /// <summary>
        /// Assembles the layout. Row 0 (180 high) holds the close button and status icon. The
        /// message block starts in row 1 (120 high) and spans into row 2, where the action area
        /// overlaps its lower part. Row 3 holds the separator above the custom view.
        /// </summary>
        internal override View Build()
        {
            RootGrid = new Grid
            {
                RowSpacing = 0
            };

            //Dummy TapGestureRecognizer for checking next taps.
            RootGrid.GestureRecognizers.Add(CreateDummyGestureRecognizer());

            //Size constraints for tablets and desktops
            if (DeviceInfo.Idiom == DeviceIdiom.Tablet || DeviceInfo.Idiom == DeviceIdiom.Desktop)
            {
                _rootFrame.WidthRequest = 450;
                _rootFrame.HorizontalOptions = LayoutOptions.Center;
                _rootFrame.VerticalOptions = LayoutOptions.Center;
                RootGrid.WidthRequest = 450;
                RootGrid.HorizontalOptions = LayoutOptions.Center;
                RootGrid.VerticalOptions = LayoutOptions.Center;
            }

            //RowDefinitions for layout pattern
            RootGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = 180
            });

            RootGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = 120
            });

            RootGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });

            RootGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });

            // The progress container gets its children only here, with the percentage label placed
            // above the bar.
            _progressBarContainer.Children.Add(_percentageLabel);
            _progressBarContainer.Children.Add(_progressBar);

            var iconGrid = new Grid();
            // Both children share one cell; the close button is end- and start-aligned, so it sits
            // in the top-right corner beside the centered icon.
            iconGrid.Children.Add(_closeButton);
            iconGrid.Children.Add(_progressIconControl);

            //Dummy TapGestureRecognizer for checking next taps.
            iconGrid.GestureRecognizers.Add(CreateDummyGestureRecognizer());
            Grid.SetRow(iconGrid, 0);
            RootGrid.Children.Add(iconGrid);

            var scrollView = new ScrollView
            {
                Margin = new Thickness(30, 5, 30, 2),
                Content = _messageLabel
            };

            // At 170 high, this is taller than the 120 of row 1, so with the row span the title
            // and scrolling message reach into row 2.
            var messageStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Spacing = 0,
                HeightRequest = 170,
                BackgroundColor = Color.White
            };
            messageStackLayout.Children.Add(_titleLabel);
            messageStackLayout.Children.Add(scrollView);

            //Dummy TapGestureRecognizer for checking next taps.
            messageStackLayout.GestureRecognizers.Add(CreateDummyGestureRecognizer());
            Grid.SetRow(messageStackLayout, 1);
            RootGrid.Children.Add(messageStackLayout);
            Grid.SetRowSpan(messageStackLayout, 2);

            Grid.SetRow(_actionView, 2);
            //Dummy TapGestureRecognizer for checking next taps.
            _actionView.GestureRecognizers.Add(CreateDummyGestureRecognizer());

            // The area starts at the progress height; ShowActionAsync and ShowConfirmAsync shrink
            // it to 45, and HandleProgressChange restores 75.
            _actionView.HeightRequest = _actionViewProgressHeight;
            RootGrid.Children.Add(_actionView);

            var buttonGrid = new Grid
            {
                VerticalOptions = LayoutOptions.End,
                BackgroundColor = Color.White
            };

            buttonGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });

            buttonGrid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });

            //Dummy TapGestureRecognizer for checking next taps.
            buttonGrid.GestureRecognizers.Add(CreateDummyGestureRecognizer());
            Grid.SetRow(_seperatorBoxView, 0);
            Grid.SetRow(_customView, 1);
            buttonGrid.Children.Add(_seperatorBoxView);
            buttonGrid.Children.Add(_customView);

            Grid.SetRow(buttonGrid, 3);
            RootGrid.Children.Add(buttonGrid);

            // The returned container carries the background tap recognizer, and the frame with all
            // content sits inside it.
            _rootFrame.Content = RootGrid;
            _container.Content = _rootFrame;

            return _container;
        }

        /// <summary>
        /// Puts the reused action control into the action area, hides the separator and shrinks the
        /// area to 45. It then awaits the control's own ShowAsync and returns its result. The
        /// Closed handler is added on each call and removes itself after firing once, restoring the
        /// separator.
        /// </summary>
        public async Task<object> ShowActionAsync(string actionText, Action action)
        {
            var progressActionControl = _milenexProgressActionControl.Value;
            progressActionControl.ActionText = actionText;
            progressActionControl.Action = action;

            _seperatorBoxView.IsVisible = false;
            _actionView.IsVisible = true;
            _actionView.Content = progressActionControl;

            if (_actionView.HeightRequest != _actionViewActionHeight)
                _actionView.HeightRequest = _actionViewActionHeight;

            progressActionControl.Closed += MilenexProgressActionControlOnClosed;

            return await progressActionControl.ShowAsync(actionText, action);
        }

        /// <summary>
        /// Unsubscribes through the Lazy value, which is the same instance ShowActionAsync
        /// subscribed on.
        /// </summary>
        private void MilenexProgressActionControlOnClosed(object sender, EventArgs e)
        {
            _seperatorBoxView.IsVisible = true;
            _milenexProgressActionControl.Value.Closed -= MilenexProgressActionControlOnClosed;
        }

        /// <summary>
        /// Same flow as ShowActionAsync but with the confirm control; negativeButton defaults to
        /// null and is passed unchanged to the control's ShowAsync, whose bool result is returned.
        /// </summary>
        public async Task<bool> ShowConfirmAsync(string positiveButton, string negativeButton = null)
        {
            var progressConfirmControl = _milenexProgressConfirmControl.Value;
            _seperatorBoxView.IsVisible = false;
            _actionView.IsVisible = true;
            _actionView.Content = progressConfirmControl;

            if (_actionView.HeightRequest != _actionViewActionHeight)
                _actionView.HeightRequest = _actionViewActionHeight;

            progressConfirmControl.Closed += MilenexProgressConfirmControlOnClosed;

            return await progressConfirmControl.ShowAsync(positiveButton, negativeButton);
        }

        private void MilenexProgressConfirmControlOnClosed(object sender, EventArgs e)
        {
            _seperatorBoxView.IsVisible = true;
            _milenexProgressConfirmControl.Value.Closed -= MilenexProgressConfirmControlOnClosed;
        }

        public void StopAnimation()
        {
            _progressIconControl.StopAnimation();
        }

        /// <summary>
        /// Returns the same lazily created recognizer on every call and adds one more empty Tapped
        /// handler each time. Build calls it five times: for the root grid, icon grid, message
        /// layout, action area and button grid.
        /// </summary>
        private TapGestureRecognizer CreateDummyGestureRecognizer()
        {
            if (_dummyGestureRecognizer == null)
                _dummyGestureRecognizer = new TapGestureRecognizer();

            _dummyGestureRecognizer.Tapped += (_, _) => { };

            return _dummyGestureRecognizer;
        }
    }
}
