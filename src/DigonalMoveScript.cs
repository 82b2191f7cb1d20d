/*
 * Each frame, slides _target's local position toward _finalPos's local position at a steady _speed
 * units per second.
 */
using UnityEngine;

public class DigonalMoveScript : MonoBehaviour {
	
public Transform _intialPos;
public Transform _finalPos;

public Transform _target;
private Vector3 _current;
public Transform mCurrent;


public float _speed;

public Transform[] _momentPoint;
int i=0;
bool l;
public bool _stop;
public Transform _target1;
float i1;
float y1;
float mtime;
float colliderCurrent;


public Transform _colliderEnd;
public Transform _colliderIntial;
	// Use this for initialization
	void Start () {
		
		
		mtime=Time.time;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	
		// MoveTowards never overshoots, so _target stops exactly at _finalPos, and scaling by
		// deltaTime keeps the speed the same at any frame rate.
		_target.transform.localPosition=Vector3.MoveTowards(_target.transform.localPosition,_finalPos.transform.localPosition,_speed*Time.deltaTime);
}
	}
