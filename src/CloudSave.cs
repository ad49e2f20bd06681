using UnityEngine;

/// <summary>
/// Keeps the player's progress in one Google Play saved game: the stars of every unlocked level, the weapons owned
/// and the upgrades owned. Each part is a string of digits 0 to 7, one digit packing three 0/1 flags (Encrypt):
/// "CloudStr" holds one digit per level (built by StarRepresentation.SaveStar_Cloud), "CloudWeaponStr" the four
/// weapons and "CloudUpgradeStr" the ten upgrades. The saved game is the three parts joined by '|', e.g. "736|40|0000".
/// A load never takes away progress: each flag is owned if it is owned here or in the cloud.
/// </summary>
public class CloudSave : SA_Singleton<CloudSave> {

	const string SAVE_NAME = "Progress";
	const int WEAPON_COUNT = 4;
	const int UPGRADE_COUNT = 10;

	/// <summary>
	/// Packs a 3-digit 0/1 string into one digit, read as a binary number: "101" becomes "5". A shorter string is
	/// padded with 0 on the right.
	/// </summary>
	public string Encrypt(string flags)
	{
		int value = 0;
		for (int i = 0; i < 3; i++) {
			value = value * 2 + ((i < flags.Length && flags[i] == '1') ? 1 : 0);
		}
		return value.ToString();
	}

	/// <summary>
	/// Unpacks one digit back into its 3-digit 0/1 string: '5' becomes "101".
	/// </summary>
	string Decrypt(char digit)
	{
		int value = digit - '0';
		return "" + ((value >> 2) & 1) + ((value >> 1) & 1) + (value & 1);
	}

	/// <summary>
	/// Packs the purchase flags key0 .. key(count-1) ("1" owned), three to a digit.
	/// </summary>
	string PackFlags(string key, int count)
	{
		string flags = string.Empty;
		for (int i = 0; i < count; i++) {
			flags += (PlayerPrefs.GetInt(key + i) == 1) ? "1" : "0";
		}
		string packed = string.Empty;
		for (int i = 0; i < count; i += 3) {
			packed += Encrypt(flags.Substring(i, Mathf.Min(3, count - i)));
		}
		return packed;
	}

	/// <summary>
	/// Unpacks digits into count 0/1 flags.
	/// </summary>
	string UnpackFlags(string packed, int count)
	{
		string flags = string.Empty;
		foreach (char digit in packed) {
			flags += Decrypt(digit);
		}
		flags = flags.PadRight(count, '0');
		return flags.Substring(0, count);
	}

	/// <summary>
	/// Joins two packed strings digit by digit, keeping every flag set in either, e.g. "41" and "6" give "61".
	/// </summary>
	string Merge(string a, string b)
	{
		string merged = string.Empty;
		for (int i = 0; i < Mathf.Max(a.Length, b.Length); i++) {
			int x = (i < a.Length) ? a[i] - '0' : 0;
			int y = (i < b.Length) ? b[i] - '0' : 0;
			merged += (x | y).ToString();
		}
		return merged;
	}

