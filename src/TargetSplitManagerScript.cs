/*
 * Takes a hit target out of play. Split disables the attached TargetMomentScript and the
 * first-grandchild colliders. Once 0.5 seconds have passed, Update hides the glow object picked by
 * GlowEffect and spins the object each frame. When GameManaging.instance._destroyTarget is raised,
 * Update clears that flag and destroys the object.
 */
using UnityEngine;

public class TargetSplitManagerScript : MonoBehaviour 
{
	
	public SplitObjectScript[] _split;
	bool mMoveStart;
	float mtime;
	float mLastTickTime;
	
	public  TargetMomentScript _targetMoment;
	public Transform _centerPoint;
	public Transform _centerPointPos;
	float mSplitStartTime;
    public Transform[] _targetObject;
    int mGlowIndex;
	int mSpinStep=7;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(mMoveStart && Time.time - mSplitStartTime > 0.5f)
		{
			_targetObject[mGlowIndex].active = false;
			// Spins around the local up axis by mSpinStep degrees each frame, which ties the speed to
			// the frame rate.
			transform.Rotate(Vector3.up*mSpinStep);
			if( Time.time - mLastTickTime > 0.1f )
			{
				mLastTickTime = mLastTickTime - 1f;
				mLastTickTime = Time.time;
			}
			
			if(GameManaging.instance._destroyTarget)
			{
				GameManaging.instance._destroyTarget = false;
				Destroy(this.gameObject);
			}
		}
		
	}
	
	public void Split()
	{
        
		mSplitStartTime = Time.time;
		mtime = Time.time;
		mLastTickTime = Time.time;
		mMoveStart = true;
		if(_targetMoment != null) 
		{
			_targetMoment.enabled = false;
		}
       
		for (int i = 0, imax = transform.childCount; i < imax; i++) 
		{
			// Each child with a collider must have at least one child of its own, since
			// GetChild(0) is called on it.
			if((transform.GetChild(i).collider!= null)&&(transform.GetChild(i).collider.transform.GetChild(0).collider!=null))
			{
                transform.GetChild(i).collider.transform.GetChild(0).collider.enabled = false;
			}
		}
        
	}
	
	
    public void GlowEffect(int i)
    {
        mGlowIndex = i;
        // The glow object is shown immediately, and Update hides it again 0.5 seconds after Split.
        _targetObject[mGlowIndex].active = true;
    }
}
