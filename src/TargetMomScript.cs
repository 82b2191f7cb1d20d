/*
 * Drives a moving target and its collider. SetObjectRight, SetObjectLeft and MoveUp copy one
 * lane's start and end transforms into _targetIntial/_targetEnd and store the bound coordinates in
 * _targetIntialPos/_targetEndpos. They also re-enable the colliders and set exactly one movement
 * flag, and Update then bounces the target between those bounds. GlowMask lights a mask that
 * Update reverts after 0.4 seconds, and the diagonal methods swap in a separate target set that
 * the glow code follows through _digonalMove.
 */
using System;

using UnityEngine;
 
public class TargetMomScript : MonoBehaviour
{
	public static TargetMomScript instance;
	public Transform _target;
	public Transform _collider;
	public float targetSpeed;
	public float _colliderspeed;
	public float _targetEndpos ;
	public float _targetIntialPos;
	public float  _colliderspeedEndpos ;
	public float _colliderspeedPos;
	public Transform _targetEnd;
	public Transform _targetIntial;
	public Transform _colliderEnd;
	public Transform _colliderIntial;
	public Transform [] _movingTarget;
	public Transform [] _movingCollider;
	public Transform [] _movingEndPos;
	public Transform [] _movingIntialPos;
	public Transform [] _colliderEndPos1;
	public Transform [] _colliderIntialPos;
	public bool _move;
	public bool _moveLeft;
	public Transform [] _movingTargetLeft;
	public Transform [] _movingColliderLeft;
	public Transform [] _movingLeftEndPos;
	public Transform [] _movingLeftIntialPos;
	public Transform [] _movingColliderLeftEndPos;
	public Transform [] _movingColliderLeftIntialPos;
	public Transform [] _movingTargetUp;
	public Transform [] _movingColliderUp;
	public Transform [] _movingUpEndPos;
	public Transform [] _movingUpIntialPos;
	public Transform [] _movingColliderUpEndPos;
	public Transform [] _movingColliderUpIntialPos;
	public Transform _staticTarget;
	public Transform _staticCollider;
	public Transform [] _glowMask;
	public bool _glowStart ;
	public float _time;
	public Material [] _mat;
	public Transform []	_targetCollider;
	public Transform _collision;
	public Transform _TargetView;
	public bool _moveUp;
	public bool _moveDown;
	public Vector3 [] _movingPosTarget;
	public Vector3 _viewTargetUpPos;
	public Transform _viewTarget;
	public Transform _digonalMOment;
	public Transform _digonalMomentCollider;
	public Transform _targetViewDigonal ;
	public Transform _secondTargetView;
	public Transform _hiddenTarget1;
	public Transform _hiddenTarget2;
	public Transform _hiddenCollider1;
	public Transform _hiddenCollider2;
	public Transform _digonalTarget;
	public Transform _digonaCollider;
	public bool _digonalMove;
	public Transform [] _digonalglowTarget;
	public Transform [] _digonacollider;
    /// <summary>
    /// Lane chosen on the last fresh setup. SetObjectLeft and MoveUp both write it and both reuse
    /// it on a retry, so the stored lane is shared between them.
    /// </summary>
    int storedLaneIndex;
    /// <summary>
    /// Direction sign for the bounce in Update; each mode reads -1 and 1 relative to its own
    /// bounds.
    /// </summary>
    public int _multiplier = -1 ;
	void Start ()
	{
		instance = this;
	}
	
	
	void Update ()
	{
		// Example: GlowMask(2) at t = 10 lights mask 2, and on the first frame after t = 10.4
		// every entry is set back to _mat[0]. The loop length comes from _glowMask even when the
		// diagonal array is being reset.
		if(_glowStart && Time.time -_time > 0.4f )
		{
			for(int i = 0 ; i< _glowMask.Length ;i++)
			{
				if(_digonalMove)
				{
					_digonalglowTarget[i].transform.renderer.material = _mat[0];
				}
				else
				{
					_glowMask[i].transform.renderer.material = _mat[0];
				}
			}
			_glowStart = false;
			
		}
		// Down mode: -1 moves toward _targetEndpos, which lies at lower y. Reaching either bound
		// reverses _multiplier and snaps target and collider to the matching end transform. The
		// collider's step has its sign flipped, so it moves opposite to the target.
		if(_moveDown)
		{
			_target.Translate( _target.up * targetSpeed * _multiplier * Time.deltaTime);
			_collider.Translate(_collider.up *_colliderspeed *_multiplier * -1  * Time.deltaTime);
			if(_target.localPosition.y < _targetEndpos )
			{
				_multiplier = 1 ;
				_target.localPosition = _targetEnd.position;
				_collider.localPosition = _colliderEnd.position;
			}
			if(_target.localPosition.y > _targetIntialPos )
			{
			   _multiplier = -1 ;
				_target.localPosition = _targetIntial.position;
				_collider.localPosition = _colliderIntial.position;
			}
		}
		// Up mode mirrors down mode, except the end bound lies at higher y and _multiplier 1 heads
		// toward it.
		if(_moveUp)
		{
			_target.Translate( _target.up * targetSpeed * _multiplier * Time.deltaTime);
			_collider.Translate(_collider.up *_colliderspeed *_multiplier * -1  * Time.deltaTime);
			if(_target.localPosition.y > _targetEndpos )
			{
				_multiplier = -1 ;
				_target.localPosition = _targetEnd.position;
				_collider.localPosition = _colliderEnd.position;
			}
			if(_target.localPosition.y < _targetIntialPos )
			{
			   _multiplier = 1 ;
				_target.localPosition = _targetIntial.position;
				_collider.localPosition = _colliderIntial.position;
			}
			
			
			
		}
		
		// Right mode bounces on x with the end at lower x. Unlike the vertical modes, the collider
		// moves with the same sign as the target.
		if(_move)
		{
			_target.Translate( _target.right* targetSpeed * _multiplier * Time.deltaTime);
			_collider.Translate(_collider.right *_colliderspeed *_multiplier  * Time.deltaTime);
			if(_target.localPosition.x < _targetEndpos )
			{
				_multiplier = 1 ;
				_target.localPosition = _targetEnd.position;
				_collider.localPosition = _colliderEnd.position;
			}
			if(_target.localPosition.x > _targetIntialPos )
			{
			  _multiplier = -1 ;
				_target.localPosition = _targetIntial.position;
				_collider.localPosition = _colliderIntial.position;
			}
			
		}
		// Left mode has the end at higher x, so _multiplier 1 heads toward it.
		if(_moveLeft)
		{
			_target.Translate( _target.right* targetSpeed * _multiplier * Time.deltaTime);
			_collider.Translate(_collider.right *_colliderspeed *_multiplier  * Time.deltaTime);
			if(_target.localPosition.x > _targetEndpos )
			{
					_multiplier = -1 ;
				_target.localPosition = _targetEnd.position;
				_collider.localPosition = _colliderEnd.position;
			}
			if(_target.localPosition.x < _targetIntialPos )
			{
				_multiplier = 1 ;
				_target.localPosition = _targetIntial.position;
				_collider.localPosition = _colliderIntial.position;
			}
			
		}
		
		
	}
	public void SetObjectRight()
	{
		// Right mode always uses lane 0 and ignores _hitTarget, so it has no random choice.
		int laneIndex = 0;
		_TargetView.transform.localPosition = new Vector3(0.1775176f,2.52f ,1.312413f);
		_target.localPosition = _movingTarget[laneIndex].position;
		_collider.localPosition = _movingCollider[laneIndex].position;
		_targetEnd.position = _movingEndPos[laneIndex].position;
		_targetIntial.position = _movingIntialPos[laneIndex].position;
		_colliderEnd.position = _colliderEndPos1[laneIndex].position;
		_colliderIntial.position = _colliderIntialPos[laneIndex].position;
		_targetEndpos = _movingEndPos[laneIndex].position.x;
		_targetIntialPos = _movingIntialPos[laneIndex].position.x;
		// Re-enables the first three children of _collision and the four target colliders, which
		// DisableCollider, DisableTargetCollider or Disable may have turned off.
		for(int i = 0 ; i< 3 ;i++)
		{
			_collision.GetChild(i).transform.collider.enabled = true;
		}
		for(int j = 0 ; j < 4 ; j++)
		{
			_targetCollider[j].transform.collider.enabled = true;
		}
		_multiplier = -1 ;
		_move = true;
		_moveUp = false;
		_moveLeft = false;
		_moveDown = false;
	}
	