	/// <summary>
	/// As StarRepresentation does for the stars, marks the data for the next cloud save only when Google Play is
	/// connected.
	/// </summary>
	void MarkForCloud()
	{
		if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			PlayerPrefs.SetInt("Cloud_Save", 1);
		}
	}

	public void EncryptWeaponData()
	{
		PlayerPrefs.SetString("CloudWeaponStr", PackFlags("weapen_purchased", WEAPON_COUNT));
		MarkForCloud();
	}

	public void EncryptUpgradeData()
	{
		PlayerPrefs.SetString("CloudUpgradeStr", PackFlags("Upgrade_purchased", UPGRADE_COUNT));
		MarkForCloud();
	}

	/// <summary>
	/// Writes the stars, weapons and upgrades to the saved game. A save that went through clears "Cloud_Save".
	/// </summary>
	public void SaveDataToCloud()
	{
		EncryptWeaponData();
		EncryptUpgradeData();
		string data = PlayerPrefs.GetString("CloudStr") + "|" + PlayerPrefs.GetString("CloudWeaponStr") + "|" + PlayerPrefs.GetString("CloudUpgradeStr");
		GooglePlaySavedGamesManager.ActionGameSaveResult += OnGameSaved;
		GooglePlaySavedGamesManager.Instance.CreateNewSnapshot(SAVE_NAME, "Stars, weapons and upgrades", null, data, (long)(Time.realtimeSinceStartup * 1000));
	}

	void OnGameSaved(GP_SpanshotLoadResult result)
	{
		GooglePlaySavedGamesManager.ActionGameSaveResult -= OnGameSaved;
		if (result.isSuccess) {
			PlayerPrefs.SetInt("Cloud_Save", 0);
		}
	}

	/// <summary>
	/// Reads the saved game back; OnGameLoaded applies it.
	/// </summary>
	public void LoadSavedGames()
	{
		GooglePlaySavedGamesManager.ActionGameSaveLoaded += OnGameLoaded;
		GooglePlaySavedGamesManager.Instance.LoadSpanshotByName(SAVE_NAME);
	}

	void OnGameLoaded(GP_SpanshotLoadResult result)
	{
		GooglePlaySavedGamesManager.ActionGameSaveLoaded -= OnGameLoaded;
		if (!result.isSuccess || string.IsNullOrEmpty(result.Snapshot.stringData)) {
			return;
		}
		string[] parts = result.Snapshot.stringData.Split('|');
		if (parts.Length != 3) {
			return;
		}

		string stars = Merge(PlayerPrefs.GetString("CloudStr"), parts[0]);
		PlayerPrefs.SetString("CloudStr", stars);
		StarsUnlock(stars);

		// WeaponsUnlock reads a 1 as "not bought", so the owned flags are handed over inverted.
		string weapons = UnpackFlags(Merge(PackFlags("weapen_purchased", WEAPON_COUNT), parts[1]), WEAPON_COUNT);
		WeapenSelectionScript.instance.WeaponsUnlock(weapons.Replace('1', 'x').Replace('0', '1').Replace('x', '0'));
		EncryptWeaponData();

		string upgrades = UnpackFlags(Merge(PackFlags("Upgrade_purchased", UPGRADE_COUNT), parts[2]), UPGRADE_COUNT);
		market_page_script.Instance.UpgradesUnlock(upgrades);
		EncryptUpgradeData();
	}

	/// <summary>
	/// Writes the star prefs back from "CloudStr", level 1 first: the special levels (12, 18, 19, 23, 29) keep a
	/// star count, filled from the left ("110" is 2 stars); the others keep their health, time and coin goals, and
	/// their star count and goal order are worked out as StarRepresentation does. The unlocked level is raised to
	/// the number of levels saved.
	/// </summary>
	void StarsUnlock(string stars)
	{
		for (int i = 1; i <= stars.Length; i++) {
			string flags = Decrypt(stars[i - 1]);
			if (i == 12 || i == 18 || i == 19 || i == 23 || i == 29) {
				int count = flags.Split('1').Length - 1;
				if (PlayerPrefs.GetInt("levelstar" + i) < count) {
					PlayerPrefs.SetInt("levelstar" + i, count);
				}
			} else {
				if (flags[0] == '1') {
					PlayerPrefs.SetInt("starHealth" + i, 1);
				}
				if (flags[1] == '1') {
					PlayerPrefs.SetInt("starTime" + i, 1);
				}
				if (flags[2] == '1') {
					PlayerPrefs.SetInt("starCoin" + i, 1);
				}
				int h = PlayerPrefs.GetInt("starHealth" + i);
				int c = PlayerPrefs.GetInt("starCoin" + i);
				int t = PlayerPrefs.GetInt("starTime" + i);
				if (h + c + t > 0) {
					string order = "hct";
					if (h == 1 && c == 0 && t == 1) {
						order = "htc";
					} else if (h == 0 && c == 1) {
						order = "cth";
					} else if (h == 0 && c == 0 && t == 1) {
						order = "thc";
					}
					PlayerPrefs.SetString("level" + i, order);
					PlayerPrefs.SetInt("levelstar" + i, h + c + t);
				}
			}
		}
		if (PlayerPrefs.GetInt("levelnumber") < stars.Length) {
			PlayerPrefs.SetInt("levelnumber", stars.Length);
		}
	}
}
