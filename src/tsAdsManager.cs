/*
 * Sets up ads once per app run and exposes static calls to show them. The first instance's Start
 * copies its Google Play inspector values into static fields, then creates and loads the AdMob
 * banner and interstitial, initializes Unity Ads and caches a Chartboost interstitial. Other
 * scripts then call the static methods to show ads or open store pages, and these use the static
 * copies.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class TsAdsManager : MonoBehaviour
{
    // Google Play Details Begin 
    [Header("Google Ad Id's")]
    public string 	PSBannerID			=	string.Empty;
    [Space(8)]
    public string 	PSInterstitialID	=	string.Empty;
    [Space(8)]
    public string 	PSUnityID			=   	string.Empty;
    [Space(20)]
    public string 	GooglePackage		=	string.Empty;
    // Google Play Details End 
	
    [Space(8)]
    [Header("Apple Ad Id's")]
    public string 	APBannerID		  =   string.Empty;
    [Space(8)]
    public string 	APInterstitialID  =   string.Empty;
    [Space(8)]
    public string 	APUnityID		  =   string.Empty;
    [Space(8)]
    public string 	AppleURL		  =   string.Empty;
    // Apple Store Details End
	
    [Space(20)]
    public AMPosition 	BannerPosition; 
    [Space(20)]
    public AccountName GameAccount; 
	public bool IOSBannerTest;

    /// <summary>
    /// Static copies of the inspector values, so the static methods can use them after the first
    /// Start has run.
    /// </summary>
    private static string 	AMBannerLoc			=   null; 
    private static string 	AMInterstitialLoc	=   null;
    private static string 	AndroidUnityIDLoc	=   null;
    private static string 	IOSUnityIDLoc		=   null;
    private static string 	AppleUrlLoc			=   null;
    private static string 	BannerPosLoc	=   null;
    private static string 	GooglePackageLoc	=   null;	
    private static string 	AccountNameLoc		=   null;
    private static bool 	BannerTestLoc		=   false;
    /// <summary>
    /// Set by the first Start; any later instance's Start skips setup and reuses the existing
    /// static ads.
    /// </summary>
    public  static bool 	FirstTimeFlag		=   false;
    public  static BannerView 		banner		= null;
    public  static InterstitialAd 	interstitial=	null;

    void Start ()
    {
        if(!FirstTimeFlag)
        {            
            FirstTimeFlag    = true;

            // Enum values are stored as their names: InitializeAdmobBanner compares this one
            // against "Top", and LoadMoreFun compares the account name against known names.
            BannerPosLoc     = BannerPosition.ToString();
            AccountNameLoc   = GameAccount.ToString();
			AMBannerLoc 	 = PSBannerID;
            AMInterstitialLoc= PSInterstitialID;
			AndroidUnityIDLoc= PSUnityID;
            GooglePackageLoc = GooglePackage;
			
                // Google Banner
                InitializeAdmobBanner();

                // Google Interstial
                InitializeAdmobInterstitial();

                InitializeUnityAds();
                InitializeChartboost();
        }
    }
  
    #region Google Admob
    
    private static void InitializeAdmobBanner ()
    {
		 // Any position name other than Top gives a bottom banner.
		 if(BannerPosLoc.Equals("Top"))
         {
            banner = new BannerView(AMBannerLoc,AdSize.SmartBanner, AdPosition.Top);
         }
         else
         {
            banner = new BannerView(AMBannerLoc,AdSize.SmartBanner, AdPosition.Bottom);
         }
         // Show is called right after the load is requested, without waiting for the load to
         // finish.
         banner.LoadAd(createAdRequest());
		banner.Show ();
    }
   
	public static void InitializeAdmobInterstitial ()
    {
        // Each call replaces the static interstitial with a new one and starts loading it;
        // ShowAdmobInterstitial shows whichever one is current.
        interstitial    =new InterstitialAd(AMInterstitialLoc);
       
		interstitial.LoadAd(createAdRequest()); 
	}
	
	public static void ShowAdmobInterstitial () 
	{
		interstitial.Show();
	}

  /// <summary>
  /// A plain request with no targeting or test-device settings.
  /// </summary>
  private static AdRequest createAdRequest ()
  {
           return new AdRequest.Builder().Build();
  }
	
	public void VisibleAdmob () 
	{
		banner.Show();
	}
	
	public void HideAdmob () 
	{
		banner.Hide();
	}
	
	#endregion
	
	#region Unity Ads 
	
	public void InitializeUnityAds ()
	{
        // Initializes with the Play Store Unity id copied in Start.
        if (UnityEngine.Advertisements.Advertisement.isSupported) 
		{
            UnityEngine.Advertisements.Advertisement.Initialize(AndroidUnityIDLoc);
        }
	}
		
	public static void ShowUnityAd ()
	{
        // When no Unity ad is ready, the AdMob interstitial is shown instead.
        if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
		{
           UnityEngine.Advertisements.Advertisement.Show();
        }
        else 
		{
			 ShowAdmobInterstitial();
        }
	}
	
	#endregion
	
	#region Chartboost	
	
	void InitializeChartboost ()
	{   
		// Caches an interstitial for the default location so that ShowChartboost has one to
		// display.
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	public static void ShowChartboost ()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}
	
	#endregion
	
	#region Rate And Load More Fun
	
	public static void RateUs ()
	{
		// Opens nothing while GameManager's exit dialog flag is set; otherwise opens the store
		// details page for the package saved in Start.
		if(!GameManager.Instance.b_ExitDialogEnable) // exitAppDialog
		{
			Application.OpenURL("market://details?id=" + GooglePackageLoc);
		}
	}
	
	public static void LoadMoreFun ()
	{
		if(!GameManager.Instance.b_ExitDialogEnable) // exitAppDialog
		{
			// Each known account name opens a store search for its publisher; an unmatched name
			// opens nothing.
			if(AccountNameLoc.Equals("JalvaNex"))
			{
				Application.OpenURL("market://search?q=pub:Sample Publisher A");
			}
			else if(AccountNameLoc.Equals("DorralorStudio"))
			{
				Application.OpenURL("market://search?q=pub:Sample Publisher B");	
			}
			else if(AccountNameLoc.Equals("BrameFen"))
			{
				Application.OpenURL("market://search?q=pub:Sample Publisher C");	
			}
			else if(AccountNameLoc.Equals("TalriZa"))
			{
				Application.OpenURL("market://search?q=pub:Sample Publisher D");	
			}
			else if(AccountNameLoc.Equals("BrataLio"))
			{
				Application.OpenURL("market://search?q=pub:Sample Publisher E");	
			}
			else if(AccountNameLoc.Equals("SelvaLin"))
			{
				Application.OpenURL("market://search?q=pub:Sample Publisher F");	
			}
			else if(AccountNameLoc.Equals("RenbeBex"))
			{
				Application.OpenURL("market://search?q=pub:Sample Publisher G");	
			}
		}
	}
	#endregion
}
