/*
 * On Awake, sets each renderer material's render queue from the m_queues entry at the same index;
 * materials beyond its length keep theirs.
 */
using UnityEngine;

[AddComponentMenu("Rendering/SetRenderQueue")]
public class SetRenderQueue : MonoBehaviour
{
   
   	[SerializeField]
	protected int[] m_queues= new int[]{3000};


	protected void Awake()
	{
		
		Material[] _materials=this.renderer.materials;
		for(int i=0;i<_materials.Length;i++)
		{
		if(i<m_queues.Length)
        _materials[i].renderQueue=m_queues[i];
		
		}
		
		
	}
}
