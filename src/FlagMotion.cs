/*
 * Moves the object in local space around an ellipse with half-widths _ElipseA in x and _ElipseB in
 * z. It rises to _ArcH twice per lap, and its angle advances _Speed radians per second.
 */
using UnityEngine;

public class FlagMotion : MonoBehaviour {
	
	int tapCount;
	public static FlagMotion instance;
	public bool rotation = true;
	Vector3 endPosition;

	float mfTeta= 0;
	public float _ElipseA = 1.5f;
	public float _ElipseB = 3;
	public float _ArcH = 1;
	public float _Speed = 5.2f;
	
	Vector3 Offset = new Vector3(0,0,0);

	// Use this for initialization
	void Start () 
	{
		instance = this;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		if(rotation)
		{
			Vector3 Pos = transform.localPosition;
	  
    		mfTeta = mfTeta+ Time.deltaTime* _Speed;
		
			// Wraps the angle into one turn: at 7.0, turns is 1 and the angle becomes about 0.72.
			int turns = (int)(mfTeta/(2*Mathf.PI));
    		if(mfTeta>2*Mathf.PI)
    		mfTeta= mfTeta - turns*2*Mathf.PI;
    
    		Pos.x = _ElipseA* Mathf.Sin(mfTeta);
    		Pos.z = _ElipseB* Mathf.Cos(mfTeta);
    		Pos.y =Mathf.Abs(_ArcH* Mathf.Cos(mfTeta));
    
    		transform.localPosition = Pos;
		}
	}
}
