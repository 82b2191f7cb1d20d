/*
 * Drives a goalkeeper's save animation from the ball's flight. Update plays the wormup or
 * readypose clips. Once EventManager's ball is within 8 units and the constraint latch is set, it
 * projects the ball's velocity onto the plane z = -3.5 to get a crossing x, calls CheckStateChange
 * once and clears the latch. CheckStateChange turns that x, or the approach angle when the keeper
 * faces outside 125-240 degrees, plus the ball's height into a PlayerState, then plays that
 * state's clip with per-country speeds. changegoalKeeperTexure reskins the keeper and both
 * defenders for the selected country.
 */
using UnityEngine;

public class Goalkeeper : MonoBehaviour
{
		

	/// <summary>
	/// CheckStateChange picks some values by integer cast, so reordering them changes the random
	/// dives. Values 4-6 are the three right-far states, 8-10 the three left-far states, and 11-12
	/// the two bends.
	/// </summary>
	public enum PlayerState
	{

		Wormup,
		readypose,
		centerdown,
		centertop,
		RightSide,
		rightSidemidflip,
		RightSidetopflip,
		Rightconfuse,
		LeftSideflip,
		LeftSidemid,
		LeftSidetop,
		Rightbend,
		Leftbend,
		Leftconfuse,
		midleftmid,
		midleftTop,
		midrightmid,
		midrightTop}
        ;
    /// <summary>
    /// ReadyState starts true. Update replays readypose each frame only while it is false, and
    /// CheckStateChange sets it back to true.
    /// </summary>
    public bool ReadyState = true; float SpawnTime;
    public GameObject football;
    public Texture2D[] goalkeeperTexture;
    public Texture2D[] defenderTexture;
    public Transform goalpostmidPont;
    /// <summary>
    /// Holds the last pick of CheckStateChange and is never reset. An x that matches no range keeps
    /// the previous dive.
    /// </summary>
    public PlayerState CurrentState;
    public CountryGoalkeeper countrygoalkeeper;
    /// <summary>
    /// Start clears this, so wormup is replayed every frame until the first CheckStateChange sets
    /// it true.
    /// </summary>
    public bool WormState;
    public bool control = true;
    GameObject mygameObject;
    float DistanceToGoalkeeper;
    public float dx;
    public float dy;
    public float angleAlpha;
    Vector3 coplaneVector;
    public bool topAnimation;
    public Vector3 goalkeeperInitialPosition;
    public Vector3 goalkeeperInitialRotation;
    public GameObject goalKeeperPos;
    public Vector3 goalKeeperTempRotation;
    /// <summary>
    /// One-shot latch: Update computes a dive only while it is true and clears it right after the
    /// call. The keeper dives once per ball approach until the latch is set true again.
    /// </summary>
    public bool constraint = true;
    /// <summary>
    /// Assigned in Start, not Awake, so a script reading it in its own Awake still sees the value
    /// from before this keeper started.
    /// </summary>
    public static Goalkeeper instance;

