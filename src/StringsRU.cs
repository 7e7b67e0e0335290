/// <summary>
/// Loads the Russian texts into Strings.
/// </summary>
public class StringsRU
{
	/// <summary>
	/// Each text is written to a static field of Strings, so a second call just sets the same
	/// values again. A field not assigned here keeps whatever an earlier load left in it, so every
	/// key must be listed here for the language to switch fully.
	/// </summary>
	public static void LoadLanguage()
	{
		Strings.ABOUT = "Ведите героев по линиям, разрушайте вражеские башни и захватите их источник.\n\nСпасибо за игру!";
		// The count of 2 is part of the literal and is not read from any value, so a different
		// reward needs this text edited too.
		Strings.ADCOLONY_CONFIRMATION = "Посмотреть видео и получить 2 кристалла?";
		Strings.ADCOLONY_NOTREADY = "Сейчас нет видео. Попробуйте позже.";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "Дата и время";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "Автоматические дата и время выключены. Включите их в настройках.";
		Strings.ANDROID_DATE_TIME_WARN_YES = "Настройки";
		Strings.ANDROID_DATE_TIME_WARN_NO = "Позже";
		Strings.BACK_TO_MENU = "Выйти из матча в меню?";
		// The trailing colon and space leave room for a count written after the text.
		Strings.DEPRECIATE_WARNING = "Старые предметы возмещены. Получено кристаллов: ";
		// The trailing space keeps this prefix apart from a value joined after it; MENU_LEVEL
		// below does the same.
		Strings.HUD_LV = "Ур. ";
		Strings.IAP_ALREADY_OWNED = "У вас уже есть этот предмет.";
		Strings.IAP_RESTORE = "Восстановить покупки";
		Strings.IAP_RESTORED = "Покупки восстановлены.";
		Strings.IAP_SUCCESS = "Покупка завершена!";
		Strings.IAP_WAITING = "Подождите...";
		Strings.LOADING = "Загрузка...";
		Strings.LOADING_MISSION_SOURCE = "Разрушьте вражеский источник";
		Strings.LOADING_MISSION_SURVIVAL = "Продержитесь до конца времени";
		Strings.LOADING_MISSION_TIMEATTACK = "Разрушьте вражеский источник до конца времени";
		Strings.LOADING_MISSION_TUTORIAL = "Обучение";
		Strings.MAIL_NOT_REGISTERED = "На устройстве не настроена почта.";
		Strings.MENU_ABOUT = "Об игре";
		Strings.MENU_ABOUT_THIS_GAME = "Об этой игре";
		Strings.MENU_BACK = "Назад";
		Strings.MENU_BUY = "Купить";
		Strings.MENU_CAMPAIGN = "Кампания";
		Strings.MENU_DOWNLOAD_IT = "Скачать";
		Strings.MENU_GET_MORE = "Получить ещё";
		Strings.MENU_GET_MORE_PREMIUM = "Магазин";
		Strings.MENU_LANGUAGE = "Язык";
		Strings.MENU_LEVEL = "Уровень ";
		Strings.MENU_MENU = "Главное меню";
		Strings.MENU_MORE_GAMES = "Другие игры";
		Strings.MENU_MULTIPLAYER = "Мультиплеер";
		Strings.MENU_MUSIC = "Музыка";
		Strings.MENU_NEXT_AUTO = "Далее";
		Strings.MENU_OPTIONS = "Настройки";
		Strings.MENU_PLAY_NOW = "Играть";
		Strings.MENU_QUICKMATCH = "Быстрый матч";
		Strings.MENU_QUIT = "Выход";
		Strings.MENU_QUITCONFIRM = "Вы действительно хотите выйти?";
		Strings.MENU_QUITPLAY = "Выйти из игровых сервисов?";
		Strings.MENU_RESUME = "Продолжить";
		Strings.MENU_SELECTED = "Выбрано";
		Strings.MENU_SELECT_ITEM_SHORT = "Выбрать";
		Strings.MENU_SOUND = "Звук";
		Strings.MENU_SUBMISSIONS = "Доп. задания";
		Strings.MENU_UPGRADE = "Улучшить";
		Strings.MULTIPLAYER_NICKNAME = "Ник";
		// The limit of 10 named here is only text and is not tied to any check in this method.
		Strings.MULTIPLAYER_NICKNAME_INVALID = "Ник: не более 10 символов.";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "Далее";
		Strings.MULTIPLAYER_SELECT_SKIN = "Выбрать";
		Strings.NOT_ENOUGH_CRYSTALS = "Недостаточно кристаллов.";
		Strings.NOT_ENOUGH_GOLD = "Недостаточно золота.";
		Strings.PAUSE_CHARACTERS = "Герои";
		Strings.PAUSE_HINT = "Подсказка";
		Strings.PAUSE_STATS = "Статистика";
		Strings.PAUSE_TUTORIAL_HINT = "Следуйте подсказкам на экране, чтобы освоить основы.";
		Strings.PAUSE_YOUR_MISSION = "Ваша задача";
		// These three start with a space so that they read after a number placed in front, for
		// example 5 followed by this text gives "5 героев убито".
		Strings.PM_HEROES_KILLED = " героев убито";
		Strings.PM_MINIONS_KILLED = " миньонов убито";
		Strings.PM_TOWERS_DESTROYED = " башен разрушено";
		Strings.TRIAL_HERO_NOT_OWNED = "Купите этого героя, чтобы открыть его облики.";
		// Ends with a newline, so text joined after it starts on its own line; the _02 text is the
		// closing line.
		Strings.TRIAL_TRIAL_OVER_01 = "Пробный период закончился для:\n";
		Strings.TRIAL_TRIAL_OVER_02 = "Купите их, чтобы играть дальше!";
		Strings.TUTO_INTERFACE_HEROES1 = "Выберите трёх героев в команду.";
		Strings.TUTO_INTERFACE_HEROES2 = "Нажмите здесь, чтобы увидеть умения героя.";
		Strings.TUTO_INTERFACE_ITEM1 = "Выберите предметы в помощь героям.";
		Strings.TUTO_INTERFACE_MAP1 = "Выберите карту для игры.";
		Strings.TUTO_INTERFACE_MAP2 = "Выполняйте доп. задания, чтобы получить больше наград.";
	}
}
