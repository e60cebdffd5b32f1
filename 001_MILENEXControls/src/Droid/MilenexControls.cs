/*
 * Static entry point for the Android library. Init must run before the other types here are used,
 * since it stores the Context and activity they read. It also initialises the Lottie, popup and
 * cached-image renderers and registers the haptic and bottom sheet services with
 * DependencyService. Finally it copies fonts, icons, animation paths and the logger from the
 * options into shared static holders, and calling Init again overwrites all of them.
 */
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using Lottie.Forms.Droid;
using Rg.Plugins.Popup;
using System;
using MILENEX.Controls.Forms.UI;
using FFImageLoading.Forms.Platform;
using Android.App;
using MILENEX.Controls.Droid.Internals;
using MILENEX.Controls.Forms.UI.Controls.Sheets;
using MILENEX.Controls.Services.HapticFeedback;
using Xamarin.Forms;

namespace MILENEX.Controls.Droid
{
    /// <summary>
    /// Controls for the MILENEX.Controls library
    /// </summary>
    public static class MilenexControls
    {
        /// <summary>
        /// Set only by Init and read by view conversion, the bottom sheet dialog, haptics and the
        /// page renderer.
        /// </summary>
        internal static Context Context { get; private set; }
        internal static Activity ApplicationActivity { get; private set; }
        
        /// <summary>
        /// Filled on the first read of SdkInt and reused afterwards.
        /// </summary>
        private static int? _sdkInt;

        // ReSharper disable once InconsistentNaming
        /// <summary>
        /// Gets the device SDK version
        /// </summary>
        internal static int SdkInt => _sdkInt ??= (int) Build.VERSION.SdkInt;

        /// <summary>
        /// Initialize <see cref="MilenexControls"/>
        /// </summary>
        /// <param name="context">Android context <see cref="Context"/></param>
        /// <param name="bundle">Android bundle <see cref="Bundle"/></param>
        /// <param name="options">Milenex control options <see cref="MilenexControlsOptions"/></param>
        /// <param name="activity">Android activity <see cref="Activity"/></param>
        public static void Init(Context context, Bundle bundle, MilenexControlsOptions options, Activity activity)
        {
            Context = context ?? throw new ArgumentNullException(nameof(context));

            // May be null; the bottom sheet service then refuses to open sheets and logs an error.
            ApplicationActivity = activity;
            
            AnimationViewRenderer.Init();
            
            // Lets AppCompat load vector drawables from resources on older API levels.
            AppCompatDelegate.CompatVectorFromResourcesEnabled = true;

            Popup.Init(context);

            DependencyService.Register<IMilenexHapticFeedbackService, MilenexHapticFeedbackService>();
            DependencyService.Register<IBottomSheetPlatformService, BottomSheetPlatformService>();
            
            CachedImageRenderer.Init(false);
            
            SetOptions(options);
        }
        
        /// <summary>
        /// options is not null-checked, so a null value throws here after the rest of Init has
        /// already run.
        /// </summary>
        private static void SetOptions(MilenexControlsOptions options)
        {
            MilenexFonts.IconFont = options.IconFont;
            MilenexFonts.RegularFont = options.RegularFont;
            MilenexFonts.BoldFont = options.BoldFont;
            MilenexConstants.ErrorIcon = options.ErrorIcon;
            MilenexConstants.ErrorAnimation = options.ProgressDialogErrorAnimationPath;
            MilenexConstants.SuccessAnimation = options.ProgressDialogSuccessAnimationPath;
            MilenexConstants.LoadingAnimation = options.ProgressDialogLoadingAnimationPath;
            // The logger may be null; callers use ?. so logging is then skipped.
            MilenexConstants.Logger = options.Logger;
        }
    }
}
