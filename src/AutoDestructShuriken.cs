[UnityEngine.RequireComponent(typeof(UnityEngine.ParticleSystem))]
public class AutoDestructShuriken : UnityEngine.MonoBehaviour
{
		public bool OnlyDeactivate;
		
		 void OnEnable()
		{
			StartCoroutine("CheckIfAlive");
		}
		
		private System.Collections.IEnumerator CheckIfAlive ()
		{
			while(true)
			{
				// Polls twice a second, counting child systems too. With OnlyDeactivate the object
				// is only deactivated and polling stops.
				yield return new UnityEngine.WaitForSeconds(0.5f);
				if(!particleSystem.IsAlive(true))
				{
					if(!OnlyDeactivate)
					{
						UnityEngine.Object.Destroy(gameObject);
					}
					else
					{
						gameObject.SetActive(false);
					}
					break;
				}
			}
		}
}
