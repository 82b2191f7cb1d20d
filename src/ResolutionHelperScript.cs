/*
 * Scales coordinates laid out for a 1024 by 768 reference screen to the current screen size; e.g.
 * x 512 on a screen 1920 wide becomes 960.
 */
using UnityEngine;




public class ResolutionHelperScript : MonoBehaviour {
	public float _refResX = 1024;
	public float _refResY = 768;
	
	// Use this for initialization
	void Start () {
	
	}
	public float getRelX(float x) {
			return (x * Screen.width / _refResX);
	}
	public float getRelY(float y) {
			return (y  * Screen.height/ _refResY);
	}
	public void getRelVector(ref Vector3 pos)
	{
	}
	public void getRelVector(ref Vector2 pos)
	{
		pos.x *= Screen.width / _refResX;
		pos.y *= Screen.height/ _refResY;
		

	}
		

	
	// Update is called once per frame
	void Update () {
	
	}
}
