using System.Collections;
using UnityEngine;

/// <summary>
/// Base of every screen: gathers the screen's items, plays their entry animations (Enter), then
/// reacts to input (Settled) until its ScreenManager makes it leave (Exiting, then ExitComplete).
/// The states are driven by coroutines, because a subclass's own Update hides any Update of this
/// class.
/// </summary>
public class GUIItemsManager : MonoBehaviour {

	/// <summary>
	/// Seconds each item's entry or exit tween takes.
	/// </summary>
	const float ItemAnimationTime = 0.3f;

	public ScreenManager _screenManager;
	protected eGUI_ITEMS_MANAGER_STATE meState;

	// Counts the animation runs (an entry, then the exit); a tween or wait of an older run stops as
	// soon as the count no longer matches.
	int mRun;
	int mPendingAnims;
	bool mLeaving;

	public void Init()
	{
		GUIItem[] items = GetComponentsInChildren<GUIItem>(true);
		for(int i = 0; i < items.Length; i++)
		{
			items[i].SetOwner(this);
		}
		// A screen told to leave before its Start keeps leaving.
		if(mLeaving)
			return;
		MenuItemEntryAnim[] anims = GetComponentsInChildren<MenuItemEntryAnim>();
		meState = eGUI_ITEMS_MANAGER_STATE.Enter;
		mRun++;
		StartCoroutine(EnterScreen(anims, mRun));
	}

	IEnumerator EnterScreen(MenuItemEntryAnim[] anims, int run)
	{
		// Completes one frame later at the earliest, never inside Init: what a screen does right
		// after Init() (Loading's banner request) comes before OnEntryAnimationCompleted. The wait
		// also lets the other Starts of this frame set the animations' fields first
		// (HitPOintScript sets _EndPos in its Start). The end of this frame, then the next frame.
		yield return new WaitForEndOfFrame();
		yield return null;
		if(run != mRun)
			yield break;
		mPendingAnims = 0;
		for(int i = 0; i < anims.Length; i++)
		{
			if(anims[i] != null)
			{
				mPendingAnims++;
				StartCoroutine(anims[i].Play(this, run));
			}
		}
		while(mPendingAnims > 0)
		{
			yield return null;
			if(run != mRun)
				yield break;
		}
		if(meState != eGUI_ITEMS_MANAGER_STATE.Enter)
			yield break;
		// Settled comes before the hook, which may close or leave the screen at once.
		meState = eGUI_ITEMS_MANAGER_STATE.Settled;
		OnEntryAnimationCompleted();
	}

	/// <summary>
	/// Started by the ScreenManager (LoadScreen or closeScreenManager); only the first call counts.
	/// </summary>
	internal void BeginExit()
	{
		if(mLeaving)
			return;
		mLeaving = true;
		mRun++;
		meState = eGUI_ITEMS_MANAGER_STATE.Exiting;
		if(!gameObject.activeInHierarchy)
		{
			// An inactive screen runs no coroutine, so it has nothing to animate.
			FinishExit();
			return;
		}
		StartCoroutine(ExitScreen(GetComponentsInChildren<MenuItemExitAnim>(), mRun));
	}

	IEnumerator ExitScreen(MenuItemExitAnim[] anims, int run)
	{
		mPendingAnims = 0;
		for(int i = 0; i < anims.Length; i++)
		{
			if(anims[i] != null)
			{
				mPendingAnims++;
				StartCoroutine(anims[i].Play(this, run));
			}
		}
		// At least one frame, so the last LoadScreen call of this frame is the one that is made.
		do
		{
			yield return null;
		}
		while(mPendingAnims > 0);
		FinishExit();
	}

	void FinishExit()
	{
		try
		{
			OnExitAnimationCompleted();
		}
		finally
		{
			meState = eGUI_ITEMS_MANAGER_STATE.ExitComplete;
		}
	}

	internal bool IsExitComplete
	{
		get { return meState == eGUI_ITEMS_MANAGER_STATE.ExitComplete; }
	}

	internal void AnimationDone(int run)
	{
		if(run == mRun)
			mPendingAnims--;
	}

	/// <summary>
	/// Moves target to endPos and scales it (x, y) from startScale to endScale over
	/// ItemAnimationTime. A zero value means "keep what the item has when the tween begins".
	/// </summary>
	internal IEnumerator Tween(Transform target, Vector2 startScale, Vector2 endScale, Vector3 endPos, int run)
	{
		Vector3 fromPos = target.position;
		Vector3 toPos = endPos == Vector3.zero ? fromPos : endPos;
		Vector3 scale = target.localScale;
		Vector3 fromScale = startScale == Vector2.zero ? scale : new Vector3(startScale.x, startScale.y, scale.z);
		Vector3 toScale = endScale == Vector2.zero ? scale : new Vector3(endScale.x, endScale.y, scale.z);
		bool moves = toPos != fromPos;
		bool scales = fromScale != scale || toScale != scale;
		float begin = Time.time;
		while(true)
		{
			if(run != mRun || target == null)
				yield break;
			float progress = (Time.time - begin) / ItemAnimationTime;
			if(progress > 1f)
				progress = 1f;
			if(moves)
				target.position = Vector3.Lerp(fromPos, toPos, progress);
			if(scales)
				target.localScale = Vector3.Lerp(fromScale, toScale, progress);
			if(progress >= 1f)
				yield break;
			yield return null;
		}
	}

	/// <summary>
	/// Raises OnBackButton for the back key (Escape), only while Settled.
	/// </summary>
	public void checkUserButtonInput()
	{
		if(meState == eGUI_ITEMS_MANAGER_STATE.Settled && Input.GetKeyDown(KeyCode.Escape))
		{
			OnBackButton();
		}
	}

	// Runs only for screens without an Update of their own; the others call checkUserButtonInput.
	void Update()
	{
		checkUserButtonInput();
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}

	public virtual void OnEntryAnimationCompleted()
	{
	}

	public virtual void OnExitAnimationCompleted()
	{
	}

	public virtual void OnBackButton()
	{
	}
}
