/*
 * Breaks the object's mesh into up to five single-triangle pieces per submesh, gives each piece a
 * collider, a rigidbody and a random launch velocity, then removes the original. Start sets the
 * static instance so other scripts can call SplitMesh.
 */
using UnityEngine;

public class SplitObjectScript : MonoBehaviour {
public static SplitObjectScript instance;
	// Use this for initialization
	void Start () {
		
		instance=this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SplitMesh()
    {
        MeshFilter meshFilter = GetComponent<MeshFilter>();
        MeshRenderer meshRenderer = GetComponent<MeshRenderer>();

        Mesh mesh = meshFilter.mesh;
        Vector3[] vertices = mesh.vertices;
        Vector3[] normals = mesh.normals;
        Vector2[] uvs = mesh.uv;

        for (int submesh = 0; submesh < mesh.subMeshCount; submesh++)
        {
            int[] triangles = mesh.GetTriangles(submesh);

            int pieceCount = 0;
            // Stepping by six indices takes every second triangle, and pieceCount caps each
            // submesh at five pieces; with 20 triangles, triangles 0, 2, 4, 6 and 8 become pieces
            // and later passes do nothing.
            for (int i = 0; i < triangles.Length; i += 3 * 2)
            {
                if (pieceCount < 5)
                {
                    Vector3[] newVerts = new Vector3[3];
                    Vector3[] newNormals = new Vector3[3];
                    Vector2[] newUvs = new Vector2[3];

                    // Copies the triangle's three corners, so the mesh's normals and uv arrays
                    // must be as long as its vertices.
                    for (int n = 0; n < 3; n++)
                    {
                        int index = triangles[i + n];

                        newVerts[n] = vertices[index];
                        newUvs[n] = uvs[index];
                        newNormals[n] = normals[index];
                    }

                    Mesh pieceMesh = new Mesh();
                    pieceMesh.vertices = newVerts;
                    pieceMesh.normals = newNormals;
                    pieceMesh.uv = newUvs;

                    // Listing the triangle in both windings makes the piece visible from either
                    // side.
                    pieceMesh.triangles = new int[] { 0, 1, 2, 2, 1, 0 };

                    // i / 3 is the index of the source triangle in this submesh.
                    GameObject split = new GameObject("Triangle " + (i / 3));
                    split.layer = 8;
                    split.transform.position = transform.position;
                    split.transform.rotation = transform.rotation;
                    // Each axis gets its own random scale between 0.21 and 0.23.
                    split.transform.localScale = new Vector3(0.05f +Random.Range(0.16f,0.18f),0.05f +Random.Range(0.16f,0.18f),0.05f +Random.Range(0.16f,0.18f));
                    split.AddComponent<MeshRenderer>().material = meshRenderer.materials[submesh];
                    split.AddComponent<MeshFilter>().mesh = pieceMesh;
                    split.AddComponent<BoxCollider>();
                    split.AddComponent<Rigidbody>();
                    // Launch is upward and forward: x -5 to 5, y 5 to 10, z 5 to 12.
                    split.transform.rigidbody.velocity = new Vector3(Random.Range(-5f,5f), Random.Range(5f,10f), Random.Range(5f,12f));
                    // Each piece lives between 2 and 4 seconds.
                    Destroy(split, 2 + (Random.Range(0f,2f)));
                    pieceCount++;
                }
            }
        }

        // The pieces are new root objects rather than children, so destroying this object leaves
        // them in the scene.
        meshRenderer.enabled = false;
        Destroy(gameObject);
        
    }
}
