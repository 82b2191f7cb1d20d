/*
 * Plays sound effects by clip name as one-shots on the object's AudioSource, keeping volume and
 * mute in PlayerPrefs under "SFXVolume" and "SFXVolumeMute". Start reads those settings, or writes
 * the defaults when absent, and fills _ClipNames from _ArrayClips. Names not yet known are loaded
 * from Resources and appended so later calls find them. Slowdown sets the pitch to 0.5; GamePaused
 * sets it to 1, and GameResumed restores it from mbSlowDown.
 */
using UnityEngine;


public class SoundPlayer1 : MonoBehaviour {
	
	public AudioClip[] _ArrayClips 	= new AudioClip[0];
	[HideInInspector]
	public string[] _ClipNames 	= new string[0];
	[HideInInspector]
	public float _Volume		= 1f;
	[HideInInspector]
	public bool _Mute;
	
	private string _StorageName = "SFXVolume";
	private string _MuteName	= "SFXVolumeMute";
	
	private bool mbSlowDown;
	
	
	void Start()
	{
		_Volume = 1f;
		if(_StorageName != string.Empty)
		{
			if(PlayerPrefs.HasKey(_StorageName))
			{
				_Volume = PlayerPrefs.GetFloat(_StorageName);
			}
			else
			{
				PlayerPrefs.SetFloat(_StorageName, _Volume);
			}
		}
		
		_Mute = false;
		if(_MuteName != string.Empty)
		{
			if(PlayerPrefs.HasKey(_MuteName))
			{
				// Mute is stored as an int, 1 for muted and 0 otherwise; any other stored value
				// reads as not muted.
				_Mute = PlayerPrefs.GetInt(_MuteName) == 1?true:false;
			}
			else
			{
				PlayerPrefs.SetInt(_MuteName, _Mute == true?1:0);
			}
		}
		
		audio.volume = _Volume;
		if(_Mute)
		{
			audio.volume = 0f;
		}
		
		_ClipNames = new string[_ArrayClips.Length];
		for(int i = 0; i < _ArrayClips.Length; i++)
		{
			_ClipNames[i] = _ArrayClips[i].name;
		}
	}
	
	
	public float Volume
	{
		get
		{
			return _Volume;
		}
		set
		{
			_Volume = value;
			audio.volume = _Volume;
			// _Volume keeps the chosen level even while muted, so SetMute(false) restores it.
			if(_Mute)
			{
				audio.volume = 0f;
			}
			PlayerPrefs.SetFloat(_StorageName, _Volume);
		}
	}
	
	
	public void SetMute(bool pStatus)
	{
		_Mute = pStatus;
		PlayerPrefs.SetInt(_MuteName, _Mute == true?1:0);
		if(_Mute)
		{
			audio.volume = 0f;
		}
		else
		{
			audio.volume = _Volume;
		}
	}
	
	public void PlaySound(string fileName)
	{
		
		bool found = false;
		int index = 0;
		
		// The last matching index wins if a name appears twice.
		for(int i = 0; i < _ClipNames.Length; i++)
		{
			if(_ClipNames[i] == fileName)
			{
				found = true;
				index = i;
			}
		}
		
		if(found)
		{
			// PlayOneShot plays over whatever is already sounding without replacing audio.clip, so
			// several effects can overlap.
			audio.PlayOneShot(_ArrayClips[index]);
		}
		else
		{
			AddNewClipAndPlayIfPossible(fileName, true);
		}
	}
	
	
	/// <summary>
	/// A name with no AudioClip in Resources loads null and plays nothing; any exception raised
	/// here is caught and dropped.
	/// </summary>
	private void AddNewClipAndPlayIfPossible(string pClipName, bool pPlay)
	{
		try
		{
			//Get audio clip from resources
			AudioClip audioClip = null;
			audioClip = Resources.Load(pClipName) as AudioClip;
			if(audioClip != null)
			{
				AudioClip[] oldAudiClips = _ArrayClips;
				_ArrayClips = new AudioClip[oldAudiClips.Length + 1];
				
				for(int i = 0 ; i < oldAudiClips.Length; i++)
				{
					_ArrayClips[i] = oldAudiClips[i];
				}
				
				_ArrayClips[oldAudiClips.Length] = audioClip;
				
				string[] oldClipNames = _ClipNames;
				_ClipNames = new string[oldClipNames.Length + 1];
				
				for(int i = 0 ; i < oldClipNames.Length; i++)
				{
					_ClipNames[i] = oldClipNames[i];
				}
				
				// Storing the requested name lets the next call with the same string find the clip
				// without loading it again.
				_ClipNames[oldClipNames.Length] = pClipName;
				
				audio.PlayOneShot(_ArrayClips[oldAudiClips.Length]);
			}
		}
		catch
		{
		}
	}
	
	public void Pause()
	{
		audio.Pause();
	}
	
	
	public void Resume()
	{
		audio.Play();
	}
	
	
	public void Stop()
	{
		audio.Stop();
	}
	
	
	public void OnSlowDown(bool pState)
	{
		if(pState)
		{
			audio.pitch = 0.5f;
		}
		else
		{
			audio.pitch = 1f;
		}
		mbSlowDown = pState;
	}
	
	
	public void GamePaused()
	{
		audio.pitch = 1f;
	}
	
	public void GameResumed()
	{
		if(mbSlowDown)
		{
			audio.pitch = 0.5f;
		}
		else
		{
			audio.pitch = 1f;
		}
	}
}
