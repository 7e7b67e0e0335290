// Stand-in for the device and game-service plugins (PlayGameServices, Etcetera, FacebookPlugin, TwitterPlugin): a plain sign-in service and device that log what they are asked.
using UnityEngine;

namespace Prime31
{
	public static class PlayGameServices
	{
		private static bool signedIn;

		public static bool isSignedIn()
		{
			return signedIn;
		}

		// No account is remembered on this device, so a silent attempt stays signed out.
		public static void attemptSilentAuthentication()
		{
			Debug.Log("PlayGameServices.attemptSilentAuthentication");
		}

		public static void authenticate()
		{
			signedIn = true;
			Debug.Log("PlayGameServices.authenticate");
		}

		public static void signOut()
		{
			signedIn = false;
			Debug.Log("PlayGameServices.signOut");
		}

		public static void showLeaderboards()
		{
			Debug.Log("PlayGameServices.showLeaderboards");
		}

		public static void showAchievements()
		{
			Debug.Log("PlayGameServices.showAchievements");
		}

		public static void incrementEvent(string eventId, int steps)
		{
			Debug.Log("PlayGameServices.incrementEvent " + eventId + " " + steps);
		}
	}

	public class Etcetera : MonoBehaviour
	{
		// Host: whether the device has a mail account.
		public static bool CanSendMail = true;

		// Opens the mail composer; false when mail can't be sent.
		public bool EmailComposer()
		{
			Debug.Log("Etcetera.EmailComposer: " + (CanSendMail ? "opened" : "no mail account"));
			return CanSendMail;
		}

		public void RegisterForNotifications()
		{
			Debug.Log("Etcetera.RegisterForNotifications");
		}

		public void UnregisterForNotifications()
		{
			Debug.Log("Etcetera.UnregisterForNotifications");
		}
	}

	public class FacebookPlugin : MonoBehaviour
	{
	}

	public class TwitterPlugin : MonoBehaviour
	{
	}
}
