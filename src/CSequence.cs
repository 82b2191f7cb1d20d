using System.Collections;
using UnityEngine;

/// <summary>
/// Runs its actions one after another, each once the one before has completed.
/// </summary>
public class CSequence : CAction {

	CAction[] mActions;

	public void actionWithActions(CAction[] actions)
	{
		mActions = actions;
	}

	protected override IEnumerator Steps()
	{
		if(mActions == null)
			yield break;
		for(int i = 0; i < mActions.Length; i++)
		{
			CAction action = mActions[i];
			if(action == null)
				continue;
			action.runAction();
			while(action != null && !action.isDone)
				yield return null;
		}
	}
}
