/*
 * Every half second after being enabled, checks whether the particle system or any of its children
 * is still alive. Once none is, it deactivates or destroys the object and stops checking.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{	
	public bool OnlyDeactivate;

	void OnEnable ()
	{
		StartCoroutine("CheckIfAlive");
	}

	IEnumerator CheckIfAlive ()
	{
		while(true) {
			yield return new WaitForSeconds(0.5f);
			if(!particleSystem.IsAlive(true)) {
				if(OnlyDeactivate) {
					this.gameObject.SetActive(false);
				}
				else {
					Destroy(this.gameObject);
				}
				break;
			}
		}
	}
}
