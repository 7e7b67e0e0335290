// Stand-in for the iTween tweening library: audio fades and moves that step every frame on a component added to the target, then send the "oncomplete" message.
using System.Collections;
using UnityEngine;

/// <summary>
/// The eased value is a straight linear blend of elapsed over time; iTween itself eases with a
/// non-linear curve by default unless an easetype is passed.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	private AudioSource source;
	private float fromVolume;
	private float toVolume;
	private bool moving;
	private Vector3 fromPosition;
	private Vector3 toPosition;
	private float time;
	private float elapsed;
	private Hashtable args;

	// Pairs of key and value.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		// An odd last argument is dropped here without notice, whereas iTween's own Hash logs an
		// error and returns null for an odd count.
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void AudioTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.source = (AudioSource)args["audiosource"];
		tween.fromVolume = tween.source.volume;
		tween.toVolume = System.Convert.ToSingle(args["volume"]);
		tween.time = System.Convert.ToSingle(args["time"]);
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = new Hashtable();
		tween.moving = true;
		tween.fromPosition = target.transform.position;
		tween.toPosition = position;
		tween.time = time;
	}

	private void Update()
	{
		this.elapsed += Time.deltaTime;
		float t = this.time <= 0f || this.elapsed >= this.time ? 1f : this.elapsed / this.time;
		if (this.moving)
		{
			this.transform.position = this.fromPosition + (this.toPosition - this.fromPosition) * t;
		}
		else
		{
			this.source.volume = Mathf.Lerp(this.fromVolume, this.toVolume, t);
		}
		if (t < 1f)
		{
			return;
		}
		Destroy(this);
		if (this.args.Contains("oncomplete"))
		{
			this.gameObject.SendMessage((string)this.args["oncomplete"], this.args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
		}
	}
}
