/// <summary>
/// Scrolls the assigned material's main texture by adding _fSpeedX and _fSpeedY to its offset each
/// frame, starting from zero in Start. Neither axis ever wraps.
/// </summary>
public class OffSetManagerGoalScript : UnityEngine.MonoBehaviour {
	
public float _fSpeedX ;
public float _fSpeedY;
float mfXoffset;
float mfYoffset;

public  UnityEngine.Material _mMyMaterial;
	void Start () {

		_mMyMaterial.mainTextureOffset = new UnityEngine.Vector2(0 , 0);

	}
	
	void Update () 
	{
		mfXoffset += _fSpeedX ;
		mfYoffset += _fSpeedY;
		
	
		_mMyMaterial.mainTextureOffset = new UnityEngine.Vector2(mfXoffset , mfYoffset);
		
	}
}
