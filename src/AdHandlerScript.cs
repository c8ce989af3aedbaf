using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps one ad handler alive across scene loads. It owns a top banner and a full-screen ad, and
/// both are reloaded ten seconds after any load failure.
/// </summary>
public class AdHandlerScript : MonoBehaviour {

    private static AdHandlerScript instance;
	public BannerView bannerView;
	public InterstitialAd interstitial;
	private AdRequest requestB;
	private AdRequest requestI;
    public bool isAdLoaded;

    public static AdHandlerScript Instance{
        get{
            if (instance == null)
            {
                Debug.LogWarning("No singleton exists! Creating new one.");
                // Need to create a new game object to attach the singleton to
                GameObject singletonObject = new GameObject("MySingleton");
                instance = singletonObject.AddComponent<AdHandlerScript>();
            }
            return instance;
        }
    }

    void Awake(){  
        if (instance == null)
        {
            // Make this object the singleton
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Debug.LogWarning("A singleton already exists! Destroying new one.");
            // Only this component is destroyed; its game object stays.
            Destroy(this);
        }
    }

    // Use this for initialization
    void Start () {
        RequestBanner();
        RequestInterstetial();      
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    private void RequestBanner()
    {
        string adUnitIDB = "YOUR_BANNER_AD_UNIT_ID";
        bannerView = new BannerView(adUnitIDB, AdSize.SmartBanner, AdPosition.Top);
        this.requestB = new AdRequest.Builder().Build();
        // Only the banner reports successful loads. Either ad's failure clears isAdLoaded.
        this.bannerView.AdLoaded += this.HandleAdLoaded;
        this.bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
        this.bannerView.LoadAd(requestB);
    }
 

	public void RequestInterstetial()
	{      
	    string adUnitIDI = "YOUR_INTERSTITIAL_AD_UNIT_ID";
        this.interstitial = new InterstitialAd(adUnitIDI);
	    this.interstitial.AdFailedToLoad += this.HandleAdFailedToLoad;
        this.requestI = new AdRequest.Builder().Build();
	    this.interstitial.LoadAd(requestI);
	}

   

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        this.isAdLoaded = true;
        // A loaded banner shows itself, so it is hidden as soon as it loads whenever the game does
        // not want a banner.
        if (!GameAIController.shouldShowBanner)
        {
            this.bannerView.Hide();
        }

        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        this.isAdLoaded = false;
        print("Interstitial Failed to load: " + args.Message);

        // Both ads share this handler, so a failure of either schedules reloads of both, replacing any pending. The
        // methods are looked up by name string, so renaming them silently stops the retries.
        CancelInvoke();
        Invoke("requestBannerAdAfterFailed", 10.0f);
        Invoke("requestInterstitialAdAfterFailed", 10.0f);
    }

    public void requestBannerAdAfterFailed()
    {
        // Reuses the request built at first load.
        this.bannerView.LoadAd(this.requestB);
    }

    public void requestInterstitialAdAfterFailed()
    {
        this.interstitial.LoadAd(this.requestI);
    }
}
