/// <summary>
/// Ad network identifiers in static, writable fields. The AdMob test checks that the banner loads
/// with admobBannerId.
/// </summary>
public class AdsIds
{
	public static string admobBannerId = "YOUR_ADMOB_BANNER_ID";
	public static string admobRewardId = "YOUR_ADMOB_REWARD_ID";
	public static string unityId = "YOUR_UNITY_GAME_ID";
}
