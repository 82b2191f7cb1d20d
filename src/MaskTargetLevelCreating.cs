/*
 * Positions a target and its colliders at randomly chosen preset points, briefly swaps a glow mask
 * to a highlight material, toggles colliders in one game mode, and spawns defender prefabs around
 * the ball and goalkeeper read from GameManaging.instance. Start publishes the static instance and
 * reads the saved "Mode" into mcheckMode, which gates the collider disable and enable calls.
 * GlowMask stamps _time, and Update restores the normal material 0.4 s later. DefenderCreation
 * replaces one tracked defender, DefenderCreation1 replaces a pair, and DestroyDefender removes
 * only the single one.
 */
using UnityEngine;

public class MaskTargetLevelCreating : MonoBehaviour {
	
	public Transform[] _targetpos;
	public Transform[] _collisionPos;
	public Transform _target;
	public Transform _collision;
	public Transform[] _glowMask;
	public bool _glowStart;
	public float _time;
	/// <summary>
	/// Set in Start, so it is still null for any caller that runs before this component's Start.
	/// </summary>
	public static MaskTargetLevelCreating instance;
	public Material[] _mat;
	public Transform _TargetView;
	public Transform[] _targetCollider;
	int hj;
	public Transform[] _smallTarget;
	public Transform[] _smallCollision;
	public Transform[] _smallGlowMask;
	public Vector3 _upTargetViewPostion;
	public Vector3 _downTargetViewPostion;
	
	public GameObject[] _EasyDefender;
	public GameObject[] _MediumDefender;
	public GameObject[] _MediumDefenderLeft;
	public GameObject[] _MediumDefenderRight;
	public GameObject[] _hardDefender;
	public GameObject[] _hardDefenderLeft;
	public GameObject[] _hardDefenderRight;
	public GameObject[] _VeryHardDefender;
	public GameObject _currentDefender;
	Vector3 easyPointpos;
	Vector3 generationpos;
	Vector3 easyLevelDefPos;
	Vector3 mediumleveldefpos;
	Vector3 hardleveldefpos;
	Vector3 veryhardleveldefpos;
	Vector3  easydefInitialpos;
	Vector3  mediumdefInitialPos;
	Vector3  HardDefInipos;
	Vector3 veryhardDefInPos;
	public Transform[] _easyLeft;
	public Transform[] _easyRight;
	public Transform[] _easycenter;
	
	public Transform[] _MediumLeft1;
	public Transform[] _MediumLeft2;
	public Transform[] _MediumLeft3;
	public Transform[] _MediumLeft4;
	public Transform[] _MediumLeft5;
	public Transform[] _MediumLeft6;
	public Transform[] _MediumRight;
	public Transform[] _MediumRight1;
	public Transform[] _MediumRight2;
	public Transform[] _MediumRight3;
	public Transform[] _MediumRight4;
	public Transform[] _MediumRight5;
	public Transform[] _MediumRight6;
	public Transform[] _mediumcenter;
	
	
	
	GameObject McurrentAi1;
	GameObject  McurrentAi2;
	public GameObject _defender;
	bool o=false;
	/// <summary>
	/// When true, DisableCollider, DisableTargetCollider and EnableCollider act; otherwise those
	/// calls do nothing.
	/// </summary>
	bool mcheckMode;
	