    /// <summary>
    /// Only its world euler y is read. It chooses between the crossing-x and approach-angle methods
    /// in CheckStateChange.
    /// </summary>
    public Transform GoalkeeperChar;
    /// <summary>
    /// Reskinned together with the keeper. Each defender needs a child at index 1 that has a
    /// renderer.
    /// </summary>
    public GameObject defender1, defender2;
    // Use this for initialization
    void Start()
    {
        instance = this;

        // Captures the pose before any dive moves the keeper. goalKeeperPos must be assigned, or
        // the third line throws.
        goalkeeperInitialPosition = transform.position;
        goalkeeperInitialRotation = transform.eulerAngles;
        goalKeeperTempRotation = goalKeeperPos.transform.eulerAngles;
		WormState = false;
      
    }
	/// <summary>
	/// Predicted x at which the ball's path crosses z = -3.5. Update writes it just before each
	/// CheckStateChange call, and CheckStateChange reads it.
	/// </summary>
	float x;
    // Update is called once per frame
    void Update()
    {

		// While WormState is false, wormup is the idle clip; this runs before the ready check.
		if (!WormState) {

			animation.Play("wormup");

						}
		// Play stops the other clips on its layer, so when both flags are false this later call
		// wins and readypose plays this frame.
		if (!ReadyState)
        {

            animation.Play("readypose");

        }
		// With no ball assigned there is nothing to track, so the frame ends after the idle clips.
		if (EventManager.instance!=null && !EventManager.instance.footBall)
            return;

        // This block handles a ball at greater x than the keeper; the block below handles smaller
        // x. Equal x runs neither block.
        if (EventManager.instance.footBall != null)
            if (transform.position.x < EventManager.instance.footBall.transform.position.x)

                if ((transform.position - EventManager.instance.footBall.transform.position).magnitude < 8)
                    if (constraint)
                    {
                        // A is where the ball would be after 8 seconds at its current velocity.
                        // The 8 cancels in the ratio below, so only the velocity's direction
                        // matters.
                        Vector3 A = EventManager.instance.footBall.transform.position + EventManager.instance.footBall.transform.rigidbody.velocity * 8;

                        Vector3 B = EventManager.instance.footBall.transform.position;

                        // Intersects the line through B and A with z = -3.5: x = B.x + (-3.5 -
                        // B.z) * v.x / v.z. E.g. a ball at x 0, z 4.5 with velocity (1.5, 0, -4)
                        // gives 0 + (-8)(-0.375) = 3, the far-right range. A velocity with zero z
                        // divides by zero and gives an infinite x, or NaN, which matches no range.
                        x = B.x + (-3.5f - B.z) * (A.x - B.x) / (A.z - B.z);

                        // x has to be written before this call because CheckStateChange reads it.
                        CheckStateChange();
                        constraint = false;
                    }

        // Same projection for a ball at smaller x. The x tests exclude each other and constraint
        // is cleared, so at most one block fires per frame.
        if (EventManager.instance.footBall != null)
            if (transform.position.x > EventManager.instance.footBall.transform.position.x)
            {
                if ((transform.position - EventManager.instance.footBall.transform.position).magnitude < 8)
                    if (constraint)
                    {
                        Vector3 A = EventManager.instance.footBall.transform.position + EventManager.instance.footBall.transform.rigidbody.velocity * 8;

                        Vector3 B = EventManager.instance.footBall.transform.position;

                        x = B.x + (-3.5f - B.z) * (A.x - B.x) / (A.z - B.z);



                        CheckStateChange();
                        constraint = false;
                    }
            }



    }

	/// <summary>
	/// The country picks one index for both arrays: germany 0, italy 1, argentina 2, brazil 3. Each
	/// array therefore needs at least four entries. A country not listed leaves every texture
	/// unchanged.
	/// </summary>
	public void changegoalKeeperTexure(){
		print ("checktexture");
		
		
	switch (countrygoalkeeper) {
		case CountryGoalkeeper.brazil:
			
			// The texture goes on child index 1 of the keeper and of each defender, so that child
			// must keep its place in the hierarchy.
			transform.GetChild(1).renderer.material.SetTexture("_MainTex",goalkeeperTexture[3]);
			defender1.transform.GetChild(1).renderer.material.SetTexture("_MainTex",defenderTexture[3]);
			defender2.transform.GetChild(1).renderer.material.SetTexture("_MainTex",defenderTexture[3]);
			
			break;
		case CountryGoalkeeper.argentina:
			
			transform.GetChild(1).renderer.material.SetTexture("_MainTex",goalkeeperTexture[2]);
			defender1.transform.GetChild(1).renderer.material.SetTexture("_MainTex",defenderTexture[2]);
			defender2.transform.GetChild(1).renderer.material.SetTexture("_MainTex",defenderTexture[2]);
			
			
			break;
		case CountryGoalkeeper.germany:
			
			transform.GetChild(1).renderer.material.SetTexture("_MainTex",goalkeeperTexture[0]);
			defender1.transform.GetChild(1).renderer.material.SetTexture("_MainTex",defenderTexture[0]);
			defender2.transform.GetChild(1).renderer.material.SetTexture("_MainTex",defenderTexture[0]);

			break;
		case CountryGoalkeeper.italy:
			
			transform.GetChild(1).renderer.material.SetTexture("_MainTex",goalkeeperTexture[1]);
			defender1.transform.GetChild(1).renderer.material.SetTexture("_MainTex",defenderTexture[1]);
			defender2.transform.GetChild(1).renderer.material.SetTexture("_MainTex",defenderTexture[1]);
			break;
		
				
		}
	
	}

