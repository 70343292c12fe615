/*
 * Turns on the child of this object that belongs to the selected level. Level n activates child n
 * − 1, so the children must be ordered from level 1. Any other children keep their scene state.
 */
using UnityEngine;
using UnityEngine.UI;

public class Load_Level : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Each case activates child selected_Level − 1, so level 4 turns on GetChild(3). A value
		// outside 1 to 10 matches no case and activates nothing. GetChild throws if the object has
		// fewer children than the index needs.
		switch (GameManager.Instance.selected_Level) 
		{
		case 1:
			{
				gameObject.transform.GetChild (0).gameObject.SetActive (true);
				break;
			}

		case 2:
			{
				gameObject.transform.GetChild (1).gameObject.SetActive (true);
				break;
			}
		case 3:
			{
				gameObject.transform.GetChild (2).gameObject.SetActive (true);
				break;
			}
		case 4:
			{
				gameObject.transform.GetChild (3).gameObject.SetActive (true);
				break;
			}
		case 5:
			{
				gameObject.transform.GetChild (4).gameObject.SetActive (true);
				break;
			}
		case 6:
			{
				gameObject.transform.GetChild (5).gameObject.SetActive (true);
				break;
			}
		case 7:
			{
				gameObject.transform.GetChild (6).gameObject.SetActive (true);
				break;
			}
		case 8:
			{
				gameObject.transform.GetChild (7).gameObject.SetActive (true);
				break;
			}
		case 9:
			{
				gameObject.transform.GetChild (8).gameObject.SetActive (true);
				break;
			}
		case 10:
			{
				gameObject.transform.GetChild (9).gameObject.SetActive (true);
				break;
			}
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
