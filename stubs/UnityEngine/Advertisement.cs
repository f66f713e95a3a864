// Stand-in for Unity Ads: no ad service is reached; showing a video prints a line.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show()
		{
			Console.WriteLine("video ad shown");
		}
	}
}
