/// <summary>
/// Loads the Korean texts into Strings.
/// </summary>
public class StringsKR
{
	/// <summary>
	/// Loads Korean by reassigning the same keys as every other loader. A key left out here would
	/// show the previously loaded language instead.
	/// </summary>
	public static void LoadLanguage()
	{
		Strings.ABOUT = "영웅들을 이끌고 라인을 따라 진격하여 적의 타워를 부수고 적의 근원을 차지하세요.\n\n플레이해 주셔서 감사합니다!";
		// The crystal count of 2 is fixed inside this text, as in every language. A different
		// reward means editing each loader.
		Strings.ADCOLONY_CONFIRMATION = "동영상을 보고 크리스탈 2개를 받으시겠습니까?";
		Strings.ADCOLONY_NOTREADY = "지금은 볼 수 있는 동영상이 없습니다. 나중에 다시 시도하세요.";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "날짜 및 시간";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "자동 날짜 및 시간이 꺼져 있습니다. 설정에서 켜 주세요.";
		Strings.ANDROID_DATE_TIME_WARN_YES = "설정";
		Strings.ANDROID_DATE_TIME_WARN_NO = "나중에";
		Strings.BACK_TO_MENU = "경기를 그만두고 메뉴로 돌아가시겠습니까?";
		// The count follows the colon and space: 10 gives "이전 아이템이 환불되었습니다. 받은 크리스탈: 10".
		Strings.DEPRECIATE_WARNING = "이전 아이템이 환불되었습니다. 받은 크리스탈: ";
		// The HUD uses Latin "Lv. " and the menu uses "레벨 ". Level 8 reads "Lv. 8" or "레벨 8".
		Strings.HUD_LV = "Lv. ";
		Strings.IAP_ALREADY_OWNED = "이미 보유한 아이템입니다.";
		Strings.IAP_RESTORE = "구매 복원";
		Strings.IAP_RESTORED = "구매가 복원되었습니다.";
		Strings.IAP_SUCCESS = "구매 완료!";
		Strings.IAP_WAITING = "잠시 기다려 주세요...";
		Strings.LOADING = "로딩 중...";
		Strings.LOADING_MISSION_SOURCE = "적의 근원을 파괴하세요";
		Strings.LOADING_MISSION_SURVIVAL = "시간이 끝날 때까지 살아남으세요";
		Strings.LOADING_MISSION_TIMEATTACK = "시간 안에 적의 근원을 파괴하세요";
		Strings.LOADING_MISSION_TUTORIAL = "튜토리얼";
		Strings.MAIL_NOT_REGISTERED = "이 기기에 설정된 이메일 계정이 없습니다.";
		Strings.MENU_ABOUT = "정보";
		Strings.MENU_ABOUT_THIS_GAME = "게임 정보";
		Strings.MENU_BACK = "뒤로";
		Strings.MENU_BUY = "구매";
		Strings.MENU_CAMPAIGN = "캠페인";
		Strings.MENU_DOWNLOAD_IT = "다운로드";
		Strings.MENU_GET_MORE = "더 얻기";
		Strings.MENU_GET_MORE_PREMIUM = "상점";
		Strings.MENU_LANGUAGE = "언어";
		Strings.MENU_LEVEL = "레벨 ";
		Strings.MENU_MENU = "메인 메뉴";
		Strings.MENU_MORE_GAMES = "다른 게임";
		Strings.MENU_MULTIPLAYER = "멀티플레이";
		Strings.MENU_MUSIC = "음악";
		Strings.MENU_NEXT_AUTO = "다음";
		Strings.MENU_OPTIONS = "옵션";
		Strings.MENU_PLAY_NOW = "플레이";
		Strings.MENU_QUICKMATCH = "빠른 대전";
		Strings.MENU_QUIT = "종료";
		Strings.MENU_QUITCONFIRM = "정말 종료하시겠습니까?";
		Strings.MENU_QUITPLAY = "게임 서비스에서 로그아웃하시겠습니까?";
		Strings.MENU_RESUME = "계속";
		Strings.MENU_SELECTED = "선택됨";
		Strings.MENU_SELECT_ITEM_SHORT = "선택";
		Strings.MENU_SOUND = "효과음";
		Strings.MENU_SUBMISSIONS = "보조 임무";
		Strings.MENU_UPGRADE = "강화";
		Strings.MULTIPLAYER_NICKNAME = "닉네임";
		// The 10-character limit is only text here and has to match the real limit in every
		// language.
		Strings.MULTIPLAYER_NICKNAME_INVALID = "닉네임은 최대 10자입니다.";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "다음";
		Strings.MULTIPLAYER_SELECT_SKIN = "선택";
		Strings.NOT_ENOUGH_CRYSTALS = "크리스탈이 부족합니다.";
		Strings.NOT_ENOUGH_GOLD = "골드가 부족합니다.";
		Strings.PAUSE_CHARACTERS = "영웅";
		Strings.PAUSE_HINT = "힌트";
		Strings.PAUSE_STATS = "통계";
		Strings.PAUSE_TUTORIAL_HINT = "화면의 안내를 따라 기본을 배우세요.";
		Strings.PAUSE_YOUR_MISSION = "임무";
		// The leading space lets the count go first: 5 gives "5 영웅 처치", and 3 towers gives "3 타워
		// 파괴".
		Strings.PM_HEROES_KILLED = " 영웅 처치";
		Strings.PM_MINIONS_KILLED = " 미니언 처치";
		Strings.PM_TOWERS_DESTROYED = " 타워 파괴";
		Strings.TRIAL_HERO_NOT_OWNED = "스킨을 잠금 해제하려면 이 영웅을 구매하세요.";
		// The colon and trailing \n put the list of heroes joined after this text on the next
		// line.
		Strings.TRIAL_TRIAL_OVER_01 = "다음 영웅의 체험이 끝났습니다:\n";
		Strings.TRIAL_TRIAL_OVER_02 = "구매하면 계속 플레이할 수 있습니다!";
		Strings.TUTO_INTERFACE_HEROES1 = "팀에 넣을 영웅 세 명을 고르세요.";
		Strings.TUTO_INTERFACE_HEROES2 = "여기를 눌러 영웅의 스킬을 확인하세요.";
		Strings.TUTO_INTERFACE_ITEM1 = "전투에서 영웅을 도울 아이템을 고르세요.";
		Strings.TUTO_INTERFACE_MAP1 = "플레이할 맵을 고르세요.";
		Strings.TUTO_INTERFACE_MAP2 = "보조 임무를 완료하고 추가 보상을 받으세요.";
	}
}
