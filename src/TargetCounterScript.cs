using UnityEngine;

public class TargetCounterScript : MonoBehaviour {
	
	public int _numberofTarget;
	// Use this for initialization
	void Start () 
	{
		// Tells the game manager how many targets this pattern contains when the pattern starts.
		GameManaging.instance._currentTargetValue=_numberofTarget;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Destroy()
	{
		
		// Unsubscribes before destroying itself so the event does not call into a destroyed
		// object.
		GameEventManaging._destroy-=Destroy;
		Destroy(this.gameObject);
	}
}
