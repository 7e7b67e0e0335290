/// <summary>
/// Loads the Portuguese texts into Strings.
/// </summary>
public class StringsPT
{
	/// <summary>
	/// Switches the texts to Portuguese by reassigning each Strings field in declaration order.
	/// Nothing else is touched, so calling StringsEN.LoadLanguage or another loader afterwards
	/// replaces these texts again.
	/// </summary>
	public static void LoadLanguage()
	{
		// The \n\n separates the description from the closing thanks.
		Strings.ABOUT = "Guie seus heróis pelas rotas, destrua as torres inimigas e tome a fonte deles.\n\nObrigado por jogar!";
		Strings.ADCOLONY_CONFIRMATION = "Assistir a um vídeo e ganhar 2 cristais?";
		Strings.ADCOLONY_NOTREADY = "Nenhum vídeo disponível agora. Tente mais tarde.";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "Data e hora";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "A data e hora automáticas estão desligadas. Ative-as nas configurações.";
		Strings.ANDROID_DATE_TIME_WARN_YES = "Configurações";
		Strings.ANDROID_DATE_TIME_WARN_NO = "Depois";
		Strings.BACK_TO_MENU = "Sair da partida e voltar ao menu?";
		// The count follows the colon and space: 12 gives "Itens antigos foram reembolsados.
		// Cristais recebidos: 12".
		Strings.DEPRECIATE_WARNING = "Itens antigos foram reembolsados. Cristais recebidos: ";
		// "Nv. " is the short HUD form and "Nível " the menu form. Level 3 reads "Nv. 3" or "Nível
		// 3".
		Strings.HUD_LV = "Nv. ";
		Strings.IAP_ALREADY_OWNED = "Você já possui este item.";
		Strings.IAP_RESTORE = "Restaurar compras";
		Strings.IAP_RESTORED = "Compras restauradas.";
		Strings.IAP_SUCCESS = "Compra concluída!";
		Strings.IAP_WAITING = "Aguarde...";
		Strings.LOADING = "Carregando...";
		Strings.LOADING_MISSION_SOURCE = "Destrua a fonte inimiga";
		Strings.LOADING_MISSION_SURVIVAL = "Sobreviva até o tempo acabar";
		Strings.LOADING_MISSION_TIMEATTACK = "Destrua a fonte inimiga antes do tempo acabar";
		Strings.LOADING_MISSION_TUTORIAL = "Tutorial";
		Strings.MAIL_NOT_REGISTERED = "Nenhuma conta de e-mail configurada neste aparelho.";
		Strings.MENU_ABOUT = "Sobre";
		Strings.MENU_ABOUT_THIS_GAME = "Sobre o jogo";
		Strings.MENU_BACK = "Voltar";
		Strings.MENU_BUY = "Comprar";
		Strings.MENU_CAMPAIGN = "Campanha";
		Strings.MENU_DOWNLOAD_IT = "Baixe já";
		Strings.MENU_GET_MORE = "Obter mais";
		Strings.MENU_GET_MORE_PREMIUM = "Loja";
		Strings.MENU_LANGUAGE = "Idioma";
		Strings.MENU_LEVEL = "Nível ";
		Strings.MENU_MENU = "Menu principal";
		Strings.MENU_MORE_GAMES = "Mais jogos";
		Strings.MENU_MULTIPLAYER = "Multijogador";
		Strings.MENU_MUSIC = "Música";
		// MENU_NEXT_AUTO and MULTIPLAYER_POST_MATCH_NEXT both read "Próximo". They stay separate
		// keys, so either can be reworded alone.
		Strings.MENU_NEXT_AUTO = "Próximo";
		Strings.MENU_OPTIONS = "Opções";
		Strings.MENU_PLAY_NOW = "Jogar agora";
		Strings.MENU_QUICKMATCH = "Partida rápida";
		Strings.MENU_QUIT = "Sair";
		Strings.MENU_QUITCONFIRM = "Deseja mesmo sair?";
		Strings.MENU_QUITPLAY = "Sair dos serviços de jogo?";
		Strings.MENU_RESUME = "Continuar";
		Strings.MENU_SELECTED = "Selecionado";
		Strings.MENU_SELECT_ITEM_SHORT = "Selecionar";
		Strings.MENU_SOUND = "Som";
		Strings.MENU_SUBMISSIONS = "Submissões";
		Strings.MENU_UPGRADE = "Melhorar";
		Strings.MULTIPLAYER_NICKNAME = "Apelido";
		// The 10 is part of the text and must be updated by hand in each loader if the nickname
		// limit changes.
		Strings.MULTIPLAYER_NICKNAME_INVALID = "Apelido: no máximo 10 caracteres.";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "Próximo";
		Strings.MULTIPLAYER_SELECT_SKIN = "Selecionar";
		Strings.NOT_ENOUGH_CRYSTALS = "Cristais insuficientes.";
		Strings.NOT_ENOUGH_GOLD = "Ouro insuficiente.";
		Strings.PAUSE_CHARACTERS = "Heróis";
		Strings.PAUSE_HINT = "Dica";
		Strings.PAUSE_STATS = "Estatísticas";
		Strings.PAUSE_TUTORIAL_HINT = "Siga as dicas na tela para aprender o básico.";
		Strings.PAUSE_YOUR_MISSION = "Sua missão";
		// With the leading space, a count in front reads naturally: 2 gives "2 heróis mortos", and
		// 6 minions gives "6 lacaios mortos".
		Strings.PM_HEROES_KILLED = " heróis mortos";
		Strings.PM_MINIONS_KILLED = " lacaios mortos";
		Strings.PM_TOWERS_DESTROYED = " torres destruídas";
		Strings.TRIAL_HERO_NOT_OWNED = "Compre este herói para liberar seus visuais.";
		// The trailing \n puts the names of the heroes appended after this text on a new line.
		Strings.TRIAL_TRIAL_OVER_01 = "O teste acabou para:\n";
		Strings.TRIAL_TRIAL_OVER_02 = "Compre-os para continuar jogando!";
		Strings.TUTO_INTERFACE_HEROES1 = "Escolha três heróis para sua equipe.";
		Strings.TUTO_INTERFACE_HEROES2 = "Toque aqui para ver as habilidades do herói.";
		Strings.TUTO_INTERFACE_ITEM1 = "Escolha itens para ajudar seus heróis na batalha.";
		Strings.TUTO_INTERFACE_MAP1 = "Escolha o mapa que quer jogar.";
		Strings.TUTO_INTERFACE_MAP2 = "Complete as submissões para ganhar recompensas extras.";
	}
}
