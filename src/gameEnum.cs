/// <summary>
/// PlayerPrefs keys shared by the pages. TotalScore is both the coins the bow page spends and the
/// total the result screens add to.
/// </summary>
public class gameEnum {
	public const string Bow1UnLocked = "Bow1UnLocked";
	public const string Bow2UnLocked = "Bow2UnLocked";
	public const string Bow3UnLocked = "Bow3UnLocked";
	public const string Bow4UnLocked = "Bow4UnLocked";
	public const string Bow5UnLocked = "Bow5UnLocked";
	public const string TotalScore = "TotalScore";
	public const string LevelsUnlocked = "LevelsUnlocked";
}
