/*
 * Checks that start-up copies fonts, animation names, the error icon and the logger from its
 * options into the static MilenexFonts and MilenexConstants, and that it refuses a null context.
 */
using System;
using Android.App;
using Android.OS;
using MILENEX.Controls.Droid;
using MILENEX.Controls.Forms.UI;
using Xunit;

namespace MILENEX.Controls.Tests
{
    public class StartTests
    {
        [Fact]
        public void Init_TakesFontsAnimationsErrorIconAndLoggerFromTheOptions()
        {
            var app = AppStart.Start();

            Assert.Equal(("MaterialDesignIcons", "RobotoRegular", "RobotoBold"), (MilenexFonts.IconFont, MilenexFonts.RegularFont, MilenexFonts.BoldFont));
            Assert.Equal(("error.json", "success.json", "loading.json"), (MilenexConstants.ErrorAnimation, MilenexConstants.SuccessAnimation, MilenexConstants.LoadingAnimation));
            Assert.Equal("ic_error.png", MilenexConstants.ErrorIcon);
            // Assert.Same: the very logger object the app holds, not an equal copy.
            Assert.Same(app.Logger, MilenexConstants.Logger);
        }

        [Fact]
        public void Init_WithoutContext_Throws()
        {
            var activity = new Activity();

            // Only the context is null; the bundle, options and activity are real.
            Assert.Throws<ArgumentNullException>(() => MilenexControls.Init(null, new Bundle(), new MilenexControlsOptions(), activity));
        }
    }
}
