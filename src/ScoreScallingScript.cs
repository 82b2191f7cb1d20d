/*
 * Plays a scale pulse shaped by _Curve over _Duration seconds, once in Start and again on each
 * BeginAnimation call from LevelManaging's popups.
 */
using UnityEngine;

public class ScoreScallingScript : MonoBehaviour
{
	public float _Duration = 1.0f;
	public bool _FrameRateDependant;
	public AnimationCurve _Curve;

	private Vector3 _Startscale = new Vector3(0, 0, 0);
	private Vector3 _Scale = new Vector3(0, 0, 0);
	private Vector3 _CurrentScale = new Vector3(0, 0, 0);

	private bool mAnimationActive;
	private float mfTime;
	private int miTime;
	private float mfRate;

	private bool _NotFirstAnimation;

	// Use this for initialization
	void Start ()
	{
		BeginAnimation();
		
	}
	
	public void BeginAnimation()
	{

		// Only the first call records the resting scale, so each pulse restarts from it rather
		// than from a size reached mid-pulse.
		if(!_NotFirstAnimation)
		{
			_NotFirstAnimation = true;
			_Startscale = base.gameObject.transform.localScale;
		}
		
		mfTime = 0;
		miTime = 0;
		
		mfRate = 1.0f / _Duration;
		base.gameObject.transform.localScale = _Startscale;
		
		_Scale = base.gameObject.transform.localScale;
		_CurrentScale = _Scale;
		
		mAnimationActive = true;
	}
	
	public void PerformAnimation()
	{
		float fCurveValue = _Curve.Evaluate(mfTime);
		
		// Curve values below 1 leave the scale as it is; only x and y scale, z keeps its start
		// value.
		if(fCurveValue >= 1.0f)
		{
				_CurrentScale.x = _Scale.x * fCurveValue;
				_CurrentScale.y = _Scale.y * fCurveValue;
				base.gameObject.transform.localScale = _CurrentScale;
		}
	}

	
	// Update is called once per frame
	void Update ()
	{
		if (mAnimationActive)
		{
			// Without frame-rate dependence each frame adds 0.02 seconds, so a 1-second pulse
			// takes 50 frames at any frame rate.
			if (_FrameRateDependant)
				mfTime += mfRate * Time.deltaTime;
			else				
				mfTime += mfRate * (0.02f);  // fixed updates occur every 0.02 seconds, so just go into the _Curve that many increments
			
			miTime = (int) mfTime;
			
			if(mfTime >= 1.0f)
			{
				mfTime = 1f;
				mAnimationActive = false;
			}
			
			PerformAnimation();
		}
	}
}
