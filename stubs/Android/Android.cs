// Stand-in for the Android device's own types (Mono.Android can't be had here): only what
// src/Droid/MainActivity.cs uses, so that it compiles and starts unchanged on .NET.
using System;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	public class Activity : Android.Content.Context
	{
		protected virtual void OnCreate (Android.OS.Bundle bundle)
		{
		}

		// What the device calls to start the activity, as Android does.
		internal void PerformCreate (Android.OS.Bundle bundle)
		{
			OnCreate (bundle);
		}
	}
}

namespace Android.Content
{
	public class Context
	{
	}
}

namespace Android.Content.PM
{
	[Flags]
	public enum ConfigChanges
	{
		Orientation = 128,
		ScreenSize = 1024,
	}
}

namespace Android.OS
{
	public class Bundle
	{
	}
}

namespace Android.Runtime
{
}

namespace Android.Views
{
}

namespace Android.Widget
{
}
