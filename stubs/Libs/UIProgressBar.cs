// Stand-in for the EZ GUI progress bar (UIProgressBar): keeps its fill value.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	public float Value { get; set; }
}
