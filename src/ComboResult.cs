using UnityEngine;

/// <summary>
/// Shows on its renderer whether the last command window was a success or a miss.
/// </summary>
public class ComboResult : MonoBehaviour {
	public Material Success_Mark;
	public Material Miss_Mark;

	protected static ComboResult instance = null;
	public static ComboResult Instance{
		get{
			if (instance == null) {
				instance = (ComboResult) FindObjectOfType(typeof(ComboResult));
				if(instance == null)
				{
					Debug.LogError("ComboResult Instance Error");
				}
			}
			return instance;
		}
	}

	public void ShowSuccess()
	{
		ShowMark(Success_Mark);
	}

	public void ShowMiss()
	{
		ShowMark(Miss_Mark);
	}

	void ShowMark(Material mark)
	{
		Renderer markRenderer = GetComponent<Renderer>();
		markRenderer.enabled = true;
		markRenderer.material = mark;
	}
}
