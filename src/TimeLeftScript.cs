using UnityEngine;
 
/// <summary>
/// Holds an unused field. Start and Update do nothing.
/// </summary>
public class TimeLeftScript : MonoBehaviour
{
	GameObject challengeTimeText ;
	

	// Use this for initialization
	void Start ()
	{
		
		
			
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
