using UnityEngine;

/// <summary>
/// A GUITexture button: shows _texSelectedState while pressed and _texNormalState otherwise (the
/// fields are read at that moment, since screens swap them at run time; a null one leaves the
/// texture as it is). While disabled, taps are ignored.
/// </summary>
public class GUIItemButton : GUIItem {

	public Texture2D _texNormalState;
	public Texture2D _texSelectedState;
	bool mDisabled;

	public void setDisabled(bool disabled)
	{
		mDisabled = disabled;
	}

	protected override bool AcceptsTaps()
	{
		return !mDisabled;
	}

	protected override void ShowPressed(bool pressed)
	{
		Texture2D texture = pressed ? _texSelectedState : _texNormalState;
		if(texture != null && guiTexture != null)
			guiTexture.texture = texture;
	}
}
