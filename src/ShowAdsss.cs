/*
 * Shows a top-left banner on start, then shows a banner at the first flagged position, or hides
 * banners when hide is the first flag set. On a later frame it calls DorbeVan.ShowUnityAd if unity
 * is set and AdmobScript.instance.showInterstitial if android is set. Two seconds later it
 * requests a new interstitial.
 */
using UnityEngine;

public class ShowAdsss : MonoBehaviour {

	public bool left_top;
	public bool left_bottom;
	public bool top_center;
	public bool bottom_center;
	public bool right_top;
	public bool right_bottom;
	public bool hide;
	public bool android;
	public bool unity;
	// Use this for initialization
	void Start () {
		// An Invoke delay of 0 still runs ShowAds on a later frame, after Start finishes.
		Invoke("ShowAds",0.0f);
		 	DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopLeft);
		
		// Flags are checked in order, so only the first true one takes effect; left_top repeats
		// the call above.
		if (left_top) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopLeft);
		}
		else if (left_bottom) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomLeft);
		}
		else if (top_center) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopCenter);
		}
		else if (bottom_center) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		}
		else if (right_top) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopRight);
		}
		else if (right_bottom) {
			DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomRight);
		}
		else if (hide ) {
			DorbeVan.HideAddBanner ();
		}
	}
	
	private void ShowAds() {

		if (unity) {
			DorbeVan.ShowUnityAd ();
		}
		if (android) {
		
			AdmobScript.instance.showInterstitial ();
		}
		Invoke ("RequestInterstitial", 2.0f);
	
	}

	private void RequestInterstitial() {
		AdmobScript.instance.RequestInterstitial ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