	public void SetObjectLeft()
	{
		int laneIndex;
		// On a fresh shot, a random lane across all of _movingTargetLeft is chosen and stored.
		// While GameManaging.instance._hitTarget is set, the stored lane is reused so the target
		// restarts in the same place.
		if(!GameManaging.instance._hitTarget)
		{
			laneIndex = UnityEngine.Random.Range(0,_movingTargetLeft.Length);
			
			storedLaneIndex = laneIndex;
		}
		else
		{
			laneIndex = storedLaneIndex;
		}
		_TargetView.transform.localPosition = new Vector3(0.1775176f,2.52f ,1.312413f);
		
		_target.localPosition =  _movingTargetLeft[laneIndex].position;
		_collider.localPosition = _movingColliderLeft[laneIndex].position;
		_targetEnd.position = _movingLeftEndPos[laneIndex].position;
		_targetIntial.position = _movingLeftIntialPos[laneIndex].position;
		_colliderEnd.position = _movingColliderLeftEndPos[laneIndex].position;
		_colliderIntial.position = _movingColliderLeftIntialPos[laneIndex].position;
		// Bounds are x values because left mode bounces horizontally.
		_targetEndpos = _movingLeftEndPos[laneIndex].position.x;
		_targetIntialPos = _movingLeftIntialPos[laneIndex].position.x;
		for(int i = 0 ; i< 3 ;i++)
		{
			_collision.GetChild(i).transform.collider.enabled = true;
		}
		for(int j = 0 ; j < 4 ; j++)
		{
			_targetCollider[j].transform.collider.enabled = true;
		}
		_move = false;
		_moveUp = false;
		_moveLeft = true;
		_moveDown = false;
		_multiplier = 1 ;
	}
	
	
	/// <summary>
	/// Stops all four movement modes and turns off the four target colliders, leaving the
	/// _collision children as they are.
	/// </summary>
	public void Disable ()
	{
		_moveLeft = false;
		_move = false;
		_moveUp = false;
		_moveDown = false;
        for (int j = 0; j < 4; j++)
        {
            _targetCollider[j].transform.collider.enabled = false;
        }
	}
	
	
	
