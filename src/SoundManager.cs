/*
 * Creates a SoundManagerImplementation on a new GameObject the first time it is asked for. Its
 * destroy callback clears the cached reference, so the next access creates a fresh one.
 */
using UnityEngine;

public class SoundManager  {
	
	private static SoundManagerImplementation mInstance = null;
	
	public static SoundManagerImplementation Instance {
		
		get { 
			
			if (mInstance == null)
			{
				GameObject mSoundManagerObject = new GameObject();
				mSoundManagerObject.name = "SoundManagerImplementation";
				mInstance = mSoundManagerObject.AddComponent<SoundManagerImplementation>();
				mInstance._DestroyCallBack = new SoundManagerImplementation.DestroyCallBack(OnDestroyCallBack);
			}
			return mInstance;
		}
	}
	
	private static void OnDestroyCallBack() {
		
		mInstance = null;
	}
}
