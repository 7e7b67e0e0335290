using UnityEngine;

/// <summary>
/// The player's saved data, kept in PlayerPrefs. Unset numbers read 0 and unset texts "".
/// </summary>
public class Profile
{
	public static Profile instance = new Profile();

	public int RestoreInt(string key)
	{
		return PlayerPrefs.GetInt(key, 0);
	}

	public string RestoString(string key)
	{
		return PlayerPrefs.GetString(key);
	}

	public void Save(string key, int value)
	{
		this.Save(key, value, true);
	}

	public void Save(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	/// <summary>
	/// replace sets the value; otherwise value is added to the stored number (a negative value pays).
	/// </summary>
	public void Save(string key, int value, bool replace)
	{
		PlayerPrefs.SetInt(key, replace ? value : this.RestoreInt(key) + value);
	}

	public void AddGold(int amount, bool replace = false)
	{
		this.Save("_gold", amount, replace);
	}

	public void AddCrystals(int amount, bool replace = false)
	{
		this.Save("_crystals", amount, replace);
	}

	public void DeleteSave()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
	}
}