	public void ActiveObject()
	{
		// Hides the static pair and shows the moving one, making the view visible again if needed.
		_staticTarget.transform.active = false;
		_staticCollider.transform.active = false;
		if(!_TargetView.transform.active)
		{
			_TargetView.transform.active = true;
		}
		
		_target.transform.active = true;
		_collider.transform.active = true;
	}
	
	
	/// <summary>
	/// i indexes _glowMask, or _digonalglowTarget in diagonal mode. _mat[1] is the lit material,
	/// and _mat[0] is the normal one that Update restores.
	/// </summary>
	public void GlowMask(int i)
	{
		_time = Time.time;
		_glowStart = true;
		if(!_digonalMove)
		{
			_glowMask[i].transform.renderer.material = _mat[1];
		}
		else
		{
			_digonalglowTarget[i].transform.renderer.material = _mat[1];
		}
		
	}
	
	public void MoveUp()
	{
		int laneIndex;
		if(!GameManaging.instance._hitTarget)
		{
			// Random.Range with int arguments excludes the upper bound, so a fresh pick is lane 0
			// or 1.
			laneIndex = UnityEngine.Random.Range(0,2);
			storedLaneIndex = laneIndex;
		}
		else
		{
			laneIndex = storedLaneIndex;
		}
		_TargetView.transform.localPosition = _viewTargetUpPos;
		_target.localPosition =  _movingTargetUp[laneIndex].position;
		_collider.localPosition = _movingColliderUp[laneIndex].position;
		_targetEnd.position = _movingUpEndPos[laneIndex].position;
		_targetIntial.position = _movingUpIntialPos[laneIndex].position;
		_colliderEnd.position = _movingColliderUpEndPos[laneIndex].position;
		_colliderIntial.position = _movingColliderUpIntialPos[laneIndex].position ;
		// Vertical modes compare y, so the bounds are the y of the lane's end and start
		// transforms.
		_targetEndpos = _movingUpEndPos[laneIndex].position.y;
		_targetIntialPos = _movingUpIntialPos[laneIndex].position.y;
		for(int i = 0 ; i< 3 ;i++)
		{
			_collision.GetChild(i).transform.collider.enabled = true;
		}
		for(int j = 0 ; j < 4 ; j++)
		{
			_targetCollider[j].transform.collider.enabled = true;
		}
		
		
		
		// Lanes 2, 3 and 4 start in down mode with _multiplier -1. Any other lane starts in up
		// mode with _multiplier 1, each heading toward its end bound.
		if(laneIndex == 2 || laneIndex == 3 || laneIndex == 4)
		{
			_moveDown = true;
			_multiplier = -1 ;
			_moveUp = false;
		    _move = false;
			_moveLeft = false;	
		
		}
		else
		{
			_moveUp = true;
			_multiplier = 1 ;
			_move = false;
			_moveLeft = false;	
			_moveDown = false;
		}
		
		
	}
	public void MoveDown()
	{
		
	}
	public void DisableCollider()
	{
		for(int i = 0 ; i< 3 ;i++)
		{
			_collision.GetChild(i).transform.collider.enabled = false;
		}
	}
	
