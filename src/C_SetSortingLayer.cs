/*
 * Sets this object's TextMesh renderer sorting order and layer once, at start.
 */
using UnityEngine;

public class C_SetSortingLayer : MonoBehaviour {

	public int m_SortingInOrder;
	public string m_SortingLayer;

	void Start () {
	
		gameObject.GetComponent<TextMesh>().renderer.sortingOrder = m_SortingInOrder;

		// An empty layer name falls back to "Default".
		if(m_SortingLayer == string.Empty)
			gameObject.GetComponent<TextMesh>().renderer.sortingLayerName = "Default";
		else
			gameObject.GetComponent<TextMesh>().renderer.sortingLayerName = m_SortingLayer;
	
	}

}
