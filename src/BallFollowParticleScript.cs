public class BallFollowParticleScript : UnityEngine.MonoBehaviour 
{
		
		UnityEngine.GameObject target;
		public UnityEngine.Vector3 localPos;
		
		UnityEngine.Vector3 refDir;
		// Use this for initialization
		void Start () 
		{
		}
		
		// Update is called once per frame
		void Update () 
		{
			// Keeps refDir behind the target, and stays put while target is null.
			if(target!=null)
			transform.position=target.transform.position-refDir;
		}
}
