// Stand-in for the Unity Standard Assets script MeshCombineUtility, written from its callers in
// src/CombineChildrenScript.cs: not the real one. It combines the meshes into one triangle list;
// generateStrips is accepted and ignored.
using System.Collections.Generic;
using UnityEngine;

public static class MeshCombineUtility
{
	public class MeshInstance
	{
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	/// <summary>
	/// One mesh holding each instance's vertices moved by its matrix, its normals turned by it, its
	/// uv, and the triangles of its submesh.
	/// </summary>
	public static Mesh Combine(MeshInstance[] combines, bool generateStrips)
	{
		List<Vector3> vertices = new List<Vector3>();
		List<Vector3> normals = new List<Vector3>();
		List<Vector2> uv = new List<Vector2>();
		List<int> triangles = new List<int>();

		if(combines != null)
		{
			for(int c = 0; c < combines.Length; c++)
			{
				MeshInstance combine = combines[c];
				if(combine == null || combine.mesh == null)
					continue;
				Mesh mesh = combine.mesh;
				Vector3[] meshVertices = mesh.vertices;
				if(meshVertices == null)
					continue;
				Vector3[] meshNormals = mesh.normals;
				Vector2[] meshUv = mesh.uv;
				int offset = vertices.Count;

				for(int i = 0; i < meshVertices.Length; i++)
				{
					vertices.Add(combine.transform.MultiplyPoint(meshVertices[i]));
					// A mesh without normals or uv gets zeros, so the arrays stay the same length.
					if(meshNormals != null && i < meshNormals.Length)
						normals.Add(combine.transform.MultiplyVector(meshNormals[i]).normalized);
					else
						normals.Add(Vector3.zero);
					if(meshUv != null && i < meshUv.Length)
						uv.Add(meshUv[i]);
					else
						uv.Add(Vector2.zero);
				}

				int[] meshTriangles;
				if(combine.subMeshIndex >= 0 && combine.subMeshIndex < mesh.subMeshCount)
					meshTriangles = mesh.GetTriangles(combine.subMeshIndex);
				else
					meshTriangles = mesh.triangles;
				if(meshTriangles == null)
					continue;
				for(int i = 0; i < meshTriangles.Length; i++)
				{
					triangles.Add(meshTriangles[i] + offset);
				}
			}
		}

		Mesh combined = new Mesh();
		combined.name = "Combined Mesh";
		combined.vertices = vertices.ToArray();
		combined.normals = normals.ToArray();
		combined.uv = uv.ToArray();
		combined.triangles = triangles.ToArray();
		return combined;
	}
}
