/*
 * Wraps one move's animation clip, loaded with the pumpkin library from a SWF library entry named
 * after the Waza value. The constructor ties frame labels to command input, sounds and two
 * caller-supplied callbacks, then adds the clip under WazaMovieClip. The "initialize" frame stores
 * the clip and parks it hidden. Until that frame has fired, Play, Pause, Stop and Off do nothing.
 */
using UnityEngine;
using pumpkin.events;
using pumpkin.display;
using pumpkin.text;

public class HBMovieClip {

	/// <summary>
	/// Stays null until the "initialize" frame script fires; the control methods check it first.
	/// </summary>
	pumpkin.display.MovieClip movieClip;
	CommandController commandController;
	AudioManager audioManager;

	public HBMovieClip(Waza waza, pumpkin.swf.MovieClipPlayer.FrameCallback change, pumpkin.swf.MovieClipPlayer.FrameCallback showName)
	{
		// The entry name is the enum name after the colon, so Waza.Jaeger_F loads
		// "SWF/HighBar.swf:Jaeger_F".
		MovieClip clip = new MovieClip("SWF/HighBar.swf:" + waza.ToString());
	
		if (clip == null)
		{	
			Debug.LogError(waza.ToString() + " was not found");
			return;
		}
		
		clip.addFrameScript("initialize", Initialize);
		clip.addFrameScript("on command", OnCommand);
		clip.addFrameScript("off command", OffCommand);
		clip.addFrameScript("show name", showName);
		clip.addFrameScript("change", change);
		clip.addFrameScript("catch", PlayCatchSound);
		// All ten rotation labels play the same sound.
		clip.addFrameScript("rotation1", PlayRollSound);
		clip.addFrameScript("rotation2", PlayRollSound);
		clip.addFrameScript("rotation3", PlayRollSound);
		clip.addFrameScript("rotation4", PlayRollSound);
		clip.addFrameScript("rotation5", PlayRollSound);
		clip.addFrameScript("rotation6", PlayRollSound);
		clip.addFrameScript("rotation7", PlayRollSound);
		clip.addFrameScript("rotation8", PlayRollSound);
		clip.addFrameScript("rotation9", PlayRollSound);
		clip.addFrameScript("rotation10", PlayRollSound);
		clip.addFrameScript("ready", PlayReadyVoice);		
		clip.addFrameScript("go", PlayGoVoice);		
	
		commandController = GameObject.Find("CommandController").GetComponent<CommandController>();
		audioManager = GameObject.Find("AudioManager").GetComponent<AudioManager>();		
		GameObject.Find("WazaMovieClip").GetComponent<MovieClipBehaviour>().movieClip.addChild(clip);
	}
	
	void Initialize(CEvent e)
	{
		if (movieClip == null)
		{
			// The clip is stored only on the first call; later "initialize" frames, including
			// those reached through Off, leave it unchanged.
			movieClip = e.currentTarget as MovieClip;
			movieClip.gotoAndStop("initialize");
			movieClip.visible = false;
		}
	}
			
	void PlayReadyVoice(CEvent e)
	{
		audioManager.PlayVoice(38);
	}
	
	void PlayGoVoice(CEvent e)
	{
		audioManager.PlayVoice(16);
	} 

	void PlayCatchSound(CEvent e)
	{
		audioManager.PlaySE(1);
	}
	
	void PlayRollSound(CEvent e)
	{
		audioManager.PlaySE(2);
	}	
	
	void OnCommand(CEvent e)
	{
		if (commandController != null)
		{
			commandController.OnCommand();
		}
	}
	
	void OffCommand(CEvent e)
	{
		if (commandController != null)
		{
			commandController.OffCommand();
		}
	}
	
	public bool IsPlaying()
	{
		if (movieClip != null)
		{
			return movieClip.isPlaying;
		}
		return false;
	}
		
	public void Play()
	{
		if (movieClip != null)
		{
			movieClip.gotoAndPlay("off command");
			movieClip.visible = true;
		}
	}
	
	public void Pause()
	{
		if (movieClip != null && movieClip.isPlaying)
		{
			movieClip.stopAll() ;
		
		}
	}
		
	public void Stop()
	{
		if (movieClip != null)
		{
			movieClip.stop();
		}
	}
	
	public void Off()
	{
		if (movieClip != null)
		{
			// Returns the clip to its hidden, stopped state at "initialize", the state it had
			// after the first Initialize.
			movieClip.gotoAndStop("initialize");
			movieClip.visible = false;
		}
	}
}