	// Use this for initialization
	void Start () {
		instance=this;
		
		// Mode 1 gives false and mode 2 gives true; any other value, including the 0 that GetInt
		// returns when nothing is saved, leaves the default false.
		if(PlayerPrefs.GetInt("Mode")==1)
		{
			mcheckMode=false;
		}
		
		if(PlayerPrefs.GetInt("Mode")==2)
		{
			mcheckMode=true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// A glow started by GlowMask lasts 0.4 s; after that every mask, not only the lit one,
		// gets material 0, and the flag clears so the reset runs once.
		if(_glowStart)
		{
			if(Time.time-_time>0.4f)
			{	
				for(int i=0;i<_glowMask.Length;i++)
				{	
				_glowMask[i].transform.renderer.material=_mat[0];
				}
				_glowStart=false;
			}
		
		}
	}
	
	/// <summary>
	/// targetIndex is always overwritten by a random pick, so its incoming value is ignored.
	/// </summary>
	public void EasyModeTargetCreation(int targetIndex)
	{
		_TargetView.transform.active=true;
	
		// Integer Random.Range excludes the maximum, so viewSide is 0 or 1 with an even chance.
		int viewSide= Random.Range(0, 2);
	
		if(viewSide==0)
		{	
			_TargetView.transform.localPosition=_upTargetViewPostion;
			// The upper view uses preset slots 0 to 14 and the lower view slots 15 to 19, so
			// _targetpos and _collisionPos need at least 20 entries.
			targetIndex= Random.Range(0, 15);
		}
		else
		{	
			_TargetView.transform.localPosition=_downTargetViewPostion;
			targetIndex= Random.Range(15, 20);
		}
		
		_target.localPosition=_targetpos[targetIndex].position;
		_collision.position=_collisionPos[targetIndex].position;
		
		
		// _collision must have at least three children, and only those first three are re-enabled.
		for(int i=0;i<3;i++)
		{
			_collision.GetChild(i).transform.collider.enabled=true;
		}
		
		// Enables only the first four target colliders, while the disable and enable methods below
		// cover the first 18.
		for(int m=0;m<4;m++)
		{
			_targetCollider[m].transform.collider.enabled=true;
		}
	}
	
	
	/// <summary>
	/// Lights mask i with _mat[1] and restarts the 0.4 s timer; a second call inside that window
	/// extends the glow for all masks.
	/// </summary>
	public void GlowMask(int i)
	{
		_time=Time.time;
		_glowStart=true;
		_glowMask[i].transform.renderer.material=_mat[1];
	}
	
	/// <summary>
	/// Turns off the colliders of _collision's first three children, only in mode 2.
	/// </summary>
	public void DisableCollider()
	{
		if(mcheckMode)
		{
		
		for(int i=0;i<3;i++)
		{
			_collision.GetChild(i).transform.collider.enabled=false;
		}
		}
	}
	
	public void DisableTargetCollider()
	{
		if(mcheckMode)
		{
			// Needs at least 18 entries in _targetCollider; a shorter array throws part way
			// through the loop.
			for(int m=0;m<18;m++)
			{
				_targetCollider[m].transform.collider.enabled=false;
			}
		}
	}
	
	
	/// <summary>
	/// Counterpart of DisableTargetCollider, also limited to mode 2.
	/// </summary>
	public void EnableCollider()
	{
		if(mcheckMode)
		{
			for(int m=0;m<18;m++)
			{
			_targetCollider[m].transform.collider.enabled=true;
			}
		}
	}
	
	/// <summary>
	/// Always destroys the previous defender first; levels 0 to 2 may then create a new one, while
	/// level 3 or any other value leaves none.
	/// </summary>
	public void DefenderCreation(int level)
	{
		
		if(_currentDefender!=null)
		Destroy(_currentDefender);
		
		
		switch(level)
		{
		case 0:
		
		// Unit direction from the goalkeeper toward the ball.
		Vector3 _dir = (GameManaging.instance.soccer.transform.position - GameManaging.instance.goalkeeper.transform.position).normalized;
		// The distance along that direction is a random float between 1 - z and 5 - z of the
		// goalkeeper; with the goalkeeper at z = -10 the point lies 11 to 15 units toward the
		// ball.
		easyPointpos = GameManaging.instance.goalkeeper.transform.position+_dir*Random.Range(-((GameManaging.instance.goalkeeper.transform.position.z)-1),-((GameManaging.instance.goalkeeper.transform.position.z)-5));
		int index = Random.Range (0,_EasyDefender.Length);
		// Spawned at the prefab's own position with no rotation, then moved below.
		_currentDefender=Instantiate(_EasyDefender[index].gameObject,_EasyDefender[index].gameObject.transform.position,Quaternion.identity) as GameObject;
		// Between them the two x checks below cover both sides of x = 0, so this value is
		// replaced.
		easyLevelDefPos=_currentDefender.transform.position;
		
		if(GameManaging.instance.soccer.transform.position.x<=0)
		{
			// A ball at x <= 0 shifts the defender 1 to 2 units right of the point; a ball at x >
			// 0 shifts it left instead.
			easyLevelDefPos= easyPointpos+Vector3.right*Random.Range(1f,2f);
			_currentDefender.transform.position=easyLevelDefPos;
		}
		
		if(GameManaging.instance.soccer.transform.position.x>0)
		{
			easyLevelDefPos=easyPointpos+Vector3.left*Random.Range(1f,2f);
			_currentDefender.transform.position=easyLevelDefPos;
		}
		
		
		// Turns the defender to face the ball.
		_currentDefender.transform.LookAt(GameManaging.instance.soccer.transform);
		
		break;
			
			
			
		/* Medium Level*/
			case 1:	
		
			Vector3 _dir1 = (GameManaging.instance.soccer.transform.position - GameManaging.instance.goalkeeper.transform.position).normalized;
			Vector3 mediumPointpos=GameManaging.instance.goalkeeper.transform.position+_dir1*5;
			#region
			// One index is drawn from _MediumDefender's length but also used for the left and
			// right arrays, so those need at least as many entries.
			int index1 = Random.Range (0,_MediumDefender.Length);
				// Ball x selects the band: [-5, 5) centre, [-15, -5) left, [5, 15) right; outside
				// -15 to 15 no defender is created.
				if(GameManaging.instance.soccer.transform.position.x>=-5)
				{
					if(GameManaging.instance.soccer.transform.position.x<5)
					{
					// A centre-band defender keeps the prefab's stored position.
					_currentDefender=Instantiate(_MediumDefender[index1].gameObject,_MediumDefender[index1].gameObject.transform.position,Quaternion.identity) as GameObject;
					}
				}
			
				if(GameManaging.instance.soccer.transform.position.x>=-15)
				{
					if(GameManaging.instance.soccer.transform.position.x<-5)
					{
					_currentDefender=Instantiate(_MediumDefenderLeft[index1].gameObject,_MediumDefenderLeft[index1].gameObject.transform.position,Quaternion.identity) as GameObject;
					Vector3 defenderPos=_currentDefender.transform.position;
					// A left-band defender stands 25 units ahead of the ball in z, at the ball's
					// x.
					defenderPos.z=GameManaging.instance.soccer.transform.position.z+25f;
					defenderPos.x=GameManaging.instance.soccer.transform.position.x;
					_currentDefender.transform.position=defenderPos;
					
					// Since ball x here is in [-15, -5), defender x ends between -10 and -5; a
					// ball at x = -12 gives -10.
					if(_currentDefender.transform.position.x<-10f)
					{
						Vector3 clampedPos=_currentDefender.transform.position;
						clampedPos.x=-10f;
						_currentDefender.transform.position=clampedPos;
					}
					}
				}
			
			
			if(GameManaging.instance.soccer.transform.position.x>=5)
				{
					if(GameManaging.instance.soccer.transform.position.x<15)
					{
					_currentDefender=Instantiate(_MediumDefenderRight[index1].gameObject,_MediumDefenderRight[index1].gameObject.transform.position,Quaternion.identity) as GameObject;
					Vector3 defenderPos=_currentDefender.transform.position;
					// Right-band defender stands 30 units ahead in z; any x above 4 is moved to
					// 3.
					defenderPos.z=GameManaging.instance.soccer.transform.position.z+30f;
					defenderPos.x=GameManaging.instance.soccer.transform.position.x;
					_currentDefender.transform.position=defenderPos;
					// Every right-band ball x is at least 5, so this clamp always applies and the
					// defender ends at x = 3.
					if(_currentDefender.transform.position.x>4f)
					{
						Vector3 clampedPos=_currentDefender.transform.position;
						clampedPos.x=3f;
						_currentDefender.transform.position=	clampedPos;
					}
					}
				}
			#endregion	
			
			break;
			
			
			
			
			/*Hard Level------------------------------*/
			case 2:
			// Unlike levels 0 and 1, this direction points from the ball toward the goalkeeper.
			Vector3 _dir2 = (GameManaging.instance.goalkeeper.transform.position-GameManaging.instance.soccer.transform.position).normalized;
			// Random.Range with int arguments gives 0, 1 or 2, and hardPointpos is not used
			// afterwards.
			Vector3 hardPointpos=GameManaging.instance.goalkeeper.transform.position+_dir2*Random.Range(0,3);
			// Only the centre band uses this random index; the left and right bands always take
			// element 0.
			int index2 = Random.Range (0,_hardDefender.Length);
			#region
			
				// Bands are wider than at medium: [-6, 6) centre, [-18, -6) left, [6, 18) right;
				// any other x spawns nothing.
				if(GameManaging.instance.soccer.transform.position.x>=-6)
				{
					if(GameManaging.instance.soccer.transform.position.x<6)
					{
				_currentDefender=Instantiate(_hardDefender[index2].gameObject,_hardDefender[index2].gameObject.transform.position,Quaternion.identity) as GameObject;
				
					}
				}
					
				if(GameManaging.instance.soccer.transform.position.x>=-18)
				{
					if(GameManaging.instance.soccer.transform.position.x<-6)
					{
				_currentDefender=Instantiate(_hardDefenderLeft[0].gameObject,_hardDefenderLeft[0].gameObject.transform.position,Quaternion.identity) as GameObject;
					Vector3 defenderPos=_currentDefender.transform.position;
					defenderPos.x=GameManaging.instance.soccer.transform.position.x;
					// Side-band defenders stand 35 units ahead of the ball in z, at the ball's x.
					defenderPos.z=GameManaging.instance.soccer.transform.position.z+35f;
					_currentDefender.transform.position=defenderPos;
					// A ball at x = -10 gives -7, while a ball between -8 and -6 keeps its own x.
					if(_currentDefender.transform.position.x<-8f)
					{
						Vector3 clampedPos=_currentDefender.transform.position;
						clampedPos.x=-7f;
						_currentDefender.transform.position=clampedPos;
					}
					
					
					}
				}
				
				if(GameManaging.instance.soccer.transform.position.x>=6)
				{
					if(GameManaging.instance.soccer.transform.position.x<18)
					{
				_currentDefender=Instantiate(_hardDefenderRight[0].gameObject,_hardDefenderRight[0].gameObject.transform.position,Quaternion.identity) as GameObject;
					Vector3 defenderPos=_currentDefender.transform.position;
					defenderPos.x=GameManaging.instance.soccer.transform.position.x;
					defenderPos.z=GameManaging.instance.soccer.transform.position.z+35f;
					_currentDefender.transform.position=defenderPos;
					// Right-band ball x is always at least 6, so the defender always ends at x =
					// 3.
					if(_currentDefender.transform.position.x>4f)
					{
						Vector3 clampedPos=_currentDefender.transform.position;
						clampedPos.x=3f;
						_currentDefender.transform.position=clampedPos;
					}
					
					}
				}
			#endregion
				
				
			break;
			
			
			// Level 3 creates nothing; the Destroy at the top has still removed the previous
			// defender.
			case 3:
			
			break;
		}
		
	}

	/// <summary>
	/// Destroys both tracked defenders, then spawns the single _defender prefab at preset points:
	/// level 0 creates one, level 1 two at the same point, and any other level none.
	/// </summary>
	public void DefenderCreation1(int level)
	{
		
		//para to create two Defender
		if(McurrentAi1!=null)
		Destroy(McurrentAi1.gameObject);
		
		if(McurrentAi2!=null)
		Destroy(McurrentAi2.gameObject);
		
		
		switch(level)
		{
		case 0:
		
		//********For Easy Level
		
		if(GameManaging.instance.goalkeeper.transform.position.x<=GameManaging.instance.soccer.transform.position.x)
		{
			 int index1 = Random.Range (0,_easyLeft.Length);
			 McurrentAi1=Instantiate(_defender,_easyLeft[index1].transform.position,Quaternion.identity)as GameObject;
			
			}
		
		else 
		{
			
			int index1 = Random.Range (0,_easyRight.Length);
			McurrentAi1=Instantiate(_defender,_easyRight[index1].transform.position,Quaternion.identity)as GameObject;
		}
		//******For Easy Level END
		
		break;
		
		//******For Medium Level
		
		case 1:
		
		if(GameManaging.instance.goalkeeper.transform.position.x<=GameManaging.instance.soccer.transform.position.x)
		{	
			
			// index1 (0 to 5) picks both the array and the element, so _MediumLeftN is read at
			// index N - 1; for example 3 reads _MediumLeft4[3], so that array needs at least four
			// entries.
			int index1 = Random.Range (0,6);
			
			if(index1==0){
			McurrentAi1=Instantiate(_defender,_MediumLeft1[index1].transform.position,Quaternion.identity)as GameObject;
			// Both defenders spawn at the identical point.
			McurrentAi2=Instantiate(_defender,_MediumLeft1[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==1){
			McurrentAi1=Instantiate(_defender,_MediumLeft2[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumLeft2[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==2){
			McurrentAi1=Instantiate(_defender,_MediumLeft3[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumLeft3[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==3){
			McurrentAi1=Instantiate(_defender,_MediumLeft4[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumLeft4[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==4){
			McurrentAi1=Instantiate(_defender,_MediumLeft5[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumLeft5[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==5){
			McurrentAi1=Instantiate(_defender,_MediumLeft6[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumLeft6[index1].transform.position,Quaternion.identity)as GameObject;
			}
		}
		
		
		else 
		{
			
			// Same scheme as the left side, using _MediumRight1 to _MediumRight6 with the same
			// index rule.
			int index1 = Random.Range (0,6);
			if(index1==0)
			{
			McurrentAi1=Instantiate(_defender,_MediumRight1[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumRight1[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==1)
			{
			McurrentAi1=Instantiate(_defender,_MediumRight2[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumRight2[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==2)
			{
			McurrentAi1=Instantiate(_defender,_MediumRight3[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumRight3[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==3)
			{
			McurrentAi1=Instantiate(_defender,_MediumRight4[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumRight4[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==4)
			{
			McurrentAi1=Instantiate(_defender,_MediumRight5[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumRight5[index1].transform.position,Quaternion.identity)as GameObject;
			}
			else if(index1==5)
			{
			McurrentAi1=Instantiate(_defender,_MediumRight6[index1].transform.position,Quaternion.identity)as GameObject;
			McurrentAi2=Instantiate(_defender,_MediumRight6[index1].transform.position,Quaternion.identity)as GameObject;
			}
		}
		
		break;
		}
	}
	
	/// <summary>
	/// Removes only the single defender from DefenderCreation; the pair from DefenderCreation1
	/// stays.
	/// </summary>
	public void DestroyDefender()
	{
		
		if(_currentDefender!=null)
		Destroy(_currentDefender);
		
	}
}
