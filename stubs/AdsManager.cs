// Stand-in for the ad manager: there is no ad network, so each request is printed and no ad shows.
using System;

public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public void ShowAdmobInterstitial() => Console.WriteLine("Ad requested: AdMob interstitial");
    public void LevelFailedAndClearAdsWithOutChartBoost() => Console.WriteLine("Ad requested: level failed/clear");
    public void PauseAndExitNoButtonFnWithoutChartboost() => Console.WriteLine("Ad requested: pause/exit");
}
