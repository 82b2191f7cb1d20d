/// <summary>
/// Destroys its own GameObject `time` seconds after Start by way of a coroutine. While isAlpha is
/// set, it also fades the material every frame.
/// </summary>
public class AutoDestructGoalScript : UnityEngine.MonoBehaviour 
{
		public float time;
		public bool isAlpha = false;

	public static  AutoDestructGoalScript instance = null;
		
		 void Awake()
		{
		// Each Awake overwrites the static field, so it points only at the most recently awakened
		// instance.
		instance = this;
		}
		
		 void Start () 
		{
			StartCoroutine(AutoDestroy());
		}
		
		 void Update () 
		{
			if(isAlpha)
			{
			UnityEngine.Color old = renderer.material.color;
			// A whole 1 is taken off alpha each frame, so an alpha of 1 reaches 0 after a single
			// frame.
			old.a -= 1;
			renderer.material.color = old;
			}
		}
		
		private System.Collections.IEnumerator AutoDestroy()
		{
			yield return new UnityEngine.WaitForSeconds(time);
			UnityEngine.Object.Destroy(gameObject);
		}
		
		public void SetColor (float r, float g, float b, float a) 
		{
			 UnityEngine.Color tintColor = renderer.material.GetColor("_TintColor");
			 tintColor = new UnityEngine.Color(r, g, b, a);
			 renderer.material.SetColor("_TintColor", tintColor);
		}
}
