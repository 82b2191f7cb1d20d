/*
 * Moves a target and its collider together between two hard-coded points. ReSet chooses the
 * starting end, and Pause/Resume stop movement by disabling the component. Each leg ends when the
 * target alone is within 0.02 of its goal, and both objects are then snapped exactly onto that
 * point.
 */
using System;

using UnityEngine;
 
/// <summary>
/// Shuttles the target (local space) and its collider (world space) between two fixed points.
/// _towardSecondPoint false means heading to the first point, true means heading to the second.
/// </summary>
public class MomentScript : MonoBehaviour
{
	public Transform _target;
	public Transform _collider;
	public Transform [] _targetMomentPoint;
	public Transform [] _colliderMomentPoint;
	public float _targetSpeed;
	public float _colliderSpeed;
	bool _towardSecondPoint;
	public static MomentScript instance;
	public int _store;
	void Start ()
	{
		instance = this;
	}
	
	void  Update ()
	{
		if(!_towardSecondPoint )
		{
			// Target and collider move at separate speeds, so the collider may still be short of
			// its point when the target arrives. The snap below closes that gap.
			_target.transform.localPosition = Vector3.MoveTowards(_target.transform.localPosition ,new Vector3(-1.45f,1.86f ,2.6f) , _targetSpeed * Time.deltaTime);
            _collider.transform.position = Vector3.MoveTowards(_collider.transform.position, new Vector3(-5.14f, -2.48f, -0.397982f), _colliderSpeed * Time.deltaTime);
           
		}
		if(Vector3.Distance(_target.transform.localPosition , new Vector3(-1.45f,1.86f ,2.6f)) < 0.02f && !_towardSecondPoint)
		{
			// The flip happens before the next check, so the second leg starts moving in this same
			// frame.
			_towardSecondPoint = true;
            _target.transform.localPosition = new Vector3(-1.45f, 1.86f, 2.6f);
            _collider.transform.position = new Vector3(-5.14f, -2.48f, -0.397982f);
		}
		if(_towardSecondPoint)
		{
            _target.transform.localPosition = Vector3.MoveTowards(_target.transform.localPosition, new Vector3(1.36f, -1.71f, 2.6f), _targetSpeed * Time.deltaTime);
            _collider.transform.position = Vector3.MoveTowards(_collider.transform.position, new Vector3(1.878076f, 0.8257884f, -0.397982f), _colliderSpeed * Time.deltaTime);
		}
		if(Vector3.Distance(_target.transform.localPosition , new Vector3(1.36f,-1.71f ,2.6f)) < 0.02f && _towardSecondPoint)
		{
            _target.transform.localPosition = new Vector3(1.36f ,-1.71f,2.6f);
            _collider.transform.position = new Vector3(1.878076f, 0.8257884f, -0.397982f);
			_towardSecondPoint = false ;
		}
		
		
		
	}
	public void  ReSet ()
	{
		int startEnd;
		// While _hitTarget is set, the previous start is reused so the target restarts from the
		// same side. Random.Range(0,2) on ints yields 0 or 1.
		if(!GameManaging.instance._hitTarget)
		{
		   	startEnd = UnityEngine.Random.Range(0,2);
            _store = startEnd;
		}
		else
		{
			startEnd = _store;
		}
		// 0 places everything at the second point heading back to the first, and 1 does the
		// reverse.
		if(startEnd == 0)
		{
            _target.transform.localPosition = new Vector3(1.36f, -1.71f, 2.6f);
            _collider.transform.position = new Vector3(1.878076f, 0.8257884f, -0.397982f);
            _towardSecondPoint = false;
	
		}
		else
		{
            _target.transform.localPosition = new Vector3(-1.45f, 1.86f, 2.6f);
            _collider.transform.position = new Vector3(-5.14f, -2.48f, -0.397982f);
		    _towardSecondPoint = true ;
		}
		
	}
	
	
	public void Pause()
	{
		this.enabled = false;
	}
	public void Resume()
	{
		this.enabled = true;
	}
 
}
