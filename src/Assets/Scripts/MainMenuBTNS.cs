/*
 * Sends taps on menu objects to the scene's MainMenuManager. Each button carries this component,
 * and OnMouseDown picks the manager method from the GameObject's name. Start first compares the
 * app's bundle identifier with a fixed value and calls Application.Quit if they differ. It then
 * finds the MainShowManager object and caches its MainMenuManager. Every handler depends on that
 * cached reference.
 */
using UnityEngine;

public class MainMenuBTNS : MonoBehaviour {
	
	MainMenuManager mainMenuManager;
	
	public bool Crash ()
	{
		return Crash();
	}
	
	void Start () {
		
		if(Application.bundleIdentifier.ToString() != "com.TalviVan.brwanjeya")
		{
			// Application.Quit does not end Start, so the lookup below still runs this frame.
			Application.Quit();
		}
		
		
		// If no object has this name, Find returns null and GetComponent throws. Then every later
		// tap fails on the null mainMenuManager.
		GameObject MainMenuManagerGO = GameObject.Find("MainShowManager");
		mainMenuManager = MainMenuManagerGO.GetComponent<MainMenuManager>();
	}
	
	void OnMouseDown()
	{
		// Names are compared exactly and are case-sensitive, so renaming an object in the scene
		// silently breaks its button.
		if(this.name =="ErrorBackBTN")
		{
			mainMenuManager.ErrorBackBTNClicked();
		}
		else
		if(this.name =="NewGameBTN")
		{
			mainMenuManager.NewGameBTNClicked();
		}
		else
		if(this.name =="HowToPlayBTN")
		{
			mainMenuManager.HowToPlayBTNClicked();
		}
		else
		if(this.name =="AboutBTN")
		{
			mainMenuManager.AboutBTNClicked();
		}
		else
		if(this.name =="ShareBTN")
		{
			// ShareBTNClicked returns an IEnumerator, so it has to be started as a coroutine. It
			// runs on this button's component and stops if this button is disabled or destroyed.
			StartCoroutine(mainMenuManager.ShareBTNClicked());
		}
		else
		if(this.name =="AudioBTN")
		{
			mainMenuManager.AudioBTNClicked();
		}
		else
		if(this.name =="ContinueBTN")
		{
			mainMenuManager.ContinueBTNClicked();
		}
		else
		if(this.name =="Next")
		{
			mainMenuManager.NEXTBTNClicked();
		}
		else
		if(this.name =="Back")
		{
			mainMenuManager.BACKBTNClickedMenu();
		}
		else
		if(this.name =="XBTN")
		{
			mainMenuManager.CloseBTNClicked();
		}
		else
		if(this.name =="SkipBTN")
		{
			mainMenuManager.SkipBTNClicked();
		}
		else
		if(this.name =="FBLoginBTN" || this.name =="MainMenuFBLoginBTN" )
		{
			// Two differently named login buttons share one handler.
			mainMenuManager.FBLoginClicked();
		}
		else
		if(this.name =="Splash")
		{
			mainMenuManager.SplashScreenClicked();
		}
		else
		if(this.name =="AboutXBTN")
		{
			mainMenuManager.AboutXBTNClicked();
		}
		else
		if(this.name =="OnePlayerBTN")
		{
			mainMenuManager.OnePlayerBTN();
		}
		else
		if(this.name =="TowPlayerBTN")
		{
			mainMenuManager.TowPlayerBTN();
		}
		else
		if(this.name =="OnePhoneBTN")
		{
			mainMenuManager.OnePhoneBTN();
		}
		else
		if(this.name =="LocalBTN")
		{
			mainMenuManager.LocalBTN();
		}
		else
		if(this.name =="CreateGameBTN")
		{
			mainMenuManager.CreateGameBTN();
		}
		else
		if(this.name =="JoinGameBTN")
		{
			mainMenuManager.JoinGameBTN();
		}
		else
		if(this.name =="OnlineCreateBTN")
		{
			mainMenuManager.OnlineCreateBTN();
		}
		else
		if(this.name =="OnlineBTN")
		{
			mainMenuManager.OnlineBTN();
		}
		else
		if(this.name =="LocalXBTN")
		{
			mainMenuManager.LocalXBTN();
		}
		else
		if(this.name =="OnlineXBTN")
		{
			mainMenuManager.OnlineXBTN();
		}
		else
		if(this.name =="TraceBTN")
		{
			mainMenuManager.ToggleTrance();
		}
		else
		if(this.name =="YesQuitBTN")
		{
			mainMenuManager.YesQuitBTN();
		}
		else
		if(this.name =="NoQuitBTN")
		{
			mainMenuManager.NoQuitBTN();
		}
		else
		if(this.name =="UpdateNOW")
		{
			mainMenuManager.UpdateNOW();
		}
		else
		if(this.name =="UpdateNOWXBTN")
		{
			// A name that matches none of the branches does nothing when tapped.
			mainMenuManager.UpdateNOWXBTN();
		}
		
		
	}
}
