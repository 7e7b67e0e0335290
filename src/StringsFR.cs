/// <summary>
/// Loads the French texts into Strings.
/// </summary>
public class StringsFR
{
	/// <summary>
	/// Overwrites each Strings field with French text. Because the method only assigns, it can be
	/// called any number of times and in any order with the other loaders; the last call decides
	/// every key.
	/// </summary>
	public static void LoadLanguage()
	{
		// French texts put a space before ! and ?, as here and in ADCOLONY_CONFIRMATION,
		// BACK_TO_MENU and IAP_SUCCESS.
		Strings.ABOUT = "Menez vos héros le long des voies, détruisez les tours ennemies et prenez leur source.\n\nMerci d'avoir joué !";
		Strings.ADCOLONY_CONFIRMATION = "Regarder une vidéo pour gagner 2 cristaux ?";
		Strings.ADCOLONY_NOTREADY = "Aucune vidéo disponible. Réessayez plus tard.";
		Strings.ANDROID_DATE_TIME_WARN_TITLE = "Date et heure";
		Strings.ANDROID_DATE_TIME_WARN_MESSAGE = "La date et l'heure automatiques sont désactivées. Activez-les dans les réglages.";
		Strings.ANDROID_DATE_TIME_WARN_YES = "Réglages";
		Strings.ANDROID_DATE_TIME_WARN_NO = "Plus tard";
		Strings.BACK_TO_MENU = "Quitter la partie et revenir au menu ?";
		// There is a space on both sides of the colon, so a count of 9 gives "Les anciens objets
		// ont été remboursés. Cristaux reçus : 9".
		Strings.DEPRECIATE_WARNING = "Les anciens objets ont été remboursés. Cristaux reçus : ";
		// "Niv. " is the HUD form and "Niveau " the menu form. Level 2 reads "Niv. 2" or "Niveau
		// 2".
		Strings.HUD_LV = "Niv. ";
		Strings.IAP_ALREADY_OWNED = "Vous possédez déjà cet objet.";
		Strings.IAP_RESTORE = "Restaurer les achats";
		Strings.IAP_RESTORED = "Achats restaurés.";
		Strings.IAP_SUCCESS = "Achat réussi !";
		Strings.IAP_WAITING = "Veuillez patienter...";
		Strings.LOADING = "Chargement...";
		Strings.LOADING_MISSION_SOURCE = "Détruisez la source ennemie";
		Strings.LOADING_MISSION_SURVIVAL = "Survivez jusqu'à la fin du temps";
		Strings.LOADING_MISSION_TIMEATTACK = "Détruisez la source ennemie avant la fin du temps";
		Strings.LOADING_MISSION_TUTORIAL = "Tutoriel";
		Strings.MAIL_NOT_REGISTERED = "Aucun compte e-mail n'est configuré sur cet appareil.";
		Strings.MENU_ABOUT = "À propos";
		Strings.MENU_ABOUT_THIS_GAME = "À propos du jeu";
		Strings.MENU_BACK = "Retour";
		Strings.MENU_BUY = "Acheter";
		Strings.MENU_CAMPAIGN = "Campagne";
		Strings.MENU_DOWNLOAD_IT = "Téléchargez-le";
		Strings.MENU_GET_MORE = "En obtenir plus";
		Strings.MENU_GET_MORE_PREMIUM = "Boutique";
		Strings.MENU_LANGUAGE = "Langue";
		Strings.MENU_LEVEL = "Niveau ";
		Strings.MENU_MENU = "Menu principal";
		Strings.MENU_MORE_GAMES = "Plus de jeux";
		Strings.MENU_MULTIPLAYER = "Multijoueur";
		Strings.MENU_MUSIC = "Musique";
		Strings.MENU_NEXT_AUTO = "Suivant";
		Strings.MENU_OPTIONS = "Options";
		Strings.MENU_PLAY_NOW = "Jouer";
		Strings.MENU_QUICKMATCH = "Partie rapide";
		Strings.MENU_QUIT = "Quitter";
		Strings.MENU_QUITCONFIRM = "Voulez-vous vraiment quitter ?";
		Strings.MENU_QUITPLAY = "Se déconnecter des services de jeu ?";
		Strings.MENU_RESUME = "Reprendre";
		Strings.MENU_SELECTED = "Choisi";
		Strings.MENU_SELECT_ITEM_SHORT = "Choisir";
		Strings.MENU_SOUND = "Son";
		// The same wording appears again in TUTO_INTERFACE_MAP2. Renaming it here may call for the
		// same change there.
		Strings.MENU_SUBMISSIONS = "Missions secondaires";
		Strings.MENU_UPGRADE = "Améliorer";
		Strings.MULTIPLAYER_NICKNAME = "Pseudo";
		// The limit of 10 is typed into this message, not filled in by the code, so it must be
		// kept equal to the real limit in every language.
		Strings.MULTIPLAYER_NICKNAME_INVALID = "Pseudo : 10 caractères maximum.";
		Strings.MULTIPLAYER_POST_MATCH_NEXT = "Suivant";
		Strings.MULTIPLAYER_SELECT_SKIN = "Choisir";
		Strings.NOT_ENOUGH_CRYSTALS = "Pas assez de cristaux.";
		Strings.NOT_ENOUGH_GOLD = "Pas assez d'or.";
		Strings.PAUSE_CHARACTERS = "Héros";
		Strings.PAUSE_HINT = "Astuce";
		Strings.PAUSE_STATS = "Statistiques";
		Strings.PAUSE_TUTORIAL_HINT = "Suivez les conseils à l'écran pour apprendre les bases.";
		Strings.PAUSE_YOUR_MISSION = "Votre mission";
		// The count goes in front of the leading space: 6 gives "6 héros tués", and 11 minions
		// gives "11 sbires tués".
		Strings.PM_HEROES_KILLED = " héros tués";
		Strings.PM_MINIONS_KILLED = " sbires tués";
		Strings.PM_TOWERS_DESTROYED = " tours détruites";
		Strings.TRIAL_HERO_NOT_OWNED = "Achetez ce héros pour débloquer ses apparences.";
		// The \n after "pour :" starts the appended hero list on its own line.
		Strings.TRIAL_TRIAL_OVER_01 = "L'essai est terminé pour :\n";
		Strings.TRIAL_TRIAL_OVER_02 = "Achetez-les pour continuer à jouer !";
		Strings.TUTO_INTERFACE_HEROES1 = "Choisissez trois héros pour votre équipe.";
		Strings.TUTO_INTERFACE_HEROES2 = "Touchez ici pour voir les compétences du héros.";
		Strings.TUTO_INTERFACE_ITEM1 = "Choisissez des objets pour aider vos héros au combat.";
		Strings.TUTO_INTERFACE_MAP1 = "Choisissez la carte à jouer.";
		Strings.TUTO_INTERFACE_MAP2 = "Accomplissez les missions secondaires pour gagner des bonus.";
	}
}
