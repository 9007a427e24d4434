/*
 * Holds one span's editable length and its fixed zero-based position in the list.
 */
using System;

namespace RulingSpanCalculator
{
	class Data
	{
		double spanLength;
		int num;
		string spanText;

		public double SpanLength {
			get {
				return spanLength;
			}
			set {
				spanLength = value;
			}
		}

		public int Num {
			get {
				// Stored index 0 comes back as 1, matching the SpanText label.
				return num + 1;
			}
		}

		public string SpanText {
			get {
				return spanText;
			}
		}

		public Data(double spanLength, int num) {
			this.spanLength = spanLength;
			this.num = num;
			this.spanText = String.Format ("Span {0}", (num + 1));
		}

	}
}
