/*
 * The one place the scripts go through to reach the ad networks (AdMob, Unity Ads, Heyzap). It is
 * a plain class, made the first time Instance is read, so no scene has to hold it. The init
 * methods create the ads once per run (adInitialize does this); every show and hide does nothing
 * until then. When a rewarded video (Unity Ads or AdMob) has been watched to the end, GiveReward
 * hands the reward to whichever screen asked for it, going by the static flags the scripts set
 * before asking.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using Heyzap;

public class AdsManager {

	static AdsManager instance;

	public static AdsManager Instance {
		get {
			if (instance == null)
				instance = new AdsManager ();
			return instance;
		}
	}

	/// <summary>
	/// Set before initAdmobBanner: the banner then sits at the top left instead of full width at the
	/// top.
	/// </summary>
	public static bool BannerAtLeft;

	BannerView bannerView;
	InterstitialAd interstitial;
	string interstitialId;
	NativeExpressAdView smallNativeAd, mediumNativeAd, largeNativeAd;
	RewardBasedVideoAd rewardBasedVideo;


	#region AdMob


	public void initAdmobBanner (string id) {
		if (BannerAtLeft)
			bannerView = new BannerView (id, AdSize.Banner, AdPosition.TopLeft);
		else
			bannerView = new BannerView (id, AdSize.SmartBanner, AdPosition.Top);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void initAdmobInterstitial (string id) {
		interstitialId = id;
		interstitial = new InterstitialAd (id);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void initSmallNativeAd (string id, int width, int height, AdPosition position) {
		smallNativeAd = CreateNativeAd (id, width, height, position);
	}

	public void initMediumNativeAd (string id, int width, int height, AdPosition position) {
		mediumNativeAd = CreateNativeAd (id, width, height, position);
	}

	public void initLargeNativeAd (string id, int width, int height, AdPosition position) {
		largeNativeAd = CreateNativeAd (id, width, height, position);
	}

	// A native ad shows itself once loaded, so it is hidden until showNativeAds asks for it.
	NativeExpressAdView CreateNativeAd (string id, int width, int height, AdPosition position) {
		NativeExpressAdView nativeAd = new NativeExpressAdView (id, new AdSize (width, height), position);
		nativeAd.LoadAd (new AdRequest.Builder ().Build ());
		nativeAd.Hide ();
		return nativeAd;
	}

	public void showBanner () {
		if (bannerView != null)
			bannerView.Show ();
	}

	public void hideBanner () {
		if (bannerView != null)
			bannerView.Hide ();
	}

	public void ShowInterstitail () {
		if (interstitial != null && interstitial.IsLoaded ())
			interstitial.Show ();
	}

	/// <summary>
	/// An AdMob interstitial cannot be hidden, so it is destroyed and a fresh one is loaded for the
	/// next ShowInterstitail.
	/// </summary>
	public void HideAdmobInterstitial () {
		if (interstitial != null) {
			interstitial.Destroy ();
			initAdmobInterstitial (interstitialId);
		}
	}

	/// <summary>
	/// Takes "small", "medium" or "large"; any other name shows nothing.
	/// </summary>
	public void showNativeAds (string size) {
		NativeExpressAdView nativeAd = null;
		if (size == "small")
			nativeAd = smallNativeAd;
		else if (size == "medium")
			nativeAd = mediumNativeAd;
		else if (size == "large")
			nativeAd = largeNativeAd;
		if (nativeAd != null)
			nativeAd.Show ();
	}

	public void hideSmallNativeAd () {
		if (smallNativeAd != null)
			smallNativeAd.Hide ();
	}

	public void hideMediumNativeAd () {
		if (mediumNativeAd != null)
			mediumNativeAd.Hide ();
	}

	public void hideLargeNativeAd () {
		if (largeNativeAd != null)
			largeNativeAd.Hide ();
	}

	public void RequestRewardBasedVideo (string id) {
		if (rewardBasedVideo == null) {
			rewardBasedVideo = RewardBasedVideoAd.Instance;
			rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		}
		rewardBasedVideo.LoadAd (new AdRequest.Builder ().Build (), id);
	}

	public void ShowRewardBasedVideo () {
		if (rewardBasedVideo != null && rewardBasedVideo.IsLoaded ())
			rewardBasedVideo.Show ();
	}

	void HandleRewardBasedVideoRewarded (object sender, Reward args) {
		GiveReward ();
	}


	#endregion


	#region Unity Ads and Heyzap


	public void InitUnityadd (string id) {
		Advertisement.Initialize (id);
	}

	public void InitHeyzap (string id) {
		HeyzapAds.Start (id, HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch ();
	}

	public void ShowUnityADS () {
		if (Advertisement.IsReady ())
			Advertisement.Show ();
	}

	public void heyzapShow () {
		if (HZInterstitialAd.IsAvailable ())
			HZInterstitialAd.Show ();
	}

	public void showUnityHeyzap () {
		if (Advertisement.IsReady ())
			ShowUnityADS ();
		else
			heyzapShow ();
	}

	public void showHeyzapUnity () {
		if (HZInterstitialAd.IsAvailable ())
			heyzapShow ();
		else
			ShowUnityADS ();
	}

	public void showTestSuite () {
		HeyzapAds.ShowMediationTestSuite ();
	}

	public void showRewardedUnity () {
		if (Advertisement.IsReady ()) {
			ShowOptions options = new ShowOptions ();
			options.resultCallback = HandleShowResult;
			Advertisement.Show (options);
		}
	}

	void HandleShowResult (ShowResult result) {
		if (result == ShowResult.Finished)
			GiveReward ();
	}


	#endregion


	/// <summary>
	/// A level unlock when the menu's video panel asked, else fuel when a running level asked for
	/// its bonus, else the level's bonus cash, else coins or a life in the store.
	/// </summary>
	void GiveReward () {
		if (Menu_Manager.is_videoForlevel) {
			PlayerPrefs.SetInt ("level_Unlocked", PlayerPrefs.GetInt ("level_Unlocked") + 1);
			Menu_Manager.instance.level_unlocked_refresh ();
			Menu_Manager.instance.close_videoPanel ();
		} else if (Game_Manager.instance != null && !Game_Manager.ad_bonus_health) {
			Game_Manager.instance.Reward ();
		} else if (Game_Manager.instance != null) {
			Game_Manager.instance.bonus_health_granted ();
		} else if (Store_Manager.instance != null) {
			if (Store_Manager.coin_reward)
				Store_Manager.instance.Update_Cash (Store_Manager.CoinBundle1_amount);
			else
				Store_Manager.instance.reward_life ();
		}
	}
}
