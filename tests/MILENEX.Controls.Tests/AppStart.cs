using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using MILENEX.Controls.Droid;
using MILENEX.Controls.Forms.UI;
using Xunit;

// Xamarin.Forms' state (platform services, DependencyService, Application.Current) is global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MILENEX.Controls.Tests
{
    /// <summary>
    /// Starts the library as an app's activity does: Forms.Init(activity, bundle), then
    /// MilenexControls.Init(activity, bundle, options, activity) with options and a recording logger.
    /// </summary>
    internal sealed class AppStart
    {
        private AppStart()
        {
        }

        public Activity Activity { get; } = new Activity();

        public RecordingLogger Logger { get; } = new RecordingLogger();

        public MilenexControlsOptions Options { get; private set; }

        public static AppStart Start()
        {
            var app = new AppStart();
            app.Options = new MilenexControlsOptions
            {
                IconFont = "MaterialDesignIcons",
                RegularFont = "RobotoRegular",
                BoldFont = "RobotoBold",
                ErrorIcon = "ic_error.png",
                ProgressDialogErrorAnimationPath = "error.json",
                ProgressDialogSuccessAnimationPath = "success.json",
                ProgressDialogLoadingAnimationPath = "loading.json",
                Logger = app.Logger
            };

            Xamarin.Forms.Forms.Init(app.Activity, new Bundle());
            MilenexControls.Init(app.Activity, new Bundle(), app.Options, app.Activity);
            return app;
        }
    }

    /// <summary>
    /// Keeps what the library logs, so a test can see errors it caught.
    /// </summary>
    internal sealed class RecordingLogger : IMilenexLogger
    {
        public List<string> Errors { get; } = new List<string>();

        public void Error(string message) => Errors.Add(message);

        public void Error(Exception exception) => Errors.Add(exception.ToString());

        public void Error(Exception exception, string message) => Errors.Add($"{message}: {exception}");
    }
}
