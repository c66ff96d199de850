/*
 * Gives UI buttons one public method per level, each loading the scene named level1 through
 * level32 by name with the legacy Application.LoadLevel, which destroys the current scene's
 * objects except those marked DontDestroyOnLoad.
 */
using UnityEngine;

public class loadlevel : MonoBehaviour {

		/// <summary>
		/// Scene names are matched exactly, so each must name a scene included in the build;
		/// renaming a scene breaks the button that loads it.
		/// </summary>
		public void loadlevel1 () {
		Application.LoadLevel ("level1");

		
	}
		
		public void loadlevel2 () {
		Application.LoadLevel ("level2");

		
	}
		
		public void loadlevel3 () {
		Application.LoadLevel ("level3");

		
	}
		/// <summary>
		/// Having no parameters, each method can be bound to a button click event without supplying
		/// an argument.
		/// </summary>
		public void loadlevel4 () {
		Application.LoadLevel ("level4");

		
	}
		public void loadlevel5 () {
		Application.LoadLevel ("level5");

		
	}
		public void loadlevel6 () {
		Application.LoadLevel ("level6");

		
	}
		public void loadlevel7 () {
		Application.LoadLevel ("level7");

		
	}
		public void loadlevel8 () {
		Application.LoadLevel ("level8");

		
	}		public void loadlevel9 () {
		// Adding a level means adding a method like these and a scene named with the next number.
		Application.LoadLevel ("level9");

		
	}		public void loadlevel10 () {
		Application.LoadLevel ("level10");

		
	}		public void loadlevel11 () {
		Application.LoadLevel ("level11");

		
	}		public void loadlevel12 () {
		Application.LoadLevel ("level12");

		
	}		public void loadlevel13 () {
		Application.LoadLevel ("level13");

		
	}		public void loadlevel14 () {
		Application.LoadLevel ("level14");

		
	}		public void loadlevel15 () {
		Application.LoadLevel ("level15");

		
	}		public void loadlevel16 () {
		Application.LoadLevel ("level16");

		
	}		public void loadlevel17 () {
		Application.LoadLevel ("level17");

		
	}		public void loadlevel18 () {
		Application.LoadLevel ("level18");

		
	}		public void loadlevel19 () {
		Application.LoadLevel ("level19");

		
	}		public void loadlevel20 () {
		Application.LoadLevel ("level20");

		
	}		public void loadlevel21 () {
		Application.LoadLevel ("level21");

		
	}		public void loadlevel22 () {
		Application.LoadLevel ("level22");

		
	}		public void loadlevel23 () {
		Application.LoadLevel ("level23");

		
	}		public void loadlevel24 () {
		Application.LoadLevel ("level24");

		
	}		public void loadlevel25 () {
		Application.LoadLevel ("level25");

		
	}		public void loadlevel26 () {
		Application.LoadLevel ("level26");

		
	}		public void loadlevel27 () {
		Application.LoadLevel ("level27");

		
	}		public void loadlevel28 () {
		Application.LoadLevel ("level28");

		
	}		public void loadlevel29 () {
		Application.LoadLevel ("level29");

		
	}		public void loadlevel30 () {
		Application.LoadLevel ("level30");

		
	}		public void loadlevel31 () {
		Application.LoadLevel ("level31");

		
	}		public void loadlevel32 () {
		// level32 is the highest level here, and it is also the scene that menu.nextlevel treats
		// as the last one before returning to Main.
		Application.LoadLevel ("level32");

}		
}
