using Xamarin.Forms;



namespace RulingSpanCalculator
{
    public class App : Application
    {
        /// <summary>
        /// The list page is wrapped in a NavigationPage so it can push CalcPage.
        /// </summary>
        public App()
        {
			// The root page of your application
            MainPage = new NavigationPage(new ListViewPage());
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
