/*
 * Sends debug and error messages to the NLog logger named EDOKA at the matching level, formatted
 * as source, colon, message, then extra text.
 */
namespace EDOKA_Logging
{
	/// <summary>
	/// Protokollierung für EDOKA über NLog
	/// </summary>
	public static class Logging
	{
		private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger("EDOKA");

		public static void Debug(string meldung, string quelle, string zusatz)
		{
			Logger.Debug("{0}: {1} {2}", quelle, meldung, zusatz);
		}

		public static void Error(string meldung, string quelle, string zusatz)
		{
			Logger.Error("{0}: {1} {2}", quelle, meldung, zusatz);
		}
	}
}
