using UnityEngine;

/// <summary>
/// Shows the scene's messages, confirmations and the waiting pop-up of a purchase. The confirm
/// button's UIButton invokes Confirm, the cancel button Dismiss.
/// </summary>
public class PopUpManager : MonoBehaviour
{
	public static PopUpManager instance;

	public PopUpFrame messageFrame;
	public PopUpFrame confirmationFrame;
	public PopUpFrame waitingFrame;
	public float popUpWidth = 300f;

	// True while a message or a confirmation is shown (the back key dismisses it).
	public bool onScreen;

	private ConfirmationAction pendingAction;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	// The message takes the place of a waiting pop-up (a restore that finds nothing ends with it).
	public void ShowMessage(string text)
	{
		this.waitingFrame.OnDismiss();
		this.messageFrame.CreatePopUp(string.Empty, text, this.popUpWidth);
		this.messageFrame.OnSelect();
		this.onScreen = true;
	}

	public void ShowConfirmation(ConfirmationAction action)
	{
		this.pendingAction = action;
		this.confirmationFrame.CreatePopUp(action.title, action.message, this.popUpWidth);
		this.confirmationFrame.OnSelect();
		this.onScreen = true;
	}

	public void WaitingPopUpIAP(string text)
	{
		this.waitingFrame.CreatePopUp(string.Empty, text, this.popUpWidth);
		this.waitingFrame.OnSelect();
	}

	public void DismissWaiting()
	{
		this.waitingFrame.OnDismiss();
	}

	/// <summary>
	/// Closes the message and the confirmation; a pending confirmation is dropped.
	/// </summary>
	public void Dismiss()
	{
		this.messageFrame.OnDismiss();
		this.confirmationFrame.OnDismiss();
		this.pendingAction = null;
		this.onScreen = false;
	}

	public void NotEnoughGoldPopUp()
	{
		this.ShowMessage(Strings.NOT_ENOUGH_GOLD);
	}

	public void NotEnoughCrystalsPopUp()
	{
		this.ShowMessage(Strings.NOT_ENOUGH_CRYSTALS);
	}

	// Closes first, so a pop-up the action opens stays on screen.
	private void Confirm()
	{
		ConfirmationAction action = this.pendingAction;
		this.Dismiss();
		if (action != null)
			action.Confirm();
	}
}
