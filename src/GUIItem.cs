using UnityEngine;

/// <summary>
/// A tappable screen item (its GUITexture or GUIText): mouse button 0 pressed over it and released
/// over it calls the owning screen's OnSelectedEvent(this). The owner is the screen whose Init
/// gathered the item, else the nearest GUIItemsManager up the parents.
/// </summary>
public class GUIItem : MonoBehaviour {

	GUIItemsManager mOwner;
	bool mPressed;

	internal void SetOwner(GUIItemsManager owner)
	{
		mOwner = owner;
	}

	void Update()
	{
		GUIElement element = HitArea();
		if(element == null || !AcceptsTaps())
		{
			CancelPress();
			return;
		}
		Vector3 mouse = Input.mousePosition;
		if(Input.GetMouseButtonDown(0) && element.HitTest(mouse))
		{
			mPressed = true;
			ShowPressed(true);
		}
		if(!mPressed)
			return;
		if(Input.GetMouseButtonUp(0))
		{
			mPressed = false;
			ShowPressed(false);
			if(element.HitTest(mouse))
			{
				GUIItemsManager owner = Owner();
				if(owner != null)
					owner.OnSelectedEvent(this);
			}
		}
		else if(!Input.GetMouseButton(0))
		{
			// Released while this item got no Update.
			CancelPress();
		}
	}

	void OnDisable()
	{
		CancelPress();
	}

	void CancelPress()
	{
		if(mPressed)
		{
			mPressed = false;
			ShowPressed(false);
		}
	}

	GUIElement HitArea()
	{
		if(guiTexture != null)
			return guiTexture;
		if(guiText != null)
			return guiText;
		return null;
	}

	GUIItemsManager Owner()
	{
		if(mOwner != null)
			return mOwner;
		Transform t = transform;
		while(t != null)
		{
			GUIItemsManager manager = t.GetComponent<GUIItemsManager>();
			if(manager != null)
				return manager;
			t = t.parent;
		}
		return null;
	}

	protected virtual bool AcceptsTaps()
	{
		return true;
	}

	protected virtual void ShowPressed(bool pressed)
	{
	}
}
