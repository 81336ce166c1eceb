/*
 * Runs the main menu through one string, pnl, which names the panel to show. Each Update activates
 * that panel and hides the other four, so button handlers only need to set pnl. Start seeds
 * first-run PlayerPrefs, restores both volume sliders, and picks the menu or level panel from
 * GamePlay.NextButtonClicked. Update then writes the slider values back to PlayerPrefs and the
 * audio sources every frame. Button handlers play a click and may show an interstitial through
 * AdsManager, open store pages, quit, or load the GamePlay scene with the chosen level stored.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Analytics;


public class MenuManager : MonoBehaviour
{

    public GameObject MenuPnl;
    public GameObject settingPnl;
    public GameObject LoadingPnl;

    public AudioClip SoundClick;

    public GameObject EscapePnl;
    public GameObject LevelPnl;

    public AudioSource MusicAudioSource;
    public AudioSource SoundAudioSource;
    public Slider MusicSlider;
    public Slider soundSlider;

    string pnl;
    public static int LevelNo = 0;
    public static bool coinsBool;

    public Button RemoveAds;
    // Use this for initialization
    void Start()
    {


        // Lets the music keep its own slider level regardless of AudioListener.volume.
        MusicAudioSource.ignoreListenerVolume = true;

        // With no saved value, both sliders start at full volume, 1.
        MusicSlider.value = PlayerPrefs.GetFloat("MusicVolume", 1f);

        MusicAudioSource.volume = MusicSlider.value;

        soundSlider.value = PlayerPrefs.GetFloat("SoundVolume", 1f);

        SoundAudioSource.volume = soundSlider.value;

        // The First key reads 0 until this block stores 1, so the starting coins, cash, level 1
        // and one unlocked level are written only on the first run.
        if (PlayerPrefs.GetInt("First", 0) == 0)
        {
            PlayerPrefs.SetInt("TotalCoins", 0);
            PlayerPrefs.SetInt("First", 1);
            PlayerPrefs.SetInt("TotalCash", 0);


            PlayerPrefs.SetInt("LevelNumber", 1);
            PlayerPrefs.SetInt("ToatalUnlockLevels", 1);
            PlayerPrefs.SetInt("RateUs", 0);
        }

        // Coming back from gameplay with NextButtonClicked set opens level selection instead of
        // the main menu.
        if (GamePlay.NextButtonClicked == false)
        {
            pnl = "MenuPnl";
        }
        else if (GamePlay.NextButtonClicked == true)
        {
            pnl = "LevelPnl";
        }
    }

    void Update()
    {



        // A destroyed or unassigned slider tests false, so its volume is then left as it was.
        if (MusicSlider)
        {

            // Saving every frame keeps the stored volume equal to whatever the slider shows when
            // the scene ends.
            PlayerPrefs.SetFloat("MusicVolume", MusicSlider.value);

            MusicAudioSource.volume = MusicSlider.value;

        }

        if (soundSlider)
        {

            PlayerPrefs.SetFloat("SoundVolume", soundSlider.value);

            SoundAudioSource.volume = soundSlider.value;

        }
        // Once the RemoveAds key is 1, the remove-ads button stays hidden; a missing key reads as
        // 0.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            RemoveAds.gameObject.SetActive(false);
        }

        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            RemoveAds.gameObject.SetActive(false);
        }

        // Exactly one of the five panels ends up active; a pnl value matching no case changes
        // nothing.
        switch (pnl)
        {
            case "MenuPnl":
                MenuPnl.gameObject.SetActive(true);
                settingPnl.gameObject.SetActive(false);
                LoadingPnl.gameObject.SetActive(false);
                EscapePnl.gameObject.SetActive(false);
                LevelPnl.gameObject.SetActive(false);
                break;
            case "settingPnl":
                MenuPnl.gameObject.SetActive(false);
                settingPnl.gameObject.SetActive(true);
                LoadingPnl.gameObject.SetActive(false);
                EscapePnl.gameObject.SetActive(false);
                LevelPnl.gameObject.SetActive(false);
                break;

            case "LoadingPnl":
                MenuPnl.gameObject.SetActive(false);
                settingPnl.gameObject.SetActive(false);
                LoadingPnl.gameObject.SetActive(true);
                EscapePnl.gameObject.SetActive(false);
                LevelPnl.gameObject.SetActive(false);

                break;

            case "EscapePnl":
                MenuPnl.gameObject.SetActive(false);
                settingPnl.gameObject.SetActive(false);
                LoadingPnl.gameObject.SetActive(false);
                EscapePnl.gameObject.SetActive(true);
                LevelPnl.gameObject.SetActive(false);

                break;

            case "LevelPnl":
                MenuPnl.gameObject.SetActive(false);
                settingPnl.gameObject.SetActive(false);
                LoadingPnl.gameObject.SetActive(false);
                EscapePnl.gameObject.SetActive(false);
                LevelPnl.gameObject.SetActive(true);



                break;


        }

    }
    public void setting()
    {
        SoundAudioSource.PlayOneShot(SoundClick);

        pnl = "settingPnl";

        AdsManager.Instance.ShowAdmobInterstitial();

    }

    /// <summary>
    /// Only the last assignment reaches the switch in Update, so this opens the level panel.
    /// </summary>
    public void play()
    {
        SoundAudioSource.PlayOneShot(SoundClick);

        pnl = "LoadingPnl";

        pnl = "LevelPnl";
    }

    /// <summary>
    /// Opens the escape panel, where yes quits the application and No returns to the menu panel.
    /// </summary>
    public void Exit()
    {
        SoundAudioSource.PlayOneShot(SoundClick);

       AdsManager.Instance.ShowAdmobInterstitial();

        pnl = "EscapePnl";
    }

    public void rate()
    {
        SoundAudioSource.PlayOneShot(SoundClick);

        // Each store link plays the click first; Application.OpenURL hands the address to the
        // platform.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.superhero.city.rescue.mission");
    }

    public void more()
    {
        SoundAudioSource.PlayOneShot(SoundClick);
  
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio+Games");
    }

    public void Privacy()
    {
        SoundAudioSource.PlayOneShot(SoundClick);

        Application.OpenURL("http://studio.example/privacy.html");
    }

    public void PlaySound()
    {
        SoundAudioSource.PlayOneShot(SoundClick);
    }

    public void Back()
    {
        SoundAudioSource.PlayOneShot(SoundClick);

        pnl = "MenuPnl";

        AdsManager.Instance.ShowAdmobInterstitial();
    }

    public void No()
    {
        SoundAudioSource.PlayOneShot(SoundClick);

        AdsManager.Instance.LevelFailedAndClearAdsWithOutChartBoost();

        pnl = "MenuPnl";
    }

    public void yes()
    {
        SoundAudioSource.PlayOneShot(SoundClick);

        Application.Quit();
    }

    /// <summary>
    /// Writes the level to PlayerPrefs and to the static LevelNo, which survives the scene change.
    /// It then starts loading GamePlay while the loading panel shows from the next Update.
    /// </summary>
    public void playlevel(int level)
    {
        pnl = "LoadingPnl";

        AdsManager.Instance.ShowAdmobInterstitial();


        PlayerPrefs.SetInt("LevelNumber", level);
        LevelNo = level;
        SceneManager.LoadSceneAsync("GamePlay");

    }

    public void Level1 ()
		{
	
		}

    public void Level2()
    {

    }

    public void Level3()
    {

    }

    public void Level4()
    {

    }

    public void Level5()
    {

    }

    public void Level6()
    {

    }

    public void Level7()
    {

    }

    public void Level8()
    {

    }

    public void Level9()
    {

    }

    public void Level10()
    {

    }

    public void Level11()
    {

    }

    

    public void Level12()
    {

    }

    public void Level13()
    {

    }

    public void Level14()
    {

    }

    public void Level15()
    {

    }

    public void Level16()
    {

    }

    public void Level17()
    {

    }

    public void Level18()
    {

    }

    

   

    public void Level19()
    {

    }


    public void Level20()
    {

    }

    public void PlayButtonEvent()
    {
        
    }

    /// <summary>
    /// Logs a select-content analytics event carrying the content type and item id.
    /// </summary>
    public void EventSelectContent(string contentType, string id)
    {
        FirebaseAnalytics.LogEvent(
       FirebaseAnalytics.EventSelectContent,
     new Parameter(FirebaseAnalytics.ParameterContentType, contentType),
     new Parameter(FirebaseAnalytics.ParameterItemId, id));
    }

/// <summary>
/// coinsBool is static, so the flag stays set after this menu object is gone.
/// </summary>
public void WatchVideo ()
     {
       
        SoundAudioSource.PlayOneShot(SoundClick);
        
        coinsBool = true;

		
    }

    /// <summary>
    /// Loads GamePlay without touching LevelNumber or LevelNo, so the previously stored values stay
    /// in force.
    /// </summary>
    public void BuyPlayer()
		{
			
				SceneManager.LoadSceneAsync("GamePlay");
		}

		public void GokuAd()
		{
		SoundAudioSource.PlayOneShot(SoundClick);
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.fighting.legend.warrior.street");
		}

		public void CarAD()
		{
		SoundAudioSource.PlayOneShot(SoundClick);
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.traffic.car.racing.stunt");
		}



    public void CBAds()
    {
    }



}
