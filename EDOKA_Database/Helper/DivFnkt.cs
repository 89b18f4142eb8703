using System.Globalization;

namespace Helper
{
	/// <summary>
	/// Diverse Hilfsfunktionen
	/// </summary>
	public static class DivFnkt
	{
		private static readonly int[] m_aUebertrag = { 0, 9, 4, 6, 8, 2, 7, 1, 3, 5 };

		/// <summary>
		/// Prüfziffer einer Ziffernfolge nach Modulo 10 rekursiv
		/// </summary>
		public static int modulo10(string ziffern)
		{
			int uebertrag = 0;
			foreach (char ziffer in ziffern)
			{
				// The carry stays within 0..9 because every table entry lies in that range.
				// Characters other than '0'..'9' still get through: those below '0' give a
				// negative index and throw IndexOutOfRangeException, and those above '9' are
				// folded in by the modulo. A null string throws on the foreach.
				uebertrag = m_aUebertrag[(uebertrag + (ziffer - '0')) % 10];
			}
			// A final carry of 0 gives 0 rather than 10, so the result is always 0..9. An empty
			// string returns 0.
			return (10 - uebertrag) % 10;
		}

		/// <summary>
		/// Prüft, ob der Text eine Zahl ist
		/// </summary>
		public static bool IsNumeric(string text)
		{
			double zahl;
			// The invariant culture and NumberStyles.Float allow sign, decimal point and exponent
			// but no thousands separator. So "1.5" and "1e3" pass, while "1,5", an empty string
			// and null return false.
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out zahl);
		}
	}
}
