/*
 * Forwards sound commands to a MusicPlayer1 on the object named "MusicBox" and a SoundPlayer1 on
 * "SoundFXBox", both looked up once in Awake. Each call skips whichever player was not found, so a
 * scene lacking either box stays silent for that kind of sound.
 */
using UnityEngine;

public class SoundManagerImplementation1 : MonoBehaviour {
	
	[HideInInspector]
	public SoundPlayer1 mSoundFXPlayer;
	[HideInInspector]
	public MusicPlayer1 mBGMusicPlayer;
	
	public DestroyCallBack _DestroyCallBack;
	
	public bool _PlaySFX;
	
	
	/// <summary>
	/// Awake runs during AddComponent, so these lookups happen while SoundManager1.Instance is
	/// first being built.
	/// </summary>
	void Awake()
	{
		GameObject musicBox = GameObject.Find("MusicBox");
		if(musicBox != null)
		{
			mBGMusicPlayer = musicBox.GetComponent<MusicPlayer1>();
		}
		
		GameObject soundFxBox = GameObject.Find("SoundFXBox");
		if(soundFxBox != null)
		{
			mSoundFXPlayer = soundFxBox.GetComponent<SoundPlayer1>();
		}
	}
	
	public void PlaySFX(string pString)
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so effects play unless "Audio" has been
		// set to a nonzero value.
		if(PlayerPrefs.GetInt("Audio") == 0 && mSoundFXPlayer != null)
		{
			mSoundFXPlayer.PlaySound(pString);
		}
	}
	
	
	public void PlayBGMusic(string pString)
	{
		if(mBGMusicPlayer != null)
		{
			mBGMusicPlayer.PlaySound(pString);
		}
	}
	
	
	public void OnPause()
	{
		if(mSoundFXPlayer != null)
		{
			mSoundFXPlayer.Pause();
		}
		if(mBGMusicPlayer != null)
		{
			mBGMusicPlayer.Pause();
		}
	}
	
	
	public void OnResume()
	{
		if(mSoundFXPlayer != null)
		{
			mSoundFXPlayer.Resume();
		}
		if(mBGMusicPlayer != null)
		{
			mBGMusicPlayer.Resume();
		}
	}
	
	
	public void OnSlowDown(bool pState)
	{
		if(mBGMusicPlayer != null)
		{
			mBGMusicPlayer.OnSlowDown(pState);
		}
		if(mSoundFXPlayer != null)
		{
			mSoundFXPlayer.OnSlowDown(pState);
		}
	}
	
	
	public void OnStop()
	{
		if(mSoundFXPlayer != null)
		{
			mSoundFXPlayer.Stop();
		}
		if(mBGMusicPlayer != null)
		{
			mBGMusicPlayer.Stop();
		}
	}
	
	
	public void GamePaused()
	{
		if(mBGMusicPlayer != null)
		{
			mBGMusicPlayer.GamePaused();
		}
		if(mSoundFXPlayer != null)
		{
			mSoundFXPlayer.GamePaused();
		}
	}
	
	
	public void GameResumed()
	{
		if(mBGMusicPlayer != null)
		{
			mBGMusicPlayer.GameResumed();
		}
		if(mSoundFXPlayer != null)
		{
			mSoundFXPlayer.GameResumed();
		}
	}
	  
	void OnDestroy()
	{
		// Lets SoundManager1 drop its cached instance when this object is destroyed.
		if(_DestroyCallBack != null)
		{
			_DestroyCallBack();
		}
	}
	
	public delegate void DestroyCallBack();
}
