/*
 * Merges the meshes of enabled child renderers into one mesh per material, drawn either by this
 * object or by new child objects. Start files each child mesh, moved into this object's local
 * space, under each of its shared materials in a hashtable. It disables the source renderers so
 * they are not drawn twice, then builds one combined mesh per material entry through
 * MeshCombineUtility.Combine.
 */
using UnityEngine;
using System.Collections;
using System;

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildrenScript : MonoBehaviour {
	
	public bool generateTriangleStrips = true;
	
	private  void Start () {
		Component[] filters  = GetComponentsInChildren(typeof(MeshFilter));
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		Hashtable materialToMesh  = new Hashtable();
		
		for (int i=0;i<filters.Length;i++) {
			MeshFilter filter   = (MeshFilter)filters[i];
			Renderer curRenderer   = filters[i].renderer;
			MeshCombineUtility.MeshInstance instance  = new MeshCombineUtility.MeshInstance ();
			instance.mesh = filter.sharedMesh;
			if (curRenderer != null && curRenderer.enabled && instance.mesh != null) {
				// Multiplying this object's worldToLocalMatrix by the child's localToWorldMatrix
				// expresses the child's vertices in this object's local space, so the combined
				// result lines up when placed on this object or on a child with identity
				// transform.
				instance.transform = myTransform * filter.transform.localToWorldMatrix;
				
				Material[] materials  = curRenderer.sharedMaterials;
				for (int m=0;m<materials.Length;m++) {
					// Materials beyond the mesh's last submesh reuse that last submesh: with 2
					// submeshes and 3 materials, m=2 gives Min(2, 1) = 1.
					instance.subMeshIndex = System.Math.Min(m, instance.mesh.subMeshCount - 1);
					
					ArrayList  objects  = (ArrayList)materialToMesh[materials[m]];
					if (objects != null) {
						objects.Add(instance);
					}
					else {
						objects = new ArrayList ();
						objects.Add(instance);
						materialToMesh.Add(materials[m], objects);
					}
				}
				
				curRenderer.enabled = false;
			}
		}
		
		foreach (DictionaryEntry de in materialToMesh) {
			ArrayList elements  = (ArrayList)de.Value;
			MeshCombineUtility.MeshInstance[] instances  = (MeshCombineUtility.MeshInstance[])elements.ToArray(typeof(MeshCombineUtility.MeshInstance));
			
			// We have a maximum of one material, so just attach the mesh to our own game object
			if (materialToMesh.Count == 1) {
				// Make sure we have a mesh filter & renderer
				if (GetComponent(typeof(MeshFilter)) == null)
					gameObject.AddComponent(typeof(MeshFilter));
				if (!GetComponent("MeshRenderer"))
					gameObject.AddComponent("MeshRenderer");
										
				MeshFilter filter  = (MeshFilter)GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
				renderer.material = (Material)de.Key;
				renderer.enabled = true;
			}
			// We have multiple materials to take care of, build one mesh / gameobject for each material
			// and parent it to this object
			else {
				GameObject go  = new GameObject("Combined mesh");
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;
				// An identity local transform keeps the combined vertices, already in this
				// object's space, where they were.
				go.transform.localPosition = Vector3.zero;
				go.AddComponent(typeof(MeshFilter));
				go.AddComponent("MeshRenderer");
				go.renderer.material = (Material)de.Key;
				MeshFilter filter  = (MeshFilter)go.GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
			}
		}		
	}
}
