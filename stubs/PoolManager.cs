// Stand-in for PoolManager: named pools that spawn copies of their prefabs and reuse despawned ones.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class PoolManager
{
	public static Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
}

public class SpawnPool
{
	public Dictionary<string, Transform> prefabs = new Dictionary<string, Transform>();
	List<(Transform prefab, Transform copy)> copies = new List<(Transform, Transform)>();

	public Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
	{
		var copy = copies.FirstOrDefault(c => c.prefab == prefab && c.copy && !c.copy.gameObject.activeSelf).copy;
		if (copy == null)
		{
			copy = Object.Instantiate(prefab);
			copies.Add((prefab, copy));
		}
		copy.position = position;
		copy.rotation = rotation;
		copy.gameObject.SetActive(true);
		return copy;
	}

	public void Despawn(Transform instance) => instance.gameObject.SetActive(false);
}
