/*
 * Publishes itself as Reset.instance in Awake and zeroes the saved _playerMatchCount on Start.
 */
using UnityEngine;

public class Reset : MonoBehaviour
{
	public AudioSource _audio;
	public static Reset instance;
	public ScreenManager _screenManager;

	void Awake()
	{
		instance = this;
	}
	void Start ()
	{
		PlayerPrefs.SetInt("_playerMatchCount",0);
	}
	void Update ()
	{
	
	}
}
