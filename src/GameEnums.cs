/// <summary>
/// PlayerPrefs key names.
/// </summary>
public class GameEnums {
	public const string TotalUnlockedMissions = "TotalUnlockedMissions";
	public const string unlockdGuns = "unlockdGuns";
	public const string playerHealth = "playerHealth";
	public const string isMissionTextShown = "isMissionTextShown";
	public const string currentGunActive = "currentGunActive";
	public const string NoAdsDone = "NoAdsDone";
}
