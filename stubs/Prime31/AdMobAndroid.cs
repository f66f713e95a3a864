// Stand-in for the Prime31 AdMob plugin; no ad service is reached. A request loads one
// interstitial at once, and showing it prints a line and uses it up.
using System;

namespace Prime31
{
	public static class AdMobAndroid
	{
		static bool loaded;

		public static void requestInterstital(string unitId)
		{
			loaded = true;
			Console.WriteLine("interstitial requested: " + unitId);
		}

		public static bool isInterstitalReady()
		{
			return loaded;
		}

		public static void displayInterstital()
		{
			loaded = false;
			Console.WriteLine("interstitial shown");
		}
	}
}
