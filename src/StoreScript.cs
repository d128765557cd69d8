using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps the choices that travel from the menu to the hunt (the selected map and the mode) in
/// PlayerPrefs, gives Pause the place of its menu buttons, and shows the ads.
/// </summary>
public class StoreScript : MonoBehaviour
{
	public enum ELVariables { mapSelected, gameDifficulty }

	// Fractions of the screen's width and height where Pause puts its menu buttons.
	public float PlayButtonPositionX;
	public float PlayButtonPositionY;

	public string BannerAdUnitId;
	public string InterstitialAdUnitId;

	private BannerView bannerView;
	private InterstitialAd interstitial;

	void Start()
	{
		bannerView = new BannerView(BannerAdUnitId, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd(new AdRequest.Builder().Build());
		bannerView.Hide();

		LoadInterstitial();
	}

	// Variable 0 is the selected map (0 to 9), variable 1 the mode (0 normal, 1 Nightmare, 2 Super Flex).
	public int GetIntVariable(int variable)
	{
		return PlayerPrefs.GetInt(((ELVariables)variable).ToString());
	}

	public void SetIntVariable(int variable, int value)
	{
		PlayerPrefs.SetInt(((ELVariables)variable).ToString(), value);
	}

	public float[] GetPlayButtonPositions()
	{
		return new float[]{PlayButtonPositionX, PlayButtonPositionY};
	}

	public void ShowAdmobBanner()
	{
		bannerView.Show();
	}

	public void HideAdmobBanner()
	{
		bannerView.Hide();
	}

	public void ShowInterstitial()
	{
		if(interstitial.IsLoaded())
		{
			interstitial.Show();
			LoadInterstitial();
		}
		else
		{
			Debug.Log("- StoreScript - interstitial not loaded yet");
		}
	}

	void LoadInterstitial()
	{
		interstitial = new InterstitialAd(InterstitialAdUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}
}
