/*
 * Builds a spinner for MilenexEndlessRingAnimation and keeps it in step with IsLoading: the
 * constructor subscribes to the animation's PropertyChanged, Build makes the faint ring, the arc
 * path and the grid, and UpdateSpin shows, starts or stops the spin. UpdateSpin reads RootGrid and
 * _arcPath, so it relies on Build having run first.
 */
using System.ComponentModel;
using MILENEX.Controls.Forms.UI.Builders;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace MILENEX.Controls.Forms.UI.Controls.Loading
{
    /// <summary>
    /// Builds a quarter arc over a faint ring and turns it once a second for as long as the
    /// animation's IsLoading stays true; the ring is hidden while not loading.
    /// </summary>
    internal sealed class MilenexEndlessRingAnimationBuilder : ControlBuilder
    {
        private const string SpinAnimationName = "MilenexEndlessRingSpin";
        private const double StrokeThickness = 8;
        private readonly MilenexEndlessRingAnimation _milenexEndlessRingAnimation;
        private Path _arcPath;

        public MilenexEndlessRingAnimationBuilder(MilenexEndlessRingAnimation milenexEndlessRingAnimation)
        {
            _milenexEndlessRingAnimation = milenexEndlessRingAnimation;
            _milenexEndlessRingAnimation.PropertyChanged += MilenexEndlessRingAnimationOnPropertyChanged;
        }

        private void MilenexEndlessRingAnimationOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsLoading changes start or stop the spin; all other property changes are
            // ignored.
            if (e.PropertyName == nameof(MilenexEndlessRingAnimation.IsLoading))
                UpdateSpin();
        }

        internal override View Build()
        {
            var size = MilenexConstants.AnimationHeight;
            // The stroke is centred on the path, so the radius loses half a stroke on each side;
            // if size were 60, the radius would be 26.
            var radius = (size - StrokeThickness) / 2;

            _arcPath = new Path
            {
                Stroke = new SolidColorBrush(Color.White),
                StrokeThickness = StrokeThickness,
                StrokeLineCap = PenLineCap.Round,
                Data = new PathGeometry
                {
                    Figures =
                    {
                        new PathFigure
                        {
                            // Starts at the top centre and ends at the middle of the right edge, a
                            // clockwise quarter circle; with size 60 that is (30, 4) to (56, 30).
                            StartPoint = new Point(size / 2, StrokeThickness / 2),
                            Segments =
                            {
                                new ArcSegment(new Point(size - StrokeThickness / 2, size / 2), new Size(radius, radius), 0,
                                    SweepDirection.Clockwise, false)
                            }
                        }
                    }
                }
            };

            RootGrid = new Grid
            {
                HeightRequest = size,
                WidthRequest = size,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center
            };
            // White at 30% opacity draws the ring the arc travels over.
            RootGrid.Children.Add(new Ellipse
            {
                Stroke = new SolidColorBrush(Color.FromRgba(255, 255, 255, 0.3)),
                StrokeThickness = StrokeThickness
            });
            RootGrid.Children.Add(_arcPath);
            UpdateSpin();

            return RootGrid;
        }

        /// <summary>
        /// The animation repeats while IsLoading holds; with animations turned off on the device
        /// it runs once and stops.
        /// </summary>
        private void UpdateSpin()
        {
            RootGrid.IsVisible = _milenexEndlessRingAnimation.IsLoading;

            if (!_milenexEndlessRingAnimation.IsLoading)
            {
                _arcPath.AbortAnimation(SpinAnimationName);
                return;
            }

            // Prevents a restart, which would jump back to 0 degrees, when IsLoading is set true
            // again while the spin still runs.
            if (_arcPath.AnimationIsRunning(SpinAnimationName))
                return;

            // One turn from 0 to 360 degrees per 1000 ms, around the path's centre given the
            // default anchors; repeat checks IsLoading after each turn.
            new Animation(rotation => _arcPath.Rotation = rotation, 0, 360)
                .Commit(_arcPath, SpinAnimationName, length: 1000, repeat: () => _milenexEndlessRingAnimation.IsLoading);
        }
    }
}
