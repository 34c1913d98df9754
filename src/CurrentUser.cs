using UnityEngine;

/// <summary>
/// The player's saved level and best score, read from PlayerPrefs.
/// </summary>
public class CurrentUser : MonoBehaviour {

	protected static CurrentUser instance = null;
	public static CurrentUser Instance{
		get{
			if (instance == null) {
				instance = (CurrentUser) FindObjectOfType(typeof(CurrentUser));
				if(instance == null)
				{
					Debug.LogError("CurrentUser Instance Error");
				}
			}
			return instance;
		}
	}

	/// <summary>
	/// Level 1 to 20; a new player is at level 1.
	/// </summary>
	public int GetLevel()
	{
		return PlayerPrefs.GetInt("Level", 1);
	}

	public int HighScore {
		get { return PlayerPrefs.GetInt("HighScore", 0); }
	}
}
