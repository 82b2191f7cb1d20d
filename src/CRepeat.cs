using System.Collections;
using UnityEngine;

/// <summary>
/// Runs its action the given number of times, one run after the other; -1 repeats it with no end.
/// </summary>
public class CRepeat : CAction {

	CAction mAction;
	int mTimes;

	public void actionWithAction(CAction action, int times)
	{
		mAction = action;
		mTimes = times;
	}

	protected override IEnumerator Steps()
	{
		for(int i = 0; mTimes < 0 || i < mTimes; i++)
		{
			if(mAction == null)
				yield break;
			mAction.runAction();
			// At least one frame a run, so an action that completes at once cannot loop forever
			// inside one frame.
			do
			{
				yield return null;
			}
			while(mAction != null && !mAction.isDone);
		}
	}
}
