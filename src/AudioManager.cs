using UnityEngine;

/// <summary>
/// Plays the voices and sound effects set on the scene object, by their index, on its AudioSource.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioManager : MonoBehaviour {
	public AudioClip[] voices;
	public AudioClip[] soundEffects;

	protected static AudioManager instance = null;
	public static AudioManager Instance{
		get{
			if (instance == null) {
				instance = (AudioManager) FindObjectOfType(typeof(AudioManager));
				if(instance == null)
				{
					Debug.LogError("AudioManager Instance Error");
				}
			}
			return instance;
		}
	}

	public void PlayVoice(int index)
	{
		GetComponent<AudioSource>().PlayOneShot(voices[index]);
	}

	public void PlaySE(int index)
	{
		GetComponent<AudioSource>().PlayOneShot(soundEffects[index]);
	}

	public void PlaySE(AudioType type)
	{
		PlaySE((int)type);
	}
}
