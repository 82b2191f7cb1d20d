using UnityEngine;

public class CheckDistancesScript : MonoBehaviour {
	
	
	 public Transform _o1;
	public Transform _o2;
	public Transform _o3;
	public Transform _center;
	
	// Use this for initialization
	void Start () {
		// d1 and d2 are local to Start and are not kept or used.
		float d1= Vector3.Distance(_o1.position,_center.position);
		float d2= Vector3.Distance(_o2.position,_center.position);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
