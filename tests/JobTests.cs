using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace RulingSpanCalculator.Tests
{
	public class JobTests
	{
		NavigationPage navigation = (NavigationPage)Android.Device.Start ().MainPage;

		// The list's rows, each made from its ItemTemplate: the span's label and its entry.
		(Label label, Entry entry)[] Rows ()
		{
			var list = navigation.CurrentPage.FindByName<ListView> ("listView");
			return list.ItemsSource.Cast<object> ().Select (item => {
				var cell = (ViewCell)list.ItemTemplate.CreateContent ();
				cell.BindingContext = item;
				var views = ((StackLayout)cell.View).Children;
				// Assumes the template's view is a StackLayout holding the label and then the
				// entry; any other layout throws an InvalidCastException.
				return ((Label)views[0], (Entry)views[1]);
			}).ToArray ();
		}

		string[] Spans ()
		{
			return Rows ().Select (row => row.label.Text + " " + row.entry.Text).ToArray ();
		}

		void Tap (string text)
		{
			var views = ((StackLayout)((ContentPage)navigation.CurrentPage).Content).Children;
			// Single throws unless exactly one button directly in the page's StackLayout has this
			// text.
			views.OfType<Button> ().Single (button => button.Text == text).SendClicked ();
		}

		Label Result (string name)
		{
			return navigation.CurrentPage.FindByName<Label> (name);
		}

		[Fact]
		public void StartShowsTwoPresetSpans ()
		{
			Assert.Equal (new[] { "Span 1 100", "Span 2 200" }, Spans ());
		}

		[Fact]
		public void TypedLengthIsUsedAndTextThatIsNoNumberIsNot ()
		{
			Rows ()[0].entry.Text = "abc";
			Rows ()[1].entry.Text = "150";
			Tap ("Calculate");
			// 250 is 100 + 150: the text that is no number leaves the first span at its preset
			// 100.
			Assert.Equal ("Sum: 250", Result ("labelSpansSum").Text);
		}

		[Fact]
		public void AddAppendsAZeroSpanAndRemoveDropsTheLastUntilNoneAreLeft ()
		{
			Tap ("Add Span");
			Assert.Equal (new[] { "Span 1 100", "Span 2 200", "Span 3 0" }, Spans ());
			Tap ("Remove Span");
			Assert.Equal (new[] { "Span 1 100", "Span 2 200" }, Spans ());
			Tap ("Remove Span");
			Tap ("Remove Span");
			// The list is already empty here, and this remove must not throw.
			Tap ("Remove Span");
			Assert.Empty (Spans ());
			Tap ("Add Span");
			Assert.Equal (new[] { "Span 1 0" }, Spans ());
		}

		[Fact]
		public void CalculateShowsTheResultsAndBackReturnsToTheList ()
		{
			Tap ("Calculate");
			// The cubes give 100³ + 200³ = 9000000, and dividing by the sum 300 gives 30000, whose
			// square root is 173.21; 125% of that is 216.51.
			Assert.Equal ("Ruling Span: 173.21'", Result ("labelRulingSpan").Text);
			Assert.Equal ("Max Span Length\n(125% of ruling span): 216.51'", Result ("labelMaxRulingSpan").Text);
			Assert.Equal ("Sum of cubes: 9000000", Result ("labelCubedSum").Text);
			Assert.Equal ("Sum: 300", Result ("labelSpansSum").Text);
			Assert.Equal ("Quotient: 30000", Result ("labelQuotient").Text);
			Assert.True (string.IsNullOrEmpty (Result ("labelError").Text));
			navigation.SendBackButtonPressed ();
			Assert.IsType<ListViewPage> (navigation.CurrentPage);
		}

		[Fact]
		public void SpanLongerThanMaxSpanIsListed ()
		{
			Tap ("Add Span");
			Tap ("Add Span");
			var rows = Rows ();
			rows[1].entry.Text = "100";
			rows[2].entry.Text = "100";
			rows[3].entry.Text = "400";
			Tap ("Calculate");
			// The cubes sum to 67000000 over a length sum of 700, so the ruling span is about
			// 309.38 and the max about 386.72, which only the 400 span exceeds.
			Assert.Equal ("Spans that Exceed Max Span:\nSpan 4: 400 - exceeds Max Span!\n", Result ("labelError").Text);
		}

		[Fact]
		public void ZeroSpanIsListedInRedAndAddsNothing ()
		{
			Tap ("Add Span");
			Tap ("Calculate");
			var zero = Result ("labelSpansCubed").FormattedText.Spans[3];
			Assert.Equal ("Span 3: 0 (not used, zero value) ", zero.Text);
			Assert.Equal (Color.Red, zero.ForegroundColor);
			Assert.Equal ("Sum: 300", Result ("labelSpansSum").Text);
		}

		[Fact]
		public void NoSpansGiveAnErrorInsteadOfANaNRulingSpan ()
		{
			Tap ("Remove Span");
			Tap ("Remove Span");
			Tap ("Calculate");
			Assert.Equal ("The span lengths add up to zero, so there is no ruling span.", Result ("labelError").Text);
			Assert.Equal ("", Result ("labelRulingSpan").Text);
		}
	}
}
