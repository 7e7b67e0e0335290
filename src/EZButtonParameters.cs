/*
 * Sends a message named methodToInvoke to a target, carrying one value picked by parameterType.
 * The target is Target if set, otherwise the object found by gameObjectName, which is then kept in
 * Target for later calls.
 */
using UnityEngine;

[AddComponentMenu("EZ GUI/Melrolia/Button Parameters")]
public class EZButtonParameters : MonoBehaviour
{
	public enum ParameterType {_None = 0, _string = 1, _int = 2, _float = 3, _gameObject = 4, _object = 5};
	
	public string gameObjectName;
	public string methodToInvoke;
	
	public string paramString;
	public int paramInt;
	public float paramFloat;
	public GameObject paramGameObject;
	public Object paramObject;
	
	public ParameterType parameterType;
	public GameObject Target;
	
	private void SendParameters()
	{
		object parameter = null;
		// _None matches no case, so parameter stays null.
		switch(parameterType)
		{
			case ParameterType._int:
				parameter = paramInt;
			break;
			
			case ParameterType._float:
				parameter = paramFloat;
			break;
			
			case ParameterType._string:
				parameter = paramString;
			break;
			
			case ParameterType._gameObject:
				parameter = paramGameObject;
			break;
			
			case ParameterType._object:
				parameter = paramObject;
			break;
		}
		
		if(Target == null)
			Target = GameObject.Find(gameObjectName);
		
		if(Target != null)
		{
			// Without a value the message is sent with no argument, and DontRequireReceiver keeps
			// a target lacking the method from raising an error.
			if(parameter != null)
				Target.SendMessage(methodToInvoke, parameter, SendMessageOptions.DontRequireReceiver);
			else
				Target.SendMessage(methodToInvoke, SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			Debug.LogWarning("SendParameters called with no target to receive the message.");
		}
	}
}
