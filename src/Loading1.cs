using UnityEngine;

/// <summary>
/// After _delay seconds, loads scene 1 if restart is set, otherwise scene 0.
/// </summary>
public class Loading1 : GUIItemsManager {
    public float _delay;
    float mtime;
    public bool restart;

	// Use this for initialization
	void Start () {
        Init();
        mtime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
        if (Time.time - mtime > _delay)
        {
            if (restart)
                Application.LoadLevel(1);

            if (!restart)
                Application.LoadLevel(0);
        }
	}
}