    /// <summary>
    /// Marks the keeper as committed, then picks CurrentState from the predicted crossing x and the
    /// ball height ballPos.y, then plays the clip for that state in the country's style.
    /// </summary>
    public void CheckStateChange()
    {
        // Both flags go true, so Update stops forcing wormup and readypose and does not override
        // the clip played below on the next frame.
        ReadyState = true;
		WormState = true;
        // Only the height ballPos.y is used from this snapshot; the horizontal placement comes
        // from x.
        Vector3 ballPos = EventManager.instance.footBall.transform.position;
        // A facing strictly between 125 and 240 degrees uses the crossing x. Any other facing uses
        // the approach-angle test in the else branch.
        if (GoalkeeperChar.eulerAngles.y > 125 && GoalkeeperChar.eulerAngles.y < 240)
        {


            // The right chain covers x from 0 upward: [0, 0.22) centre, [0.22, 1] near, (1, 2)
            // mid, above 2 far. x exactly 2 matches nothing here or in the left chain, so
            // CurrentState keeps its previous value.
            if (x >= 0f && x < 0.22f)
            {
                if (ballPos.y > 0.8f)
                    CurrentState = PlayerState.centertop;
                else
                {
                    CurrentState = PlayerState.centerdown;
                    Debug.Log("centerdown   " + x);
                }
            }

            else if (x >= 0.22f && x <= 1f)
            {
                if (countrygoalkeeper == CountryGoalkeeper.italy)
                {
                    // Random.Range with ints excludes the maximum, so this yields 11 or 12:
                    // Rightbend or Leftbend. The side is chosen at random, not from x.
                    CurrentState = (PlayerState)Random.Range(11, 13);
                    Debug.Log("other" + x);
                }

                else
                {
                    // Below 0.35 the keeper bends; any height of 0.35 or more gets midrightTop.
                    if (ballPos.y < 0.35f)
                    {
                        CurrentState = PlayerState.Rightbend;

                    }

                    else if (ballPos.y >= 0.35f)
                    {
                        CurrentState = PlayerState.midrightTop;
                    }
                 
                    else
                        CurrentState = PlayerState.centertop;
                }
            }


            else if (x > 1f && x < 2f)
            {
                // A height of exactly 0.45 fails both strict tests and gets midrightTop.
                if (ballPos.y < 0.45f)
                {
                    CurrentState = PlayerState.midrightmid;
                }

                else if (ballPos.y > 0.45f && ballPos.y < 0.8f)
                {
                    CurrentState = PlayerState.rightSidemidflip;
                }
                else
                {
                    CurrentState = PlayerState.midrightTop;
                }
            }

            else if (x > 2f)
            {
                if (countrygoalkeeper == CountryGoalkeeper.brazil)
                {
                    // Yields 4, 5 or 6 (RightSide, rightSidemidflip or RightSidetopflip), chosen
                    // at random instead of by height.
                    CurrentState = (PlayerState)Random.Range(4, 7);

                }
				
                else
                {
                    if (ballPos.y < 0.5f)
                    {
                        CurrentState = PlayerState.RightSide;
                    }

                    else if (ballPos.y >= 0.5f && ballPos.y < 0.6f)
                    {
                        CurrentState = PlayerState.rightSidemidflip;
                    }

                    else
                        CurrentState = PlayerState.RightSidetopflip;
                }
            }




            // This chain is a separate if, not an else. It matches only negative x, so it never
            // replaces a right-side pick. Its ranges are [-0.15, 0) centre, [-1, -0.15) near, (-2,
            // -1) mid, and below -2 far. x exactly -2 matches neither chain.
            if (x >= -0.15f && x < 0f)
            {
                if (ballPos.y > 0.8f)
                    CurrentState = PlayerState.centertop;
                else
                {
                    CurrentState = PlayerState.centerdown;
                    Debug.Log("centerDown"+x);
                }
            }

            else if (x >= -1f && x < -0.15f)
            {
                if (countrygoalkeeper == CountryGoalkeeper.italy)
                {
                    // Same 11-or-12 draw as on the right side.
                    CurrentState = (PlayerState)Random.Range(11, 13);                    
                    Debug.Log("other"+x);
                }

                else
                {
                    // The near-left split adds an x test. With y of 0.35 or more, x in [-1, -0.35)
                    // gets midleftTop, while x in [-0.35, -0.15) falls to centertop. E.g. x = -0.2
                    // with y = 0.5 gives centertop.
                    if (ballPos.y < 0.35f)
                    {
                        CurrentState = PlayerState.Leftbend;

                    }

                    else if (ballPos.y >= 0.35f && x >= -1f && x < -0.35f)
                    {
                        CurrentState = PlayerState.midleftTop;
                    }

                    else
                        CurrentState = PlayerState.centertop;
                }
            }


            else if (x < -1f && x > -2f)
            {
                // As on the right, a height of exactly 0.45 lands in the last branch, here
                // midleftTop.
                if (ballPos.y < 0.45f)
                {
                    CurrentState = PlayerState.midleftmid;
                }

                else if (ballPos.y > 0.45f && ballPos.y < 0.8f)
                {
                    CurrentState = PlayerState.LeftSidemid;
                }
                else
                {
                    CurrentState = PlayerState.midleftTop;
                }
            }

            else if (x < -2f)
            {

                if (countrygoalkeeper == CountryGoalkeeper.brazil)
                {

                    // Yields 8, 9 or 10: LeftSideflip, LeftSidemid or LeftSidetop.
                    CurrentState = (PlayerState)Random.Range(8, 11);

                }

                else
                {
                    if (ballPos.y < 0.5f)
                    {
                        CurrentState = PlayerState.LeftSideflip;
                    }
                    else if (ballPos.y >= 0.5f && ballPos.y < 0.6f)
                    {

                        CurrentState = PlayerState.LeftSidemid;
                    }
                    else
                        CurrentState = PlayerState.LeftSidetop;
                }
            }

        }
        else
        {
            // For other facings, compares the unit vector from ball to keeper with the ball's
            // velocity.
            Vector3 football2player = (transform.position - EventManager.instance.footBall.transform.position).normalized;

            // football2player has length 1, so for level vectors normal.y equals |v| sin(angle),
            // with its sign giving the side. The ±1 thresholds therefore scale with ball speed,
            // and a slow ball stays in the centre branches. E.g. direction (0,0,-1) and velocity
            // (2,0,-10) give normal (0,-2,0), which is Leftbend.
            Vector3 normal = Vector3.Cross(football2player, EventManager.instance.footBall.transform.rigidbody.velocity);
            print(normal.y);
            // Angle in degrees, 0 to 180. The example above gives about 11.3.
            float angle = Vector3.Angle(football2player, EventManager.instance.footBall.transform.rigidbody.velocity);
            print(angle);
            // Only a ball heading within 25 degrees of the keeper triggers a save clip; a wider
            // shot returns the keeper to readypose.
            if (angle < 25)
            {
                if (normal.y > 1)
                {
                    CurrentState = PlayerState.Rightbend;
                }


                else if (normal.y < -1)
                {
                    CurrentState = PlayerState.Leftbend;
                }
                else if (ballPos.y > 0.6f)
                {
                    CurrentState = PlayerState.centertop;
                }
                else
                {
                    CurrentState = PlayerState.centerdown;
                }
            }
            else
            {
                CurrentState = PlayerState.readypose;
            }
         


        }
        // Plays the clip for CurrentState with this country's tuning. A country not among these
        // four cases plays nothing. Any speed set here stays on that AnimationState for later
        // plays of the clip.
        switch (countrygoalkeeper)
        {

            case CountryGoalkeeper.brazil:
                switch (CurrentState)
                {
                    case PlayerState.Wormup:

                        animation.Play("wormup");

                        break;
                    case PlayerState.readypose:

                        animation.Play("readypose");

                        break;

                    case PlayerState.centerdown:

                        // Brazil alone blends into centerdown with CrossFade; the other countries
                        // cut to it with Play.
                        animation.CrossFade("centerdown");

                        break;
                    case PlayerState.centertop:

                        animation.Play("centertop");
                        break;
                    case PlayerState.RightSide:

                        // Play starts the clip at once, then CrossFade fades other clips out over
                        // its default 0.3 seconds. All four countries do this for RightSide.
                        animation.Play("right side down far");
                        animation.CrossFade("right side down far");
                        break;
                    case PlayerState.LeftSideflip:

                        animation.Play("left side down far");

                        break;
                    case PlayerState.LeftSidemid:

                        animation.Play("left side far mid");

                        break;
                    case PlayerState.rightSidemidflip:

                        animation.Play("right side far mid");
                        animation["right side far mid"].speed = 1.3f;
                        break;
                    case PlayerState.LeftSidetop:

                        animation.Play("left side top far");


                        break;
                    case PlayerState.RightSidetopflip:

                        animation.Play("right side top far");


                        break;
                    case PlayerState.Leftbend:

                        animation.Play("left bend");
                        animation["left bend"].speed = 2f;
                        break;
                    case PlayerState.Rightbend:

                        animation.Play("right bend");
                        animation["right bend"].speed = 2f;
                        break;
                    case PlayerState.Leftconfuse:

                        animation.Play("left confuse");
                        break;
                    case PlayerState.Rightconfuse:

                        animation.Play("right confuse");
                        break;

                    case PlayerState.midleftmid:
                        animation.Play("mid left mid");
                        break;
                    case PlayerState.midleftTop:
                        animation.Play("mid left top");
                        break;
                    case PlayerState.midrightmid:
                        animation.Play("mid right mid");
                        break;
                    case PlayerState.midrightTop:
                        animation.Play("mid right top");
                        break;

                    default:
                        animation.Play("readypose");
                        break;




                }
                break;



            // Germany slows readypose and most far dives to 0.75. Its right bend keeps the clip's
            // current speed, while its left bend runs at 2.
            case CountryGoalkeeper.germany:
                switch (CurrentState)
                {
                    case PlayerState.Wormup:

                        animation.Play("wormup");

                        break;
                    case PlayerState.readypose:

                        animation.Play("readypose");
                        animation["readypose"].speed = 0.75f;
                        break;

                    case PlayerState.centerdown:

                        animation.Play("centerdown");

                        break;
                    case PlayerState.centertop:

                        animation.Play("centertop");
                        break;
                    case PlayerState.RightSide:

                        animation.Play("right side down far");
                        animation.CrossFade("right side down far");
                        animation["right side down far"].speed = 0.75f;
                        break;
                    case PlayerState.LeftSideflip:

                        animation.Play("left side down far");
                        animation["left side down far"].speed = 0.75f;

                        break;
                    case PlayerState.LeftSidemid:

                        animation.Play("left side far mid");
                        animation["left side far mid"].speed = 0.75f;

                        break;
                    case PlayerState.rightSidemidflip:

                        animation.Play("right side far mid");
                        animation["right side far mid"].speed = 1.3f;
                        animation["right side far mid"].speed = 0.75f;
                        break;
                    case PlayerState.LeftSidetop:

                        animation.Play("left side top far");
                        animation["left side top far"].speed = 0.75f;

                        break;
                    case PlayerState.RightSidetopflip:

                        animation.Play("right side top far");
                        animation["right side top far"].speed = 0.75f;

                        break;
                    case PlayerState.Leftbend:

                        animation.Play("left bend");
                        animation["left bend"].speed = 2f;

                        break;
                    case PlayerState.Rightbend:

                        animation.Play("right bend");

                        break;
                    case PlayerState.Leftconfuse:

                        animation.Play("left confuse");
                        break;
                    case PlayerState.Rightconfuse:

                        animation.Play("right confuse");
                        break;

                    case PlayerState.midleftmid:
                        animation.Play("mid left mid");
                        break;
                    case PlayerState.midleftTop:
                        animation.Play("mid left top");
                        break;
                    case PlayerState.midrightmid:
                        animation.Play("mid right mid");
                        break;
                    case PlayerState.midrightTop:
                        animation.Play("mid right top");
                        break;

                    default:
                        animation.Play("readypose");
                        break;




                }
                break;

            // Argentina matches brazil's tuning except centerdown, which uses Play instead of
            // CrossFade.
            case CountryGoalkeeper.argentina:
                switch (CurrentState)
                {
                    case PlayerState.Wormup:

                        animation.Play("wormup");

                        break;
                    case PlayerState.readypose:

                        animation.Play("readypose");

                        break;

                    case PlayerState.centerdown:

                        animation.Play("centerdown");

                        break;
                    case PlayerState.centertop:

                        animation.Play("centertop");
                        break;
                    case PlayerState.RightSide:

                        animation.Play("right side down far");
                        animation.CrossFade("right side down far");
                        break;
                    case PlayerState.LeftSideflip:

                        animation.Play("left side down far");

                        break;
                    case PlayerState.LeftSidemid:

                        animation.Play("left side far mid");

                        break;
                    case PlayerState.rightSidemidflip:

                        animation.Play("right side far mid");
                        animation["right side far mid"].speed = 1.3f;
                        break;
                    case PlayerState.LeftSidetop:

                        animation.Play("left side top far");


                        break;
                    case PlayerState.RightSidetopflip:

                        animation.Play("right side top far");


                        break;
                    case PlayerState.Leftbend:

                        animation.Play("left bend");
                        animation["left bend"].speed = 2f;
                        break;
                    case PlayerState.Rightbend:

                        animation.Play("right bend");
                        animation["right bend"].speed = 2f;

                        break;
                    case PlayerState.Leftconfuse:

                        animation.Play("left confuse");

                        break;
                    case PlayerState.Rightconfuse:

                        animation.Play("right confuse");
                        break;

                    case PlayerState.midleftmid:
                        animation.Play("mid left mid");
                        break;
                    case PlayerState.midleftTop:
                        animation.Play("mid left top");
                        break;
                    case PlayerState.midrightmid:
                        animation.Play("mid right mid");
                        break;
                    case PlayerState.midrightTop:
                        animation.Play("mid right top");
                        break;

                    default:
                        animation.Play("readypose");
                        break;




                }
                break;
            // Italy plays the far-mid clips for the two top-far states, with the right one at 1.3
            // speed. Unlike the other countries, its default plays nothing.
            case CountryGoalkeeper.italy:
                switch (CurrentState)
                {
                    case PlayerState.Wormup:

                        animation.Play("wormup");

                        break;
                    case PlayerState.readypose:

                        animation.Play("readypose");
                        break;

                    case PlayerState.centerdown:

                        animation.Play("centerdown");

                        break;
                    case PlayerState.centertop:

                        animation.Play("centertop");
                        break;
                    case PlayerState.RightSide:

                        animation.Play("right side down far");
                        animation.CrossFade("right side down far");
                        break;
                    case PlayerState.LeftSideflip:

                        animation.Play("left side down far");


                        break;
                    case PlayerState.LeftSidemid:

                        animation.Play("left side far mid");


                        break;
                    case PlayerState.rightSidemidflip:

                        animation.Play("right side far mid");
                        animation["right side far mid"].speed = 1.3f;
                        break;
                    case PlayerState.LeftSidetop:

                        animation.Play("left side far mid");


                        break;
                    case PlayerState.RightSidetopflip:

                        animation.Play("right side far mid");
                        animation["right side far mid"].speed = 1.3f;


                        break;
                    case PlayerState.Leftbend:

                        animation.Play("left bend");
                        animation["left bend"].speed = 2f;

                        break;
                    case PlayerState.Rightbend:

                        animation.Play("right bend");
                        animation["right bend"].speed = 2f;

                        break;
                    case PlayerState.Leftconfuse:

                        animation.Play("left confuse");

                        break;
                    case PlayerState.Rightconfuse:

                        animation.Play("right confuse");
                        break;

                    case PlayerState.midleftmid:
                        animation.Play("mid left mid");
                        break;
                    case PlayerState.midleftTop:
                        animation.Play("mid left top");
                        break;
                    case PlayerState.midrightmid:
                        animation.Play("mid right mid");
                        break;
                    case PlayerState.midrightTop:
                        animation.Play("mid right top");
                        break;
                    // Reached only by a value outside the enum's 18 names.
                    default:
                        break;
                }
                break;
	} }


}
