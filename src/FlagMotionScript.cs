using UnityEngine;

public class FlagMotionScript : MonoBehaviour {
	public float _ElipseA=1.5f;
	public float _ElipseB=3f;
	public float _ArcH=1f;
	public float _Speed=5.2f;
	public bool rotation = true;
	Vector3 Offset=new Vector3(0,0,0);
	int tapCount;
	
	public static FlagMotionScript instance;
	Vector3 endPosition;
	
	private float mfTeta=0f;
	bool _checkdevices=false;
	
	// Use this for initialization
	void Start () 
	{
		instance = this;
		rotation = true;
	}
		
	// Update is called once per frame
	void Update ()
{
	
	if(rotation)
		{
			if(!_checkdevices)
			{
				Vector3 Position=transform.localPosition;
				// mfTeta is passed to Sin and Cos as radians and wraps by whole turns, so the path
				// stays continuous.
				mfTeta=mfTeta+(Time.deltaTime*_Speed);
				int turns=(int)(mfTeta/(2*Mathf.PI));
				if(mfTeta>2*Mathf.PI)
				{
					mfTeta-=(turns*2*Mathf.PI);
				}
				Position.x=_ElipseA*Mathf.Sin(mfTeta);
				Position.z=_ElipseB*Mathf.Cos(mfTeta);
				// Abs makes the height bounce twice per circle and keeps it at zero or above.
				Position.y=Mathf.Abs(_ArcH*Mathf.Cos(mfTeta));
				transform.localPosition=Position;	
			}
		}
	}
	
	public void Pause() 
	{
		rotation=false;
	}

	public void Resume() 
	{
		rotation=true;
	}
}
