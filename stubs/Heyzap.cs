// Stand-in for the Heyzap SDK: prints each request; Close plays the viewer.
namespace Heyzap;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 0;
    public static void SetGdprConsent(bool consent) => Console.WriteLine($"consent {consent}");
    public static void Start(string publisherId, int flags) => Console.WriteLine($"start {publisherId} {flags}");
    public static void ShowMediationTestSuite() => Console.WriteLine("test suite");
}

public class HZAd<T>
{
    public static bool fetched;
    /// <summary>
    /// Fetch succeeds at once here; the Heyzap SDK loads ads asynchronously.
    /// </summary>
    public static void Fetch() => fetched = true;
    public static bool IsAvailable() => fetched;
    public static void Show() => Console.WriteLine($"show {typeof(T).Name}");
}

public class HZInterstitialAd : HZAd<HZInterstitialAd> { }

public class HZVideoAd : HZAd<HZVideoAd> { }

public class HZIncentivizedAd : HZAd<HZIncentivizedAd>
{
    static Action<string, string> listener;
    public static void SetDisplayListener(Action<string, string> displayListener) => listener = displayListener;
    public static void Close(bool watched) => listener?.Invoke(watched ? "incentivized_result_complete" : "incentivized_result_incomplete", "");
}

public class HZBannerShowOptions
{
    public const string POSITION_BOTTOM = "bottom";
    public string Position;
}

public static class HZBannerAd
{
    public static void ShowWithOptions(HZBannerShowOptions options) => Console.WriteLine($"show banner {options.Position}");
    public static void Hide() => Console.WriteLine("hide banner");
    public static void Destroy() => Console.WriteLine("destroy banner");
}
