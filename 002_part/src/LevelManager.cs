using UnityEngine;

public class LevelManager : MonoBehaviour {

	public static bool gameEnded = false;
}
