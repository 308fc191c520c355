/*
 * Checks that SaveManager's public static int fields come back through PlayerPrefs, and that a
 * fresh scene writes the first-launch keys.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class SaveTests
{
	[Fact]
	public void EveryFieldComesBackFromTheSavedFileUnderItsOwnKey()
	{
		Fresh.Scene();
		FieldInfo[] fields = typeof(SaveManager).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)).ToArray();
		for (int i = 0; i < fields.Length; i++)
			fields[i].SetValue(null, 100 + i);
		SaveManager.SaveData();
		PlayerPrefs.path = PlayerPrefs.path;
		foreach (FieldInfo f in fields)
			f.SetValue(null, 0);
		SaveManager.LoadData();
		for (int i = 0; i < fields.Length; i++)
			Assert.True(100 + i == (int)fields[i].GetValue(null), fields[i].Name);
	}

	[Fact]
	public void AFirstLaunchSavesTheDefaults()
	{
		Fresh.Scene();
		PlayerPrefs.path = PlayerPrefs.path;
		Assert.True(PlayerPrefs.HasKey("FirstTime"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentShip"));
		Assert.Equal(1, PlayerPrefs.GetInt("AudioEnabled"));
		Assert.Equal(1, PlayerPrefs.GetInt("MusicEnabled"));
	}
}
