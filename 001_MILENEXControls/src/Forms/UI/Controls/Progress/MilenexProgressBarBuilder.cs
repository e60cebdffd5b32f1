/*
 * Builds a progress bar from a two-column grid. A grey track and the percentage label span both
 * columns, while the gradient fill sits only in the first column. That column's star width is the
 * clamped percentage, and the second column's width is the remainder. The constructor subscribes
 * to the bar's PropertyChanged. Build adds the views and applies gradient and fill once, after
 * which each relevant property change updates the affected view.
 */
using System;
using System.ComponentModel;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Forms;

namespace MILENEX.Controls.Forms.UI.Controls.Progress
{
    /// <summary>
    /// Fills a gradient bar to its share of the track and shows the percentage in its middle.
    /// </summary>
    internal sealed class MilenexProgressBarBuilder : ControlBuilder
    {
        private readonly MilenexProgressBar _milenexProgressBar;
        private readonly BoxView _trackBoxView = new BoxView { Color = Color.LightGray };
        private readonly BoxView _fillBoxView = new BoxView();
        /// <summary>
        /// Only the fill box view sits in this column, column 0 by default, so its star width
        /// decides how much of the track the gradient covers.
        /// </summary>
        private readonly ColumnDefinition _fillColumn = new ColumnDefinition();
        /// <summary>
        /// Takes the remaining share, 1 - percentage, so the two star widths together always come
        /// to 1.
        /// </summary>
        private readonly ColumnDefinition _restColumn = new ColumnDefinition();
        private readonly Label _percentageLabel = new Label
        {
            FontFamily = MilenexFonts.BoldFont,
            FontSize = 12,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };

        public MilenexProgressBarBuilder(MilenexProgressBar milenexProgressBar)
        {
            _milenexProgressBar = milenexProgressBar;
            _milenexProgressBar.PropertyChanged += MilenexProgressBarOnPropertyChanged;
        }

        private void MilenexProgressBarOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(MilenexProgressBar.Percentage):
                case nameof(MilenexProgressBar.TextColor):
                case nameof(MilenexProgressBar.AlternativeTextColor):
                    UpdateFill();
                    break;
                case nameof(MilenexProgressBar.GradientStartColor):
                case nameof(MilenexProgressBar.GradientEndColor):
                    UpdateGradient();
                    break;
                case nameof(MilenexProgressBar.CornerRadius):
                    _trackBoxView.CornerRadius = _milenexProgressBar.CornerRadius;
                    _fillBoxView.CornerRadius = _milenexProgressBar.CornerRadius;
                    break;
            }
        }

        internal override View Build()
        {
            // No column spacing keeps the fill flush against the rest of the track.
            RootGrid = new Grid { HeightRequest = 20, ColumnSpacing = 0 };
            RootGrid.ColumnDefinitions.Add(_fillColumn);
            RootGrid.ColumnDefinitions.Add(_restColumn);
            Grid.SetColumnSpan(_trackBoxView, 2);
            Grid.SetColumnSpan(_percentageLabel, 2);
            // Children draw in the order added, so the fill lies over the track and under the
            // label.
            RootGrid.Children.Add(_trackBoxView);
            RootGrid.Children.Add(_fillBoxView);
            RootGrid.Children.Add(_percentageLabel);
            // Applied once here, since no property change may arrive before the bar is shown.
            UpdateGradient();
            UpdateFill();

            return RootGrid;
        }

        private void UpdateGradient()
        {
            // The points run from left to right across the fill's own width, so the whole
            // start-to-end colour range shows at any fill level.
            _fillBoxView.Background = new LinearGradientBrush(new GradientStopCollection
            {
                new GradientStop(_milenexProgressBar.GradientStartColor, 0),
                new GradientStop(_milenexProgressBar.GradientEndColor, 1)
            }, new Point(0, 0), new Point(1, 0));
        }

        /// <summary>
        /// The fill column takes the bar's share of the width. The text takes the alternative
        /// colour while the fill has not yet reached the middle, where the text stands on the track.
        /// </summary>
        private void UpdateFill()
        {
            // Clamped into 0..1, so 1.3 becomes 1 and -0.2 becomes 0; Percentage is a fraction,
            // not 0..100.
            var percentage = Math.Max(0, Math.Min(1, _milenexProgressBar.Percentage));
            var fillWidth = new GridLength(percentage, GridUnitType.Star);
            // The growing column is set first, so the two never stand at 0* together.
            if (percentage > _fillColumn.Width.Value) _fillColumn.Width = fillWidth;
            // For 0.3 to 0.6, the fill is raised to 0.6 before the rest drops to 0.4. For 0.6 to
            // 0, the rest rises to 1 before the fill drops to 0.
            _restColumn.Width = new GridLength(1 - percentage, GridUnitType.Star);
            _fillColumn.Width = fillWidth;
            // The "0%" format multiplies by 100 and rounds, so 0.456 shows as "46%".
            _percentageLabel.Text = percentage.ToString("0%");
            // Exactly 0.5 already counts as reaching the middle.
            _percentageLabel.TextColor = percentage >= 0.5 ? _milenexProgressBar.TextColor : _milenexProgressBar.AlternativeTextColor;
        }
    }
}
