using System.Linq;
using UnityEngine;
using Xunit;

public class AdsTests : Host {

	static ShowAdsss Ads (string name) {
		return Engine.Make (name, 0, 0, typeof (ShowAdsss)).GetComponent<ShowAdsss> ();
	}

	// The top-left banner, then the first flagged position or hide; on the next frame the
	// Unity ad and the interstitial; 2 s later the next interstitial is requested.
	[Fact]
	public void BannersFirstThenTheFlaggedAdsThenTheNextInterstitial () {
		Ads ("right").right_bottom = true;
		Ads ("hide").hide = true;
		ShowAdsss first = Ads ("first");
		first.left_bottom = first.right_top = first.hide = true;
		ShowAdsss full = Ads ("full");
		full.unity = full.android = true;
		Engine.Frame (Engine.Step);
		Assert.Equal (new [] { "ShowAddBanner TopLeft", "ShowAddBanner BottomRight", "ShowAddBanner TopLeft", "HideAddBanner",
			"ShowAddBanner TopLeft", "ShowAddBanner BottomLeft", "ShowAddBanner TopLeft" }, DorbeVan.requests);
		DorbeVan.requests.Clear ();
		Engine.Frame (Engine.Step);
		Assert.Equal (new [] { "ShowUnityAd", "showInterstitial" }, DorbeVan.requests);
		DorbeVan.requests.Clear ();
		Engine.Run (1.9f);
		Assert.Empty (DorbeVan.requests);
		Engine.Run (0.1f);
		Assert.Equal (Enumerable.Repeat ("RequestInterstitial", 4), DorbeVan.requests);
	}
}
