/// <summary>
/// Scrolls a material's main texture by a fixed step per frame, with the offset reset to zero in
/// Start.
/// </summary>
public class OffSetManagerScript : UnityEngine.MonoBehaviour 
{

	public float _fSpeedX ;
	public float _fSpeedY;
	float mfXoffset;
	float mfYoffset;
	
	public  UnityEngine.Material _mMyMaterial;
	// Use this for initialization
	void Start () 
	{
		
		_mMyMaterial.mainTextureOffset = new UnityEngine.Vector2(0 , 0);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		mfXoffset += _fSpeedX ;
		mfYoffset += _fSpeedY;
		
		// Only Y wraps: once it passes 10 it restarts at 0, while X keeps growing.
		if(mfYoffset > 10)
		{
			mfYoffset = 0;
		}
		_mMyMaterial.mainTextureOffset = new UnityEngine.Vector2(mfXoffset , mfYoffset);
		
	}
}
