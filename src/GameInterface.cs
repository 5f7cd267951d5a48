/// <summary>
/// Holds the one static implementation through which coins are added. GameStart installs a
/// GameInterfaceImp here on Start.
/// </summary>
public abstract class GameInterface
{
	public static GameInterface gameInterface;

	public abstract void AddCoins (int coins);
}
