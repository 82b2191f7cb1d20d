/*
 * Drives a goalkeeper's save animation from the ball's flight. Until a save is chosen, Update
 * replays the wormup or readypose clip every frame. Once the ball, reached through
 * EventManagers.instance.footBall, is within 8 units and constraint is still true, Update projects
 * the ball's path onto the plane z = -3.5, stores the crossing x and calls CheckStateChange once.
 * CheckStateChange picks a PlayerState from that x, the ball's height and the keeper's facing,
 * then plays the matching clip for the selected country and records the clip's name so Pause and
 * Resume can freeze and restore its speed. changegoalKeeperTexure separately skins the keeper and
 * both defenders by country.
 */
using UnityEngine;

public class GoalkeeperScript : MonoBehaviour
{
    	private float SpawnTime;
	public GameObject football;
	public Texture2D[] goalkeeperTexture;
	public Texture2D[] defenderTexture;
	public Transform goalpostmidPont;
	/// <summary>
	/// Member order matters because CheckStateChange casts Random.Range results to this enum: 4 to
	/// 6 are the three right-side far dives, 8 to 10 the left-side ones, and 11 and 12 the two
	/// bends. Inserting or reordering members changes which states those random picks reach.
	/// </summary>
	public enum PlayerState{Wormup,readypose,centerdown,centertop,RightSide,rightSidemidflip,RightSidetopflip,Rightconfuse,LeftSideflip,LeftSidemid,LeftSidetop,Rightbend,Leftbend,Leftconfuse,midleftmid,midleftTop,midrightmid,midrightTop}
	public PlayerState CurrentState;
	public CountryGoalkeeper countrygoalkeeper;
	/// <summary>
	/// While WormState is false, Update replays wormup every frame, and while ReadyState is false
	/// it replays readypose. CheckStateChange sets both to true so these replays stop overriding
	/// the chosen save clip.
	/// </summary>
	public bool WormState= false;
	public bool ReadyState= true;
	private GameObject mygameObject;
	private float DistanceToGoalkeeper;
	public bool control= true;
	public float dx;
	public float dy;
	public float angleAlpha;
	private Vector3 coplaneVector;
	public bool topAnimation;
	/// <summary>
	/// Start captures these three values; nothing in this class writes them back to the transforms.
	/// </summary>
	public Vector3 goalkeeperInitialPosition;
	public Vector3 goalkeeperInitialRotation;
	public GameObject goalKeeperPos;
	public Vector3 goalKeeperTempRotation;
	/// <summary>
	/// Start assigns it, so with several keepers in a scene the last one to start is the one
	/// reached through it.
	/// </summary>
	public static GoalkeeperScript instance;
	/// <summary>
	/// CheckStateChange reads this transform's yaw to choose between the crossing-x table and the
	/// angle-based test.
	/// </summary>
	public Transform GoalkeeperChar;
	public GameObject defender1,defender2;
	/// <summary>
	/// Start does not reset constraint, and Update clears it after the first decision. Nothing in
	/// this class sets it back to true, so CheckStateChange runs at most once while it stays false.
	/// </summary>
	public bool constraint= true;
	
	// Use this for initialization
	void Start ()
	{
		// goalKeeperPos must be assigned before Start runs, or reading its transform throws and
		// the later lines of Start are skipped.
		instance=this;
		goalkeeperInitialPosition=transform.position;
		goalkeeperInitialRotation=transform.eulerAngles;
		goalKeeperTempRotation=goalKeeperPos.transform.eulerAngles;
		WormState=false;
		
	}
	
