// The start: plays Unity's part for AdsManager.
using Heyzap;
using UnityEngine;

// AddComponent runs Awake as Unity would.
var ads = new GameObject().AddComponent<AdsManager>();
foreach (var argument in args)
{
    // Arguments are name=value; limit 2 keeps later '=' in the value.
    var pair = argument.Split('=', 2);
    var field = typeof(AdsManager).GetField(pair[0]);
    field.SetValue(ads, Convert.ChangeType(pair[1], field.FieldType));
}
// Lines like 'close yes' play the viewer; others name an AdsManager method to call.
while (Console.ReadLine() is { } line)
{
    if (line.StartsWith("close "))
        HZIncentivizedAd.Close(line == "close yes");
    else if (ads.SendMessage(line) is { } result)
        Console.WriteLine(result);
    Console.WriteLine($"rewardInShow {ads.rewardInShow}, rewardGet {ads.rewardGet}");
}
