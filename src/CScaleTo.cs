using System.Collections;
using UnityEngine;

/// <summary>
/// Scales the target's localScale (x, y; z kept) from its scale when the action starts to the
/// given scale over the duration.
/// </summary>
public class CScaleTo : CAction {

	GameObject mTarget;
	Vector2 mScale;
	float mDuration;

	public void actionWith(GameObject target, Vector2 scale, float duration)
	{
		mTarget = target;
		mScale = scale;
		mDuration = duration;
	}

	protected override IEnumerator Steps()
	{
		if(mTarget == null)
			yield break;
		Vector3 from = mTarget.transform.localScale;
		Vector3 to = new Vector3(mScale.x, mScale.y, from.z);
		float begin = Time.time;
		while(mTarget != null)
		{
			float progress = mDuration > 0f ? (Time.time - begin) / mDuration : 1f;
			if(progress > 1f)
				progress = 1f;
			mTarget.transform.localScale = Vector3.Lerp(from, to, progress);
			if(progress >= 1f)
				yield break;
			yield return null;
		}
	}
}
