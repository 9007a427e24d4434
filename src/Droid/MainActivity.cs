/*
 * Android launcher activity that initialises Xamarin.Forms and then hands control to the shared
 * App, whose root is a navigation page.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Xamarin;

using Xamarin.Forms;

namespace RulingSpanCalculator.Droid
{
    [Activity (Label = "RulingSpanCalculator", Icon = "@drawable/icon", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsApplicationActivity
    {
        protected override void OnCreate (Bundle bundle)
        {
            base.OnCreate (bundle);
			// Init must run before App is constructed, since App builds Forms pages.
			Forms.Init (this, bundle);

			LoadApplication (new App());
        }
    }
}
