using UnityEngine;

public class TargetParentHandlerScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Adds, never resets: each direct child adds one to the shared counter; grandchildren are
		// not counted.
		foreach(Transform child in transform)
		{
			
			GameManaging.instance._numberOfChild++;
			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
