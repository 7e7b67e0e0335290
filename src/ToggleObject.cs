/*
 * Finds a scene object by name and flips its active state on each Toggle call, looking it up again
 * while it is still missing.
 */
using UnityEngine;

public class ToggleObject : MonoBehaviour {
	
	public string gameObjectName;
	public GameObject gObject;
	
	void Start () {
		gObject = GameObject.Find(gameObjectName);
	}
	
	void Toggle () {
		if(gObject == null){
			gObject = GameObject.Find(gameObjectName);
		}
		if(gObject != null){
			gObject.SetActive(!gObject.activeInHierarchy);
		}
	}
}
