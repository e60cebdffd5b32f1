/*
 * Builds the error screen of the progress dialog: an error animation that plays once in row 0, the
 * title and message in row 1, and in an added Auto row 2 a help button above two grey lines
 * showing the device and the app version. Constructing the state sets the dialog's status to Error
 * at once, before Handle runs. Handle must call SetRootGridProperties first because every later
 * step adds to RootGrid. No PropertyChanged handler is attached, so the title and message are read
 * once when Handle runs, and later dialog changes do not reach this screen.
 */
using MILENEX.Controls.Forms.UI.Controls.Buttons;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Dialogs.Progress.States
{
    internal sealed class ProgressDialogErrorState : ProgressDialogState
    {
        public ProgressDialogErrorState(ProgressDialog dialog)
        {
            Dialog = dialog;
            Dialog.Status = ProgressStatus.Error;
        }
        internal override View Handle()
        {
            SetRootGridProperties();
            // Third row for the error details. With rows 0 Star, 1 Star and 2 Auto, the details
            // take their natural height at the bottom and the two Star rows split what is left
            // evenly.
            RootGrid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            SetAnimationContainer(MilenexConstants.ErrorAnimation);
            SetMessageStackLayout();
            SetErrorDetails();
            return RootGrid;
        }

        private void SetErrorDetails()
        {
            var errorStackLayout = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                Margin = new Thickness(15, 0, 15, 15),
                IsVisible = true,
                Spacing = 13
            };
            // Row 2 exists only because Handle added it before calling this method.
            Grid.SetRow(errorStackLayout, 2);

            var helpButton = new MilenexButton()
            {
                Text = Dialog.Config.HelpButtonText,
                ImageSource = new FontImageSource()
                {
                    Glyph = "\uF625",
                    FontFamily = MilenexFonts.IconFont,
                    Color = MilenexConstants.MilenexMainColor
                },
                CornerRadius = 30,
                FontSize = 20,
                HeightRequest = 65,
            };

            helpButton.Clicked += HelpButtonOnClicked;

            // On UWP the button is centered at a fixed width of 170. Elsewhere it keeps the
            // default options and fills the vertical stack's width.
            if (DeviceInfo.Platform == DevicePlatform.UWP)
            {
                helpButton.HorizontalOptions = LayoutOptions.CenterAndExpand;
                helpButton.WidthRequest = 170;
            }

            var deviceInformationStackLayout = CreateDeviceInformationStackLayout();
            var versionStackLayout = CreateVersionInfoStackLayout();

            errorStackLayout.Children.Add(helpButton);
            errorStackLayout.Children.Add(deviceInformationStackLayout);
            errorStackLayout.Children.Add(versionStackLayout);
            RootGrid.Children.Add(errorStackLayout);
        }

        private async void HelpButtonOnClicked(object sender, EventArgs e)
        {
            // A null or empty URL makes the button do nothing.
            if (string.IsNullOrEmpty(Dialog.HelpButtonUrl))
                return;

            // Any exception, whether from the Uri constructor on a malformed URL or from the
            // launcher, is caught and dropped, so a failed open leaves the dialog as it was.
            try
            {
                await Launcher.OpenAsync(new Uri(Dialog.HelpButtonUrl));
            }
            catch (Exception) { }
        }

        private static StackLayout CreateDeviceInformationStackLayout()
        {
            var informationStackLayout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };

            informationStackLayout.Children.Add(new Label()
            {
                FontFamily = MilenexFonts.IconFont,
                Text = "～",
                TextColor = Color.LightGray,
                VerticalTextAlignment = TextAlignment.Center
            });

            // Reads a stored preference and gets an empty string when the key was never written.
            // This code only reads it.
            var lastAdapterUsed = Preferences.Get("last_adapter_used", string.Empty);

            // UWP puts the manufacturer and model first, as "{Manufacturer} {Model} | {Name} | UWP
            // {VersionString}". Other platforms give "{Name} | {Platform} {VersionString}".
            var manufacturerInformation = DeviceInfo.Platform == DevicePlatform.UWP
                ? $"{DeviceInfo.Manufacturer} {DeviceInfo.Model} | {DeviceInfo.Name} | {DeviceInfo.Platform} {DeviceInfo.VersionString}"
                : $"{DeviceInfo.Name} | {DeviceInfo.Platform} {DeviceInfo.VersionString}";

            // With a stored value A the line becomes "A | " followed by the device text. An empty
            // value leaves the device text unchanged.
            var deviceInformation = string.IsNullOrEmpty(lastAdapterUsed) ? manufacturerInformation : $"{lastAdapterUsed} | {manufacturerInformation}";

            var requiredInformationLabel = new Label()
            {
                TextColor = Color.LightGray,
                FontSize = 13,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.NoWrap,
                Text = deviceInformation
            };

            informationStackLayout.Children.Add(requiredInformationLabel);

            return informationStackLayout;
        }

        private static StackLayout CreateVersionInfoStackLayout()
        {
            var versionStackLayout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center
            };

            versionStackLayout.Children.Add(new Label()
            {
                FontFamily = MilenexFonts.IconFont,
                Text = "\uF2FD",
                TextColor = Color.LightGray,
                VerticalTextAlignment = TextAlignment.Center,
            });

            // Produces "X (Y)" for version X and build Y.
            var versionInfo = VersionTracking.CurrentVersion + " (" + VersionTracking.CurrentBuild + ")";

            var versionInfoLabel = new Label()
            {
                TextColor = Color.LightGray,
                FontSize = 13,
                HorizontalTextAlignment = TextAlignment.Center,
                LineBreakMode = LineBreakMode.NoWrap,
                Text = versionInfo
            };

            versionStackLayout.Children.Add(versionInfoLabel);

            return versionStackLayout;
        }
    }
}
