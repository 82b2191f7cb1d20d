using UnityEngine;

/// <summary>
/// No behaviour; attaching it has no effect.
/// </summary>
public class RLoadingGame : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
