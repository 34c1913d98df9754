using UnityEngine;
using pumpkin.events;
using pumpkin.display;
using pumpkin.swf;

public class Title : MonoBehaviour {
    private Stage stage;

    // Use this for initialization
    void Start () {
        // The title clip plays on the overlay camera's stage; a click on it leads on to OnPlay.
        stage = MovieClipOverlayCameraBehaviour.instance.stage;

        MovieClip title = new MovieClip("SWF/HighBarTitle.swf:Title");
        stage.addChild(title);
        title.addEventListener(MouseEvent.CLICK, OnPlay);
        // When the clip reaches the frame labelled "end", End runs and halts it, so the animation
        // does not loop.
        title.addFrameScript("end", End);
    }
	
    // Update is called once per frame
    void Update () {
	
    }

    /// <summary>
    /// Loads the setup stage by scene name; that name must exist in the build settings.
    /// </summary>
    void OnPlay(CEvent e) {
        Application.LoadLevel("stageSetUp_JOJO");
    }

    void OnHowTo(CEvent e) {
    }

    void End(CEvent e) {
        // Assumes the event target is a MovieClip; any other target leaves this null.
        MovieClip movieClip = e.currentTarget as MovieClip;
        movieClip.stop();
    }
}
