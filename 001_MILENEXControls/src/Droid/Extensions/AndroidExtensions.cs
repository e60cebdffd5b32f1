/*
 * Turns a Forms ContentView into a laid-out native Android view group, so its size is known before
 * it is shown. The view is measured at full screen width and height in dp, then laid out at the
 * measured height. This needs MilenexControls.Init to have set Context; any failure while
 * rendering is logged and yields null.
 */
using Android.Widget;
using System;
using Android.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using MILENEX.Controls.Forms.UI;
using Size = Xamarin.Forms.Size;

namespace MILENEX.Controls.Droid.Extensions
{
    internal static class AndroidExtensions
    {
        internal static Android.Views.View ToAndroidView(this ContentView contentView)
        {
            if(contentView == null)
            {
                throw new ArgumentNullException(nameof(contentView));
            }

            if (MilenexControls.Context == null)
            {
                throw new InvalidOperationException($"{nameof(MilenexControls.Context)} is null, call MilenexControls.Init()");
            }
            
            try
            {
                var renderer = Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(contentView, MilenexControls.Context);

                Xamarin.Forms.Platform.Android.Platform.SetRenderer(contentView, renderer);
                        
                // Screen pixels divided by density give width in dp, the unit Measure and Layout
                // take; for example, 1080 px at density 2.75 gives about 392.7.
                var width = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
                var viewGroup = renderer.ViewGroup;
                        
                // The screen height is only the measuring limit; the requested height is what the
                // view is laid out with.
                var measure = contentView.Measure(width, DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density);
                var size = measure.Request;  
                
                renderer.Tracker.UpdateLayout();           
                        
                // Height becomes pixels: 400 dp × 2.75 gives 1100 px.
                viewGroup.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, (int) (size.Height * DeviceDisplay.MainDisplayInfo.Density));
                   
                // The Forms layout uses dp, while the native Layout below receives the same
                // numbers truncated to int.
                contentView.Layout(new Rectangle(0, 0, width, size.Height));
                viewGroup.Layout(0, 0, (int)width, (int) size.Height);
                        
                return viewGroup;
            }
            catch (Exception exception)
            {
                MilenexConstants.Logger?.Error(exception);
            }

            // Reached only after an exception has been logged.
            return null;
        }
    }
}
