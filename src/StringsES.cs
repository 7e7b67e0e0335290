/// <summary>
/// Loads the Spanish texts into Strings.
/// </summary>
public class StringsES
{
	/// <summary>
	/// Sets Spanish by overwriting each field Strings declares. After it runs, the English set by
	/// Strings' static constructor is gone for every key assigned here. Only a later call to
	/// StringsEN.LoadLanguage brings English back.
	/// </summary>
	public static void LoadLanguage()
	{
		// The \n\n separates the description from the closing line. Spanish exclamations carry
		// both ¡ and !, as here and in IAP_SUCCESS.
		Strings.ABOUT = "Guía a tus héroes por los carriles, destruye las torres enemigas y toma su fuente.\n\n¡Gracias por jugar!";
		// Spanish questions carry both the opening ¿ and the closing ?, as also in BACK_TO_MENU,
		// MENU_QUITCONFIRM and MENU_QUITPLAY.
		Strings.ADCOLONY_CONFIRMATION = "¿Ver un vídeo y ganar 2 cristales?";
		Strings.ADCOLONY_NOTREADY = "No hay vídeos disponibles. Inténtalo más tarde.";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "Fecha y hora";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "La fecha y hora automáticas están desactivadas. Actívalas en los ajustes.";
		Strings.ANDROID_DATE_TIME_WARN_YES = "Ajustes";
		Strings.ANDROID_DATE_TIME_WARN_NO = "Más tarde";
		Strings.BACK_TO_MENU = "¿Salir de la partida y volver al menú?";
		// The count follows the colon and space: 12 gives "Se reembolsaron objetos antiguos.
		// Cristales recibidos: 12".
		Strings.DEPRECIATE_WARNING = "Se reembolsaron objetos antiguos. Cristales recibidos: ";
		// "Nv. " is the short HUD form of MENU_LEVEL's "Nivel ". Level 6 reads "Nv. 6" or "Nivel
		// 6".
		Strings.HUD_LV = "Nv. ";
		Strings.IAP_ALREADY_OWNED = "Ya tienes este objeto.";
		Strings.IAP_RESTORE = "Restaurar compras";
		Strings.IAP_RESTORED = "Compras restauradas.";
		Strings.IAP_SUCCESS = "¡Compra completada!";
		Strings.IAP_WAITING = "Espera, por favor...";
		Strings.LOADING = "Cargando...";
		Strings.LOADING_MISSION_SOURCE = "Destruye la fuente enemiga";
		Strings.LOADING_MISSION_SURVIVAL = "Sobrevive hasta que acabe el tiempo";
		Strings.LOADING_MISSION_TIMEATTACK = "Destruye la fuente enemiga antes de que acabe el tiempo";
		// The word stays "Tutorial", the same as in English, as it also does in German and
		// Portuguese.
		Strings.LOADING_MISSION_TUTORIAL = "Tutorial";
		Strings.MAIL_NOT_REGISTERED = "No hay ninguna cuenta de correo configurada.";
		Strings.MENU_ABOUT = "Acerca de";
		Strings.MENU_ABOUT_THIS_GAME = "Acerca del juego";
		Strings.MENU_BACK = "Atrás";
		Strings.MENU_BUY = "Comprar";
		Strings.MENU_CAMPAIGN = "Campaña";
		Strings.MENU_DOWNLOAD_IT = "Descárgalo";
		Strings.MENU_GET_MORE = "Conseguir más";
		Strings.MENU_GET_MORE_PREMIUM = "Tienda";
		Strings.MENU_LANGUAGE = "Idioma";
		Strings.MENU_LEVEL = "Nivel ";
		Strings.MENU_MENU = "Menú principal";
		Strings.MENU_MORE_GAMES = "Más juegos";
		Strings.MENU_MULTIPLAYER = "Multijugador";
		Strings.MENU_MUSIC = "Música";
		Strings.MENU_NEXT_AUTO = "Siguiente";
		Strings.MENU_OPTIONS = "Opciones";
		Strings.MENU_PLAY_NOW = "Jugar ya";
		Strings.MENU_QUICKMATCH = "Partida rápida";
		Strings.MENU_QUIT = "Salir";
		Strings.MENU_QUITCONFIRM = "¿Seguro que quieres salir?";
		Strings.MENU_QUITPLAY = "¿Cerrar sesión en los servicios de juego?";
		Strings.MENU_RESUME = "Continuar";
		Strings.MENU_SELECTED = "Elegido";
		Strings.MENU_SELECT_ITEM_SHORT = "Elegir";
		Strings.MENU_SOUND = "Sonido";
		Strings.MENU_SUBMISSIONS = "Submisiones";
		Strings.MENU_UPGRADE = "Mejorar";
		Strings.MULTIPLAYER_NICKNAME = "Apodo";
		// The 10 is literal text in every loader. A different limit has to be written into each
		// language's message.
		Strings.MULTIPLAYER_NICKNAME_INVALID = "Apodo: 10 caracteres como máximo.";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "Siguiente";
		Strings.MULTIPLAYER_SELECT_SKIN = "Elegir";
		Strings.NOT_ENOUGH_CRYSTALS = "No tienes suficientes cristales.";
		Strings.NOT_ENOUGH_GOLD = "No tienes suficiente oro.";
		Strings.PAUSE_CHARACTERS = "Héroes";
		Strings.PAUSE_HINT = "Consejo";
		Strings.PAUSE_STATS = "Estadísticas";
		Strings.PAUSE_TUTORIAL_HINT = "Sigue los consejos en pantalla para aprender lo básico.";
		Strings.PAUSE_YOUR_MISSION = "Tu misión";
		// The leading space lets the count go first: 8 gives "8 súbditos eliminados", and 3 gives
		// "3 torres destruidas" for PM_TOWERS_DESTROYED.
		Strings.PM_HEROES_KILLED = " héroes eliminados";
		Strings.PM_MINIONS_KILLED = " súbditos eliminados";
		Strings.PM_TOWERS_DESTROYED = " torres destruidas";
		Strings.TRIAL_HERO_NOT_OWNED = "Compra este héroe para desbloquear sus aspectos.";
		// The trailing \n after the colon places the hero names that are joined on below this
		// line.
		Strings.TRIAL_TRIAL_OVER_01 = "La prueba ha terminado para:\n";
		Strings.TRIAL_TRIAL_OVER_02 = "¡Cómpralos para seguir jugando!";
		Strings.TUTO_INTERFACE_HEROES1 = "Elige tres héroes para tu equipo.";
		Strings.TUTO_INTERFACE_HEROES2 = "Toca aquí para ver las habilidades del héroe.";
		Strings.TUTO_INTERFACE_ITEM1 = "Elige objetos que ayuden a tus héroes en la batalla.";
		Strings.TUTO_INTERFACE_MAP1 = "Elige el mapa que quieres jugar.";
		Strings.TUTO_INTERFACE_MAP2 = "Completa las submisiones para ganar recompensas extra.";
	}
}
