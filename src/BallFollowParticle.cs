/*
 * Each frame that target is set, moves this object to target's position minus refDir.
 */
using UnityEngine;

public class BallFollowParticle : MonoBehaviour {
	
	private GameObject target;
	public Vector3 localPos;
	private Vector3 refDir;
	
	
	void Start () {
		

	}
	
	void Update () {
		
		if(target!=null)		this.transform.position =target.transform.position-refDir;
	}
}
