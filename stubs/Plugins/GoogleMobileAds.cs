// Stand-in for the Google Mobile Ads (AdMob) Unity plug-in: the request, size, event-argument and
// ad classes that the game uses. Nothing is loaded or drawn: an ad counts as loaded as soon as it
// is requested, and each Show, Hide and Destroy writes one Debug.Log line. A rewarded video that is
// shown plays to the end and raises OnAdRewarded at once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize (320, 50);
		// Width -1 means the full screen width; the height follows the device, here a phone's 50.
		public static readonly AdSize SmartBanner = new AdSize (-1, 50);

		public AdSize (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; private set; }
		public int Height { get; private set; }
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class Reward : EventArgs
	{
	}

	// AdPosition is compiled with the game (Assembly-CSharp), which this assembly cannot reference,
	// so the views take their position as System.Enum: callers still pass AdPosition.TopLeft etc.
	public class BannerView
	{
		Enum position;

		public BannerView (string adUnitId, AdSize adSize, Enum position)
		{
			this.position = position;
		}

		public void LoadAd (AdRequest request)
		{
		}

		public void Show ()
		{
			Debug.Log ("AdMob banner shown (" + position + ")");
		}

		public void Hide ()
		{
			Debug.Log ("AdMob banner hidden (" + position + ")");
		}
	}

	// Takes its position as System.Enum, for the reason given above BannerView.
	public class NativeExpressAdView
	{
		AdSize size;
		Enum position;

		public NativeExpressAdView (string adUnitId, AdSize adSize, Enum position)
		{
			size = adSize;
			this.position = position;
		}

		public void LoadAd (AdRequest request)
		{
		}

		public void Show ()
		{
			Debug.Log ("AdMob native ad shown (" + size.Width + "x" + size.Height + ", " + position + ")");
		}

		public void Hide ()
		{
			Debug.Log ("AdMob native ad hidden (" + size.Width + "x" + size.Height + ", " + position + ")");
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			Debug.Log ("AdMob interstitial shown");
		}

		public void Destroy ()
		{
			loaded = false;
			Debug.Log ("AdMob interstitial destroyed");
		}
	}

	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;
		bool loaded;

		public static RewardBasedVideoAd Instance {
			get {
				if (instance == null)
					instance = new RewardBasedVideoAd ();
				return instance;
			}
		}

		RewardBasedVideoAd ()
		{
		}

		public event EventHandler<Reward> OnAdRewarded;

		public void LoadAd (AdRequest request, string adUnitId)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			Debug.Log ("AdMob rewarded video shown");
			if (OnAdRewarded != null)
				OnAdRewarded (this, new Reward ());
		}
	}
}
