// Stand-in for the device plugin that tells whether the device's automatic date and time is off and shows the warning dialog.
using UnityEngine;

public class DateTimeBinding
{
	public static readonly DateTimeBinding instance = new DateTimeBinding();

	// Host: true when the device's automatic date and time is off.
	public bool showMessage;
	private string title = "";
	private string message = "";
	private string yes = "";
	private string no = "";

	public void SetMessage(string title, string message, string yes, string no)
	{
		this.title = title;
		this.message = message;
		this.yes = yes;
		this.no = no;
	}

	public void ShowMessage()
	{
		Debug.Log("Dialog: " + this.title + " | " + this.message + " [" + this.yes + "] [" + this.no + "]");
	}
}
