using Xamarin.Forms;
using System;
using System.Linq.Expressions;
using System.Collections.ObjectModel;
using System.Text;

namespace RulingSpanCalculator
{
	public partial class CalcPage : ContentPage
	{
		ObservableCollection<Data> data;

		public CalcPage (Object param)
		{
			// The cast throws unless param is an ObservableCollection of Data.
			data = (ObservableCollection<Data>)param;
			InitializeComponent ();
			double totalLength = 0;
			double sumOfCubes = 0;


			FormattedString spansCubed = new FormattedString ();
			spansCubed.Spans.Add(new Span(){ Text = "Spans Cubed:\n"});
			int spanNum = 1;
			// add up fields in list
			foreach (Data d in data) {
				// Zero spans add nothing to either sum, so they drop out of the result even though
				// they are listed.
				totalLength = totalLength + d.SpanLength;

				// calculate for each span length, cube it, then add it to the total
				double cubedLength = Math.Pow (d.SpanLength, 3);
				sumOfCubes = sumOfCubes + cubedLength;

				if (d.SpanLength > 0) {
					spansCubed.Spans.Add(new Span(){ Text = string.Format("Span {0}: {1}, ", spanNum++, Math.Round(cubedLength, 4))});
				} else if (data.Count == d.Num) {
					spansCubed.Spans.Add(new Span(){ Text = string.Format("Span {0}: {1} (not used, zero value) ", spanNum++, Math.Round(cubedLength, 4)), ForegroundColor = Color.Red });
				}
				else {

					spansCubed.Spans.Add(new Span(){ Text = string.Format("Span {0}: {1} (not used, zero value) ", spanNum++, Math.Round(cubedLength, 4)), ForegroundColor = Color.Red});
				}
			} 



			// Ruling span = sqrt(sum of cubes / total). Spans 100 and 200: (1,000,000 + 8,000,000)
			// / 300 = 30,000, so the ruling span is about 173.21. An empty or all-zero list gives
			// 0/0, which is NaN, so an error is shown in place of the quotient, ruling span and max span.
			double quotient = sumOfCubes / totalLength;
			double rulingSpan = Math.Sqrt (quotient);

			// Calculate max span
			double maxSpan = Math.Round(rulingSpan * 1.25, 2);

			StringBuilder sb = new StringBuilder();
			sb.Append ("Spans that Exceed Max Span:\n");
			bool spanExceeded = false;

			foreach (Data d in data) {
				// Compared against the rounded max; with a NaN max nothing is flagged.
				if (d.SpanLength > maxSpan) {
					sb.Append (string.Format ("Span {0}: {1} - exceeds Max Span!\n", d.Num, d.SpanLength));
					spanExceeded = true;
				}
			}

			// labelError stays empty when no span exceeds the max and the lengths don't add up to zero.
			if (spanExceeded) {
				labelError.Text = sb.ToString ();
			}


			string cubedString = string.Format ("Sum of cubes: {0}", sumOfCubes);
			string spanString = string.Format ("Sum: {0}", totalLength);
			string quotientString = string.Format ("Quotient: {0}", quotient);
			string rulingSpanString = string.Format ("Ruling Span: {0}'", Math.Round (rulingSpan, 2));
			string maxSpanString = string.Format ("Max Span Length\n(125% of ruling span): {0}'", maxSpan);
			if (totalLength == 0) {
				labelError.Text = "The span lengths add up to zero, so there is no ruling span.";
				quotientString = rulingSpanString = maxSpanString = "";
			}

			labelCubedSum.Text = cubedString;
			labelSpansSum.Text = spanString;
			labelQuotient.Text = quotientString;
			labelSpansCubed.FormattedText = spansCubed;
			labelRulingSpan.Text = rulingSpanString;
			labelMaxRulingSpan.Text = maxSpanString;

		}
			
	}
}
