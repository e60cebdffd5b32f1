// Stand-in for Rg.Plugins.Popup's Android entry point (the package is not served here). There is no
// native overlay to set up: Init keeps the context the popups would be shown in.
using Android.Content;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        public static Context Context { get; private set; }

        public static void Init(Context context)
        {
            Context = context;
        }
    }
}
