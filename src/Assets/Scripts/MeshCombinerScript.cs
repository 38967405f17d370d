/*
 * Merges all child MeshFilter meshes into one new mesh on this object's MeshFilter at startup,
 * hides those children, then fixes local scale and position.
 */
using UnityEngine;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]

public class MeshCombinerScript : MonoBehaviour
{
    
    // Use this for initialization
    void Start ()
	{

		MeshFilter[] meshFilters = GetComponentsInChildren<MeshFilter>();
		// Slot 0 holds this object's own filter, which is left out.
		CombineInstance[] combine = new CombineInstance[meshFilters.Length - 1];
		for (var i = 1; i < meshFilters.Length; i++) {
			combine[i - 1].mesh = meshFilters[i].sharedMesh;
			// Child space to world, then world to this object's space.
			combine[i - 1].transform = transform.worldToLocalMatrix * meshFilters[i].transform.localToWorldMatrix;
			meshFilters[i].gameObject.SetActive (false);
		}
		 
		transform.GetComponent<MeshFilter>().mesh = new Mesh();
		transform.GetComponent<MeshFilter>().mesh.CombineMeshes(combine);
		transform.gameObject.SetActive (true);
		transform.localScale = new Vector3 (1f, 1f, 1f);
		transform.localPosition = new Vector3 (23f, -3.20f, -5.75f);

	}
}
