// Stand-ins for the ad services DorbeVan and AdmobScript. No ad network is reached: each
// request is printed and kept, in order, in DorbeVan.requests for the host to read.
using System;
using System.Collections.Generic;

public static class DorbeVan {

	public enum TeldetixAdPostion { TopLeft, BottomLeft, TopCenter, BottomCenter, TopRight, BottomRight }

	public static readonly List<string> requests = new List<string> ();

	internal static void Ask (string request) {
		Console.WriteLine ("ad: " + request);
		requests.Add (request);
	}

	public static void ShowChartboost () {
		Ask ("ShowChartboost");
	}

	public static void ShowAddBanner (TeldetixAdPostion position) {
		Ask ("ShowAddBanner " + position);
	}

	public static void HideAddBanner () {
		Ask ("HideAddBanner");
	}

	public static void ShowUnityAd () {
		Ask ("ShowUnityAd");
	}
}

public class AdmobScript {

	public static readonly AdmobScript instance = new AdmobScript ();

	public void showInterstitial () {
		DorbeVan.Ask ("showInterstitial");
	}

	public void RequestInterstitial () {
		DorbeVan.Ask ("RequestInterstitial");
	}
}
