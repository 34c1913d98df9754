using UnityEngine;

public class TutorialScene : SlaveBaseScene {

	/// <summary>
	/// True once the tutorial has been viewed, as saved under "ViewTutorial"; false for a new player.
	/// </summary>
	public static bool GetViewTutorial()
	{
		return PlayerPrefs.GetInt("ViewTutorial", 0) == 1;
	}
}
