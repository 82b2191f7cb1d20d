/*
 * Screen manager holding GUIText entries; Start only runs the base Init.
 */
using UnityEngine;

public class TableHandler : GUIItemsManager 
{
	public GUIText[] _text;

	void Start ()
	{
		Init();
	}
	
	void Update () 
	{
	
	}
}
