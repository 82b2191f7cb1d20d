/*
 * Blinks the MeshRenderer: each time more than _ResetTime seconds have passed, it toggles enabled
 * and restarts the timer.
 */
using UnityEngine;


public class LenseflareScripting : MonoBehaviour
{
	float littime;	
	public float _ResetTime;
	
	
	void Start()
	{
	}
	
	
	void Update()
	{
		littime += Time.deltaTime;	
		
		if(littime > _ResetTime)
		{
			if(gameObject.GetComponent<MeshRenderer>().enabled)
			{
				gameObject.GetComponent<MeshRenderer>().enabled = false;
				littime = 0;
			}
			else
			{
				gameObject.GetComponent<MeshRenderer>().enabled = true;
				littime = 0;
			}
		}
	}
}
