/// <summary>
/// Display templates. The stats test expects the letters a to d in TJResult to be replaced by wins,
/// losses, kills and head shots.
/// </summary>
public class GameStringR
{
	public static string TJResult = "胜利:a  失败:b  击杀:c  爆头:d";
	public static string TJBestResult = "最佳成绩:";
}
