/*
 * Destroys its GameObject `time` seconds after Start using a coroutine. Awake stores the newest
 * instance in a static field. When isAlpha is set, Update fades the material's alpha.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AutoDestructGoal : MonoBehaviour
{
	public float time;
	public static AutoDestructGoal instance=null;
	void Awake()
	{
		instance=this;

		}
	
	// Use this for initialization
	
	
	void Start()
	{
		StartCoroutine(AutoDestroy());
	}
	public bool isAlpha;
	
	// Update is called once per frame
	void Update()
	{
		if(isAlpha)
		{
			Color color=renderer.material.color;
			// Alpha runs from 0 to 1, so subtracting 1 each frame takes a fully opaque color to 0
			// on the first frame.
			color.a--;
			renderer.material.color=color;
		}
	}
	
	IEnumerator AutoDestroy ()
	{
		yield return  new WaitForSeconds(time);
		Destroy(gameObject);
	}

	public void SetColor(float r,float g,float b,float a)
	{
		Color MyColor = renderer.material.GetColor("_TintColor");
		MyColor=new Color (r,g,b,a);
		renderer.material.SetColor("_TintColor",MyColor);
	}
}
