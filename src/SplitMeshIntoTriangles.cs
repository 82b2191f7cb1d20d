/*
 * Shatters the object's mesh into separate physics pieces. For each submesh it builds one-triangle
 * meshes, and gives each piece that submesh's material, a BoxCollider and a Rigidbody pushed by an
 * explosion force. It then hides the original renderer and destroys the object 0.8 seconds later.
 */
using UnityEngine;
using System.Collections;

public class SplitMeshIntoTriangles : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
		StartCoroutine (SplitMesh ());
    }
	
	IEnumerator SplitMesh()
	{
		MeshFilter MF = GetComponent<MeshFilter>();
		MeshRenderer MR = GetComponent<MeshRenderer>();
	
		Mesh M = MF.mesh;
		Vector3[] verts = M.vertices;
		Vector3[] normals = M.normals;
		Vector2[] uvs = M.uv;
		for (int submesh = 0; submesh < M.subMeshCount; submesh++)
		{
			int[] indices = M.GetTriangles(submesh);
			// The step is 9 indices, so only every third triangle (starting at indices 0, 9, 18
			// and so on) gets a piece. E.g. 12 triangles yield 4 pieces.
			for (int i = 0; i < indices.Length; i += 9)
			{
				Vector3[] newVerts = new Vector3[3];
				Vector3[] newNormals = new Vector3[3];
				Vector2[] newUvs = new Vector2[3];
				for (int n = 0; n < 3; n++)
				{
					int index = indices[i + n];
					newVerts[n] = verts[index];
					newUvs[n] = uvs[index];
					newNormals[n] = normals[index];
				}
				Mesh mesh = new Mesh();
				mesh.vertices = newVerts;
				mesh.normals = newNormals;
				mesh.uv = newUvs;
				
				// The triangle is listed in both windings, so it renders from either side.
				mesh.triangles = new int[] { 0, 1, 2, 2, 1, 0 };
				
				GameObject GO = new GameObject("Triangle " + (i/3));
				GO.transform.position = transform.position;
				GO.transform.rotation = transform.rotation;
				GO.AddComponent<MeshRenderer>().material = MR.materials[submesh];
				GO.AddComponent<MeshFilter>().mesh = mesh;
				GO.AddComponent<BoxCollider>();
				GO.AddComponent<Rigidbody>().AddExplosionForce(100f, transform.position, 30f);
				// Each shard lives 0.2 to 1.2 seconds; some outlive the 0.8 s wait for the source
				// object. Its mesh goes with it.
				float life = 0.2f + Random.Range(0.0f, 1.0f);
				Destroy(GO, life);
				Destroy(mesh, life);
			}
		}
		MR.enabled = false;
		yield return  new WaitForSeconds(0.8f);
		Destroy(gameObject);
	}
}
