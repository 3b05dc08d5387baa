/*
 * Keeps a fixed-size array of inactive copies of one prefab and hands out the first inactive one,
 * switching it on; CreatePool must run before GetObject.
 */
using UnityEngine;

public class Pool : MonoBehaviour {
	
	GameObject[] ObjectPool;
	GameObject ObjectToPool;

	public void CreatePool(GameObject ObjectToPool, int numberOfObjects)
	{
		ObjectPool = new GameObject[numberOfObjects];
		this.ObjectToPool = ObjectToPool;
		for (int i = 0; i < ObjectPool.Length; i++)
		{
			ObjectPool[i] = Instantiate(ObjectToPool);
			ObjectPool[i].SetActive(false);
		}
	}
	
	public GameObject GetObject()
	{
		for (int i = 0; i < ObjectPool.Length; i++)
		{
			if (ObjectPool[i])
			{
				if (!ObjectPool[i].activeSelf)
				{
					ObjectPool[i].SetActive(true);
					return ObjectPool[i];
				}
			}
			else
			{
				// A destroyed slot gets a fresh inactive copy, but the scan moves past it, so it
				// can only be handed out on a later call.
				ObjectPool[i] = Instantiate(ObjectToPool);
				ObjectPool[i].SetActive(false);
			}
		}
		
		// Null means every live copy is already active.
		return null;
	}
}
