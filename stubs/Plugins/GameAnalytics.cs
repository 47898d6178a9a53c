// Stand-in for the GameAnalytics SDK: prints each event instead of sending it.
using System;

namespace GameAnalyticsSDK
{
	/// <summary>
	/// The SDK's enum also has Undefined and Fail; only two members exist here.
	/// </summary>
	public enum GAProgressionStatus { Start, Complete }

	public enum GAResourceFlowType { Source, Sink }

	public static class GameAnalytics
	{
		public static void NewProgressionEvent(GAProgressionStatus status, string progression01, string progression02, string progression03, int score)
		{
			Console.WriteLine("analytics: progression " + status + " " + progression01 + "/" + progression02 + "/" + progression03 + " score " + score);
		}

		public static void NewResourceEvent(GAResourceFlowType flowType, string currency, float amount, string itemType, string itemId)
		{
			Console.WriteLine("analytics: resource " + flowType + " " + amount + " " + currency + " " + itemType + "/" + itemId);
		}
	}
}
