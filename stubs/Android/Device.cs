// Stand-in for the Android device: it starts the launcher activity as Android does, shows the
// page on top of the app's navigation stack as text, and takes one line of input a step:
// "tap TEXT" clicks a button, "type N TEXT" sets entry N, "back" presses the back button.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.OS;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace Android
{
	public static class Device
	{
		static List<Entry> entries = new List<Entry> ();
		static List<Button> buttons = new List<Button> ();

		// Creates the activity marked MainLauncher and calls its OnCreate; gives the app it loads.
		public static Xamarin.Forms.Application Start ()
		{
			Type launcher = typeof (Device).Assembly.GetTypes ().First (type => type.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true);
			var activity = (FormsApplicationActivity)Activator.CreateInstance (launcher);
			activity.PerformCreate (new Bundle ());
			return activity.Application;
		}

		static void Main ()
		{
			Xamarin.Forms.Application app = Start ();
			ShowPage (app);
			string line;
			while ((line = Console.ReadLine ()) != null) {
				Console.WriteLine ("> " + line);
				string[] words = line.Split (' ', 3);
				if (words[0] == "tap") {
					buttons.FirstOrDefault (button => line == "tap " + button.Text)?.SendClicked ();
				} else if (words[0] == "type" && words.Length == 3 && int.TryParse (words[1], out int n) && n >= 1 && n <= entries.Count) {
					entries[n - 1].Text = words[2];
				} else if (line == "back") {
					app.MainPage.SendBackButtonPressed ();
				}
				ShowPage (app);
			}
		}

		static void ShowPage (Xamarin.Forms.Application app)
		{
			Page page = app.MainPage.Navigation.NavigationStack.Last ();
			entries.Clear ();
			buttons.Clear ();
			Console.WriteLine ("== {0} ==", page.Title);
			ShowView (page);
		}

		static void ShowView (Element element)
		{
			switch (element) {
			case Label label:
				Console.WriteLine (label.FormattedText?.ToString () ?? label.Text);
				break;
			case Entry entry:
				entries.Add (entry);
				Console.WriteLine ("[{0}] {1}", entries.Count, entry.Text);
				break;
			case Button button:
				buttons.Add (button);
				Console.WriteLine ("<{0}>", button.Text);
				break;
			case ListView list:
				foreach (object item in list.ItemsSource) {
					var cell = (ViewCell)list.ItemTemplate.CreateContent ();
					cell.BindingContext = item;
					ShowView (cell.View);
				}
				break;
			default:
				foreach (Element child in ((IElementController)element).LogicalChildren)
					ShowView (child);
				break;
			}
		}
	}
}
