/*
 * Finds the music and sound-effect players by object name in Awake and forwards pause, resume,
 * stop, slow-down and game pause/resume calls to whichever players were found. OnDestroy notifies
 * its owner through the callback.
 */
using UnityEngine;

public class SoundManagerImplementation : MonoBehaviour {
	
	
	public delegate void DestroyCallBack();
	public DestroyCallBack _DestroyCallBack;
	
	[HideInInspector]
	public SoundPlayer mSoundFXPlayer ;
	[HideInInspector]
	public MusicPlayer mBGMusicPlayer ;
	
	public bool _PlaySFX = false ;
	
	
	// Use this for initialization
	void Awake () {
		
		
		// Looks up the objects once by name; if either object or its component is missing, its
		// field stays null and every forwarding method skips that player.
		GameObject mMusicBox = GameObject.Find( "MusicBox" );
		if( mMusicBox != null ) {
			mBGMusicPlayer  = mMusicBox.GetComponent<MusicPlayer>();
		}
		
		GameObject mSoundFXBox = GameObject.Find( "SoundFXBox" );
		if( mSoundFXBox != null ) {
			mSoundFXPlayer = mSoundFXBox.GetComponent<SoundPlayer>();
		}
		
	}
	
	public void PlaySFX( string pString ) {
	}
	
	public void PlayBGMusic( string pString ) {
		if( mBGMusicPlayer != null ) {
			mBGMusicPlayer.PlaySound( pString );
		}
	}
	
	public void OnPause() {
		
		if( mSoundFXPlayer != null ) {
			mSoundFXPlayer.Pause();
		}
		
		if( mBGMusicPlayer != null ) {
			mBGMusicPlayer.Pause();
		}
		
	}
	
	public void OnResume() {
		
		if( mSoundFXPlayer != null ) {
			mSoundFXPlayer.Resume();
		}
		
		if( mBGMusicPlayer != null ) {
			mBGMusicPlayer.Resume();
		}
	}
	
	public void OnSlowDown( bool pState ) {
		if( mBGMusicPlayer != null ) {
			mBGMusicPlayer.OnSlowDown( pState );
		}
		if( mSoundFXPlayer != null ) {
			mSoundFXPlayer.OnSlowDown( pState );
		}
	} 
	
	public void OnStop() {
		
		if( mSoundFXPlayer != null ) {
			mSoundFXPlayer.Stop();
		}
		
		if( mBGMusicPlayer != null ) {
			mBGMusicPlayer.Stop();
		}
	}
	
	public void GamePaused() {
		if( mBGMusicPlayer != null ) {
			mBGMusicPlayer.GamePaused();
		}
		if( mSoundFXPlayer != null ) {
			mSoundFXPlayer.GamePaused();
		}
	}
	
	public void GameResumed() {
		if( mBGMusicPlayer != null ) {
			mBGMusicPlayer.GameResumed();
		}
		if( mSoundFXPlayer != null ) {
			mSoundFXPlayer.GameResumed();
		}
	}
	
	/// <summary>
	/// Lets SoundManager drop its cached reference to this destroyed component.
	/// </summary>
	void OnDestroy() {
		if(_DestroyCallBack != null ) {
			_DestroyCallBack();
		}
		
	}
}
