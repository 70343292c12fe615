/*
 * Writes the default PlayerPrefs on first launch. It sets a run of car, level and sound flags,
 * marks setup as done and starts level unlocking at the first button.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {
	
	void Start () {
		// The default of false makes this block run when "isFirstTime" is missing or holds 0.
		// Setting it to true at the end means it runs once, until the prefs are cleared, for
		// example by the R key in LevelsSceneScript.
		if (!PlayerPrefsX.GetBool("isFirstTime", false))
		{
			// PlayerPrefsX stores each of these true values as the int 1.
			PlayerPrefsX.SetBool ("car2" ,true);
			PlayerPrefsX.SetBool ("car3" ,true);
			PlayerPrefsX.SetBool ("car4" ,true);
			PlayerPrefsX.SetBool ("level2" ,true);
			PlayerPrefsX.SetBool ("level3" ,true);
			PlayerPrefsX.SetBool ("level4" ,true);
			PlayerPrefsX.SetBool ("level5" ,true);
			PlayerPrefsX.SetBool ("level6" ,true);
			PlayerPrefsX.SetBool ("level7" ,true);
			PlayerPrefsX.SetBool ("level8" ,true);
			PlayerPrefsX.SetBool ("level9" ,true);
			PlayerPrefsX.SetBool ("level10" ,true);
			PlayerPrefsX.SetBool ("level11" ,true);
			PlayerPrefsX.SetBool ("level12" ,true);
			PlayerPrefsX.SetBool ("level13" ,true);
			PlayerPrefsX.SetBool ("level14" ,true);
			PlayerPrefsX.SetBool ("level15" ,true);
			PlayerPrefsX.SetBool ("level16" ,true);
			PlayerPrefsX.SetBool ("level17" ,true);
			PlayerPrefsX.SetBool ("level18" ,true);
			PlayerPrefsX.SetBool ("level19" ,true);
			PlayerPrefsX.SetBool ("level20" ,true);
			PlayerPrefsX.SetBool ("level21" ,true);
			PlayerPrefsX.SetBool ("level22" ,true);
			PlayerPrefsX.SetBool ("level23" ,true);
			PlayerPrefsX.SetBool ("level24" ,true);
			PlayerPrefsX.SetBool ("level25" ,true);
			PlayerPrefsX.SetBool ("level26" ,true);
			PlayerPrefsX.SetBool ("level27" ,true);
			PlayerPrefsX.SetBool ("level28" ,true);
			PlayerPrefsX.SetBool ("level29" ,true);
			PlayerPrefsX.SetBool ("level30" ,true);
			PlayerPrefsX.SetBool ("level31" ,true);
			PlayerPrefsX.SetBool ("level32" ,true);
			PlayerPrefsX.SetBool ("level33" ,true);
			PlayerPrefsX.SetBool ("level34" ,true);
			PlayerPrefsX.SetBool ("level35" ,true);
			PlayerPrefsX.SetBool ("level36" ,true);
			PlayerPrefsX.SetBool ("level37" ,true);
			PlayerPrefsX.SetBool ("level38" ,true);
			PlayerPrefsX.SetBool ("level39" ,true);
			PlayerPrefsX.SetBool ("level40" ,true);
			PlayerPrefsX.SetBool ("sound" ,true);
			PlayerPrefsX.SetBool ("isFirstTime", true);
			// An opl of 0 means LevelsSceneScript unlocks only the button at index 0. GameStates
			// raises it as levels are completed.
			PlayerPrefs.SetInt ("opl", 0);
		}
	} 
}
