public class MouseTrailScript : UnityEngine.MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Follows the pointer in screen pixels while the left button or a touch is held. When
		// released, the object stays where it was.
		if(UnityEngine.Input.GetMouseButton(0))
		transform.position = UnityEngine.Input.mousePosition;
	}
}
