/*
 * Scales the GUIText font size by screen width / 480, rounding up: a width of 720 turns 15 into
 * 23.
 */
using UnityEngine;

public class TextSizeManager : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
		if(guiText != null)
		{
	        float widthRatio = Screen.width / 480f;
	        guiText.fontSize = Mathf.CeilToInt (guiText.fontSize * widthRatio);		
		}
	}
}
