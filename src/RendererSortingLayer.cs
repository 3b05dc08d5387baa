using UnityEngine;

/// <summary>
/// rendererSorting layer components works with 3D Text Mesh for easy sorting
/// </summary>
[RequireComponent(typeof(Renderer))]
public class RendererSortingLayer : MonoBehaviour 
{
	public int sortingOrder = 0;
	public string sortingLayerName = "Default";
	
	// Use this for initialization
	void Start () 
	{
		UpdateSorting();
	}
	
	public void UpdateSorting()
	{
		// The layer name must exist in the project's sorting layers. Later field changes need
		// another UpdateSorting call.
		GetComponent<Renderer>().sortingLayerName = sortingLayerName;
		GetComponent<Renderer>().sortingOrder = sortingOrder;
	}
}