	private float x;
	private float manimationspeed;
	private string mcurrentanimation;
	void Update ()
	{
		// Both checks run every frame. If both flags are false, readypose is played second and
		// wins, because Play by default stops other clips on the same layer.
		if (!WormState) {
			animation.Play("wormup");
			mcurrentanimation="wormup";
		}
		if (!ReadyState) {
			animation.Play("readypose");
			mcurrentanimation="readypose";
		}
		
		// Update skips the save logic while the ball is missing. Unity's overloaded null test also
		// counts a destroyed ball as missing.
		if (EventManagers.instance!=null &&!EventManagers.instance.footBall)
			return;
			
		if (EventManagers.instance.footBall!=null) {
			// The ball is on the keeper's +x side here. The decision fires only within 8 units
			// while constraint is set, so it happens on the first frame the ball comes that close.
			if(transform.position.x<EventManagers.instance.footBall.transform.position.x){
				if ((transform.position-EventManagers.instance.footBall.transform.position).magnitude<8f&&constraint) {
				Vector3 Vahead=EventManagers.instance.footBall.transform.position+EventManagers.instance.footBall.transform.rigidbody.velocity*8f;
				Vector3 Vfirst=EventManagers.instance.footBall.transform.position;
				// Projects the ball's path straight onto the plane z = -3.5, using the current
				// position and a point 8 s of velocity ahead. Example: ball at (1,0,5) with a
				// velocity of (0.5,0,-10) gives Vahead (5,0,-75), so x = 1 + (-8.5)(4)/(-80) =
				// 1.425. If the velocity has no z part the divisor is zero and x becomes infinite
				// or NaN.
				x=Vfirst.x+((-3.5f-Vfirst.z)*(Vahead.x-Vfirst.x)/(Vahead.z-Vfirst.z));
				CheckStateChange();
				// Clearing the flag stops the mirrored block below from firing in the same frame
				// and stops both blocks in later frames.
				constraint=false;
			}
			}
		}
		if (EventManagers.instance.footBall!=null) {
			// This mirrors the block above for a ball on the keeper's -x side and uses the same
			// projection. If the ball's x equals the keeper's x exactly, neither block runs.
			if(transform.position.x>EventManagers.instance.footBall.transform.position.x){
				if ((transform.position-EventManagers.instance.footBall.transform.position).magnitude<8f&&constraint) {
				Vector3 Vahead=EventManagers.instance.footBall.transform.position+EventManagers.instance.footBall.transform.rigidbody.velocity*8f;
				Vector3 Vfirst=EventManagers.instance.footBall.transform.position;
				x=Vfirst.x+((-3.5f-Vfirst.z)*(Vahead.x-Vfirst.x)/(Vahead.z-Vfirst.z));
				CheckStateChange();
				constraint=false;
			}
			}
		}
	}
	
	/// <summary>
	/// Maps each country to a fixed texture index: germany 0, italy 1, argentina 2, brazil 3. Both
	/// arrays therefore need at least four entries. The skin goes on child index 1 of the keeper
	/// and of each defender. Any other country leaves the textures as they are.
	/// </summary>
	public void changegoalKeeperTexure(){
		print("checktexture");
		switch (countrygoalkeeper) {
			
		case CountryGoalkeeper.brazil:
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
		default:
			break;
		}
	}
	
