/*
 * Draws the ring once in Build and afterwards redraws only the arc's end point and the label: the
 * constructor subscribes to the control's PropertyChanged, and each Progress change runs UpdateArc
 * on the same ArcSegment and Label instances. UpdateArc takes the centre and radius back from
 * _pathFigure and _arcSegment, so it must follow Build, which sets them.
 */
using System;
using System.ComponentModel;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace MILENEX.Controls.Forms.UI.Controls.Loading
{
    /// <summary>
    /// Draws a track ring, an arc over it for the share done, and the percentage in the middle.
    /// </summary>
    internal sealed class MilenexProgressRingControlBuilder : ControlBuilder
    {
        private const double StrokeThickness = 8;
        private readonly MilenexProgressRingControl _milenexProgressRingControl;
        /// <summary>
        /// Kept as a field so UpdateArc can move the arc's end without rebuilding the path.
        /// </summary>
        private readonly ArcSegment _arcSegment = new ArcSegment { SweepDirection = SweepDirection.Clockwise };
        private readonly PathFigure _pathFigure = new PathFigure();
        private readonly Label _percentageLabel = new Label
        {
            FontFamily = MilenexFonts.BoldFont,
            FontSize = 20,
            TextColor = Color.White,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };

        public MilenexProgressRingControlBuilder(MilenexProgressRingControl milenexProgressRingControl)
        {
            _milenexProgressRingControl = milenexProgressRingControl;
            _milenexProgressRingControl.PropertyChanged += MilenexProgressRingControlOnPropertyChanged;
        }

        private void MilenexProgressRingControlOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MilenexProgressRingControl.Progress))
                UpdateArc();
        }

        internal override View Build()
        {
            var size = MilenexConstants.AnimationHeight;
            var radius = (size - StrokeThickness) / 2;
            // The arc starts at the top of the circle, half a stroke inside the edge; this X is
            // also the centre that UpdateArc reuses.
            _pathFigure.StartPoint = new Point(size / 2, StrokeThickness / 2);
            _arcSegment.Size = new Size(radius, radius);
            _pathFigure.Segments.Add(_arcSegment);

            RootGrid = new Grid
            {
                HeightRequest = size,
                WidthRequest = size,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            RootGrid.Children.Add(new Ellipse
            {
                Stroke = new SolidColorBrush(Color.FromRgba(255, 255, 255, 0.3)),
                StrokeThickness = StrokeThickness
            });
            RootGrid.Children.Add(new Path
            {
                Stroke = new SolidColorBrush(Color.White),
                StrokeThickness = StrokeThickness,
                StrokeLineCap = PenLineCap.Round,
                Data = new PathGeometry { Figures = { _pathFigure } }
            });
            RootGrid.Children.Add(_percentageLabel);
            UpdateArc();

            return RootGrid;
        }

        /// <summary>
        /// Ends the arc at the progress angle, clockwise from the top; a full circle stops just short
        /// of the start, since an arc to its own start point draws nothing.
        /// </summary>
        private void UpdateArc()
        {
            // Values below 0 or above 100 are clamped, so 150 draws and reads as 100.
            var progress = Math.Max(0, Math.Min(100, _milenexProgressRingControl.Progress));
            var angle = Math.Min(progress, 99.99) / 100 * 2 * Math.PI;
            var centre = _pathFigure.StartPoint.X;
            var radius = _arcSegment.Size.Width;

            // With progress 25 the angle is pi/2, giving (centre + radius, centre), the right
            // middle; 75 gives 3pi/2, the left middle.
            _arcSegment.Point = new Point(centre + radius * Math.Sin(angle), centre - radius * Math.Cos(angle));
            // Past 50 the arc spans more than half the circle, so the larger of the two possible
            // arcs must be chosen, e.g. true for 75.
            _arcSegment.IsLargeArc = progress > 50;
            // The 0% format multiplies by 100 and rounds to a whole number, so 33.3 shows as 33%.
            _percentageLabel.Text = (progress / 100).ToString("0%");
        }
    }
}
