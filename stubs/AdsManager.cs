// Stand-in for the ad service: it shows no ad.
public static class AdsManager
{
    public static void ShowFullscreenAd() => System.Console.WriteLine("fullscreen ad (none shown)");
}
