/*
 * Level selection screen. Start sets time back to 1, applies the sound setting and unlocks the
 * buttons from index 0 up to the saved "opl". A level button stores its number in GameManager and
 * loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelsSceneScript : MonoBehaviour {

	public GameObject[] levels;
	public GameObject Loading;

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1f;

		if(GameManager.Instance.gameSound == 0)
		{
			AudioListener.volume = 0f;
		}
		if(GameManager.Instance.gameSound == 1)
		{
			AudioListener.volume = 1f;
		}

		int opl = PlayerPrefs.GetInt ("opl");
		// The loop is inclusive, so an opl of 0 unlocks one button and an opl of 9 unlocks ten.
		// The levels array needs at least opl + 1 entries. A missing "opl" key reads as 0.
		for (int i = 0; i<=opl; i++) 
		{
			levels[i].GetComponent<Button>().interactable =true;
			levels [i].transform.Find ("Lock").GetComponent<Image>().enabled = false;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("MainMenu");
		}

		if(Input.GetKeyDown(KeyCode.R))
		{
			// Pressing R clears every PlayerPrefs key, including "opl", "Cash" and "isFirstTime".
			PlayerPrefs.DeleteAll ();
		}

	}

	public void Level1(int i)
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		GameManager.Instance.selected_Level = i;
		// The chosen level has to be in GameManager before the scene loads, because that scene's
		// Start methods read selected_Level.
		Application.LoadLevel (1);
		Loading.SetActive (true);
	}

	public void Back()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel ("MainMenu");
		Loading.SetActive (true);
		AdManager.Ads ();
	}
}
