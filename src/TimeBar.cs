using UnityEngine;

public class TimeBar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		// Sets the cutoff to 0.5 on every frame, so values set on the material elsewhere are
		// overwritten.
		renderer.material.SetFloat("_Cutoff",0.5f);
	}
}
