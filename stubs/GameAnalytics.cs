// Stand-in for GameAnalytics: no event is sent anywhere; each one is said on the console.
using System;

public static class GA {
	public static class API {
		public static class Design {
			public static void NewEvent(string eventName, float eventValue) {
				Console.WriteLine("analytics: " + eventName + " " + eventValue);
			}
		}
	}
}
