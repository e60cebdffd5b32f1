/*
 * Holds one set of dialog views, each made when the builder is created, and styles them from a
 * DialogConfig; derived builders call these setters while building their own tree. Container is
 * the exception: it exists only after SetContainer, so anything that uses it must come after that
 * call. SetActionGridProperties places both buttons in ActionButtonGrid, and FocusButton and Move
 * then track which of the two has keyboard focus in ActiveButtonIndex, recolouring both buttons on
 * each change.
 */
using MILENEX.Controls.Forms.UI.Controls;
using MILENEX.Controls.Forms.UI.Dialogs;
using MILENEX.Controls.Forms.UI.Dialogs.Configs;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Builders
{
    /// <summary>
    /// Base for the dialog builders: a full-page backdrop holding a frame with title, description,
    /// separator and confirm/decline buttons, styled from the dialog's config.
    /// </summary>
    internal abstract class DialogBuilder : LayoutBuilder
    {
        /// <summary>
        /// Full-page backdrop; null until SetContainer is called.
        /// </summary>
        protected Grid Container { get; private set; }

        /// <summary>
        /// These views are made once per builder and reused; the setters below only change their
        /// properties.
        /// </summary>
        protected Frame DialogFrameContainer { get; } = new Frame();

        protected Label TitleLabel { get; } = new Label();

        protected Label DescriptionLabel { get; } = new Label();

        protected Button ConfirmButton { get; } = new Button();

        protected Button DeclineButton { get; } = new Button();

        protected BoxView SeperatorBoxView { get; } = new BoxView();

        protected Grid ActionButtonGrid { get; } = new Grid { ColumnSpacing = 0 };

        /// <summary>
        /// Button under keyboard focus: 0 is confirm, 1 is decline.
        /// </summary>
        protected int ActiveButtonIndex { get; private set; }

        protected void SetContainer(Color background)
        {
            // Each call makes a new grid and drops the reference to any earlier one.
            Container = new Grid { BackgroundColor = background };
        }

        protected void SetDialogContainerProperties(DialogConfig config)
        {
            // The style is applied first so that the config values set after it win over any
            // setter the style holds for the same property.
            DialogFrameContainer.Style = MilenexDialogStyles.DialogContainerStyle;
            SetContainerMargin();
            DialogFrameContainer.BackgroundColor = config.BackgroundColor;
            DialogFrameContainer.CornerRadius = config.CornerRadius;
            DialogFrameContainer.HorizontalOptions = config.HorizontalOptions;
            DialogFrameContainer.VerticalOptions = config.VerticalOptions;
        }

        /// <summary>
        /// Applies the idiom's margin to the frame again, e.g. after the display has rotated.
        /// </summary>
        protected void SetContainerMargin()
        {
            DialogFrameContainer.Margin = MilenexDialogStyles.DialogContainerMargin;
        }

        protected void SetTitleLabelProperties(DialogConfig config)
        {
            TitleLabel.Text = config.Title;
            TitleLabel.TextColor = config.TitleTextColor;
            TitleLabel.FontFamily = config.TitleFontFamily;
            TitleLabel.FontAttributes = config.TitleFontAttributes;
            TitleLabel.FontSize = config.TitleFontSize;
            TitleLabel.HorizontalTextAlignment = config.TitleHorizontalTextAlignment;
            TitleLabel.VerticalTextAlignment = config.TitleVerticalTextAlignment;
        }

        protected void SetDescriptionLabelProperties(DialogConfig config)
        {
            DescriptionLabel.Text = config.Description;
            DescriptionLabel.TextColor = config.DescriptionTextColor;
            DescriptionLabel.FontFamily = config.DescriptionFontFamily;
            DescriptionLabel.FontSize = config.DescriptionFontSize;
            DescriptionLabel.HorizontalTextAlignment = config.DescriptionHorizontalTextAlignment;
            DescriptionLabel.VerticalTextAlignment = config.DescriptionVerticalTextAlignment;
        }

        protected void SetConfirmButtonProperties(DialogConfig config)
        {
            // Confirm and decline share SetButtonProperties, so both follow the same rules for
            // unset values.
            SetButtonProperties(ConfirmButton, config.ConfirmButtonConfig);
        }

        protected void SetDeclineButtonProperties(DialogConfig config)
        {
            SetButtonProperties(DeclineButton, config.DeclineButtonConfig);
        }

        protected void SetSeperatorProperties()
        {
            // The separator takes its look only from the shared style; nothing in the config
            // changes it.
            SeperatorBoxView.Style = MilenexDialogStyles.SeperatorStyle;
        }

        /// <summary>
        /// Two equal columns: confirm on the left, decline on the right.
        /// </summary>
        protected void SetActionGridProperties()
        {
            // Every call adds two more columns and adds the buttons as children again, so the
            // build calls this once.
            ActionButtonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            ActionButtonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            Grid.SetColumn(ConfirmButton, 0);
            Grid.SetColumn(DeclineButton, 1);
            ActionButtonGrid.Children.Add(ConfirmButton);
            ActionButtonGrid.Children.Add(DeclineButton);
        }

        /// <summary>
        /// Highlights the given button for keyboard use and makes it the active one.
        /// </summary>
        protected void FocusButton(Button button)
        {
            // Any button other than DeclineButton, null included, counts as confirm and gives
            // index 0.
            ActiveButtonIndex = button == DeclineButton ? 1 : 0;

            foreach (var actionButton in new[] { ConfirmButton, DeclineButton })
            {
                // For example, FocusButton(DeclineButton) gives decline the main colour with white
                // text and confirm a white background with main-colour text, so the two always
                // look opposite.
                actionButton.BackgroundColor = actionButton == button ? MilenexConstants.MilenexMainColor : Color.White;
                actionButton.TextColor = actionButton == button ? Color.White : MilenexConstants.MilenexMainColor;
            }
        }

        /// <summary>
        /// Left focuses confirm, right focuses decline.
        /// </summary>
        protected void Move(KeyboardKey key)
        {
            // Any key other than Right, such as Up or Down, moves focus to confirm.
            FocusButton(key == KeyboardKey.Right ? DeclineButton : ConfirmButton);
        }

        /// <summary>
        /// Unset colours, sizes and fonts keep the button's defaults.
        /// </summary>
        private static void SetButtonProperties(Button button, DialogButtonConfig buttonConfig)
        {
            // Text is always copied, even when it is null or empty.
            button.Text = buttonConfig.Text;

            if (!string.IsNullOrEmpty(buttonConfig.FontFamily))
                button.FontFamily = buttonConfig.FontFamily;

            // Color.Default counts as unset; any other colour, transparent included, replaces the
            // button's own.
            if (!buttonConfig.BackgroundColor.IsDefault)
                button.BackgroundColor = buttonConfig.BackgroundColor;

            if (!buttonConfig.TextColor.IsDefault)
                button.TextColor = buttonConfig.TextColor;

            if (!buttonConfig.BorderColor.IsDefault)
                button.BorderColor = buttonConfig.BorderColor;

            // Zero or a negative size keeps the current value; a size of 14, say, replaces it.
            if (buttonConfig.FontSize > 0)
                button.FontSize = buttonConfig.FontSize;

            if (buttonConfig.BorderWidth > 0)
                button.BorderWidth = buttonConfig.BorderWidth;
        }
    }
}
