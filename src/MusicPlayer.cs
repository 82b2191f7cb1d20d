/*
 * Plays background music on the attached AudioSource. Volume and mute are kept in PlayerPrefs, and
 * clips are found by name with a fallback that loads them from Resources. Slow-down halves the
 * pitch, pausing resets it to 1, and resuming restores the remembered slow-down pitch.
 */
using UnityEngine;

public class MusicPlayer : MonoBehaviour {
	
	//Default Clips
	[HideInInspector]
	public bool _Mute = false ;
	public AudioClip[] _BGMusicArray = new AudioClip[0] ;
	[HideInInspector]
	public string[] _ClipNames = new string[0];
	
	//Volume
	[HideInInspector]
	public float _Volume = 1.0f ;
	
	
	private string _StorageName = "BGVolume";
	private string _MuteName = "BGVolumeMute";
	private bool mbSlowDown = false;
	
	//Get the Storage 
	void Start () {
	
		_Volume = 1.0f;
		// Reads the saved value if one exists; otherwise it saves the default, so the key exists
		// after the first Start.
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
		
		// Rebuilds the name list from the clip array so index i in both arrays refers to the same
		// clip; PlaySound relies on that.
		_ClipNames = new string[_BGMusicArray.Length] ;
		for(int i=0 ;i<_BGMusicArray.Length ;i++) {
			_ClipNames[i] = _BGMusicArray[i].name;
		}
		
	}
	
	public float Volume {
		
		get { return _Volume; }
		set {
			_Volume = value;
			audio.volume = _Volume;
			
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
	
	//Play Music
	public void PlaySound(string fileName) 
	{
		bool bFound = false;
		int iFoundClipIndex = 0;
		
		// The scan does not stop at a match, so with duplicate names the last match wins.
		for( int i=0 ;i< _ClipNames.Length ;i++) {
			if( _ClipNames[i] == fileName ) {
				bFound = true;
				iFoundClipIndex = i;
			}
		}
		
		if(bFound) {
			audio.clip = _BGMusicArray[iFoundClipIndex];
			audio.Play();
		}else {
			AddNewClipAndPlayIfPossible(fileName,true);
		}
	
	}
	
	/// <summary>
	/// Grows both parallel arrays by one, storing the requested resource path as the name so the
	/// next lookup finds it without reloading. It stops the current track before playing the new
	/// one. A failed or non-audio load plays nothing, and any exception is swallowed.
	/// </summary>
	private void AddNewClipAndPlayIfPossible( string pClipName,bool pPlay) {
		
		try { 
			AudioClip lAClip = null ;
			lAClip =  Resources.Load(pClipName) as AudioClip ;
			if( lAClip != null ) 
			{
				//Grow the music array and the name array by one
				AudioClip[] lOldClips = _BGMusicArray;
				_BGMusicArray = new AudioClip[lOldClips.Length+1];
				
				for( int i=0 ;i < lOldClips.Length ;i++) {
					_BGMusicArray[i] = lOldClips[i];
				}
				
				_BGMusicArray[ lOldClips.Length ] = lAClip;
				
				string[] lOldNames = _ClipNames;
				_ClipNames = new string[ lOldNames.Length+1 ] ;
				for( int j=0 ;j< lOldNames.Length ; j++) {
					_ClipNames[j] = lOldNames[j];
				}
				
				_ClipNames[ lOldClips.Length ] = pClipName;
				
				Stop();
				audio.clip = _BGMusicArray[ lOldClips.Length ];
				audio.Play();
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
	
	/// <summary>
	/// Restores the pitch from the slow-down state that OnSlowDown recorded; GamePaused has reset
	/// it to 1.
	/// </summary>
	public void GameResumed() {
		
		if( mbSlowDown ) {
			audio.pitch = 0.5f;
		}else {
			audio.pitch = 1.0f;
		}
		
	}
}
