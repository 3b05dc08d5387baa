/*
 * Places the active objects of targetObjects in centered rows. UpdateLayout runs at Start and can
 * be called later; it keeps only objects active in the hierarchy and sets each local position
 * objectWidth apart, rows objectHeight apart, shifted by offset. A positive maxObjectsOnRow wraps
 * into rows of that size, each row centered on its own count; zero or less keeps one row.
 * AddTargetObject and ClearTargets only change the array, so call UpdateLayout afterwards.
 */
using UnityEngine;
using System.Collections.Generic;

public class CenterHorizontalLayout : MonoBehaviour
{
	public Transform[] targetObjects;
	private List<Transform> activeTargetObjects = new List<Transform>();
	
	// the max objects before it will be arranged in a mosaic
	public int maxObjectsOnRow;
	
	// the width of the target object
	public float objectWidth = 1;
	public float objectHeight = 1;
	public Vector3 offset = Vector3.zero;
	
	private void Start()
	{
		UpdateLayout();
	}
	
	public void UpdateLayout()
	{
		UpdateActiveTargetObjects();
		
		int remainingActiveObjects = activeTargetObjects.Count;
		int objectsInCurrentRow = remainingActiveObjects;
		
		int rowNum = 1;
		if(maxObjectsOnRow > 0)
		{
			// Seven objects with a maximum of 3 give 3 rows holding 3, 3 and 1.
			rowNum = Mathf.CeilToInt((float)remainingActiveObjects / maxObjectsOnRow);
			objectsInCurrentRow = Mathf.Min(remainingActiveObjects, maxObjectsOnRow);
		}
			
		
		// -1 * (objects - 1) / 2
		float minX = -1 * (objectsInCurrentRow - 1) / 2.0f * objectWidth;

		// (rowNum - 1) / 2
		float startY = (rowNum - 1) / 2.0f * objectHeight;
		
		// Counts objects placed in the current row; reaching maxObjectsOnRow starts a new row.
		int tilesOnRow = 0;
		// loop through all target objects
		foreach(Transform target in activeTargetObjects)
		{
			// Three in a row with width 1 get x of -1, 0 and 1; three rows with height 1 start at
			// y 1 and move down.
			target.localPosition = new Vector3(minX, startY, 0) + offset;
			remainingActiveObjects--;
			
			minX += objectWidth;
			tilesOnRow++;
			if(maxObjectsOnRow > 0 && tilesOnRow == maxObjectsOnRow)
			{
				// (objects - 1) / 2
				objectsInCurrentRow = Mathf.Min(remainingActiveObjects, maxObjectsOnRow);
				
				// -1 * (objects - 1) / 2
				minX = -1 * (objectsInCurrentRow - 1) / 2.0f * objectWidth;
				
				startY -= objectHeight;
				tilesOnRow = 0;
			}
		}
	}
	
	private void UpdateActiveTargetObjects()
	{
		activeTargetObjects.Clear();
		foreach(Transform target in targetObjects)
		{
			if(target.gameObject.activeInHierarchy)
			{
				activeTargetObjects.Add(target);
			}
		}
	}
	
	public void AddTargetObject(Transform targetObject, bool reparent = true)
	{
		// Grows the array by one, keeping existing targets in order.
		Transform[] newTargets = new Transform[targetObjects.Length + 1];
		
		for(int i = 0; i < targetObjects.Length; i++)
		{
			newTargets[i] = targetObjects[i];
		}
		
		// add a new target at the back
		newTargets[newTargets.Length - 1] = targetObject;
		
		if(reparent)
		{
			// With false the object keeps its local values, and its position from UpdateLayout is
			// relative to this transform.
			targetObject.SetParent(transform, false);
		}
		
		// replace targets with the new array
		targetObjects = newTargets;
	}
	
	public void ClearTargets()
	{
		targetObjects = new Transform[0];
	}
}
