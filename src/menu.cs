/*
 * Drives the main menu: at start it slides the menu buttons into place, restores the audio state
 * from PlayerPrefs and wires NGUI click listeners, all of which route into OnBtnClick by
 * GameObject name. OnBtnClick opens the level, help or settings panels, toggles saved settings, or
 * stores the chosen level in the static levelClicked and loads the loadingPage scene; after any
 * click it reapplies music and sound from PlayerPrefs. loadsettingPnl redraws the settings panel
 * on every open or toggle, while loadLevelPnl fills the lock and star icons only once per menu
 * instance.
 */
using UnityEngine;

public class menu : MonoBehaviour {
	/// <summary>
	/// Level buttons in order, where index i is level i+1; Start and loadLevelPnl index it up to 8,
	/// so it needs at least nine entries. Each button's GameObject name must be its level number,
	/// "1" to "9", for OnBtnClick to match it, and loadLevelPnl finds the star icons under that
	/// name.
	/// </summary>
	public GameObject[] levels;
	/// <summary>
	/// Lock overlays for levels 1 to 9; loadLevelPnl hides lockObjN once the saved level reaches N.
	/// </summary>
	public GameObject lockObj1;
	public GameObject lockObj2;
	public GameObject lockObj3;
	public GameObject lockObj4;
	public GameObject lockObj5;
	public GameObject lockObj6;
	public GameObject lockObj7;
	public GameObject lockObj8;
	public GameObject lockObj9;
	public GameObject PlayBtn;
	public GameObject SettingBtn;
	public GameObject HelpBtn;
	public GameObject MoreGameBtn;
	public GameObject settingbackBtn;
	public GameObject helpbackBtn;
	public GameObject settingmoregameBtn;
	public GameObject helpmoregameBtn;
	public GameObject SoundBtn;
	public GameObject MusicBtn;
	public GameObject VibrateBtn;
	public GameObject bgsnd;
	public GameObject lvlbackBtn;
	public GameObject lvlmoregameBtn;
	public GameObject lvlPnl;
	public GameObject settingPnl;
	public GameObject helpPnl;
	/// <summary>
	/// Saved highest unlocked level, read once in Start; loadLevelPnl uses this copy, so later
	/// PlayerPrefs changes in this scene do not reach it.
	/// </summary>
	private int userlevel;
	public GameObject UIGrid;
	/// <summary>
	/// Number of the level the player picked, 1 to 9, set just before loadingPage is loaded; being
	/// static, it keeps its value after the scene changes and stays 0 until a level button is
	/// clicked.
	/// </summary>
	public static int levelClicked = 0;
	/// <summary>
	/// Set the first time loadLevelPnl runs, so the level panel is filled in only once per menu
	/// instance and later opens keep the icons as already set.
	/// </summary>
	private bool loaded = false;
	
	
	
	
	// Use this for initialization
	void Start () {
		// buttonStyle only queues iTween tweens, so the rest of Start runs at once while the
		// buttons slide.
		buttonStyle ();

		// GetInt returns 0 when the key is absent, so with no saved progress userlevel is 0, every
		// lock stays visible and no level button gets a listener.
		userlevel = PlayerPrefs.GetInt ("level");
		// Every button feeds the same handler, and OnBtnClick tells them apart only by GameObject
		// name, so two buttons with the same name trigger the same case.
		UIEventListener.Get(PlayBtn).onClick += OnBtnClick;
		UIEventListener.Get(SettingBtn).onClick += OnBtnClick;
		UIEventListener.Get(HelpBtn).onClick += OnBtnClick;
		UIEventListener.Get(MoreGameBtn).onClick += OnBtnClick;
		UIEventListener.Get(settingbackBtn).onClick += OnBtnClick;
		UIEventListener.Get(helpbackBtn).onClick += OnBtnClick;
		UIEventListener.Get(SoundBtn).onClick += OnBtnClick;
		UIEventListener.Get(MusicBtn).onClick += OnBtnClick;
		UIEventListener.Get(VibrateBtn).onClick += OnBtnClick;
		UIEventListener.Get(helpmoregameBtn).onClick += OnBtnClick;
		UIEventListener.Get(settingmoregameBtn).onClick += OnBtnClick;
		UIEventListener.Get(lvlbackBtn).onClick += OnBtnClick;
		UIEventListener.Get(lvlmoregameBtn).onClick += OnBtnClick;
		

		// Music is on unless the saved flag is 0; the background AudioSource is enabled or
		// disabled rather than paused.
		if(PlayerPrefs.GetInt("music")==0)
		{
			bgsnd.GetComponent<AudioSource>().enabled = false;
		}
		else{
			bgsnd.GetComponent<AudioSource>().enabled = true;
		}

		// Sound acts as a global mute: AudioListener.volume 0 silences every audio source, music
		// included, and 1 restores full volume.
		if(PlayerPrefs.GetInt("snd")==0)
		{
			AudioListener.volume = 0f;
		}
		else{
			AudioListener.volume= 1f;
		}



		// Only the first saved-level buttons get a listener; for example, saved level 3 registers
		// levels[0] to levels[2], so buttons 4 to 9 ignore clicks. The bound of 9 is fixed and
		// does not follow levels.Length.
		for (int i = 0; i < 9; i++) {

			if(i < PlayerPrefs.GetInt("level"))
			{
				Debug.Log("Code in For");
				UIEventListener.Get(levels[i].gameObject).onClick += OnBtnClick;
			}
			
			
		}
	
		
		
		



	}

