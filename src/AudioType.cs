/// <summary>
/// Names the sound effects of AudioManager by their index in its soundEffects array.
/// </summary>
public enum AudioType
{
	SE_TAP = 0,
}
