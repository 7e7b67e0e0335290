/*
 * Checks that Profile keeps, adds to and wipes saved numbers, and that every language loader fills
 * each public static text of Strings.
 */
using System;
using System.Reflection;
using Xunit;

public class DataTests : GameTest
{
	[Fact]
	public void ProfileSetsAddsAndClears()
	{
		Assert.Equal(0, Profile.instance.RestoreInt("_gold"));
		Assert.Equal("", Profile.instance.RestoString(SaveKey.MULTIPLAYER_CURRENT_ACCOUNT_ID));
		Profile.instance.AddGold(100, true);
		// 75 is 100 - 30 + 5: the test expects Save with false and a plain AddGold to add to the
		// stored gold, while the true flag overwrites, as the crystals show (7, then 3, leaves 3).
		Profile.instance.Save("_gold", -30, false);
		Profile.instance.AddGold(5);
		Assert.Equal(75, Profile.instance.RestoreInt("_gold"));
		Profile.instance.AddCrystals(7, true);
		Profile.instance.AddCrystals(3, true);
		Assert.Equal(3, Profile.instance.RestoreInt("_crystals"));
		Profile.instance.DeleteSave();
		Assert.Equal(0, Profile.instance.RestoreInt("_gold"));
	}

	[Theory]
	[InlineData(typeof(StringsEN))]
	[InlineData(typeof(StringsPT))]
	[InlineData(typeof(StringsRU))]
	[InlineData(typeof(StringsCN))]
	[InlineData(typeof(StringsES))]
	[InlineData(typeof(StringsFR))]
	[InlineData(typeof(StringsJP))]
	[InlineData(typeof(StringsDE))]
	[InlineData(typeof(StringsKR))]
	public void EachLanguageSetsEveryText(Type language)
	{
		// Each text is nulled first, so a loader that skips a field leaves null and fails, rather
		// than passing on a text an earlier language set.
		FieldInfo[] texts = typeof(Strings).GetFields(BindingFlags.Public | BindingFlags.Static);
		foreach (FieldInfo text in texts)
			text.SetValue(null, null);
		language.GetMethod("LoadLanguage").Invoke(null, null);
		foreach (FieldInfo text in texts)
			Assert.False(string.IsNullOrEmpty((string)text.GetValue(null)), language.Name + " leaves " + text.Name);
	}
}
