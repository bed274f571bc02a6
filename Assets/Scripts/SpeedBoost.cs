/*
 * Spawns speed-up or slow-down crates from the "SpeedBoost" pool at every SpeedBoost-tagged point
 * when the level starts. Awake sets the static Instance that the trigger scripts use to despawn
 * their crates. Spawner keeps a single boost crate alive, tracked through isSpawned and
 * sbInstance, while LevelManager.gameEnded is false.
 */
using UnityEngine;
using System.Collections;


public class SpeedBoost : MonoBehaviour {
	
	private GameObject[] spawnPoints;

	private GameObject spawnPosition;

	public static SpeedBoost Instance;

	public bool isSpawned = false;

	private Transform sbInstance;

   	public Transform sbPrefab,sdPrefab;

	void Start () {

		sbPrefab = PoolManager.Pools["SpeedBoost"].prefabs["CrateBoost"];

		sdPrefab = PoolManager.Pools["SpeedBoost"].prefabs["SpeedSlowdown"];

		spawnPoints = GameObject.FindGameObjectsWithTag("SpeedBoost");

		SpawnSpeedUpsAndSlowDowns();

	}
	
	void Awake()
	{
		Instance = this;
	}
	
	public void UnSpawn()
	{
		PoolManager.Pools["SpeedBoost"].Despawn(sbInstance);
		isSpawned = false;
		
		print ("un spawning ");

	}

	/// <summary>
	/// Both overloads clear isSpawned, including for crates placed by SpawnSpeedUpsAndSlowDowns.
	/// </summary>
	public void UnSpawn(Transform t)
	{
		PoolManager.Pools["SpeedBoost"].Despawn(t);
		isSpawned = false;

	}

	
	/// <summary>
	/// Checks once per second. After an UnSpawn clears isSpawned, the next check places a new boost
	/// crate at a random point.
	/// </summary>
	IEnumerator Spawner()
	{
		while(!LevelManager.gameEnded)
		{
			
			if(!isSpawned)
			{
				print ("spawning ");
				
				spawnPosition = spawnPoints[Random.Range(0,spawnPoints.Length)];
				
				// Crates spawn 3 units below the chosen point and use the prefab's own rotation.
				sbInstance = PoolManager.Pools["SpeedBoost"].Spawn(sbPrefab, new Vector3(spawnPosition.transform.position.x,spawnPosition.transform.position.y-3,spawnPosition.transform.position.z), sbPrefab.rotation);
				
				isSpawned = true;
			}
			
			yield return new WaitForSeconds(1f);
	
		}
	}
	
	private void SpawnSpeedUpsAndSlowDowns()
	{
			foreach(GameObject sPoint in spawnPoints)
			{
				// Each point gets a boost crate when Random.value exceeds 0.5 and a slowdown crate
				// otherwise, an even split on average.
				if(Random.value > 0.5f)
				{
					PoolManager.Pools["SpeedBoost"].Spawn(sbPrefab, new Vector3(sPoint.transform.position.x,sPoint.transform.position.y-3,sPoint.transform.position.z), sbPrefab.rotation);
				
				}else{
						PoolManager.Pools["SpeedBoost"].Spawn(sdPrefab, new Vector3(sPoint.transform.position.x,sPoint.transform.position.y-3,sPoint.transform.position.z), sdPrefab.rotation);
				}
			}
	}
}
