/*
 * Sets up all ad networks once per app run, using IDs and native ad sizes set in the Inspector. It
 * also gives UI buttons parameterless methods that forward each show or hide request to the
 * AdsManager singleton. Awake does the setup only while the static flag is true, and it clears the
 * flag first. Because of this, loading a scene that holds this component again skips the setup.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour {


	[SerializeField] string BannerId;
	[SerializeField] string InterstitialId;
	[SerializeField] string unityid;

	[SerializeField] string heyzappid;

	[SerializeField] string admobRewardedVideo;

	public string smallNativeID;
	public string mediumNativeID;
	public string largeNativeID;
	public GoogleMobileAds.Api.AdPosition smallNativePosition;
	public GoogleMobileAds.Api.AdPosition mediumNativePosition;
	public GoogleMobileAds.Api.AdPosition largeNativePosition;

	public int smallheight = 80;
	public int smallwidth =280;

	public int mediumheight = 132;
	public int mediumwidth = 280;

	public int largeheight = 250;
	public int largewidth = 280;




	/// <summary>
	/// Static, so its value lasts across scene loads. Nothing sets it back to true, so only the
	/// first instance to wake runs the setup.
	/// </summary>
	public static bool initializeOnce = true;
	// Use this for initialization
	void Awake () {
		// Resets the time scale to normal on every scene load, even when the setup below is
		// skipped.
		Time.timeScale = 1;
		if(initializeOnce){

			initializeOnce = false;

			// This flag is set before the banner is initialized, so it is already in place when
			// initAdmobBanner runs.
			AdsManager.BannerAtLeft = true;
			AdsManager.Instance.initAdmobBanner(BannerId);
			AdsManager.Instance.initAdmobInterstitial(InterstitialId);
			AdsManager.Instance.InitUnityadd(unityid);
			AdsManager.Instance.InitHeyzap(heyzappid);

			// Each native ad takes its width before its height. With the defaults, the small ad is
			// 280 by 80.
			AdsManager.Instance.initSmallNativeAd (smallNativeID, smallwidth, smallheight, smallNativePosition);
			AdsManager.Instance.initMediumNativeAd (mediumNativeID, mediumwidth, mediumheight, mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd (largeNativeID, largewidth, largeheight, largeNativePosition);

		}
	}


	#region public interface


	public void hideInterstitial(){
		AdsManager.Instance.HideAdmobInterstitial();
	}

	public void requestAdmobRewarded(){
		AdsManager.Instance.RequestRewardBasedVideo(admobRewardedVideo);
	}
	
	public void showAdmobRewarded(){
		AdsManager.Instance.ShowRewardBasedVideo();
	}

	/// <summary>
	/// The names small, medium and large match the three native ads set up in Awake.
	/// </summary>
	public void showSmallNativeAd(){
		AdsManager.Instance.showNativeAds("small");
	}

	public void showmediumNativeAd(){
		AdsManager.Instance.showNativeAds("medium");
	}

	public void showlargeNativeAd(){
		AdsManager.Instance.showNativeAds("large");
	}
	
	public void showAdmobBanner(){
		AdsManager.Instance.showBanner();
	}
	
	public void hideSmallNativeAd(){
		AdsManager.Instance.hideSmallNativeAd();
	}
	public void hideMediumNativeAd(){
		AdsManager.Instance.hideMediumNativeAd();
	}
	public void hideLargeNativeAd(){
		AdsManager.Instance.hideLargeNativeAd();
		print ("hide large native ad");
	}
				
	public void hideAdmobBanner(){
		AdsManager.Instance.hideBanner();
	}
	
	
	public void showAdmobInterstitial(){		
		AdsManager.Instance.ShowInterstitail();
	}

	public void showUnityAD(){

		AdsManager.Instance.ShowUnityADS();
	}

	public void showHeyzap(){
		AdsManager.Instance.heyzapShow();
	}

	public void showTestSuite(){
		AdsManager.Instance.showTestSuite();
	}

	#endregion


}