	/// <summary>
	/// Slides the main buttons horizontally to world x 0.85 and the panels' back and more-games
	/// buttons vertically to world y -0.4. Because speed is given instead of time, iTween derives
	/// each duration from the distance, so farther buttons take longer and the speed-3 buttons beat
	/// the speed-1.9 ones over equal distances.
	/// </summary>
	void buttonStyle()
	{
		iTween.MoveTo(PlayBtn, iTween.Hash("x", 0.85, "easeType", "easeOutQuad", "speed", 3));
		iTween.MoveTo(HelpBtn, iTween.Hash("x", 0.85, "easeType", "easeOutQuad", "speed", 1.9));
		iTween.MoveTo(SettingBtn, iTween.Hash("x", 0.85, "easeType", "easeOutQuad", "speed", 1.9));
		iTween.MoveTo(MoreGameBtn, iTween.Hash("x", 0.85, "easeType", "easeOutQuad", "speed", 3));
		// These four tweens set only y, so their x stays wherever the scene or set() left it.
		iTween.MoveTo(settingbackBtn , iTween.Hash("y", -0.4, "easeType", "easeOutQuad", "speed", 1.9));
		iTween.MoveTo(settingmoregameBtn , iTween.Hash("y", -0.4, "easeType", "easeOutQuad", "speed", 1.9));
		iTween.MoveTo(helpbackBtn , iTween.Hash("y", -0.4, "easeType", "easeOutQuad", "speed", 1.9));
		iTween.MoveTo(helpmoregameBtn , iTween.Hash("y", -0.4, "easeType", "easeOutQuad", "speed", 1.9));

	}

	/// <summary>
	/// Puts the animated buttons back at fixed local starting positions, undoing buttonStyle, so a
	/// following buttonStyle call has distance to cover; without it the buttons already sit at
	/// their targets and nothing visibly moves. These values are in the parent's local units,
	/// unlike the world-space targets in buttonStyle.
	/// </summary>
	void set()
	{
		PlayBtn.transform.localPosition = new Vector3 (-1797f, 217.56f, 0f);
		HelpBtn.transform.localPosition = new Vector3 (1460.6f, -354.7f, 0f);
		SettingBtn.transform.localPosition = new Vector3 (1460.6f, 28.1f, 0f);
		MoreGameBtn.transform.localPosition = new Vector3 (-1842.3f, -160.2f, 0f);
			settingmoregameBtn.transform.localPosition = new Vector3 (510.1002f , -1289.9f, 0);
			settingbackBtn.transform.localPosition = new Vector3 (-510.1f , -930.9f, 0);
		helpmoregameBtn.transform.localPosition = new Vector3 (611.6f , -936.9f, 0);
			helpbackBtn.transform.localPosition = new Vector3 (-578.8f , -936.9f, 0);
	
	}





	
	// Update is called once per frame
	void Update () {

	

		
		
		
	}


