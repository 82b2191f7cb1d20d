/*
 * Ping-pongs the object along local x between _endPos and _intialPos at speed i.
 */
using UnityEngine;
using System;

public class ChangePostionScript : MonoBehaviour
{
	[Serializable]
	public enum EMovementType
	{
		Horizontal,
		Vertical
	};
	public EMovementType _currentMoventType;
	public float _endPos;
	public float _intialPos;
	public float i ;
	public Transform _setIntialPos;
	public Transform _end;
	public int t1=-1;
	
	
	// Use this for initialization
	void Start ()
	{
		switch(_currentMoventType)
		{
			case EMovementType.Horizontal:
					break;
			
			case EMovementType.Vertical:
					break;
			
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// t1 is the direction sign, and -1 moves toward _endPos. Crossing either bound flips it,
		// so the object overshoots by at most one frame's step.
		transform.localPosition += Vector3.right *i*t1*Time.deltaTime;
		if(transform.localPosition.x < _endPos)
		{
			t1 = 1;
		}
		if(transform.localPosition.x > _intialPos)
		{
			t1 = -1;
		}
	
	}
	public void MomentStart()
	{
		
	}
}
