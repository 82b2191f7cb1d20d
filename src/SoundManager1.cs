/*
 * Lazily creates a GameObject holding SoundManagerImplementation1 on first access to Instance; the
 * component's destroy callback clears the cached reference, so a later access builds a fresh one.
 */
using UnityEngine;


public class SoundManager1 {
	private static SoundManagerImplementation1 mInstance = null; 
	public static SoundManagerImplementation1 Instance
	{
		//This part is same as Singleton class.
		get{
			if(null == mInstance)
			{
				GameObject go = new GameObject();
				go.name = "SoundManagerImplementation";
				
				mInstance = go.AddComponent<SoundManagerImplementation1>();
				mInstance._DestroyCallBack = OnDestroyCallBack;
			}
			return mInstance;
		}
	}
	
	
	private static void OnDestroyCallBack()
	{
		mInstance = null;
	}
}