	/// <summary>
	/// Single NGUI click handler for every menu button, matched by the clicked object's name. An
	/// unmatched name changes nothing in the switch but still reaches the audio refresh at the end.
	/// </summary>
	void OnBtnClick(GameObject obj)
	{
		switch (obj.gameObject.name) {
		// Each level case stores its number before the scene load, so the chosen level is
		// available once loadingPage is up.
		case "1":
			levelClicked = 1;
			Application.LoadLevel("loadingPage");
			break;
		case "2":
			levelClicked = 2;
			Application.LoadLevel("loadingPage");
			break;
		case "3":
			levelClicked = 3;
			Application.LoadLevel("loadingPage");
			break;
		case "4":
			levelClicked = 4;
			Application.LoadLevel("loadingPage");
			break;
		case "5":
			levelClicked = 5;
			Application.LoadLevel("loadingPage");
			break;
		case "6":
			levelClicked = 6;
			Application.LoadLevel("loadingPage");
			break;
		case "7":
			levelClicked = 7;
			Application.LoadLevel("loadingPage");
			break;
		case "8":
			levelClicked = 8;
			Application.LoadLevel("loadingPage");
			break;
		case "9":
			levelClicked = 9;
			Application.LoadLevel("loadingPage");
			break;
		case "startgame":
			// The panel is activated before loadLevelPnl because GameObject.Find, used there,
			// skips inactive objects and would return null for the panel's children.
			lvlPnl.SetActive(true);
			loadLevelPnl();
			break;
		case "help":
			helpPnl.SetActive(true);
			break;
		case "setting":
			settingPnl.SetActive(true);
			// The panel is activated first for the same reason: loadsettingPnl's Find calls only
			// see active objects.
			loadsettingPnl();
			break;
		case "moregames":
			Application.OpenURL("market://search?q=pub:LanroRex");
			break;
		// Closes all three panels, whichever is open, then resets and replays the button slide-in;
		// set must run before buttonStyle, or the tweens would start from the target positions.
		case "back":
			helpPnl.SetActive(false);
			settingPnl.SetActive(false);
			lvlPnl.SetActive(false);
			set();
			buttonStyle();
			break;
		// Each toggle flips a 0/1 flag; a missing key reads as 0, so the first click stores 1. The
		// settings panel is redrawn at once so its on/off icons match the new value.
		case "soundBtn":
			if(PlayerPrefs.GetInt("snd")==0)
			{
				PlayerPrefs.SetInt("snd" , 1);
			}
			else{
				PlayerPrefs.SetInt("snd" , 0);
			}
			loadsettingPnl();
			break;
		case "musicBtn":
			if(PlayerPrefs.GetInt("music")==0)
			{
				PlayerPrefs.SetInt("music" , 1);
			}
			else{
				PlayerPrefs.SetInt("music" , 0);
			}
			loadsettingPnl();
			break;
		// The vibrate flag is only stored; loadsettingPnl draws no icon for it, and nothing in
		// this class acts on it.
		case "vibrateBtn":
			if(PlayerPrefs.GetInt("vib")==0)
			{
				PlayerPrefs.SetInt("vib" , 1);
			}
			else{
				PlayerPrefs.SetInt("vib" , 0);
			}
			loadsettingPnl();
			break;
		}
		
		
		// Runs after every click, not only the toggles, so the audio always mirrors the saved
		// flags; for example, once musicBtn turns music off, the background source is disabled
		// here.
		if(PlayerPrefs.GetInt("music")==0)
		{
			bgsnd.GetComponent<AudioSource>().enabled = false;
		}
		else{
			bgsnd.GetComponent<AudioSource>().enabled = true;
		}
		if(PlayerPrefs.GetInt("snd")==0)
		{
			AudioListener.volume = 0f;
		}
		else{
			AudioListener.volume= 1f;
		}
	}
	/// <summary>
	/// Shows the on or off child texture under the sound and music buttons according to the saved
	/// flags, with 0 meaning off. It looks the children up by path on each call, so the buttons and
	/// their children must be active and the children must be named on and off.
	/// </summary>
	void loadsettingPnl()
	{
		GameObject musiconobj =  GameObject.Find(MusicBtn.name+"/on");
		GameObject musicoffobj =  GameObject.Find(MusicBtn.name+"/off");

		GameObject soundonobj =  GameObject.Find(SoundBtn.name+"/on");
		GameObject soundoffobj =  GameObject.Find(SoundBtn.name+"/off");
		
		if(PlayerPrefs.GetInt("snd")==0)
		{
			soundonobj.GetComponent<UITexture>().enabled = false;
			soundoffobj.GetComponent<UITexture>().enabled  =true;
		}
		else{
			soundonobj.GetComponent<UITexture>().enabled = true;
			soundoffobj.GetComponent<UITexture>().enabled = false;
		}
		
		
		
		
		if(PlayerPrefs.GetInt("music")==0)
		{
			musiconobj.GetComponent<UITexture>().enabled = false;
			musicoffobj.GetComponent<UITexture>().enabled = true;
		}
		else{
			musiconobj.GetComponent<UITexture>().enabled = true;
			musicoffobj.GetComponent<UITexture>().enabled = false;
		}
	

	}

