/*
 * Main menu. Start shows the sound toggle that matches the current setting, shows a banner, sets
 * time back to 1 and applies the volume. Update applies the volume again every frame, so SoundOn
 * and SoundOff only change gameSound and swap the two toggle objects. Escape quits the app.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

	public GameObject soundOn;
	public GameObject soundOff;

	// Use this for initialization
	void Start () 
	{
	// Exactly one toggle is visible at a time. soundOff is on while sound is enabled, and soundOn
	// is on while it is muted.
	soundOff.SetActive (GameManager.Instance.gameSound != 0);
	soundOn.SetActive (GameManager.Instance.gameSound == 0);
	ConsoliAds.Instance.ShowBanner(0);
        Time.timeScale = 1f;

		if(GameManager.Instance.gameSound == 0)
		{
			AudioListener.volume = 0f;
		}
		if(GameManager.Instance.gameSound == 1)
		{
			AudioListener.volume = 1f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Application.Quit ();
		}
		// Because this runs every frame, a change made by SoundOn or SoundOff takes effect on the
		// next frame without touching AudioListener directly.
		if(GameManager.Instance.gameSound == 0)
		{
			AudioListener.volume = 0f;
		}
		if(GameManager.Instance.gameSound == 1)
		{
			AudioListener.volume = 1f;
		}
	}

	public void PlayBtn()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.LoadLevel ("LevelSelection");
		
	}

	public void RateUs()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.limo.driving");
	}
	
	public void MoreFun()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void Privacy()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.OpenURL ("http://privacy.example/privacy.html");
	}

	public void Exit()
	{
		GameObject.Find("ButtonSound").GetComponent<AudioSource>().Play();
		Application.Quit ();
	}



	public void SoundOn()
	{
		// Sound is now on, so the soundOff object is shown as the way to mute.
		GameManager.Instance.gameSound = 1;
		soundOn.SetActive(false);
		soundOff.SetActive (true);

	}

	public void SoundOff()
	{
		GameManager.Instance.gameSound = 0;
		soundOff.SetActive(false);
		soundOn.SetActive (true);

	}

}
