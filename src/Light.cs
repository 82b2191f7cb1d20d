using UnityEngine;
using System.Collections;

public class Light : MonoBehaviour {
	private float mTime;
	private bool mMove;
	public float _maxValue;
    public float _minValue;
    private bool rotate;

		 // Use this for initialization
	void Start () {
		mTime = Time.time;
		
	}
	
	// Update is called once per frame
	void Update () {
		// While shrinking, x moves at 1 unit per second and y at 10, so y reaches _minValue well
		// before x; only x decides when the phase ends.
		if (!mMove)
		{
            this.transform.localScale = new Vector3(Mathf.MoveTowards (this.transform.localScale.x,_minValue,  1 * Time.deltaTime),Mathf.MoveTowards (this.transform.localScale.y, _minValue, 10 * Time.deltaTime),this.transform.localScale.z);
            if (this.transform.localScale.x <= _minValue)
			{
                // This runs every frame until the coroutine flips mMove, so several ballposition
                // coroutines can be started at once.
                StartCoroutine(ballposition());
			}
		}

		if (mMove)
		{
            this.transform.localScale = new Vector3(Mathf.MoveTowards (this.transform.localScale.x,_maxValue, 1 * Time.deltaTime),Mathf.MoveTowards (this.transform.localScale.y,_maxValue, 10 * Time.deltaTime),this.transform.localScale.z);
            if (this.transform.localScale.x >= _maxValue)
			{
                // Tilting runs only after the light has grown to _maxValue, and stops when a
                // coroutine clears rotate.
                rotate = true;
			StartCoroutine(ballposition());
			}
		}
        if (rotate)
        {
            this.transform.Rotate(Vector3.right * 5 * Time.deltaTime);
        }
	}
    /// <summary>
    /// Waits a random 3 to 6 seconds, then reverses the pulse direction according to which end of
    /// the range x has reached.
    /// </summary>
    IEnumerator ballposition()
    {
        float i = Random.Range(3f, 6f);
        yield return new WaitForSeconds(i);
            rotate = false;
            if (this.transform.localScale.x <= _minValue)
            {
                mMove = true;
            }

            if (this.transform.localScale.x >= _maxValue)
            {
                mMove = false;
            }


    }
	}