	/// <summary>
	/// Fills the level panel from saved data: it hides the locks of unlocked levels, then shows as
	/// many inner star icons per level as the saved lNstar value says. Find only returns active
	/// objects and this pass deactivates star icons, so the loaded flag keeps the pass from running
	/// a second time.
	/// </summary>
	void loadLevelPnl()
	{
		if(!loaded)
		{
			loaded = true;
			Debug.Log("111");
			string starData = PlayerPrefs.GetString("starData");
			
			string[] stars=new string[10];
			
			if(starData!=string.Empty)
			{
				
				
				stars = starData.Split('|');
				
			}
			
			GameObject level1 = GameObject.Find(levels[0].gameObject.name);
			GameObject level2 = GameObject.Find(levels[1].gameObject.name);
			GameObject level3 = GameObject.Find(levels[2].gameObject.name);
			GameObject level4 = GameObject.Find(levels[3].gameObject.name);
			GameObject level5 = GameObject.Find(levels[4].gameObject.name);
			GameObject level6 = GameObject.Find(levels[5].gameObject.name);
			GameObject level7 = GameObject.Find(levels[6].gameObject.name);
			GameObject level8 = GameObject.Find(levels[7].gameObject.name);
			GameObject level9 = GameObject.Find(levels[8].gameObject.name);
			
			
			// For example, userlevel 4 hides lockObj1 to lockObj4 and leaves 5 to 9 locked; locks
			// are only hidden here, never shown again.
			if(1<=userlevel)
				lockObj1.SetActive(false);
			
			if(2<=userlevel)
				lockObj2.SetActive(false);
			
			if(3<=userlevel)
				lockObj3.SetActive(false);
			
			if(4<=userlevel)
				lockObj4.SetActive(false);
			
			if(5<=userlevel)
				lockObj5.SetActive(false);
			
			if(6<=userlevel)
				lockObj6.SetActive(false);
			
			if(7<=userlevel)
				lockObj7.SetActive(false);
			
			if(8<=userlevel)
				lockObj8.SetActive(false);
			
			if(9<=userlevel)
				lockObj9.SetActive(false);
			
			
			
			
			
			// Star icons are found at the path level name/starN/inner; all three start hidden,
			// then the saved count turns on the first 1, 2 or 3. Any other saved value, including
			// the 0 returned for a missing key, leaves all three hidden.
			GameObject l1star1star = GameObject.Find(levels[0].gameObject.name+"/star1/inner");
			GameObject l1star2star = GameObject.Find(levels[0].gameObject.name+"/star2/inner");
			GameObject l1star3star = GameObject.Find(levels[0].gameObject.name+"/star3/inner");
			
			l1star1star.SetActive(false);
			l1star2star.SetActive(false);
			l1star3star.SetActive(false);
			
			
			// The three checks are exclusive; for example, an l1star value of 2 matches only the
			// second check, lighting star1 and star2.
			if(PlayerPrefs.GetInt("l1star")==1)
			{
				l1star1star.SetActive(true);
				l1star2star.SetActive(false);
				l1star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l1star")==2)
			{
				l1star1star.SetActive(true);
				l1star2star.SetActive(true);
				l1star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l1star")==3)
			{
				l1star1star.SetActive(true);
				l1star2star.SetActive(true);
				l1star3star.SetActive(true);
			}
			
			// Levels 2 to 9 repeat the same pattern with keys l2star to l9star and levels[1] to
			// levels[8].
			GameObject l2star1star = GameObject.Find(levels[1].gameObject.name+"/star1/inner");
			GameObject l2star2star = GameObject.Find(levels[1].gameObject.name+"/star2/inner");
			GameObject l2star3star = GameObject.Find(levels[1].gameObject.name+"/star3/inner");
			
			l2star1star.SetActive(false);
			l2star2star.SetActive(false);
			l2star3star.SetActive(false);
			
			
			if(PlayerPrefs.GetInt("l2star")==1)
			{
				l2star1star.SetActive(true);
				l2star2star.SetActive(false);
				l2star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l2star")==2)
			{
				l2star1star.SetActive(true);
				l2star2star.SetActive(true);
				l2star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l2star")==3)
			{
				l2star1star.SetActive(true);
				l2star2star.SetActive(true);
				l2star3star.SetActive(true);
			}
			GameObject l3star1star = GameObject.Find(levels[2].gameObject.name+"/star1/inner");
			GameObject l3star2star = GameObject.Find(levels[2].gameObject.name+"/star2/inner");
			GameObject l3star3star = GameObject.Find(levels[2].gameObject.name+"/star3/inner");
			
			l3star1star.SetActive(false);
			l3star2star.SetActive(false);
			l3star3star.SetActive(false);
			
			
			if(PlayerPrefs.GetInt("l3star")==1)
			{
				l3star1star.SetActive(true);
				l3star2star.SetActive(false);
				l3star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l3star")==2)
			{
				l3star1star.SetActive(true);
				l3star2star.SetActive(true);
				l3star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l3star")==3)
			{
				l3star1star.SetActive(true);
				l3star2star.SetActive(true);
				l3star3star.SetActive(true);
			}
			
			GameObject l4star1star = GameObject.Find(levels[3].gameObject.name+"/star1/inner");
			GameObject l4star2star = GameObject.Find(levels[3].gameObject.name+"/star2/inner");
			GameObject l4star3star = GameObject.Find(levels[3].gameObject.name+"/star3/inner");
			
			l4star1star.SetActive(false);
			l4star2star.SetActive(false);
			l4star3star.SetActive(false);
			
			
			if(PlayerPrefs.GetInt("l4star")==1)
			{
				l4star1star.SetActive(true);
				l4star2star.SetActive(false);
				l4star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l4star")==2)
			{
				l4star1star.SetActive(true);
				l4star2star.SetActive(true);
				l4star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l4star")==3)
			{
				l4star1star.SetActive(true);
				l4star2star.SetActive(true);
				l4star3star.SetActive(true);
			}
			
			GameObject l5star1star = GameObject.Find(levels[4].gameObject.name+"/star1/inner");
			GameObject l5star2star = GameObject.Find(levels[4].gameObject.name+"/star2/inner");
			GameObject l5star3star = GameObject.Find(levels[4].gameObject.name+"/star3/inner");
			
			l5star1star.SetActive(false);
			l5star2star.SetActive(false);
			l5star3star.SetActive(false);
			
			
			if(PlayerPrefs.GetInt("l5star")==1)
			{
				l5star1star.SetActive(true);
				l5star2star.SetActive(false);
				l5star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l5star")==2)
			{
				l5star1star.SetActive(true);
				l5star2star.SetActive(true);
				l5star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l5star")==3)
			{
				l5star1star.SetActive(true);
				l5star2star.SetActive(true);
				l5star3star.SetActive(true);
			}
			
			GameObject l6star1star = GameObject.Find(levels[5].gameObject.name+"/star1/inner");
			GameObject l6star2star = GameObject.Find(levels[5].gameObject.name+"/star2/inner");
			GameObject l6star3star = GameObject.Find(levels[5].gameObject.name+"/star3/inner");
			
			l6star1star.SetActive(false);
			l6star2star.SetActive(false);
			l6star3star.SetActive(false);
			
			
			if(PlayerPrefs.GetInt("l6star")==1)
			{
				l6star1star.SetActive(true);
				l6star2star.SetActive(false);
				l6star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l6star")==2)
			{
				l6star1star.SetActive(true);
				l6star2star.SetActive(true);
				l6star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l6star")==3)
			{
				l6star1star.SetActive(true);
				l6star2star.SetActive(true);
				l6star3star.SetActive(true);
			}
			
			GameObject l7star1star = GameObject.Find(levels[6].gameObject.name+"/star1/inner");
			GameObject l7star2star = GameObject.Find(levels[6].gameObject.name+"/star2/inner");
			GameObject l7star3star = GameObject.Find(levels[6].gameObject.name+"/star3/inner");
			
			l7star1star.SetActive(false);
			l7star2star.SetActive(false);
			l7star3star.SetActive(false);
			
			
			if(PlayerPrefs.GetInt("l7star")==1)
			{
				l7star1star.SetActive(true);
				l7star2star.SetActive(false);
				l7star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l7star")==2)
			{
				l7star1star.SetActive(true);
				l7star2star.SetActive(true);
				l7star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l7star")==3)
			{
				l7star1star.SetActive(true);
				l7star2star.SetActive(true);
				l7star3star.SetActive(true);
			}
			
			GameObject l8star1star = GameObject.Find(levels[7].gameObject.name+"/star1/inner");
			GameObject l8star2star = GameObject.Find(levels[7].gameObject.name+"/star2/inner");
			GameObject l8star3star = GameObject.Find(levels[7].gameObject.name+"/star3/inner");
			
			l8star1star.SetActive(false);
			l8star2star.SetActive(false);
			l8star3star.SetActive(false);
			
			
			if(PlayerPrefs.GetInt("l8star")==1)
			{
				l8star1star.SetActive(true);
				l8star2star.SetActive(false);
				l8star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l8star")==2)
			{
				l8star1star.SetActive(true);
				l8star2star.SetActive(true);
				l8star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l8star")==3)
			{
				l8star1star.SetActive(true);
				l8star2star.SetActive(true);
				l8star3star.SetActive(true);
			}
			
			GameObject l9star1star = GameObject.Find(levels[8].gameObject.name+"/star1/inner");
			GameObject l9star2star = GameObject.Find(levels[8].gameObject.name+"/star2/inner");
			GameObject l9star3star = GameObject.Find(levels[8].gameObject.name+"/star3/inner");
			
			l9star1star.SetActive(false);
			l9star2star.SetActive(false);
			l9star3star.SetActive(false);
			
			
			if(PlayerPrefs.GetInt("l9star")==1)
			{
				l9star1star.SetActive(true);
				l9star2star.SetActive(false);
				l9star3star.SetActive(false);
			}
			
			if(PlayerPrefs.GetInt("l9star")==2)
			{
				l9star1star.SetActive(true);
				l9star2star.SetActive(true);
				l9star3star.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l9star")==3)
			{
				l9star1star.SetActive(true);
				l9star2star.SetActive(true);
				l9star3star.SetActive(true);
			}
		}
	}

	
	/// <summary>
	/// This method is not registered as a listener. int.Parse throws if the name
	/// is not numeric.
	/// </summary>
	void OnLevelOBJclk(GameObject obj)
	{
		// Has the same effect as the numbered cases in OnBtnClick, but parses the level from the
		// name instead of listing each one.
		levelClicked= int.Parse(obj.name);
		Application.LoadLevel ("loadingPage");
	}






}
