/*
 * Keeps game-wide static events and a shared list of spawned objects. TriggerGameStart destroys
 * and empties that list, clears the Pause and Resume handlers, then raises GameStart. Handlers
 * must therefore subscribe to pause and resume again after every start.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameEventManaging : MonoBehaviour {
	public static event GameEvent GameStart;
	public static event GameEvent GameOver;
	public static event GameEvent Resume;
	public static event GameEvent Pause;
	private static List<GameObject> activeObjects=new List <GameObject>();
	public static List<GameObject> ActiveObjectList
	{
		get{
			return activeObjects;
		}
	}
	public delegate void GameEvent();
	public delegate void DestroyObject();
	public static DestroyObject _destroy;
	public static void TriggerGameStart(){
		
		if(GameStart!=null){
			// This runs only when GameStart has a subscriber. With none, the objects stay alive
			// and the Pause and Resume handlers are kept.
			TriggerObjectDestroy();
			Pause=null;
			Resume=null;
			GameStart();
		}
	}
	public static void TriggerGameOver(){
		if(GameOver!=null){
			GameOver();
		}
	}
	public static void TriggerGamePause(){
		if(Pause!=null){

			Pause();
		}
	}
	public static void TriggerGameResume(){
		if(Resume!=null){

			Resume();
		}
	}
	public static void TriggerObjectDestroy(){
		if(ActiveObjectList.Count>0){
			foreach(GameObject	obj	in ActiveObjectList){
				if(obj!=null)
					Destroy(obj);
			}
			// The list is cleared after the loop, because removing entries inside a foreach over
			// the same list would throw.
			ActiveObjectList.Clear();
		}
	}
}
