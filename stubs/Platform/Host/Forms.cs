// Stand-in for Xamarin.Forms' Android platform start (Xamarin.Forms.Forms in
// Xamarin.Forms.Platform.Android): Forms.Init sets the platform services, the device info and the
// system resources, registers the exported renderers and effects, and takes the alert and prompt
// requests (see HostAlerts). As an app's activity does on LoadApplication, it shows the main page of
// each new Application (the one that asks for the system resources) on the last Init's activity:
// rendered and laid out at the screen's size, so the page is platform-enabled and its alerts are
// sent. Animations finish at once, as on a device with animations off.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        // Held here because MessagingCenter keeps its subscribers weakly.
        private static readonly object AlertSubscriber = new object();

        /// <summary>
        /// The context given to the last Init.
        /// </summary>
        private static Context Context { get; set; }

        /// <summary>
        /// Starts Xamarin.Forms on the activity. May be called again, as each activity start does.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity ?? throw new ArgumentNullException(nameof(activity));
            var metrics = activity.Resources.DisplayMetrics;

            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo(metrics);
            Device.SetIdiom(Math.Min(metrics.WidthPixels, metrics.HeightPixels) / metrics.Density >= 600 ? TargetIdiom.Tablet : TargetIdiom.Phone);

            Internals.Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();

            // The last activity's dialogs went with it.
            HostAlerts.Clear();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(AlertSubscriber, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(AlertSubscriber, Page.PromptSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(AlertSubscriber, Page.AlertSignalName, (page, arguments) => HostAlerts.Add(new HostAlert(arguments)));
            MessagingCenter.Subscribe<Page, PromptArguments>(AlertSubscriber, Page.PromptSignalName, (page, arguments) => HostAlerts.Add(new HostAlert(arguments)));
        }

        /// <summary>
        /// Shows the application's main page now and whenever it changes, on the activity of the
        /// last Init.
        /// </summary>
        private static void LoadApplication(Application application)
        {
            var activity = Context.GetActivity();
            IVisualElementRenderer shown = null;
            void ShowMainPage()
            {
                var decorView = (ViewGroup)activity?.Window.DecorView;
                if (decorView == null)
                {
                    return;
                }

                shown?.Dispose();
                decorView.RemoveAllViews();
                shown = application.MainPage == null ? null : Platform.Android.Platform.CreateRendererWithContext(application.MainPage, activity);
                if (shown != null)
                {
                    decorView.AddView(shown.View);
                    application.MainPage.Layout(new Rectangle(0, 0, FromPixels(activity, decorView.Width), FromPixels(activity, decorView.Height)));
                }
            }

            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                {
                    ShowMainPage();
                }
            };
            ShowMainPage();
        }

        private static double FromPixels(Context context, double pixels) => pixels / context.Resources.DisplayMetrics.Density;

        private sealed class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Runs the action at once: the caller is taken to be on the main thread.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();

            public Ticker CreateTicker() => new AndroidTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                    return BitConverter.ToString(hash).Replace("-", string.Empty).ToLowerInvariant();
                }
            }

            /// <summary>
            /// Text sizes in dp, as Android's theme gives them.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro:
                        return 10;
                    case NamedSize.Medium:
                        return 17;
                    case NamedSize.Large:
                        return 22;
                    case NamedSize.Body:
                    case NamedSize.Subtitle:
                        return 16;
                    case NamedSize.Caption:
                        return 12;
                    case NamedSize.Header:
                        return 96;
                    case NamedSize.Title:
                        return 24;
                    case NamedSize.Default when typeof(InputView).IsAssignableFrom(targetElementType):
                        return 18;
                    default:
                        return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
            {
                using (var client = new HttpClient())
                {
                    var response = await client.GetAsync(uri, cancellationToken).ConfigureAwait(false);
                    response.EnsureSuccessStatusCode();
                    return new MemoryStream(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
                }
            }

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("The Android host stand-in has no application store.");

            public void OpenUriAction(Uri uri)
            {
            }

            public void QuitApplication()
            {
            }

            /// <summary>
            /// Calls back on a pool thread every interval until the callback returns false.
            /// </summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ =>
                {
                    if (callback())
                    {
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    }
                    else
                    {
                        timer.Dispose();
                    }
                });
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            }

            /// <summary>
            /// A plausible native size: text at half an em a character and 1.2 em a line, wrapped to
            /// the width, plus a button's or text field's padding; 40 x 40 for other controls.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                string text;
                double padX = 0, padY = 0, minWidth = 0, minHeight = 0;
                var wraps = false;
                var maxLines = 0;
                switch (view)
                {
                    case Label label:
                        text = label.FormattedText?.ToString() ?? label.Text;
                        wraps = label.LineBreakMode == LineBreakMode.WordWrap || label.LineBreakMode == LineBreakMode.CharacterWrap;
                        maxLines = label.MaxLines;
                        break;
                    case Button button:
                        text = button.Text;
                        padX = 16;
                        padY = 10;
                        minWidth = 88;
                        minHeight = 48;
                        break;
                    case InputView input:
                        text = input.Text;
                        wraps = input is Editor;
                        padX = 4;
                        padY = 12;
                        minHeight = 45;
                        break;
                    default:
                        return new SizeRequest(new Size(40, 40));
                }

                var fontSize = view is IFontElement font ? font.FontSize : GetNamedSize(NamedSize.Default, view.GetType(), false);
                var lineHeight = Math.Ceiling(fontSize * 1.2);
                var textWidth = 0d;
                var lines = 0;
                var available = Math.Max(1, widthConstraint - 2 * padX);
                foreach (var line in (text ?? string.Empty).Split('\n'))
                {
                    var lineWidth = Math.Ceiling(line.Length * fontSize / 2);
                    textWidth = Math.Max(textWidth, Math.Min(lineWidth, available));
                    lines += wraps ? Math.Max(1, (int)Math.Ceiling(lineWidth / available)) : 1;
                }

                if (maxLines > 0)
                {
                    lines = Math.Min(lines, maxLines);
                }

                var size = new Size(Math.Max(minWidth, textWidth + 2 * padX), Math.Max(minHeight, lines * lineHeight + 2 * padY));
                return new SizeRequest(size);
            }
        }

        /// <summary>
        /// The animation ticker of a device with animations off: Xamarin.Forms finishes each animation
        /// at once, so it has no frames to time.
        /// </summary>
        private sealed class AndroidTicker : Ticker
        {
            public override bool SystemEnabled => false;

            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }

        /// <summary>
        /// The screen from the display metrics, read each time so a turned or changed display shows.
        /// </summary>
        private sealed class AndroidDeviceInfo : DeviceInfo
        {
            private readonly DisplayMetrics _metrics;

            public AndroidDeviceInfo(DisplayMetrics metrics)
            {
                _metrics = metrics;
                CurrentOrientation = metrics.WidthPixels > metrics.HeightPixels ? DeviceOrientation.Landscape : DeviceOrientation.Portrait;
            }

            public override Size PixelScreenSize => new Size(_metrics.WidthPixels, _metrics.HeightPixels);

            public override Size ScaledScreenSize => new Size(_metrics.WidthPixels / _metrics.Density, _metrics.HeightPixels / _metrics.Density);

            public override double ScalingFactor => _metrics.Density;
        }

        private sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// Asked for by each new Application, which is then shown.
            /// </summary>
            public IResourceDictionary GetSystemResources()
            {
                if (Application.Current != null)
                {
                    LoadApplication(Application.Current);
                }

                return new ResourceDictionary();
            }
        }
    }
}
