/*
 * Sets up the home menu. On start it gives four image buttons sprite names looked up by
 * localization key, and it shows the current user's level and high score. The button handlers
 * share the isLoading flag so that a tap cannot start a second navigation. Full scene loads leave
 * the flag set. The additive ranking and options overlays clear it after half a second.
 */
using UnityEngine;

public class PlaygameScene : SlaveBaseScene 
{
	/// <summary>
	/// Blocks repeated taps while a scene is loading. Only finishLoading resets it.
	/// </summary>
	private bool isLoading = false;
	private void Start()
	{
		UIImageButton ibtn_OptionsButton = (UIImageButton)gameObject.transform.Find("Camera/Anchor/Panel/Buttons/ibtn_OptionsButton").GetComponent(typeof(UIImageButton));
		// The same localized sprite name goes into all four states, so the button looks the same
		// whether normal, hovered, pressed or disabled.
		ibtn_OptionsButton.normalSprite = Localization.instance.Get("PlaygameOptionsButtonImage");
		ibtn_OptionsButton.hoverSprite = Localization.instance.Get("PlaygameOptionsButtonImage");
		ibtn_OptionsButton.pressedSprite = Localization.instance.Get("PlaygameOptionsButtonImage");
		ibtn_OptionsButton.disabledSprite = Localization.instance.Get("PlaygameOptionsButtonImage");

		UIImageButton ibtn_PlayButton = (UIImageButton)gameObject.transform.Find("Camera/Anchor/Panel/Buttons/ibtn_PlayButton").GetComponent(typeof(UIImageButton));
		ibtn_PlayButton.normalSprite = Localization.instance.Get("PlaygamePlayButtonImage");
		ibtn_PlayButton.hoverSprite = Localization.instance.Get("PlaygamePlayButtonImage");
		ibtn_PlayButton.pressedSprite = Localization.instance.Get("PlaygamePlayButtonImage");
		ibtn_PlayButton.disabledSprite = Localization.instance.Get("PlaygamePlayButtonImage");

		UIImageButton ibtn_TutorialButton = (UIImageButton)gameObject.transform.Find("Camera/Anchor/Panel/Buttons/ibtn_TutorialButton").GetComponent(typeof(UIImageButton));
		ibtn_TutorialButton.normalSprite = Localization.instance.Get("PlaygameTutorialButtonImage");
		ibtn_TutorialButton.hoverSprite = Localization.instance.Get("PlaygameTutorialButtonImage");
		ibtn_TutorialButton.pressedSprite = Localization.instance.Get("PlaygameTutorialButtonImage");
		ibtn_TutorialButton.disabledSprite = Localization.instance.Get("PlaygameTutorialButtonImage");


		UIImageButton ibtn_RankingButton = (UIImageButton)gameObject.transform.Find("Camera/Anchor/Panel/Buttons/ibtn_RankingButton").GetComponent(typeof(UIImageButton));
		ibtn_RankingButton.normalSprite = Localization.instance.Get("PlaygameRankingButtonImage");
		ibtn_RankingButton.hoverSprite = Localization.instance.Get("PlaygameRankingButtonImage");
		ibtn_RankingButton.pressedSprite = Localization.instance.Get("PlaygameRankingButtonImage");
		ibtn_RankingButton.disabledSprite = Localization.instance.Get("PlaygameRankingButtonImage");

		CurrentUser _currentUser = CurrentUser.Instance;

		UILabel lbl_Lv = (UILabel)gameObject.transform.Find("Camera/Anchor/Panel/LvLabel").GetComponent(typeof(UILabel));
		lbl_Lv.text = _currentUser.GetLevel().ToString();

		UILabel lbl_MyBest = (UILabel)gameObject.transform.Find("Camera/Anchor/Panel/MyBestLabel").GetComponent(typeof(UILabel));
		// The "#,0" format groups thousands and drops decimals, so 1234567 shows as "1,234,567"
		// with the current culture's separator.
		lbl_MyBest.text = _currentUser.HighScore.ToString("#,0");

	}

	private void MobageIconClicked()
	{
	}

	private void RankingClicked()
	{
		if(isLoading) return;
		isLoading = true;
		AudioManager.Instance.PlaySE(AudioType.SE_TAP);
		// An additive load keeps this menu underneath the new scene. The delayed finishLoading
		// makes the buttons usable again.
		Application.LoadLevelAdditive("Update");
		Invoke("finishLoading", 0.5f);
	}

	/// <summary>
	/// Static, so it survives scene loads. TutorialClicked sets it to true and PlayClicked clears
	/// it.
	/// </summary>
	public static bool fromtutorialButton = false;
	private void TutorialClicked()
	{
		if(isLoading) return;
		isLoading = true;
		fromtutorialButton = true;
		AudioManager.Instance.PlaySE(AudioType.SE_TAP);
		// A full load replaces this scene, so isLoading is never reset here.
		Application.LoadLevel("Tutorial");
	}

	private void OptionsClicked()
	{
		if(isLoading) return;
		isLoading = true;
		AudioManager.Instance.PlaySE(AudioType.SE_TAP);
		Application.LoadLevelAdditive("Options");
		Invoke("finishLoading", 0.5f);
	}

	private void PlayClicked()
	{
		if(isLoading) return;
		isLoading = true;
		AudioManager.Instance.PlaySE(AudioType.SE_TAP);
		PlaygameScene.fromtutorialButton = false;
		// Players who have already seen the tutorial go to Loading. Everyone else is sent to
		// Tutorial first, with fromtutorialButton false.
		if(TutorialScene.GetViewTutorial())
		{
			Application.LoadLevel("Loading");
		}
		else
		{
			Application.LoadLevel("Tutorial");
		}
	}

	/// <summary>
	/// Invoke calls this by its string name, so renaming the method silently breaks the reset.
	/// </summary>
	private void finishLoading()
	{
    	isLoading = false;
	}

	// エリアサイズに依存してMobageボタンの高さを調整する
	public void AdjustMobageIconPosition() {
	    GameObject mobageIcon = GameObject.Find( "MobageIcon" );

	    if ( mobageIcon != null ) {
	        // Screen.height/2 uses integer division. For example, a height of 961 gives 480 - 55 =
	        // 425 as the local y.
	        Vector3 position = new Vector3( mobageIcon.transform.localPosition.x, Screen.height/2 - 55, mobageIcon.transform.localPosition.z );
	        mobageIcon.transform.localPosition = position;
	    }
	}

	void OnGUI(){
		if (Global.isDebug){
			// Only in debug builds. Wipes every saved PlayerPrefs entry.
			if (GUI.Button( new Rect( 10, 70, 150, 30 ), "Delete playerpref" )) {
				PlayerPrefs.DeleteAll();
			}
		}
	}
	
	

}
