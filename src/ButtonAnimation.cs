/*
 * Pulses this object's scale with the CAction family. StartAnimation creates a holder GameObject
 * and adds to it two CScaleTo actions, a CSequence of those two, and a CRepeat around the
 * sequence, then runs the repeat. stopAnimation destroys the holder along with those components.
 * StartAnimation calls it first, so only one holder exists at a time.
 */
using UnityEngine;

public class ButtonAnimation : MonoBehaviour {
	
	private GameObject mAnimationsObj;
	private GameObject AnimationObject;
	
	public Vector2 _Scalefactor = new Vector2(1.0f,1.0f); 
	public Vector2 _Scalefactor2 = new Vector2(1.2f,1.2f); 
	public float duration1 = 1.0f; 
	public float duration2 = 1.0f;

	public float delay_duration = 1.0f;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {


	}

	public void StartAnimation(){
		stopAnimation();
		Debug.Log ("Comes in Animation");

		AnimationObject = new GameObject();
		
		CAction mAction;
		
		
		
		CScaleTo lAction1 = AnimationObject.AddComponent<CScaleTo>();
		
		// The scale is read at call time, so restarting in mid-pulse computes both targets from
		// the current, already scaled size.
		Vector2 _startScale = new Vector2(gameObject.transform.localScale.x,gameObject.transform.localScale.y);
		
		lAction1.actionWith (gameObject,new Vector2(_startScale.x * _Scalefactor.x ,_startScale.y * _Scalefactor.y),duration1);
		
		
		CScaleTo lReveAction1 = AnimationObject.AddComponent<CScaleTo>();
		
		lReveAction1.actionWith (gameObject,new Vector2(_startScale.x * _Scalefactor2.x ,_startScale.y * _Scalefactor2.y),duration2);
		
		CSequence lSequence = AnimationObject.AddComponent<CSequence>();
		
		lSequence.actionWithActions(new CAction[]{lReveAction1,lAction1});
		
		
		mAction = lSequence;
		
		CRepeat lRepeat = AnimationObject.AddComponent<CRepeat>();
		
		lRepeat.actionWithAction(mAction,-1);
		
		
		lRepeat.runAction();
	}

	public void stopAnimation(){
		if(AnimationObject!=null){
			Destroy(AnimationObject);
			AnimationObject = null;
		}
	}

}
