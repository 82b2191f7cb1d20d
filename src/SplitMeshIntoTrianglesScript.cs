/*
 * Defines a MonoBehaviour whose Start and OnMouseDown methods contain no statements.
 */
using UnityEngine;

public class SplitMeshIntoTrianglesScript : MonoBehaviour {

	void Start () {
	}
	
	void OnMouseDown(){
	}
}
