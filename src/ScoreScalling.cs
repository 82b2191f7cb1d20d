/*
 * Plays a scale pop on its object. BeginAnimation restores the scale captured on its first call
 * and restarts a 0-to-1 clock. Update advances that clock over _Duration seconds, or by fixed
 * per-frame steps when _FrameRateDependant is false. PerformAnimation applies _Curve's value at
 * that time.
 */
using UnityEngine;

public class ScoreScalling : MonoBehaviour
{
	
	private Vector3 _Startscale = new Vector3(0f, 0f, 0f);
	private Vector3 _Scale = new Vector3 (0f,0f,0f);
	private Vector3 _CurrentScale = new Vector3 (0f,0f,0f);
	
	private bool mAnimationActive;
	public AnimationCurve _Curve;
	
	public float _Duration = 1f;
	private float mfTime;
	private int	miTime;
	private float mfRate;

	private bool _NotFirstAnimation = false;// to set the start scale once
	
	public bool _FrameRateDependant;
	
	// Use this for initialization
	void Start ()
	{
		BeginAnimation();
	}



	public void BeginAnimation ()
	{
		if(!_NotFirstAnimation)
		{
			_NotFirstAnimation = true;
			_Startscale = gameObject.transform.localScale;
		}
		mfTime = 0;
		miTime = 0;

		// A _Duration of 0 gives an infinite rate, so the first Update with a nonzero step clamps
		// the clock to 1 and finishes.
		mfRate = 1f / _Duration;
		gameObject.transform.localScale = _Startscale;
		_Scale = gameObject.transform.localScale;
		_CurrentScale = _Scale;
		mAnimationActive = true;
	}



	public void PerformAnimation ()
	{
		
		float fCurveValue = _Curve.Evaluate(mfTime);
		
		// Curve values below 1 leave the scale as it is, so the object never shrinks below its
		// start size.
		if (fCurveValue >= 1)
		{

			_CurrentScale.x = _Scale.x * fCurveValue;
			_CurrentScale.y = _Scale.y * fCurveValue;
			gameObject.transform.localScale = _CurrentScale;
		
		}
	}



	void Update ()
	{
		if (mAnimationActive)
		{
			
			if(_FrameRateDependant)
			{
				mfTime += mfRate *Time.deltaTime;
			}
			else
			{
				// A fixed 0.02 per frame ignores real time. E.g. _Duration 0.5 gives a rate of 2,
				// so 0.04 per frame, and the pop finishes in 25 frames.
				mfTime += mfRate * 0.02f;
			}


			miTime = (int)mfTime;
			
			if (mfTime >= 1)
			{
				mfTime = 1;
				mAnimationActive = false;
			}
			
			
			
			PerformAnimation();
		}
	}
}
