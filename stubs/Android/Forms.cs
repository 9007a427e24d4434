// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android can't be had here):
// only what src/Droid/MainActivity.cs calls, over the real Xamarin.Forms package.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
	public static class Forms
	{
		public static void Init (Context activity, Bundle bundle)
		{
			Device.PlatformServices = new PlatformServices ();
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider> ();
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources ()
			{
				return new ResourceDictionary ();
			}
		}

		// The calling thread is the main thread; what no job reaches is not supported.
		class PlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => false;

			public string RuntimePlatform => Device.Android;

			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

			public void BeginInvokeOnMainThread (Action action)
			{
				// Runs the action at once on the calling thread, where Xamarin.Forms on Android
				// posts it to the UI thread.
				action ();
			}

			public Assembly[] GetAssemblies ()
			{
				return AppDomain.CurrentDomain.GetAssemblies ();
			}

			public Ticker CreateTicker () => throw new NotSupportedException ();
			public string GetHash (string input) => throw new NotSupportedException ();
			public string GetMD5Hash (string input) => throw new NotSupportedException ();
			public double GetNamedSize (NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException ();
			public Color GetNamedColor (string name) => throw new NotSupportedException ();
			public Task<Stream> GetStreamAsync (Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException ();
			public IIsolatedStorageFile GetUserStoreForApplication () => throw new NotSupportedException ();
			public void OpenUriAction (Uri uri) => throw new NotSupportedException ();
			public void StartTimer (TimeSpan interval, Func<bool> callback) => throw new NotSupportedException ();
			public void QuitApplication () => throw new NotSupportedException ();
			public SizeRequest GetNativeSize (VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException ();
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsApplicationActivity : global::Android.App.Activity
	{
		// The app that the device shows.
		internal Application Application { get; private set; }

		public void LoadApplication (Application application)
		{
			// Only keeps the app; the real activity also sets up the platform and renders its main
			// page.
			Application = application;
		}
	}
}
