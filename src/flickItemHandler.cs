/*
 * Drives a flickable item through its states: it waits ready, AddForce flicks it, and then it
 * drifts sideways until its first collision. AddForce scales the force by distance from the origin
 * and always leaves the state flicked. FixedUpdate then blends the target lateral velocity from
 * SetLateralVelocity into x and y velocity. Update only acts while the item is coming to
 * _posForFlick, and snaps it there when close or out of time.
 */
using UnityEngine;

public class FlickItemHandler : MonoBehaviour {
	public Vector3 _posForFlick;
	
	/// <summary>
	/// Seconds left before Update snaps the item to _posForFlick.
	/// </summary>
	float mfTimeForPos = 1f;
	public float _fMaxLateralVelocity = 30f;
	
	eFLICK_ITEM_STATE meFlickItemState;
	public ResolutionHelper _resHelper;
	
	Vector3 mvLateralVelToSet = Vector3.zero;
	Vector3 mvLateralVelocity = Vector3.zero;
	bool mbUpdateLateralVelocity = true;
	public int swingIndex;
	
	// Use this for initialization
	void Start () 
	{

		meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
		transform.RotateAround(new Vector3(1,0,0), -50f);
		
		// If no object named Football exists, the inspector value of _posForFlick stays.
		GameObject footBall = GameObject.Find("Football");
		if(footBall != null)
		{
			_posForFlick = footBall.transform.position;
		}
	}
	
	void Awake () 
	{
	
	}
	
	public void AddForce(Vector3 force)
	{	
		// Force scales with distance from the world origin: at 35 units it is multiplied by 0.8,
		// and at the origin by 0.5.
		float factor = transform.position.magnitude / 35f;
		force *= ((.5f + factor * 0.3f));
		switch(meFlickItemState)
		{
		case eFLICK_ITEM_STATE.comingToFlickPos:
			rigidbody.AddForce(force);
			break;
		case eFLICK_ITEM_STATE.readyForFlick:
			rigidbody.AddForce(force);
			break;
		// A flicked item ignores further forces.
		case eFLICK_ITEM_STATE.flicked:
			break;
		}
		meFlickItemState = eFLICK_ITEM_STATE.flicked;

	}
	
	/// <summary>
	/// Box colliders use the y axis, and spheres and every other collider type use z.
	/// </summary>
	Vector3 GetAxisOfRotation()
	{
		if(collider.GetType() == typeof(BoxCollider))
		{
			return new Vector3(0,1,0);
		}
		if(collider.GetType() == typeof(SphereCollider))
		{
			return new Vector3(0,0,1);
		}
		return new Vector3(0,0,1);
	}
	
	public Vector3 getLateralVelocity()
	{
		return mvLateralVelocity;
	}
	
	public void SetLateralVelocity(Vector3 lateralVelocity)
	{
		mvLateralVelToSet = lateralVelocity;
	}
	
	public void UpdateLateralVelWithTouch(Vector2 touchPos)
	{
	}
	
	void OnCollisionEnter (Collision collision) 
	{
		if(meFlickItemState == eFLICK_ITEM_STATE.flicked)
		{
			// Any collision after the flick ends the lateral drift for good, while collisions
			// before the flick change nothing.
			mbUpdateLateralVelocity = false;
		}
	}
	
	void FixedUpdate () {
		
		if(meFlickItemState == eFLICK_ITEM_STATE.flicked && mbUpdateLateralVelocity == true)
		{
			Vector3 Velocity = rigidbody.velocity;
			
		    // Targets of magnitude 0.5 or less leave mvLateralVelocity at its last value.
		    // swingIndex must be nonzero, as dividing by 0 gives infinite components.
		    if(mvLateralVelToSet.magnitude > 0.5f)	
			{
				// Moves 20% toward the target each step: from 0 toward (10,0,0) with swingIndex 2,
				// x goes 1, 1.8, then 2.44.
				mvLateralVelocity = 
					Vector3.Lerp(mvLateralVelocity, mvLateralVelToSet / swingIndex, 0.2f );
				
			}
			// With a lateral x of 5 and a 0.02 s step, the x velocity rises by 0.1 per physics
			// step.
			Velocity.x += (mvLateralVelocity.x)*Time.fixedDeltaTime;
			Velocity.y += (mvLateralVelocity.y)*Time.fixedDeltaTime;
			rigidbody.velocity = Velocity;
		}
	}
	
	// Update is called once per frame
	void Update () {

		switch(meFlickItemState)
		{
		case eFLICK_ITEM_STATE.comingToFlickPos:
			// The y term is always zero, so only the x-z distance counts.
			float distance = new Vector3(transform.position.x - _posForFlick.x,
							  transform.position.y - transform.position.y,
							  transform.position.z - _posForFlick.z).magnitude;

			mfTimeForPos -= Time.deltaTime;
			// The timer counts down only in this state and is never reset, so one second in total
			// forces the snap.
			if(mfTimeForPos < 0f)
			{
				transform.position = _posForFlick;
				meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
			}
			if(distance < 0.1f)
			{
				meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
			}
			
			break;
		case eFLICK_ITEM_STATE.readyForFlick:
			break;
		case eFLICK_ITEM_STATE.flicked:
			break;
		}
		
	}
	
}
