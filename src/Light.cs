/*
 * Pulses the object's scale between _minValue and _maxValue: x moves 1 unit per second and y moves
 * 10, while z is left alone. At each end a reversePulse coroutine waits a random 3 to 6 seconds
 * before flipping the direction. While it is paused at the maximum, the object spins about its x
 * axis.
 */
using UnityEngine;
using System.Collections;

public class Light : MonoBehaviour {
	private float mTime;
	private bool mGrowing;
	public float _maxValue;
    public float _minValue;
    private bool rotate;

		 // Use this for initialization
	void Start () {
		mTime = Time.time;
		
	}
	
	// Update is called once per frame
	void Update () {
		// mGrowing starts false, so the first phase shrinks; going from x = 2 to _minValue = 1
		// takes one second, while y closes the same gap in a tenth of that.
		if (!mGrowing)
		{
            this.transform.localScale = new Vector3(Mathf.MoveTowards (this.transform.localScale.x,_minValue,  1 * Time.deltaTime),Mathf.MoveTowards (this.transform.localScale.y, _minValue, 10 * Time.deltaTime),this.transform.localScale.z);
            if (this.transform.localScale.x <= _minValue)
			{
                // This runs every frame until the coroutine flips mGrowing, so several reversePulse
                // coroutines can be started at once.
                StartCoroutine(reversePulse());
			}
		}

		if (mGrowing)
		{
            this.transform.localScale = new Vector3(Mathf.MoveTowards (this.transform.localScale.x,_maxValue, 1 * Time.deltaTime),Mathf.MoveTowards (this.transform.localScale.y,_maxValue, 10 * Time.deltaTime),this.transform.localScale.z);
            if (this.transform.localScale.x >= _maxValue)
			{
                // Spinning is switched on only at the maximum, and reversePulse switches it off
                // when its wait ends.
                rotate = true;
			StartCoroutine(reversePulse());
			}
		}
        if (rotate)
        {
            this.transform.Rotate(Vector3.right * 5 * Time.deltaTime);
        }
	}
    IEnumerator reversePulse()
    {
        yield return new WaitForSeconds(Random.Range(3f, 6f));
            rotate = false;
            if (this.transform.localScale.x <= _minValue)
            {
                mGrowing = true;
            }

            if (this.transform.localScale.x >= _maxValue)
            {
                mGrowing = false;
            }


    }
	}
