/*
 * Tracks a ball's flick state and applies the kick and in-flight steering sent from
 * FlickHandlerScript. AddForce applies the kick force once, scaled by the ball's distance from the
 * origin, and marks the ball flicked. From then until the first collision, FixedUpdate eases in
 * the lateral velocity set through SetLateralVelocity.
 */
using UnityEngine;

public class FlickItemHandlerScript : MonoBehaviour
{
	public Vector3 _posForFlick;
	public ResolutionHelperScript _resHelper;

	[HideInInspector]
	public int swingIndex;
	
	private eFLICK_ITEM_STATE meFlickItemState;
	public float _fMaxLateralVelocity = 30;
	
	/// <summary>
	/// The lateral target from SetLateralVelocity, and the eased value actually added to the
	/// velocity.
	/// </summary>
	Vector3 mvLateralVelToSet = Vector3.zero;	
	Vector3 mvLateralVelocity = Vector3.zero;
	bool mbUpdateLateralVelocity = true;
	float mfTimeForPos = 1.0f;
	void Start()
	{
		meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;

		transform.RotateAround(new Vector3(1.0f,0,0),-50);
		GameObject go = GameObject.Find("Football");
		if(go != null)
		{
			_posForFlick = go.transform.position;
		}
		
		// Start also records a new shot in the shared game counters.
		GameManaging.instance._checkPause = true;
		GameManaging.instance._noOffShots = GameManaging.instance._noOffShots + 1;
		GameManaging.instance._playerchanceHit = true;
		
	}
	 
	void Awake()
	{
	}
	
	public void AddForce(Vector3 force)
	{
		// The force scales with distance from the origin: at 35 units the factor is 0.8, and at
		// the origin it is 0.5.
		float fdis = (transform.position.magnitude/35.0f);
		
			force*=((0.5f + fdis*0.3f));
		switch(meFlickItemState)
		{
		case eFLICK_ITEM_STATE.comingToFlickPos:
			rigidbody.AddForce(force);
			break;
		case eFLICK_ITEM_STATE.readyForFlick:
			rigidbody.AddForce(force);
			break;
		// A second kick adds no force, but the flags below are still cleared.
		case eFLICK_ITEM_STATE.flicked:
			//--Won't add anything to the forcer!
			break;
		}
		meFlickItemState = eFLICK_ITEM_STATE.flicked;
		
		GameManaging.instance._checkPause = false;
		GameManaging.instance._playerchanceHit = false;
	}
	
	Vector3 GetAxisOfRotation()
	{
		if(collider.GetType() == typeof(BoxCollider))
		{
			return new Vector3(0,1,0);			
		}
		else if(collider.GetType() == typeof(SphereCollider))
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
	void OnCollisionEnter(Collision collision)
	{
		if(meFlickItemState == eFLICK_ITEM_STATE.flicked)
		{
			// The first collision after the kick ends steering for the rest of the flight.
			mbUpdateLateralVelocity = false;
		}
	}
	
	void FixedUpdate()
	{
		if((meFlickItemState != eFLICK_ITEM_STATE.flicked) || (!mbUpdateLateralVelocity))
		{
			return;	
		}
		Vector3 newVelocity = rigidbody.velocity;
		if(mvLateralVelToSet.magnitude > 1.0f)
		{
		// Each physics step moves halfway toward the target divided by swingIndex; a target of
		// magnitude 1 or less keeps the previous value.
		mvLateralVelocity = Vector3.Lerp(mvLateralVelocity, mvLateralVelToSet/swingIndex, 0.5f);
		}
		newVelocity.x += mvLateralVelocity.x*Time.fixedDeltaTime ;
		newVelocity.y += mvLateralVelocity.y*Time.fixedDeltaTime ;
		rigidbody.velocity = newVelocity;
	}
	
	
	void Update()
	{
		switch(meFlickItemState)
		{
		case eFLICK_ITEM_STATE.comingToFlickPos:
			// The y term subtracts the position from itself, so only horizontal distance counts;
			// the ball snaps into place once it is within 0.1 or after one second.
			float fdistance = new Vector3(transform.position.x-_posForFlick.x,transform.position.y-transform.position.y,transform.position.z-_posForFlick.z).magnitude;
			mfTimeForPos -= Time.deltaTime;
			if(mfTimeForPos < 0.0f)
			{
				transform.position = _posForFlick;
				meFlickItemState = eFLICK_ITEM_STATE.readyForFlick;
			}
			if(fdistance < 0.1)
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
	
	public  void Pause()
	{
		if(enabled)
		{
			enabled = false;
		}
	}
	
	public   void Resume()
	{
		if(!enabled)
		{
			enabled = true;
			
		}
	}
	
	
}