	public void DisableTargetCollider()
	{
		for(int i = 0 ; i < 4 ; i++)
		{
			_targetCollider[i].transform.collider.enabled = false;
		}
		
	}
	/// <summary>
	/// Shows the diagonal moving target and collider in place of the normal view, without setting
	/// _digonalMove.
	/// </summary>
	public void DigonalMove()
	{
		_TargetView.transform.active = false;
		_targetViewDigonal.transform.active = true;
		_digonalMOment.transform.active = true;
		_digonalMomentCollider.transform.active = true;
		
	}
	
	/// <summary>
	/// Switches to the diagonal target. Setting _digonalMove makes the glow code use
	/// _digonalglowTarget; DisableDigonalTarget clears it again.
	/// </summary>
	public void EnableDigonalTarget()
	{
		_TargetView.transform.active = false;
		_targetViewDigonal.transform.active = true;
		_hiddenTarget1.transform.active = false;
		_hiddenTarget2.transform.active = false;
		_hiddenCollider2.transform.active = false;
		_digonalTarget.transform.active = true;
		_digonaCollider.transform.active = true;
		_digonalMove = true;
		_collider.transform.active = false;
	}
	/// <summary>
	/// Hides the diagonal pieces along with the normal target and collider, and clears _digonalMove
	/// so glows go back to _glowMask.
	/// </summary>
	public void DisableDigonalTarget()
	{
		_digonalTarget.transform.active = false;
		_digonaCollider.transform.active = false;
		_targetViewDigonal.transform.active = false;
		_target.transform.active = false;
		_collider.transform.active = false;
		_digonalMove = false;
	}
	public void OnGamePause()
	{
		this.enabled = false;
	}
	
	public void OnGameResume()
	{
		this.enabled = true;
	}
 
}