	public void CheckStateChange ()
	{
		// Setting both flags first keeps the next Update from replaying wormup or readypose over
		// the clip chosen below.
		ReadyState=true;
		WormState=true;
		Vector3 Vpos=EventManagers.instance.footBall.transform.position;
		// A yaw strictly between 125 and 240 degrees selects the table of crossing-x bands. Any
		// other facing uses the angle test in the else branch.
		if(GoalkeeperChar.eulerAngles.y>125f) {if(GoalkeeperChar.eulerAngles.y<240f) {
				// The bands run outward from x = 0. Example: x = 0.1 with the ball at height 0.9
				// gives centertop. The same x with the ball at height 0.5 gives centerdown.
				if (x>=0 &&x<0.22f ) {
				if (Vpos.y>0.8f) {
					CurrentState=PlayerState.centertop;
				}
				else{
					CurrentState=PlayerState.centerdown;
				}
			}
				else if (x>=0.22f &&x<=1f ) {
					// Random.Range with ints excludes its maximum, so this yields 11 or 12, which
					// is Rightbend or Leftbend.
					if (countrygoalkeeper==CountryGoalkeeper.italy) {
					CurrentState=(PlayerState)Random.Range(11,13);
					}
					else if(Vpos.y<0.35f){
						CurrentState=PlayerState.Rightbend;
					}
					else if(Vpos.y>=0.35f){
						CurrentState=PlayerState.midrightTop;
					}
					else{
						CurrentState=PlayerState.centertop;
					}
				}
				else if (x>1f &&x<2f ) {
					if (Vpos.y<0.45f) {
						CurrentState=PlayerState.midrightmid;
					}
					else if(Vpos.y>0.45f&&Vpos.y<0.8f){
						CurrentState=PlayerState.rightSidemidflip;
					}
				else{
					CurrentState=PlayerState.midrightTop;
				}
			}else if (x>2f) {
				if (countrygoalkeeper==CountryGoalkeeper.brazil) {
					CurrentState=(PlayerState)Random.Range(4,7);
				}
				else if(Vpos.y<0.5f){
					CurrentState=PlayerState.RightSide;
				}
				else	if(Vpos.y>=0.5f&&Vpos.y<0.6f){
					CurrentState=PlayerState.rightSidemidflip;
					}
				else{
						CurrentState=PlayerState.RightSidetopflip;
					}
			}
				// This is a separate if chain. It covers only negative x while the chain above
				// covers only x >= 0, so at most one of them assigns. An x of exactly 2 or -2, or
				// NaN, matches no band and leaves CurrentState at its previous value.
				if (x>=-0.15f &&x<0) {
				if (Vpos.y>0.8f) {
					CurrentState=PlayerState.centertop;
				}
				else{
					CurrentState=PlayerState.centerdown;
				}
			}
				else if (x>=-1f &&x<-0.15f ) {
					if (countrygoalkeeper==CountryGoalkeeper.italy) {
					CurrentState=(PlayerState)Random.Range(11,13);
					}
					else if(Vpos.y<0.35f){
						CurrentState=PlayerState.Leftbend;
					}
					else if(Vpos.y>=0.35f&&x>=-1f &&x<-0.35f){
						CurrentState=PlayerState.midleftTop;
					}
					else{
						CurrentState=PlayerState.centertop;
					}
				}
				else if (x<-1f &&x>-2f ) {
					if (Vpos.y<0.45f) {
						CurrentState=PlayerState.midleftmid;
					}
					else if(Vpos.y>0.45f&&Vpos.y<0.8f){
						CurrentState=PlayerState.LeftSidemid;
					}
				else{
					CurrentState=PlayerState.midleftTop;
				}
			}else if (x<-2f) {
				if (countrygoalkeeper==CountryGoalkeeper.brazil) {
					CurrentState=(PlayerState)Random.Range(8,11);
				}
				else if(Vpos.y<0.5f){
					CurrentState=PlayerState.LeftSideflip;
				}
				else	if(Vpos.y>=0.5f&&Vpos.y<0.6f){
					CurrentState=PlayerState.LeftSidemid;
					}
				else{
						CurrentState=PlayerState.LeftSidetop;
					}
			}
		}
		}
		else{
			// GKNormal is the unit direction from ball to keeper, so the cross product's length is
			// the ball's speed times the sine of the angle, and its y sign tells which side the
			// ball passes. Example: GKNormal (0,0,-1) and velocity (2,0,-10) give cross y = -2 and
			// an angle of about 11 degrees, so Leftbend. A velocity of (1,0,-10) gives y = -1,
			// which is not below -1, so the height decides instead.
			Vector3 GKNormal=transform.position-EventManagers.instance.footBall.transform.position;
			GKNormal=GKNormal.normalized;
			Vector3 coplaneVector=Vector3.Cross(GKNormal, EventManagers.instance.footBall.transform.rigidbody.velocity);
			print(coplaneVector.y);
			float angle=Vector3.Angle(GKNormal, EventManagers.instance.footBall.transform.rigidbody.velocity);
			print(angle);
		// A ball heading more than 25 degrees away from the keeper leaves him in readypose.
		if(angle<25f){
			if (coplaneVector.y>1f) {
				CurrentState=PlayerState.Rightbend;
			}
			else if (coplaneVector.y<-1f) {
				CurrentState=PlayerState.Leftbend;
			}
			else if(Vpos.y>0.6f){
				CurrentState=PlayerState.centertop;
			}
			else{
				CurrentState=PlayerState.centerdown;
			}
		}
		else{
			CurrentState=PlayerState.readypose;
		}
			
			
		
		}
		// Each team records the clip it plays in mcurrentanimation, so Pause and Resume act on it.
		switch (countrygoalkeeper) {
		// Brazil crossfades into centerdown, where the other countries snap to it. The speed
		// values set here stay on each clip's state until changed.
		case CountryGoalkeeper.brazil:
			switch (CurrentState) {
			case PlayerState.Wormup:
				animation.Play("wormup");
				mcurrentanimation="wormup";
				break;
			case PlayerState.readypose:
				animation.Play("readypose");
				mcurrentanimation="readypose";
				break;
			case PlayerState.centerdown:
				animation.CrossFade("centerdown");
				mcurrentanimation="centerdown";
				break;
			case PlayerState.centertop:
				animation.Play("centertop");
				mcurrentanimation="centertop";
				break;
			case PlayerState.RightSide:
				// Play switches to the clip at once, so the CrossFade that follows has nothing to
				// blend from.
				animation.Play("right side down far");
				animation.CrossFade("right side down far");
				mcurrentanimation="right side down far";
				break;
			case PlayerState.LeftSideflip:
				animation.Play("left side down far");
				mcurrentanimation="left side down far";
				break;
			case PlayerState.LeftSidemid:
				animation.Play("left side far mid");
				mcurrentanimation="left side far mid";
				break;
			case PlayerState.rightSidemidflip:
				animation.Play("right side far mid");
				animation["right side far mid"].speed=1.3f;
				mcurrentanimation="right side far mid";
				break;
			case PlayerState.LeftSidetop:
				animation.Play("left side top far");
				mcurrentanimation="left side top far";
				break;
			case PlayerState.RightSidetopflip:
				animation.Play("right side top far");
				mcurrentanimation="right side top far";
				break;
			case PlayerState.Leftbend:
				animation.Play("left bend");
				animation["left bend"].speed=2f;
				mcurrentanimation="left bend";
				break;
			case PlayerState.Rightbend:
				animation.Play("right bend");
				animation["right bend"].speed=2f;
				mcurrentanimation="right bend";
				break;
			case PlayerState.Leftconfuse:
				animation.Play("left confuse");
				mcurrentanimation="left confuse";
				break;
			case PlayerState.Rightconfuse:
				animation.Play("right confuse");
				mcurrentanimation="right confuse";
				break;
			case PlayerState.midleftmid:
				animation.Play("mid left mid");
				mcurrentanimation="mid left mid";
				break;
			case PlayerState.midleftTop:
				animation.Play("mid left top");
				mcurrentanimation="mid left top";
				break;
			case PlayerState.midrightmid:
				animation.Play("mid right mid");
				mcurrentanimation="mid right mid";
				break;
			case PlayerState.midrightTop:
				animation.Play("mid right top");
				mcurrentanimation="mid right top";
				break;
			default:
				animation.Play("readypose");
				mcurrentanimation="readypose";
				break;
			}
			break;
		// Germany slows readypose and most of the far-side dives to 0.75.
		case CountryGoalkeeper.germany:
			switch (CurrentState) {
			case PlayerState.Wormup:
				animation.Play("wormup");
				mcurrentanimation="wormup";
				break;
			case PlayerState.readypose:
				animation.Play("readypose");
				animation["readypose"].speed=0.75f;
				mcurrentanimation="readypose";
				break;
			case PlayerState.centerdown:
				animation.Play("centerdown");
				mcurrentanimation="centerdown";
				break;
			case PlayerState.centertop:
				animation.Play("centertop");
				mcurrentanimation="centertop";
				break;
			case PlayerState.RightSide:
				animation.Play("right side down far");
				animation.CrossFade("right side down far");
				animation["right side down far"].speed=0.75f;
				mcurrentanimation="right side down far";
				break;
			case PlayerState.LeftSideflip:
				animation.Play("left side down far");
				animation["left side down far"].speed=0.75f;
				mcurrentanimation="left side down far";
				break;
			case PlayerState.LeftSidemid:
				animation.Play("left side far mid");
				animation["left side far mid"].speed=0.75f;
				mcurrentanimation="left side far mid";
				break;
			case PlayerState.rightSidemidflip:
				animation.Play("right side far mid");
				animation["right side far mid"].speed=1.3f;
				// The second assignment wins, so this clip runs at 0.75 for Germany.
				animation["right side far mid"].speed=0.75f;
				mcurrentanimation="right side far mid";
				break;
			case PlayerState.LeftSidetop:
				animation.Play("left side top far");
				animation["left side top far"].speed=0.75f;
				mcurrentanimation="left side top far";
				break;
			case PlayerState.RightSidetopflip:
				animation.Play("right side top far");
				animation["right side top far"].speed=0.75f;
				mcurrentanimation="right side top far";
				break;
			case PlayerState.Leftbend:
				animation.Play("left bend");
				animation["left bend"].speed=2f;
				mcurrentanimation="left bend";
				break;
			case PlayerState.Rightbend:
				// No speed is set here, so right bend keeps whatever speed its state already has.
				animation.Play("right bend");
				mcurrentanimation="right bend";
				break;
			case PlayerState.Leftconfuse:
				animation.Play("left confuse");
				mcurrentanimation="left confuse";
				break;
			case PlayerState.Rightconfuse:
				animation.Play("right confuse");
				mcurrentanimation="right confuse";
				break;
			case PlayerState.midleftmid:
				animation.Play("mid left mid");
				mcurrentanimation="mid left mid";
				break;
			case PlayerState.midleftTop:
				animation.Play("mid left top");
				mcurrentanimation="mid left top";
				break;
			case PlayerState.midrightmid:
				animation.Play("mid right mid");
				mcurrentanimation="mid right mid";
				break;
			case PlayerState.midrightTop:
				animation.Play("mid right top");
				mcurrentanimation="mid right top";
				break;
			default:
				animation.Play("readypose");
				mcurrentanimation="readypose";
				break;
			}
			break;
			
		case CountryGoalkeeper.argentina:
			switch (CurrentState) {
			case PlayerState.Wormup:
				animation.Play("wormup");
				mcurrentanimation="wormup";
				break;
			case PlayerState.readypose:
				animation.Play("readypose");
				mcurrentanimation="readypose";
				break;
			case PlayerState.centerdown:
				animation.Play("centerdown");
				mcurrentanimation="centerdown";
				break;
			case PlayerState.centertop:
				animation.Play("centertop");
				mcurrentanimation="centertop";
				break;
			case PlayerState.RightSide:
				animation.Play("right side down far");
				animation.CrossFade("right side down far");
				mcurrentanimation="right side down far";
				break;
			case PlayerState.LeftSideflip:
				animation.Play("left side down far");
				mcurrentanimation="left side down far";
				break;
			case PlayerState.LeftSidemid:
				animation.Play("left side far mid");
				mcurrentanimation="left side far mid";
				break;
			case PlayerState.rightSidemidflip:
				animation.Play("right side far mid");
				animation["right side far mid"].speed=1.3f;
				mcurrentanimation="right side far mid";
				break;
			case PlayerState.LeftSidetop:
				animation.Play("left side top far");
				mcurrentanimation="left side top far";
				break;
			case PlayerState.RightSidetopflip:
				animation.Play("right side top far");
				mcurrentanimation="right side top far";
				break;
			case PlayerState.Leftbend:
				animation.Play("left bend");
				animation["left bend"].speed=2f;
				mcurrentanimation="left bend";
				break;
			case PlayerState.Rightbend:
				animation.Play("right bend");
				animation["right bend"].speed=2f;
				mcurrentanimation="right bend";
				break;
			case PlayerState.Leftconfuse:
				animation.Play("left confuse");
				mcurrentanimation="left confuse";
				break;
			case PlayerState.Rightconfuse:
				animation.Play("right confuse");
				mcurrentanimation="right confuse";
				break;
			case PlayerState.midleftmid:
				animation.Play("mid left mid");
				mcurrentanimation="mid left mid";
				break;
			case PlayerState.midleftTop:
				animation.Play("mid left top");
				mcurrentanimation="mid left top";
				break;
			case PlayerState.midrightmid:
				animation.Play("mid right mid");
				mcurrentanimation="mid right mid";
				break;
			case PlayerState.midrightTop:
				animation.Play("mid right top");
				mcurrentanimation="mid right top";
				break;
			default:
				animation.Play("readypose");
				mcurrentanimation="readypose";
				break;
			}
			break;
			
		case CountryGoalkeeper.italy:
			switch (CurrentState) {
			case PlayerState.Wormup:
				animation.Play("wormup");
				mcurrentanimation="wormup";
				break;
			case PlayerState.readypose:
				animation.Play("readypose");
				mcurrentanimation="readypose";
				break;
			case PlayerState.centerdown:
				animation.Play("centerdown");
				mcurrentanimation="centerdown";
				break;
			case PlayerState.centertop:
				animation.Play("centertop");
				mcurrentanimation="centertop";
				break;
			case PlayerState.RightSide:
				animation.Play("right side down far");
				animation.CrossFade("right side down far");
				mcurrentanimation="right side down far";
				break;
			case PlayerState.LeftSideflip:
				animation.Play("left side down far");
				mcurrentanimation="left side down far";
				break;
			case PlayerState.LeftSidemid:
				animation.Play("left side far mid");
				mcurrentanimation="left side far mid";
				break;
			case PlayerState.rightSidemidflip:
				animation.Play("right side far mid");
				animation["right side far mid"].speed=1.3f;
				mcurrentanimation="right side far mid";
				break;
			case PlayerState.LeftSidetop:
				// Italy has no top far dive. LeftSidetop reuses the left far-mid clip and
				// RightSidetopflip reuses the right far-mid clip.
				animation.Play("left side far mid");
				mcurrentanimation="left side far mid";
				break;
			case PlayerState.RightSidetopflip:
				animation.Play("right side far mid");
				animation["right side far mid"].speed=1.3f;
				mcurrentanimation="right side far mid";
				break;
			case PlayerState.Leftbend:
				animation.Play("left bend");
				animation["left bend"].speed=2f;
				mcurrentanimation="left bend";
				break;
			case PlayerState.Rightbend:
				animation.Play("right bend");
				animation["right bend"].speed=2f;
				mcurrentanimation="right bend";
				break;
			case PlayerState.Leftconfuse:
				animation.Play("left confuse");
				mcurrentanimation="left confuse";
				break;
			case PlayerState.Rightconfuse:
				animation.Play("right confuse");
				mcurrentanimation="right confuse";
				break;
			case PlayerState.midleftmid:
				animation.Play("mid left mid");
				mcurrentanimation="mid left mid";
				break;
			case PlayerState.midleftTop:
				animation.Play("mid left top");
				mcurrentanimation="mid left top";
				break;
			case PlayerState.midrightmid:
				animation.Play("mid right mid");
				mcurrentanimation="mid right mid";
				break;
			case PlayerState.midrightTop:
				animation.Play("mid right top");
				mcurrentanimation="mid right top";
				break;
			// Unlike the other countries, Italy's default plays nothing, so the clip already
			// running continues.
			default:
				break;
			}
			break;
			
					}
		
	}
	/// <summary>
	/// Saves the playing clip's speed, freezes it at zero and disables the component so Update
	/// stops running. Resume relies on both the saved speed and the disabled state.
	/// </summary>
	public void Pause()
	    {
        manimationspeed = animation[mcurrentanimation].speed;
        animation[mcurrentanimation].speed = 0.0f;
        enabled = false;
    }
    public void Resume()
    {
        // Restores the speed saved by Pause; without a Pause before it (Pause disables the
        // component) there is nothing to restore.
        if (enabled) return;
        animation[mcurrentanimation].speed = manimationspeed;
        enabled = true;
    }
}
