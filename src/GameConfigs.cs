/*
 * Scene-persistent singleton for ads and store links, reached through GameConfigs.mee. At startup
 * it requests an interstitial after 1 s and loads the menu after 2.5 s. Interstitials are skipped
 * whenever the NoAdsBuy pref equals 1.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using Prime31;

public class GameConfigs : MonoBehaviour {
	public static GameConfigs mee;

    void Awake() {
	mee = this;
	DontDestroyOnLoad(gameObject);
    }

	void Start ()
	{
	    Invoke("RequestAdmob", 1f);
	    Invoke("LoadMenu", 2.5f);
	    if(!PlayerPrefs.HasKey("isFirstTime"))
	    {
		    PlayerPrefs.SetInt("isFirstTime",1);
	    }
}

	public void ShowMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	void LoadMenu ()
	{
		Application.LoadLevel( "NewMenu");
	}

 	void RequestAdmob()
    {
		// Requests an ad only when the no-ads purchase flag is not set.
		if(PlayerPrefs.GetInt("NoAdsBuy") != 1)
		{
				AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		}
	}

    public void ShowAd()
    {
	    if(PlayerPrefs.GetInt("NoAdsBuy") != 1)
	    {
		    if(AdMobAndroid.isInterstitalReady())
		    {
			    AdMobAndroid.displayInterstital();
			    // Requests the next interstitial right after one is shown, so a later ShowAd finds
			    // one ready.
			    Invoke("RequestAdmob",0.2f);
		    }
	    }
    }

	public void ShowVideoAd()
	{
		Advertisement.Show ();
	}
}
