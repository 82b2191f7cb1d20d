using System.Collections;
using UnityEngine;

/// <summary>
/// Entry animation of a screen item: after _InitialStartDelay seconds it moves the item to _EndPos
/// and scales it (x, y) from _StartScale to _EndScale, then tells the screen it is done. The
/// fields are read when the animation begins, so Start or Awake code of the screen may set them.
/// A zero _StartScale, _EndScale or _EndPos means "keep what the item has then", so an item whose
/// fields were never set stays as it is.
/// </summary>
public class MenuItemEntryAnim : MonoBehaviour {

	public float _InitialStartDelay;
	public Vector2 _StartScale;
	public Vector2 _EndScale;
	public Vector3 _EndPos;

	// Run by the screen (on the screen's object), so a hidden item cannot stall its screen.
	internal IEnumerator Play(GUIItemsManager manager, int run)
	{
		if(_InitialStartDelay > 0f)
			yield return new WaitForSeconds(_InitialStartDelay);
		if(this != null)
		{
			IEnumerator tween = manager.Tween(transform, _StartScale, _EndScale, _EndPos, run);
			while(tween.MoveNext())
				yield return tween.Current;
		}
		manager.AnimationDone(run);
	}
}
