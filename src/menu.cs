/*
 * Scene navigation for UI buttons: replay the current level, go to the next level, open level
 * select or return to the main menu.
 */
using UnityEngine;

public class menu : MonoBehaviour {

	public void restart () {
		Application.LoadLevel (Application.loadedLevel);

		
	}
	
	public void nextlevel () {
		// After level32 it goes to Main; otherwise it loads the next build index, so the level
		// scenes must be consecutive in build order.
		if (Application.loadedLevelName == "level32"){
			Application.LoadLevel ("Main");
		}else{
			Application.LoadLevel (Application.loadedLevel + 1);

		}
	}
	public void selectlevel () {
		Application.LoadLevel ("levelselect");

		
	}
	
	public void mainmenu () {
		Application.LoadLevel ("Main");

		
	}
}
