/// <summary>
/// Loads the Japanese texts into Strings.
/// </summary>
public class StringsJP
{
	/// <summary>
	/// Loads Japanese by reassigning every key Strings declares, one assignment per field. The
	/// first assignment runs Strings' static constructor if needed, so the English defaults exist
	/// before being replaced.
	/// </summary>
	public static void LoadLanguage()
	{
		// The \n\n leaves an empty line before the thanks. Japanese text uses full-width
		// punctuation such as ！ and 。.
		Strings.ABOUT = "ヒーローを率いてレーンを進み、敵のタワーを壊して敵のソースを奪おう。\n\nプレイしてくれてありがとう！";
		Strings.ADCOLONY_CONFIRMATION = "動画を見てクリスタルを2個もらいますか？";
		Strings.ADCOLONY_NOTREADY = "現在見られる動画がありません。後でもう一度お試しください。";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "日付と時刻";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "日付と時刻の自動設定がオフです。設定でオンにしてください。";
		Strings.ANDROID_DATE_TIME_WARN_YES = "設定";
		Strings.ANDROID_DATE_TIME_WARN_NO = "後で";
		Strings.BACK_TO_MENU = "試合をやめてメニューに戻りますか？";
		// The refund count is appended directly after the full-width colon, with no space: 3 gives
		// "古いアイテムを払い戻しました。受け取ったクリスタル：3".
		Strings.DEPRECIATE_WARNING = "古いアイテムを払い戻しました。受け取ったクリスタル：";
		// The HUD keeps the Latin "Lv. " while MENU_LEVEL uses "レベル ". Both end in a space before
		// the number.
		Strings.HUD_LV = "Lv. ";
		Strings.IAP_ALREADY_OWNED = "このアイテムはすでに持っています。";
		Strings.IAP_RESTORE = "購入を復元";
		Strings.IAP_RESTORED = "購入を復元しました。";
		Strings.IAP_SUCCESS = "購入が完了しました！";
		Strings.IAP_WAITING = "お待ちください...";
		Strings.LOADING = "ロード中...";
		Strings.LOADING_MISSION_SOURCE = "敵のソースを破壊せよ";
		Strings.LOADING_MISSION_SURVIVAL = "時間切れまで生き残れ";
		Strings.LOADING_MISSION_TIMEATTACK = "時間内に敵のソースを破壊せよ";
		Strings.LOADING_MISSION_TUTORIAL = "チュートリアル";
		Strings.MAIL_NOT_REGISTERED = "この端末にはメールアカウントが設定されていません。";
		Strings.MENU_ABOUT = "情報";
		Strings.MENU_ABOUT_THIS_GAME = "このゲームについて";
		Strings.MENU_BACK = "戻る";
		Strings.MENU_BUY = "購入";
		Strings.MENU_CAMPAIGN = "キャンペーン";
		Strings.MENU_DOWNLOAD_IT = "ダウンロード";
		Strings.MENU_GET_MORE = "もっと入手";
		Strings.MENU_GET_MORE_PREMIUM = "ショップ";
		Strings.MENU_LANGUAGE = "言語";
		Strings.MENU_LEVEL = "レベル ";
		Strings.MENU_MENU = "メインメニュー";
		Strings.MENU_MORE_GAMES = "他のゲーム";
		Strings.MENU_MULTIPLAYER = "マルチプレイ";
		Strings.MENU_MUSIC = "音楽";
		Strings.MENU_NEXT_AUTO = "次へ";
		Strings.MENU_OPTIONS = "オプション";
		Strings.MENU_PLAY_NOW = "プレイ";
		Strings.MENU_QUICKMATCH = "クイックマッチ";
		Strings.MENU_QUIT = "終了";
		Strings.MENU_QUITCONFIRM = "本当に終了しますか？";
		Strings.MENU_QUITPLAY = "ゲームサービスからサインアウトしますか？";
		Strings.MENU_RESUME = "再開";
		Strings.MENU_SELECTED = "選択中";
		Strings.MENU_SELECT_ITEM_SHORT = "選択";
		Strings.MENU_SOUND = "効果音";
		Strings.MENU_SUBMISSIONS = "サブミッション";
		Strings.MENU_UPGRADE = "強化";
		Strings.MULTIPLAYER_NICKNAME = "ニックネーム";
		// The 10 here is fixed text in each language and has to be edited by hand if the limit
		// changes.
		Strings.MULTIPLAYER_NICKNAME_INVALID = "ニックネームは10文字までです。";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "次へ";
		Strings.MULTIPLAYER_SELECT_SKIN = "選択";
		Strings.NOT_ENOUGH_CRYSTALS = "クリスタルが足りません。";
		Strings.NOT_ENOUGH_GOLD = "ゴールドが足りません。";
		Strings.PAUSE_CHARACTERS = "ヒーロー";
		Strings.PAUSE_HINT = "ヒント";
		Strings.PAUSE_STATS = "統計";
		Strings.PAUSE_TUTORIAL_HINT = "画面のヒントに従って基本を覚えよう。";
		Strings.PAUSE_YOUR_MISSION = "ミッション";
		// A counter word follows the leading space: 4 gives "4 体のヒーローを撃破", and 2 towers gives "2
		// 基のタワーを破壊".
		Strings.PM_HEROES_KILLED = " 体のヒーローを撃破";
		Strings.PM_MINIONS_KILLED = " 体のミニオンを撃破";
		Strings.PM_TOWERS_DESTROYED = " 基のタワーを破壊";
		Strings.TRIAL_HERO_NOT_OWNED = "スキンを解放するにはこのヒーローを購入してください。";
		// Full-width colon, then \n, so the hero names joined afterwards begin on the next line.
		Strings.TRIAL_TRIAL_OVER_01 = "次のヒーローの体験期間が終了しました：\n";
		Strings.TRIAL_TRIAL_OVER_02 = "購入すると引き続き使えます！";
		Strings.TUTO_INTERFACE_HEROES1 = "チームのヒーローを3人選ぼう。";
		Strings.TUTO_INTERFACE_HEROES2 = "ここをタップしてヒーローのスキルを確認しよう。";
		Strings.TUTO_INTERFACE_ITEM1 = "バトルでヒーローを助けるアイテムを選ぼう。";
		Strings.TUTO_INTERFACE_MAP1 = "プレイするマップを選ぼう。";
		Strings.TUTO_INTERFACE_MAP2 = "サブミッションを達成して追加報酬を手に入れよう。";
	}
}
