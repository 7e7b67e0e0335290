/// <summary>
/// Loads the Chinese (simplified) texts into Strings.
/// </summary>
public class StringsCN
{
	/// <summary>
	/// Assigns every field that Strings declares, in the order they are declared, so the previous
	/// language is fully replaced. A field added to Strings must also be assigned here, or it keeps
	/// the previous language's text. Calling this again only reassigns the same strings.
	/// </summary>
	public static void LoadLanguage()
	{
		Strings.ABOUT = "带领英雄沿路推进，摧毁敌方防御塔，夺取他们的源泉。\n\n感谢游玩！";
		Strings.ADCOLONY_CONFIRMATION = "观看视频获得2颗水晶？";
		Strings.ADCOLONY_NOTREADY = "暂无可用视频，请稍后再试。";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "日期和时间";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "自动日期和时间已关闭，请在设置中开启。";
		Strings.ANDROID_DATE_TIME_WARN_YES = "设置";
		Strings.ANDROID_DATE_TIME_WARN_NO = "稍后";
		Strings.BACK_TO_MENU = "退出比赛并返回菜单？";
		// The refunded count is appended straight after the full-width colon, with no space, so 5
		// gives "旧物品已退还。获得水晶：5".
		Strings.DEPRECIATE_WARNING = "旧物品已退还。获得水晶：";
		// HUD_LV and MENU_LEVEL share one text in this language. Both end in a space, so level 3
		// reads "等级 3" on the HUD and in the menus.
		Strings.HUD_LV = "等级 ";
		Strings.IAP_ALREADY_OWNED = "你已拥有此物品。";
		Strings.IAP_RESTORE = "恢复购买";
		Strings.IAP_RESTORED = "购买已恢复。";
		Strings.IAP_SUCCESS = "购买成功！";
		Strings.IAP_WAITING = "请稍候...";
		Strings.LOADING = "加载中...";
		Strings.LOADING_MISSION_SOURCE = "摧毁敌方源泉";
		Strings.LOADING_MISSION_SURVIVAL = "坚持到时间结束";
		Strings.LOADING_MISSION_TIMEATTACK = "在时间结束前摧毁敌方源泉";
		Strings.LOADING_MISSION_TUTORIAL = "教程";
		Strings.MAIL_NOT_REGISTERED = "此设备未设置电子邮件账户。";
		Strings.MENU_ABOUT = "关于";
		Strings.MENU_ABOUT_THIS_GAME = "关于本游戏";
		Strings.MENU_BACK = "返回";
		Strings.MENU_BUY = "购买";
		Strings.MENU_CAMPAIGN = "战役";
		Strings.MENU_DOWNLOAD_IT = "立即下载";
		Strings.MENU_GET_MORE = "获取更多";
		Strings.MENU_GET_MORE_PREMIUM = "商店";
		Strings.MENU_LANGUAGE = "语言";
		Strings.MENU_LEVEL = "等级 ";
		Strings.MENU_MENU = "主菜单";
		Strings.MENU_MORE_GAMES = "更多游戏";
		Strings.MENU_MULTIPLAYER = "多人游戏";
		Strings.MENU_MUSIC = "音乐";
		Strings.MENU_NEXT_AUTO = "下一步";
		Strings.MENU_OPTIONS = "选项";
		Strings.MENU_PLAY_NOW = "开始游戏";
		Strings.MENU_QUICKMATCH = "快速比赛";
		Strings.MENU_QUIT = "退出";
		Strings.MENU_QUITCONFIRM = "确定要退出吗？";
		Strings.MENU_QUITPLAY = "退出游戏服务登录？";
		Strings.MENU_RESUME = "继续";
		Strings.MENU_SELECTED = "已选择";
		Strings.MENU_SELECT_ITEM_SHORT = "选择";
		Strings.MENU_SOUND = "音效";
		Strings.MENU_SUBMISSIONS = "附加任务";
		Strings.MENU_UPGRADE = "升级";
		Strings.MULTIPLAYER_NICKNAME = "昵称";
		// The limit of 10 is written into this text as a literal in every language. Changing the
		// limit means editing the text in each loader.
		Strings.MULTIPLAYER_NICKNAME_INVALID = "昵称最多10个字符。";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "下一步";
		Strings.MULTIPLAYER_SELECT_SKIN = "选择";
		Strings.NOT_ENOUGH_CRYSTALS = "水晶不足。";
		Strings.NOT_ENOUGH_GOLD = "金币不足。";
		Strings.PAUSE_CHARACTERS = "英雄";
		Strings.PAUSE_HINT = "提示";
		Strings.PAUSE_STATS = "统计";
		Strings.PAUSE_TUTORIAL_HINT = "按照屏幕上的提示学习基本操作。";
		Strings.PAUSE_YOUR_MISSION = "你的任务";
		// Each PM_ text begins with a space and a measure word, so the count goes in front: 7
		// minions gives "7 个小兵被击杀" and 2 towers gives "2 座塔被摧毁".
		Strings.PM_HEROES_KILLED = " 个英雄被击杀";
		Strings.PM_MINIONS_KILLED = " 个小兵被击杀";
		Strings.PM_TOWERS_DESTROYED = " 座塔被摧毁";
		Strings.TRIAL_HERO_NOT_OWNED = "购买此英雄以解锁皮肤。";
		// The trailing \n puts the hero names joined after this text on a line of their own.
		Strings.TRIAL_TRIAL_OVER_01 = "以下英雄的试用已结束：\n";
		Strings.TRIAL_TRIAL_OVER_02 = "购买它们以继续使用！";
		Strings.TUTO_INTERFACE_HEROES1 = "为你的队伍选择三名英雄。";
		Strings.TUTO_INTERFACE_HEROES2 = "点击这里查看英雄技能。";
		Strings.TUTO_INTERFACE_ITEM1 = "选择道具，在战斗中帮助你的英雄。";
		Strings.TUTO_INTERFACE_MAP1 = "选择你要玩的地图。";
		Strings.TUTO_INTERFACE_MAP2 = "完成附加任务以获得额外奖励。";
	}
}
