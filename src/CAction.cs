using System.Collections;
using UnityEngine;

/// <summary>
/// Base of the small action library (ButtonAnimation): runAction() starts the action as a
/// coroutine on its holder object; actionState tells whether it runs or has completed. Destroying
/// the holder object stops it.
/// </summary>
public class CAction : MonoBehaviour {

	ActionState mState = ActionState.ActionNotRunning;
	// Counts the runs, so running again stops the run before.
	int mRun;

	public ActionState actionState
	{
		get { return mState; }
	}

	public bool isDone
	{
		get { return mState == ActionState.ActionComplete; }
	}

	public void runAction()
	{
		mRun++;
		mState = ActionState.ActionRun;
		StartCoroutine(Run(mRun));
	}

	IEnumerator Run(int run)
	{
		IEnumerator steps = Steps();
		while(run == mRun && steps.MoveNext())
		{
			yield return steps.Current;
		}
		if(run == mRun)
			mState = ActionState.ActionComplete;
	}

	/// <summary>
	/// What the action does, frame by frame; the base does nothing.
	/// </summary>
	protected virtual IEnumerator Steps()
	{
		yield break;
	}
}
