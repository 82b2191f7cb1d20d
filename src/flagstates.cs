/*
 * Sets the _WaveSpeed shader value on four flag materials from _waveSpeed. Pause sets each to
 * zero, and Resume restores the configured speeds. Both arrays need at least four entries.
 */
using UnityEngine;

public class FlagStates : MonoBehaviour {

	public Material [] _flagmat;
	public float [] _waveSpeed;

	void Start () {
		_flagmat[0].SetFloat("_WaveSpeed",_waveSpeed[0]);
		_flagmat[1].SetFloat("_WaveSpeed",_waveSpeed[1]);
		_flagmat[2].SetFloat("_WaveSpeed",_waveSpeed[2]);
		_flagmat[3].SetFloat("_WaveSpeed",_waveSpeed[3]);
	}
	
	void Update () {
	
	}
	
	public void Pause()
	{
		_flagmat[0].SetFloat("_WaveSpeed",0f);
		_flagmat[1].SetFloat("_WaveSpeed",0f);
		_flagmat[2].SetFloat("_WaveSpeed",0f);
		_flagmat[3].SetFloat("_WaveSpeed",0f);
	}
	
	public void Resume()
	{
		_flagmat[0].SetFloat("_WaveSpeed",_waveSpeed[0]);
		_flagmat[1].SetFloat("_WaveSpeed",_waveSpeed[1]);
		_flagmat[2].SetFloat("_WaveSpeed",_waveSpeed[2]);
		_flagmat[3].SetFloat("_WaveSpeed",_waveSpeed[3]);
	}
}
