using UnityEngine;

/// <summary>
/// Starts the match scene: plays the match music and shows the opening message for messageTime
/// seconds. postMatch reports the results.
/// </summary>
public class SceneInitializer : MonoBehaviour
{
	public static SceneInitializer instance;

	public PostMatch postMatch = new PostMatch();
	public Transform message;
	public float messageTime = 4;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		AudioManager.instance.PlayMusic();

		HideMessage(false);
	}

	void OnDestroy()
	{
		instance = null;
	}

	/// <summary>
	/// Moves the message out of view, at once or after messageTime.
	/// </summary>
	public void HideMessage(bool immediate)
	{
		if (immediate)
			DismissMessage();
		else
			Invoke("DismissMessage", this.messageTime);
	}

	void DismissMessage()
	{
		this.message.localPosition = new Vector3(this.message.localPosition.x, this.message.localPosition.y, -2000);
	}
}
