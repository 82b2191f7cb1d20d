/*
 * Scales coordinates laid out for a 1024x768 reference screen to the current Screen size. E.g.
 * getRelX(512) returns 960 on a 1920-wide screen.
 */
using UnityEngine;

public class ResolutionHelper : MonoBehaviour
{
    
    public	float _refResX = 1024;
	public	float _refResY = 768;
    // Use this for initialization
    void Start(){

    }

	public float getRelX(float x)
    {
		return x * Screen.width / _refResX;
    }
	
	public float getRelY(float y)
    {
		return y * Screen.height / _refResY;
    }

	public void getRelVector(ref Vector3 pos)
    {
    }

	public void getRelVector(ref Vector2 pos)
    {
		pos.x *= Screen.width / _refResX;
		pos.y *= Screen.height / _refResY;
    }

	void Update(){

	}
	
}
