/// <summary>
/// Names of the saved values (see Profile). Keys ending in _PREFIX are followed by an index or a
/// name; HERO_UNLOCKED and SKIN_ID follow a hero's name. The FLURRY_* values are analytics event names.
/// </summary>
public class SaveKey
{
	/// <summary>
	/// Renaming any value below orphans what players already saved under the old name. Profile then
	/// reads 0, or an empty text, for the new key.
	/// </summary>
	public const string CONFIG_CHOSEN_LANGUAGE = "config_chosenLanguage";
	public const string CONFIG_GET_CRYSTAL_CURRENCY = "config_getCrystalCurrency";
	public const string CONFIG_LANGUAGE_ENGLISH = "config_languageEnglish";
	public const string CONFIG_LANGUAGE_PORTUGUESE = "config_languagePortuguese";
	public const string CONFIG_LANGUAGE_RUSSIAN = "config_languageRussian";
	public const string CONFIG_LANGUAGE_CHINESE = "config_languageChinese";
	public const string CONFIG_LANGUAGE_SPANISH = "config_languageSpanish";
	public const string CONFIG_LANGUAGE_FRENCH = "config_languageFrench";
	public const string CONFIG_LANGUAGE_JAPANESE = "config_languageJapanese";
	public const string CONFIG_LANGUAGE_GERMAN = "config_languageGerman";
	public const string CONFIG_LANGUAGE_KOREAN = "config_languageKorean";
	public const string CONFIG_MUSIC_OFF = "config_musicOff";
	public const string CONFIG_SOUNDFX_OFF = "config_soundFxOff";
	public const string CONFIG_NOTIFICATION_FIRSTCHECK = "config_notificationFirstCheck";
	public const string CONFIG_NOTIFICATION_ON = "config_notificationOn";

	/// <summary>
	/// These two are event names rather than PlayerPrefs keys. Changing them renames the reported
	/// events but loses no saved data.
	/// </summary>
	public const string FLURRY_START_MATCH = "Start Match";
	public const string FLURRY_PURCHASE = "Purchase";

	public const string GAMEFLOW_FIRST_GAMEPLAY = "gameflow_firstGameplay";
	public const string GAMEFLOW_FROM_CAMPAIGN = "gameflow_fromCampaign";
	public const string GAMEFLOW_FROM_QUICKMATCH = "gameflow_fromQuickMatch";

	public const string HEROES_SELECTED_AUTOMOTIC = "heroesSelectedAutomatic";
	public const string HERO_UNLOCKED = "_unlocked";
	public const string SKIN_ID = "_skinID";
	public const string LAST_FEATURED_HERO = "lastFeaturedHero";

	public const string IAP_BEING_RESTORED = "iap_beingRestored";
	public const string IAP_RESTORED = "iap_restored";
	public const string ITEMSPACK_DATA_RECEIVED = "itemsPackDataReceived";
	public const string ITEMSPACK_DATA_RECEIVED_ATTACKER = "itemsPackDataReceivedAttacker";
	public const string ITEMSPACK_DATA_RECEIVED_HEALER = "itemsPackDataReceivedHealer";
	public const string ITEMSPACK_DATA_RECEIVED_REGALIA = "itemsPackDataReceivedRegalia";
	public const string UNLOCKED_HEROES_DATA_RECEIVED = "unlockedHeroesDataReceived";
	public const string UNLOCKED_SINGLE_HERO_DATA_RECEIVED = "unlockedSingleHeroDataReceived";
	public const string UNLOCKED_IAP_ALL_HEROES = "unlockedIapAllHeroes";
	public const string UNLOCKED_IAP_SINGLE_HERO = "unlockedIapSingleHero";

	/// <summary>
	/// The full key is this prefix plus the item's sName. ItemCard and ItemManager read it as the
	/// owned count, and ItemTemplateInGame.BuyProduct adds 1 to it per purchase, so a stored 2
	/// becomes 3.
	/// </summary>
	public const string ITEM_QUANTITY_PREFIX = "itemQuantity_";
	/// <summary>
	/// Followed by a slot index from 0 to 4. ItemManager reads each value as an item's ItemAutoID
	/// and treats a negative value as an empty slot.
	/// </summary>
	public const string PLAYER_TAKEN_ITEM_PREFIX = "playerTakenItem_";
	/// <summary>
	/// Each slot holds an index into InputController.heroes. When a slot was never saved,
	/// InputController falls back to the slot's own position, so slot 1 reads 0 and slot 3 reads 2.
	/// </summary>
	public const string PLAYER_HERO_1 = "playerHero1";
	public const string PLAYER_HERO_2 = "playerHero2";
	public const string PLAYER_HERO_3 = "playerHero3";

	public const string MAP_PREFIX = "map_";
	public const string MAP_MAIN_OBJECTIVE = "_mainObjective";
	public const string MAP_SELECTED = "mapSelected";

	public const string MULTIPLAYER_CURRENT_ACCOUNT_ID = "multiplayer_currentAccountID";

	public const string TUTORIAL_MENU_CHARACTER = "tutorialMenuCharacter";
	public const string TUTORIAL_MENU_ITEMS = "tutorialMenuItems";
	public const string TUTORIAL_MENU_MAP = "tutorialMenuMap";
	public const string TUTORIAL_MENU_SKILLS = "tutorialMenuSkills";
}
