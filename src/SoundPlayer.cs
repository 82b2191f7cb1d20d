/*
 * Plays sound effects on the attached AudioSource with PlayOneShot, so effects overlap instead of
 * replacing one another. Volume and mute are kept in PlayerPrefs under their own keys, separate
 * from the music's. Clips are looked up by name, and clips not in the array are loaded from
 * Resources and appended. Pitch follows the same slow-down and game pause/resume pattern as the
 * music player.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour {
	
	//Default Clips
	[HideInInspector]
	public bool _Mute = false ;
	public AudioClip[] _ArrayClips = new AudioClip[0] ;
	[HideInInspector]
	public string[] _ClipNames = new string[0];
	
	//Volume
	[HideInInspector]
	public float _Volume = 1.0f ;
	
	
	private string _StorageName = "SFXVolume";
	private string _MuteName = "SFXVolumeMute";
	private bool mbSlowDown = false;
	
	//Storage Volume
	//Get the Storage 
	void Start () {
	
		_Volume = 1.0f;
		// Reads the saved volume if present; otherwise it writes the default 1, so later reads
		// find the key.
		if( _StorageName != string.Empty ) {
			if (PlayerPrefs.HasKey(_StorageName)) {
				_Volume= PlayerPrefs.GetFloat(_StorageName);
			}else {
				PlayerPrefs.SetFloat(_StorageName, _Volume);
			}
			
		}
		
		_Mute = false;
		if( _MuteName != string.Empty ) {
			if (PlayerPrefs.HasKey(_MuteName)) {
				//Result is 0 or 1
				_Mute = PlayerPrefs.GetInt(_MuteName) == 1 ? true : false;
			}else {
				PlayerPrefs.SetInt(_MuteName,_Mute ? 1 : 0);
			}
		}
	
		audio.volume = _Volume;
		if( _Mute ) {
			audio.volume = 0 ;
		}
		
		// Builds the name list in parallel with _ArrayClips, so index i in both refers to the same
		// clip.
		_ClipNames = new string[_ArrayClips.Length] ;
		for(int i=0 ;i<_ArrayClips.Length ;i++) {
			_ClipNames[i] = _ArrayClips[i].name;
		}
		
	}
	
	//For More Volume
	public float Volume {
		
		get { return _Volume; }
		set {
			_Volume = value;
			audio.volume = value;
			
			// Mute wins: the value is stored and saved, but the source stays at 0 until
			// SetMute(false) applies it.
			if( _Mute ) {
				audio.volume = 0;
			}
			
			PlayerPrefs.SetFloat(_StorageName, _Volume);
		}
		
	}
	
	public void SetMute( bool pStatus ) {
		
		_Mute = pStatus;
		PlayerPrefs.SetInt(_MuteName,_Mute ? 1 : 0);
		if( _Mute ) {
			audio.volume = 0 ;
		}else {
			audio.volume = _Volume ;
		}
		
	}
	
	//Play Sound
	public void PlaySound(string fileName) 
	{
		bool bLoad = false;
		int iLoadedClipIndex = 0;
		
		// Keeps scanning after a match, so the last duplicate name is used.
		for( int i=0 ;i< _ClipNames.Length ;i++) {
			if( _ClipNames[i] == fileName ) {
				bLoad = true;
				iLoadedClipIndex = i;
			}
		}
		
		//Play
		if(bLoad) {
			// PlayOneShot plays the clip without changing the source's assigned clip, so effects
			// already playing keep going.
			audio.PlayOneShot( _ArrayClips[iLoadedClipIndex]  );
		}else {
			AddNewClipAndPlayIfPossible(fileName,true);
		}
	
	}
	
	/// <summary>
	/// Appends the loaded clip and its resource path to both arrays so later calls find it
	/// directly, then plays it once. Loads that return nothing or a non-audio asset leave the
	/// arrays unchanged, and exceptions are swallowed.
	/// </summary>
	private void AddNewClipAndPlayIfPossible( string pClipName,bool pPlay) {
		
		try { 
			AudioClip lAClip = null ;
			lAClip =  Resources.Load(pClipName) as AudioClip ;
			if( lAClip != null ) 
			{
				//We adding the new Newly added to the array of _ArrayClips and _ClipNames
				AudioClip[] lTempAudioClips = _ArrayClips;
				
				
				_ArrayClips = new AudioClip[lTempAudioClips.Length+1];
				
				for( int i=0 ;i < lTempAudioClips.Length ;i++) {
					_ArrayClips[i] = lTempAudioClips[i];
				}
				
				//New One Being Added
				_ArrayClips[ lTempAudioClips.Length ] = lAClip;
				
				
				//Add the Clip Names as well
				
				string[] lStrTempClipNames = _ClipNames;
				_ClipNames = new string[ lStrTempClipNames.Length+1 ] ;
				for( int j=0 ;j< lStrTempClipNames.Length ; j++) {
					_ClipNames[j] = lStrTempClipNames[j];
				}
				
				_ClipNames[ lTempAudioClips.Length ] = pClipName;
					
				audio.PlayOneShot( _ArrayClips[ lTempAudioClips.Length ]  );
				
			}
		}catch { 
		}
		
	}
	
	public void Pause() {
		audio.Pause () ;
	}
	
	public void Resume() { 
		audio.Play();
	}
	
	public void Stop() {
		audio.Stop();
	}
	
	
	public void OnSlowDown( bool pState) {
		if( pState ) {
			audio.pitch = 0.5f;
		}else {
			audio.pitch = 1.0f;
		}
		mbSlowDown = pState;
	}
	
	public void GamePaused() {
		audio.pitch = 1.0f;
	}
	
	public void GameResumed() {
		
		if( mbSlowDown ) {
			audio.pitch = 0.5f;
		}else {
			audio.pitch = 1.0f;
		}
		
	}
}
