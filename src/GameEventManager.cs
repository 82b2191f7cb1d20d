/*
 * Static hub for start, game-over, pause and resume events, plus a list of spawned objects to
 * clean up. Each Trigger method invokes its event only when it has subscribers. Starting a game
 * destroys the listed objects and drops every pause and resume subscriber before it notifies start
 * listeners, so those subscribers must register again after each start.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameEventManager : MonoBehaviour {
    public delegate void GameEvent();
    public static event GameEvent GameStart;
    public static event GameEvent GameOver;
    public static event GameEvent Resume;
    public static event GameEvent Pause;

    /// <summary>
    /// Callers add objects here, and TriggerObjectDestroy destroys and clears them.
    /// </summary>
    private static List<GameObject> activeObjects = new List<GameObject>();

    public static List<GameObject> ActiveObjectList {
        get { return activeObjects; }
    }

    public static void TriggerGameStart() {
        if(GameStart != null) {
            // Cleanup and unsubscribing happen only when GameStart has subscribers, so with none,
            // nothing is destroyed.
            TriggerObjectDestroy();

            Pause = null;
            Resume = null;

            GameStart();
        }
    }
    public static void TriggerGameOver() {
        if (GameOver != null) {      
            GameOver();
        }
    }
    public static void TriggerGamePause() {
        if (Pause != null) {
            Pause();
        }
    }
    public static void TriggerGameResume() {
        if (Resume != null) {            
            Resume();
        }
    }
    public static void TriggerObjectDestroy() {
        if(ActiveObjectList.Count > 0) {
            foreach (GameObject go in ActiveObjectList)             {
                // Skips null entries and destroyed objects, which compare equal to null in Unity.
                if (go != null)
                    Destroy(go);
            }
            ActiveObjectList.Clear();
        }
    }
}
