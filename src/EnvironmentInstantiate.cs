/*
 * On load, spawns one of two environment prefabs at this object's position and rotation, chosen by
 * the selected level.
 */
using UnityEngine;

public class EnvironmentInstantiate : MonoBehaviour {
	public GameObject Environment1;
	public GameObject Environment2;
	void Awake(){
		// Levels 1 to 5 get Environment1; any other value, including the default 0, gets
		// Environment2.
		if (GameManager.Instance.selected_Level == 1 || GameManager.Instance.selected_Level == 2 || GameManager.Instance.selected_Level == 3 ||
			GameManager.Instance.selected_Level == 4 || GameManager.Instance.selected_Level == 5) {
			Instantiate (Environment1, transform.position, transform.rotation);
		} else {
			Instantiate (Environment2, transform.position, transform.rotation);
		}
	}
}
