/*
 * Runs the game's whole front-end menu with Unity's immediate-mode GUI. It covers a main menu,
 * settings, a level map, a weapon store with five weapon panels, a low-score popup, a pack
 * purchase dialog and an exit popup. Start normalises saved settings and weapon ownership in
 * PlayerPrefs, Update handles the Escape key and a leaderboard flag, and OnGUI redraws everything
 * and handles clicks on each GUI call. Which panels appear depends only on the private bool flags
 * and GunCounter, which the button handlers set and clear. Score, star values, unlocked levels,
 * owned weapons and the chosen gun are all kept in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
/****************************
 * GAME NAME:   DOG HUNT GAME
****************************/

public class MainMenuz : MonoBehaviour {
	
	/// <summary>
	/// Panel flags. OnGUI tests each of these in its own if, so nothing stops two being true at
	/// once. Every button handler therefore sets the whole group by hand so that just one panel
	/// shows.
	/// </summary>
	private bool isSetting;
	private bool isLevelSelect; 
	private bool isStore;
	/// <summary>
	/// Set when a buy button is pressed with too little Score. It draws the low-score popup over
	/// the open weapon panel. It is cleared by the popup's own buttons and by every back button
	/// that leads to the store or the level map.
	/// </summary>
	private bool inappBool;
	/// <summary>
	/// Opens the pack purchase dialog. While it is true, that dialog clears every other panel flag
	/// and GunCounter on each GUI call, so it stays the only screen until its own back button
	/// returns to the main menu.
	/// </summary>
	private bool PurchaseDialog;
	/// <summary>
	/// Toggled by Escape in Update. When it is true, OnGUI skips the whole menu and draws only the
	/// exit popup; the panel flags keep their values underneath.
	/// </summary>
	private bool isQuit;

	/// <summary>
	/// Every panel's look comes from customStyles by index, up to index 64 for the exit popup's
	/// third button. The assigned skin must therefore hold at least 65 custom styles, or OnGUI
	/// throws on the first missing index.
	/// </summary>
	public GUISkin mySkin;
	public AudioClip btn_click; // This will be the sound when the btn clicked
	/// <summary>
	/// Filled once in Awake with the AudioSource objects that exist in the scene at that moment.
	/// Sources created later are not added to it.
	/// </summary>
	private AudioSource[] allAudioSources;
	/// <summary>
	/// Activated when music is switched off in settings and deactivated when it is switched back
	/// on. What this object does is set up in the scene, not here.
	/// </summary>
	public GameObject musicOff;
	/// <summary>
	/// Selects which weapon panel OnGUI draws: 0 means none, and 1 to 5 each pick one panel, set by
	/// the five store buttons. Back buttons and the purchase dialog return it to 0. Update also
	/// reads it when deciding the leaderboard flag.
	/// </summary>
	private int GunCounter;		// gun button counter

	/// <summary>
	/// Starts true, so the main menu is the default screen until Start makes its own choice from
	/// NextLevel.
	/// </summary>
	private bool isMainMenu = true;

	#region Start
	/// <summary>
	/// Runs before Start, so the array is ready before any other method of this class runs.
	/// FindObjectsOfType returns only active, loaded objects, so inactive sources are left out.
	/// </summary>
	void Awake(){
		// Bring back all game audio seetings...
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
	}

	/// <summary>
	/// Prepares PlayerPrefs for the menu in a fixed order: the opening panel, then the sound flag,
	/// the weapon ownership strings, and finally the pack request keys. OnGUI reads the string
	/// ownership flags rather than the Buy counters, so this work has to finish before the first
	/// draw, and Unity calls Start before the first OnGUI.
	/// </summary>
	void Start () {
	
		// NextLevel is a one-shot request written outside this class. When it is 1, the menu opens
		// straight on the level map. Clearing it right away makes the next load of this scene open
		// on the main menu again.
		if(PlayerPrefs.GetInt("NextLevel")==1){
			 isMainMenu =false;
			 isLevelSelect = true;
			 isSetting= false;
			 
			PlayerPrefs.SetInt("NextLevel",0);
		}
		else{
			 // Normal entry: only the main menu shows. Store, purchase and quit flags are already
			 // false from their field defaults.
			 isMainMenu =true;
			 isLevelSelect = false;
			 isSetting= false;
		}
		
		
		// Anything stored other than exactly "False", a missing key included, is rewritten as
		// "True". Sound therefore defaults to on, and every click check below only needs to
		// compare with "True".
		if(PlayerPrefs.GetString("Sound Status")=="False"){
			PlayerPrefs.SetString("Sound Status","False");
			PlayerPrefs.Save();
		}
		else{
			PlayerPrefs.SetString("Sound Status","True");
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.GetInt("GunSelect") == 1)
			PlayerPrefs.SetInt("GunSelect", 1);
		
		
		// Ownership is kept in two forms. The integer XBuy counter is set to 1 by a purchase, and
		// the string flag is what the store panels read. Each block rebuilds the string from the
		// counter, so a counter above 0 always wins. Otherwise the counter is forced to 0 and the
		// weapon shows as locked. Example: MP7Buy 1 gives MP7 "True"; a missing MP7Buy gives
		// MP7Buy 0 and MP7 "False".
		if(PlayerPrefs.GetInt("MP7Buy")>0)
			PlayerPrefs.SetString("MP7", "True");
		else
		{
			PlayerPrefs.SetInt("MP7Buy",0);
			PlayerPrefs.SetString("MP7", "False");
		}
		
		if(PlayerPrefs.GetInt("M4Buy")>0)
			PlayerPrefs.SetString("M4", "True");
		else
		{
			PlayerPrefs.SetInt("M4Buy",0);
			PlayerPrefs.SetString("M4", "False");
		}
		
		if(PlayerPrefs.GetInt("ACRBuy")>0)
			PlayerPrefs.SetString("ACR", "True");
		else
		{
			PlayerPrefs.SetInt("ACRBuy",0);
			PlayerPrefs.SetString("ACR", "False");
		}
		
		if(PlayerPrefs.GetInt("SCarLBuy")>0)
			PlayerPrefs.SetString("SCarL", "True");
		else
		{
			PlayerPrefs.SetInt("SCarLBuy",0);
			PlayerPrefs.SetString("SCarL", "False");
		}
		
		if(PlayerPrefs.GetInt("M249Buy")>0)
			PlayerPrefs.SetString("M249", "True");
		else
		{
			PlayerPrefs.SetInt("M249Buy",0);
			PlayerPrefs.SetString("M249", "False");
		}
		
		if(PlayerPrefs.GetInt("SpasBuy")>0)
			PlayerPrefs.SetString("Spas", "True");
		else
		{
			PlayerPrefs.SetInt("SpasBuy",0);
			PlayerPrefs.SetString("Spas", "False");
		}
		
		if(PlayerPrefs.GetInt("p90Buy")>0)
			PlayerPrefs.SetString("p90", "True");
		else
		{
			PlayerPrefs.SetInt("p90Buy",0);
			PlayerPrefs.SetString("p90", "False");
		}
		
		
		// The same rule repeats for the remaining weapons. A weapon added to the store needs its
		// own block here. Without it, its string flag is neither "True" nor "False", so neither
		// its buy button nor its select button is drawn.
		if(PlayerPrefs.GetInt("TmpBuy")>0)
			PlayerPrefs.SetString("Tmp", "True");
		else
		{
			PlayerPrefs.SetInt("TmpBuy",0);
			PlayerPrefs.SetString("Tmp", "False");
		}
		
		if(PlayerPrefs.GetInt("L96A1Buy")>0)
			PlayerPrefs.SetString("L96A1", "True");
		else
		{
			PlayerPrefs.SetInt("L96A1Buy",0);
			PlayerPrefs.SetString("L96A1", "False");
		}
		
		if(PlayerPrefs.GetInt("MSRBuy")>0)
			PlayerPrefs.SetString("MSR", "True");
		else
		{
			PlayerPrefs.SetInt("MSRBuy",0);
			PlayerPrefs.SetString("MSR", "False");
		}
		
		if(PlayerPrefs.GetInt("BarretBuy")>0)
			PlayerPrefs.SetString("Barret", "True");
		else
		{
			PlayerPrefs.SetInt("BarretBuy",0);
			PlayerPrefs.SetString("Barret", "False");
		}
		
		
		
		
		// Init Play prefs..
		PlayerPrefs.SetInt("dollarpack_a", 0);
		// All five pack request keys are reset to 0 on every start of this scene. A request set by
		// the purchase dialog therefore only lasts until the menu loads again. The dialog sets
		// them to 1 and nothing in this class reads them back.
		PlayerPrefs.SetInt("dollarpack_b", 0);
		PlayerPrefs.SetInt("dollarpack_c", 0);
		PlayerPrefs.SetInt("dollarpack_d", 0);
		PlayerPrefs.SetInt("dollarpack_e", 0);
		//############################
		
		
	}
	#endregion

	#region Update
	/// <summary>
	/// Runs once per frame after Start and draws nothing. It only keeps the leaderboard flag
	/// current and handles the back key.
	/// </summary>
	void Update () {
		
		// FBLeaderboard is 1 only while the main menu flag is set and no weapon panel is open, and
		// 0 otherwise. It is written every frame without Save, so it follows the screen with at
		// most a frame of delay. For example, opening settings clears isMainMenu and the flag
		// drops to 0 on the next Update.
		if(isMainMenu && GunCounter == 0)
			PlayerPrefs.SetInt("FBLeaderboard", 1);
		else
			PlayerPrefs.SetInt("FBLeaderboard", 0);
		// Parent UI Button register...
		
		if(Input.GetKeyDown(KeyCode.Escape)){
				// Each Escape press flips the exit popup, so a second press closes it again
				// without using its buttons. The click sound obeys the same sound setting as every
				// button.
				isQuit = !isQuit;
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
		}
	}
	#endregion

	#region OnGUI(Started)
	/// <summary>
	/// Unity calls this several times per frame, once per GUI event such as layout, repaint and
	/// mouse input. All drawing and click handling is therefore redone on every call, and a
	/// button's branch runs only on the event that carries the click. Panels are drawn in source
	/// order, so later blocks such as the popups and the purchase dialog land on top of earlier
	/// ones.
	/// </summary>
	void OnGUI()
	{
		
		//  GUI init code
		GUI.depth = 1;
		// The skin and depth are set on every call because GUI state does not carry over between
		// OnGUI calls.
		GUI.skin = mySkin;

		//  Init Style
		mySkin.customStyles[40].fontSize = Screen.width / 24;
		// Font sizes follow the screen width through integer division. On a 1920-pixel-wide
		// screen, style 40, used for the score, gets 1920 / 24 = 80, and style 56, used for the
		// settings labels, gets 1920 / 18 = 106. These values are written into the skin's styles
		// themselves, so they change wherever that skin is used.
		mySkin.customStyles[56].fontSize = Screen.width / 18;
		
		// Everything up to the matching else is the normal menu. While isQuit is set, none of it
		// is drawn or clickable, and only the exit popup at the end shows.
		if(!isQuit){
			
			// This is the setting area..!!!
			if(isSetting){
		
			// Positions and sizes throughout are fractions of the screen, so the layout stretches
			// with the resolution. At 1920x1080, the heading label below at .22 and .075 sits at x
			// 422.4, y 81.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[53]);
			GUI.Label(new Rect((Screen.width*.22f), (Screen.height*.075f) , (Screen.width*.2f), (Screen.height*.2f)),"Settings",mySkin.customStyles[56]);
			
			
			GUI.Label(new Rect((Screen.width*.18f), (Screen.height*.35f) , (Screen.width*.2f), (Screen.height*.2f)),"Sound",mySkin.customStyles[56]);
			GUI.Label(new Rect((Screen.width*.18f), (Screen.height*.5f) , (Screen.width*.2f), (Screen.height*.2f)),"Music",mySkin.customStyles[56]);
			
			// Music Status
			if(PlayerPrefs.GetString("Music On") == "True")
			{
				// Music counts as on only when the key holds exactly "True"; a missing key falls
				// into the off branch. Style 55 shows while music is on and 54 while it is off,
				// the reverse of the sound button below. Each click flips the stored value and the
				// musicOff object together.
				if(GUI.Button(new Rect((Screen.width*.4f) , (Screen.height*.52f) , (Screen.width*.09f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[55])){
					PlayerPrefs.SetString("Music On","False");
					musicOff.SetActive(true);
					
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
				}
			}
			else{
				if(GUI.Button(new Rect((Screen.width*.4f) , (Screen.height*.52f) , (Screen.width*.09f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[54])){
					PlayerPrefs.SetString("Music On","True");
					musicOff.SetActive(false);
					
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
				}
			}
			
			// Sound Status...!
			if(PlayerPrefs.GetString("Sound Status") == "True"){
				// Sound uses style 54 while on and 55 while off. This button and the music button
				// share the same x and size and differ only in height, .368 against .52.
				if(GUI.Button(new Rect((Screen.width*.4f) , (Screen.height*.368f) , (Screen.width*.09f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[54])){
					// The status was just set to "False", so the check below fails and switching
					// sound off plays no click. Switching it on below sets "True" first, so that
					// click does play.
					PlayerPrefs.SetString("Sound Status","False");
					// Sound off true..!!
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
				}
			}
			else{
				if(GUI.Button(new Rect((Screen.width*.4f) , (Screen.height*.368f) , (Screen.width*.09f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[55])){
					PlayerPrefs.SetString("Sound Status","True");
					// sound on
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
				}
			}
			
			//Back to the MainMenu
			if(GUI.Button(new Rect((Screen.width*.02f) , (Screen.height*.9f) , (Screen.width*.15f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[17])){
					// Only these two flags change. Whatever else was set when settings opened
					// stays as it was.
					isSetting = false;
					isMainMenu = true;
					// Back to MainMenu
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
				}
		}
			//MainMenu Area
			if(isMainMenu){
			
			//Go to the Level section..!!
			if(GUI.Button(new Rect((Screen.width*.64f) , (Screen.height*.16f) , (Screen.width*.36f) , (Screen.height*.14f)),string.Empty,mySkin.customStyles[2])){
				// Opening the level map also clears the other panel flags in this handler. The
				// level-select block sits further down in this same OnGUI call, so the map starts
				// drawing during this very event.
				isLevelSelect = true;
				isMainMenu = false;
				isSetting = false;
				isStore = false;
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			//Go to the Setting..!!
			if(GUI.Button(new Rect((Screen.width*.64f) , (Screen.height*.34f) , (Screen.width*.36f) , (Screen.height*.14f)),string.Empty,mySkin.customStyles[3])){
				// The settings block is above this one in source order, so settings first appears
				// on the next GUI call rather than during this one.
				isSetting = true;
				isMainMenu = false;
				isStore = false;
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			//Share
			if(GUI.Button(new Rect((Screen.width*.64f) , (Screen.height*.52f) , (Screen.width*.36f) , (Screen.height*.14f)),string.Empty,mySkin.customStyles[4])){
				// Opens an external share page in the system browser. No flag changes, so the main
				// menu is still showing when the player returns.
				Application.OpenURL("http://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.target.killer.mission");
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			//More Games
			if(GUI.Button(new Rect((Screen.width*.64f) , (Screen.height*.7f) , (Screen.width*.36f) , (Screen.height*.14f)),string.Empty,mySkin.customStyles[5])){
				// Opens an external store listing. Like Share, it changes no menu state.
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
		}	
			
			
			//Second active mood 
			if(isLevelSelect){
			// Full-screen background of the level map, drawn first so the score bar, stars and
			// level buttons sit on top of it.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[6]);
				
				
			//Score shows
			GUI.Box(new Rect((Screen.width*.815f), (Screen.height*.02f) , (Screen.width*.17f), (Screen.height*.09f)),string.Empty,mySkin.customStyles[35]);
			// Score is read from PlayerPrefs on every GUI call, so a purchase that lowers it shows
			// at once. The same box and label repeat on the store screen and on every weapon
			// panel.
			GUI.Label(new Rect((Screen.width*.88f), (Screen.height*.036f) , (Screen.width*.2f), (Screen.height*.2f)),string.Empty + PlayerPrefs.GetInt("Score"),mySkin.customStyles[40]);
			
			
			// This top-bar button opens the pack dialog. Setting PurchaseDialog is enough, because
			// the dialog clears isLevelSelect itself when it is drawn later in this call.
			if(GUI.Button(new Rect((Screen.width*.7f), (Screen.height*.024f) , (Screen.width*.11f) , (Screen.height*.085f)),string.Empty,mySkin.customStyles[37])){
					PurchaseDialog = true;
					
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
				}
			
			// Each StarN holds a value for level N, and the number of boxes drawn falls as the
			// value rises. 1 to 3 draws three star boxes, 4 to 6 draws two, 7 or more draws one,
			// and 0, which GetInt returns for a missing key, or any negative value draws none.
			// Example: Star1 = 5 matches the second range and draws the boxes at .2144 and .248 of
			// the width. The same three ranges repeat for Star2 to Star10, each at its own spot on
			// the map.
			if(PlayerPrefs.GetInt("Star1")>=1 && PlayerPrefs.GetInt("Star1")<=3){
				GUI.Box(new Rect((Screen.width*.2144f), (Screen.height*.3655f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.248f), (Screen.height*.3655f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.282f), (Screen.height*.3655f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star1")>=4 && PlayerPrefs.GetInt("Star1")<=6){
				GUI.Box(new Rect((Screen.width*.2144f), (Screen.height*.3655f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.248f), (Screen.height*.3655f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star1")>=7){
				GUI.Box(new Rect((Screen.width*.2144f), (Screen.height*.3655f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			// For this level, the first box sits at .122 of the height and the other two at .121,
			// so they do not line up exactly.
			if(PlayerPrefs.GetInt("Star2")>=1 && PlayerPrefs.GetInt("Star2")<=3){
				GUI.Box(new Rect((Screen.width*.179f), (Screen.height*.122f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.212f), (Screen.height*.121f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.246f), (Screen.height*.121f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star2")>=4 && PlayerPrefs.GetInt("Star2")<=6){
				GUI.Box(new Rect((Screen.width*.179f), (Screen.height*.122f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.212f), (Screen.height*.121f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star2")>=7){
				GUI.Box(new Rect((Screen.width*.179f), (Screen.height*.122f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			if(PlayerPrefs.GetInt("Star3")>=1 && PlayerPrefs.GetInt("Star3")<=3){
				GUI.Box(new Rect((Screen.width*.352f), (Screen.height*.045f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.385f), (Screen.height*.045f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.42f), (Screen.height*.045f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star3")>=4 && PlayerPrefs.GetInt("Star3")<=6){
				GUI.Box(new Rect((Screen.width*.352f), (Screen.height*.045f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.385f), (Screen.height*.045f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star3")>=7){
				GUI.Box(new Rect((Screen.width*.352f), (Screen.height*.045f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			if(PlayerPrefs.GetInt("Star4")>=1 && PlayerPrefs.GetInt("Star4")<=3){
				GUI.Box(new Rect((Screen.width*.528f), (Screen.height*.155f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.562f), (Screen.height*.155f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.595f), (Screen.height*.155f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star4")>=4 && PlayerPrefs.GetInt("Star4")<=6){
				GUI.Box(new Rect((Screen.width*.528f), (Screen.height*.155f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.562f), (Screen.height*.155f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star4")>=7){
				GUI.Box(new Rect((Screen.width*.528f), (Screen.height*.155f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			if(PlayerPrefs.GetInt("Star5")>=1 && PlayerPrefs.GetInt("Star5")<=3){
				GUI.Box(new Rect((Screen.width*.743f), (Screen.height*.212f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.776f), (Screen.height*.212f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.81f), (Screen.height*.212f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star5")>=4 && PlayerPrefs.GetInt("Star5")<=6){
				GUI.Box(new Rect((Screen.width*.743f), (Screen.height*.212f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.776f), (Screen.height*.212f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star5")>=7){
				GUI.Box(new Rect((Screen.width*.743f), (Screen.height*.212f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			if(PlayerPrefs.GetInt("Star6")>=1 && PlayerPrefs.GetInt("Star6")<=3){
				GUI.Box(new Rect((Screen.width*.631f), (Screen.height*.453f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.665f), (Screen.height*.453f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.7f), (Screen.height*.453f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star6")>=4 && PlayerPrefs.GetInt("Star6")<=6){
				GUI.Box(new Rect((Screen.width*.631f), (Screen.height*.453f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.665f), (Screen.height*.453f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star6")>=7){
				GUI.Box(new Rect((Screen.width*.631f), (Screen.height*.453f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			if(PlayerPrefs.GetInt("Star7")>=1 && PlayerPrefs.GetInt("Star7")<=3){
				GUI.Box(new Rect((Screen.width*.426f), (Screen.height*.344f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.46f), (Screen.height*.344f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.494f), (Screen.height*.344f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star7")>=4 && PlayerPrefs.GetInt("Star7")<=6){
				GUI.Box(new Rect((Screen.width*.426f), (Screen.height*.344f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.46f), (Screen.height*.344f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star7")>=7){
				GUI.Box(new Rect((Screen.width*.426f), (Screen.height*.344f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			
			if(PlayerPrefs.GetInt("Star8")>=1 && PlayerPrefs.GetInt("Star8")<=3){
				GUI.Box(new Rect((Screen.width*.485f), (Screen.height*.573f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.517f), (Screen.height*.573f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.552f), (Screen.height*.573f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star8")>=4 && PlayerPrefs.GetInt("Star8")<=6){
				GUI.Box(new Rect((Screen.width*.485f), (Screen.height*.573f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.517f), (Screen.height*.573f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star8")>=7){
				GUI.Box(new Rect((Screen.width*.485f), (Screen.height*.573f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			if(PlayerPrefs.GetInt("Star9")>=1 && PlayerPrefs.GetInt("Star9")<=3){
				GUI.Box(new Rect((Screen.width*.788f), (Screen.height*.602f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.82f), (Screen.height*.602f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.856f), (Screen.height*.602f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star9")>=4 && PlayerPrefs.GetInt("Star9")<=6){
				GUI.Box(new Rect((Screen.width*.788f), (Screen.height*.602f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.82f), (Screen.height*.602f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star9")>=7){
				GUI.Box(new Rect((Screen.width*.788f), (Screen.height*.602f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			// Star10 boxes start at .865 of the width, the same x as the level ten button further
			// down, so these stars sit above that button.
			if(PlayerPrefs.GetInt("Star10")>=1 && PlayerPrefs.GetInt("Star10")<=3){
				GUI.Box(new Rect((Screen.width*.865f), (Screen.height*.37f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.898f), (Screen.height*.37f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.933f), (Screen.height*.37f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star10")>=4 && PlayerPrefs.GetInt("Star10")<=6){
				GUI.Box(new Rect((Screen.width*.865f), (Screen.height*.37f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
				GUI.Box(new Rect((Screen.width*.898f), (Screen.height*.37f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			else if(PlayerPrefs.GetInt("Star10")>=7){
				GUI.Box(new Rect((Screen.width*.865f), (Screen.height*.37f) , (Screen.width*.04f) , (Screen.height*.045f)),string.Empty,mySkin.customStyles[33]);
			}
			
			
			//Levels
			//first 
			if(GUI.Button(new Rect((Screen.width*.22f), (Screen.height*.46f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7])){
				
				// Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				//spinner
				StartCoroutine(Load());
				
				// Level one has no unlock check and loads build index 2. Each later level N loads
				// index N + 1, so level ten loads 11, and the build settings must keep that order
				// for each button to open the right scene. StartCoroutine runs Load up to its
				// first yield before returning, so the activity indicator has already started when
				// LoadLevel is called.
				Application.LoadLevel(2);
				
			}
			// second
			   if(PlayerPrefs.GetInt("UnlockedLevel2") == 1)
			   {
					// A level counts as open only when UnlockedLevelN is exactly 1. Any other
					// value, a missing key included, draws the same spot with style 52, and
					// clicking it only plays the sound.
					if(GUI.Button(new Rect((Screen.width*.185f), (Screen.height*.215f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))			
					{
						// Sound			
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(3);
						
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.185f), (Screen.height*.215f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
				
				
			//third level
				if(PlayerPrefs.GetInt("UnlockedLevel3") == 1)
				{
					if(GUI.Button(new Rect((Screen.width*.355f), (Screen.height*.14f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))
					{
						// Sound
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(4);
						
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.355f), (Screen.height*.14f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
				
			// fourth level
				if(PlayerPrefs.GetInt("UnlockedLevel4") == 1)
				{
					if(GUI.Button(new Rect((Screen.width*.53f), (Screen.height*.25f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))
					{
						// Sound
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(5);
						
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.53f), (Screen.height*.25f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
				
			//fifth level
				
				if(PlayerPrefs.GetInt("UnlockedLevel5") == 1)
				{
					// Button spots follow the map, not the level order. Level five at .75 of the
					// width sits right of level four at .53, and level six drops lower to .545 of
					// the height at .635.
					if(GUI.Button(new Rect((Screen.width*.75f), (Screen.height*.305f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))
					{
						// Sound
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(6);
						
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.75f), (Screen.height*.305f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
				
				
			//sixth level
				
				if(PlayerPrefs.GetInt("UnlockedLevel6") == 1)
				{
					if(GUI.Button(new Rect((Screen.width*.635f), (Screen.height*.545f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))
					{
						// Sound
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(7);
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.635f), (Screen.height*.545f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
				
				
			//seventh level
				
				if(PlayerPrefs.GetInt("UnlockedLevel7") == 1)
				{
					if(GUI.Button(new Rect((Screen.width*.43f), (Screen.height*.435f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))
					{
						// Sound
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(8);
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.43f), (Screen.height*.435f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
				
			//eighth Level
				
				if(PlayerPrefs.GetInt("UnlockedLevel8") == 1)
				{
					if(GUI.Button(new Rect((Screen.width*.49f), (Screen.height*.66f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))
					{
						// Sound
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(9);
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.49f), (Screen.height*.66f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
			
				
			//Level nine
				
				if(PlayerPrefs.GetInt("UnlockedLevel9") == 1)
				{
				
					if(GUI.Button(new Rect((Screen.width*.79f), (Screen.height*.695f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))
					{
						// Sound
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(10);
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.79f), (Screen.height*.695f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
				
				
			//Level ten
				
				if(PlayerPrefs.GetInt("UnlockedLevel10") == 1)
				{
					// Level ten's button x matches the Star10 boxes above, so moving one without
					// the other pulls them apart.
					if(GUI.Button(new Rect((Screen.width*.865f), (Screen.height*.46f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[7]))
					{
						// Sound
						if(PlayerPrefs.GetString("Sound Status") == "True")
						audio.PlayOneShot(btn_click,20);
						
						//spinner
						StartCoroutine(Load());
						
						Application.LoadLevel(11);
					}
				}
				else
					if(GUI.Button(new Rect((Screen.width*.865f), (Screen.height*.46f) , (Screen.width*.1f) , (Screen.height*.05f)),string.Empty,mySkin.customStyles[52]))
						if(PlayerPrefs.GetString("Sound Status") == "True")
							audio.PlayOneShot(btn_click,20);
			
			
				
			//Go to the back to main menu
			if(GUI.Button(new Rect((Screen.width*.02f) , (Screen.height*.9f) , (Screen.width*.16f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[8])){
				// Back from the map goes to the main menu. The store's own back button returns
				// here to the map instead.
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = true;
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			//Go to them Weapon storage
			if(GUI.Button(new Rect((Screen.width*.82f) , (Screen.height*.9f) , (Screen.width*.16f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[9])){
				
				// The store replaces the map in this handler. The store block comes below in
				// source order, so it starts drawing during this same call.
				isStore = true;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			
			// Drawn after the store button with style 10, so it renders over that button's lower
			// corner.
			GUI.Box(new Rect((Screen.width*.87f), (Screen.height*.812f) , (Screen.width*.1f), (Screen.height*.105f)),string.Empty,mySkin.customStyles[10]);
			
		}
		
			// Fully Waeponary Area
			if(isStore){
			
			// Full-screen store background; the five weapon-category buttons below open the panels
			// keyed on GunCounter.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[11]);
			
			//Score shows
			GUI.Box(new Rect((Screen.width*.815f), (Screen.height*.02f) , (Screen.width*.17f), (Screen.height*.09f)),string.Empty,mySkin.customStyles[35]);
			GUI.Label(new Rect((Screen.width*.88f), (Screen.height*.036f) , (Screen.width*.2f), (Screen.height*.2f)),string.Empty + PlayerPrefs.GetInt("Score"),mySkin.customStyles[40]);
			
			
			// Unlike the map's copy of this button, this one plays no click sound before opening
			// the pack dialog.
			if(GUI.Button(new Rect((Screen.width*.7f), (Screen.height*.024f) , (Screen.width*.11f) , (Screen.height*.085f)),string.Empty,mySkin.customStyles[37])){
					PurchaseDialog = true;
				}
			
			// Target key...
			if(GUI.Button(new Rect((Screen.width*.008f), (Screen.height*.08f) , (Screen.width*.36f) , (Screen.height*.12f)),string.Empty,mySkin.customStyles[12])){
				// Each of the five store buttons sets GunCounter to a value from 1 to 5 and clears
				// every panel flag, so only the matching weapon panel below is drawn. Because
				// isMainMenu stays false while a panel is open, Update keeps FBLeaderboard at 0.
				GunCounter = 1;
				isStore = false;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			// Feild Rifle
			if(GUI.Button(new Rect((Screen.width*.008f), (Screen.height*.22f) , (Screen.width*.36f) , (Screen.height*.12f)),string.Empty,mySkin.customStyles[13])){
				GunCounter = 2;
				isStore = false;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			//Tumm Gann
			if(GUI.Button(new Rect((Screen.width*.008f), (Screen.height*.36f) , (Screen.width*.4f) , (Screen.height*.12f)),string.Empty,mySkin.customStyles[14])){
				// This button is .4 of the screen wide where the other four are .36.
				GunCounter = 3;
				isStore = false;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			//Air fog
			if(GUI.Button(new Rect((Screen.width*.008f), (Screen.height*.5f) , (Screen.width*.36f) , (Screen.height*.12f)),string.Empty,mySkin.customStyles[15])){
				GunCounter = 4;
				isStore = false;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			//Rocket thrower
			if(GUI.Button(new Rect((Screen.width*.008f), (Screen.height*.64f) , (Screen.width*.36f) , (Screen.height*.12f)),string.Empty,mySkin.customStyles[16])){
				GunCounter = 5;
				isStore = false;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			//Goback to the Main Menu
			if(GUI.Button(new Rect((Screen.width*.02f) , (Screen.height*.9f) , (Screen.width*.15f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[17]))
			{
				// Leaving the store goes back to the level map, not the main menu. It also resets
				// GunCounter and closes any low-score popup.
				isStore = false;
				isLevelSelect = true;
				isSetting = false;
				isMainMenu = false;
				inappBool = false;
				GunCounter = 0;
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}		
		}
		
		//target key area
		if(GunCounter == 1)
		{
			// The panels from here on depend only on GunCounter, not on isStore, so each draws
			// whenever GunCounter matches even though every other flag is false. Each panel
			// repeats the score box and pack button, then shows one card per weapon and a back
			// button to the store.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[1]);
			
			//Score shows
			GUI.Box(new Rect((Screen.width*.815f), (Screen.height*.02f) , (Screen.width*.17f), (Screen.height*.09f)),string.Empty,mySkin.customStyles[35]);
			GUI.Label(new Rect((Screen.width*.88f), (Screen.height*.036f) , (Screen.width*.2f), (Screen.height*.2f)),string.Empty + PlayerPrefs.GetInt("Score"),mySkin.customStyles[40]);
			
			
			if(GUI.Button(new Rect((Screen.width*.7f), (Screen.height*.024f) , (Screen.width*.11f) , (Screen.height*.085f)),string.Empty,mySkin.customStyles[37])){
					PurchaseDialog = true;
				}
			
			GUI.Box(new Rect((Screen.width*.06f), (Screen.height*.16f) , (Screen.width*.44f) , (Screen.height*.31f)),string.Empty,mySkin.customStyles[21]);
			// The first card has no price and no ownership check, so its select button is always
			// shown. Clicking it stores id 10 in GunSelect and saves straight away.
			if(GUI.Button(new Rect((Screen.width*.36f), (Screen.height*.39f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				// Each GunSelect id appears once across all panels, covering 1 to 13. Panel 1 uses
				// 10, 12, 13 and 11; panel 2 uses 4, 5, 7 and 3; panel 3 uses 1 and 6; panel 4
				// uses 9; panel 5 uses 8 and 2. Each card's highlight compares against its own id,
				// drawn with style 31 only when the button was not clicked on this event and
				// GunSelect already holds that id.
				PlayerPrefs.SetInt("GunSelect",10);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
			else if (PlayerPrefs.GetInt("GunSelect") == 10)
				GUI.Box(new Rect((Screen.width*.36f), (Screen.height*.39f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			
			
			//Third
			GUI.Box(new Rect((Screen.width*.06f), (Screen.height*.48f) , (Screen.width*.446f) , (Screen.height*.31f)),string.Empty,mySkin.customStyles[20]);
			
			// A weapon shows as locked only when its flag is exactly "False", and as owned only
			// when it is exactly "True", matching what Start writes. The locked branch draws a
			// price box and a buy button; the owned branch draws a select button in the same spot.
			if(PlayerPrefs.GetString("L96A1") == "False"){
				GUI.Box(new Rect((Screen.width*.08f), (Screen.height*.71f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[43]);
				
				
				if(GUI.Button(new Rect((Screen.width*.36f), (Screen.height*.71f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
						// The buy step checks Score against the price, here 8000. It then marks
						// the weapon owned, subtracts the price and sets the Buy counter, so Start
						// keeps the weapon owned on later loads. Example: Score 9000 leaves 1000
						// and L96A1 becomes "True". With 7999 or less, nothing is charged and the
						// low-score popup opens.
						if(PlayerPrefs.GetInt("Score") >= 8000)
						{
							PlayerPrefs.SetString("L96A1","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-8000);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("L96A1Buy",1);
							PlayerPrefs.Save();
						}
						else
						{
							// The popup is drawn after all weapon panels, so it lands on top of
							// this one while the panel stays open underneath.
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			else
			if(PlayerPrefs.GetString("L96A1") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.36f), (Screen.height*.71f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				// Selecting only changes GunSelect. Ownership and Score are not touched, so
				// switching between owned weapons costs nothing.
				PlayerPrefs.SetInt("GunSelect",12);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 12)
					GUI.Box(new Rect((Screen.width*.36f), (Screen.height*.71f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			}
			
			
			//Fourth
			GUI.Box(new Rect((Screen.width*.5f), (Screen.height*.16f) , (Screen.width*.44f) , (Screen.height*.325f)),string.Empty,mySkin.customStyles[19]);
			
			if(PlayerPrefs.GetString("MSR") == "False"){
				GUI.Box(new Rect((Screen.width*.52f), (Screen.height*.394f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[47]);
				
				
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.39f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
						// MSR costs 30000, the top price in the store along with ACR. Example:
						// Score 30000 passes the >= check and leaves exactly 0.
						if(PlayerPrefs.GetInt("Score") >= 30000)
						{
							PlayerPrefs.SetString("MSR","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-30000);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("MSRBuy",1);
							PlayerPrefs.Save();
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			else
			if(PlayerPrefs.GetString("MSR") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.39f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				// The MSR card selects id 13 while the card below selects 11, so ids do not follow
				// card order on the screen.
				PlayerPrefs.SetInt("GunSelect",13);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 13)
					GUI.Box(new Rect((Screen.width*.81f), (Screen.height*.39f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			}
			
			//Fourth
			GUI.Box(new Rect((Screen.width*.5f), (Screen.height*.48f) , (Screen.width*.44f) , (Screen.height*.31f)),string.Empty,mySkin.customStyles[18]);
			
			if(PlayerPrefs.GetString("Barret") == "False"){
				GUI.Box(new Rect((Screen.width*.52f), (Screen.height*.71f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[46]);
				
				
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.71f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
						// Barret costs 22000, the same as MP7 on the next panel.
						if(PlayerPrefs.GetInt("Score") >= 22000)
						{
							PlayerPrefs.SetString("Barret","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-22000);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("BarretBuy",1);
							PlayerPrefs.Save();
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			else
			if(PlayerPrefs.GetString("Barret") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.71f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",11);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 11)
					GUI.Box(new Rect((Screen.width*.81f), (Screen.height*.71f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			}
			
			
			//Go to back thw Store
			if(GUI.Button(new Rect((Screen.width*.02f) , (Screen.height*.9f) , (Screen.width*.15f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[17])){
				// This back button returns to the store grid, not the map, and clears GunCounter
				// and the low-score popup. Every weapon panel ends with the same button and the
				// same resets.
				isStore = true;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				inappBool = false;
				GunCounter = 0;
				// Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			
		}
		
			//feild rifle key area
			if(GunCounter == 2)
			{
			// Second weapon panel: four priced cards following the same buy-or-select pattern as
			// the first panel.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[1]);
			
			//Score shows
			GUI.Box(new Rect((Screen.width*.815f), (Screen.height*.02f) , (Screen.width*.17f), (Screen.height*.09f)),string.Empty,mySkin.customStyles[35]);
			GUI.Label(new Rect((Screen.width*.88f), (Screen.height*.036f) , (Screen.width*.2f), (Screen.height*.2f)),string.Empty + PlayerPrefs.GetInt("Score"),mySkin.customStyles[40]);
			
			
			if(GUI.Button(new Rect((Screen.width*.7f), (Screen.height*.024f) , (Screen.width*.11f) , (Screen.height*.085f)),string.Empty,mySkin.customStyles[37])){
					PurchaseDialog = true;
					
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
				}
			
			GUI.Box(new Rect((Screen.width*.055f), (Screen.height*.16f) , (Screen.width*.44f) , (Screen.height*.325f)),string.Empty,mySkin.customStyles[32]);
			
			
			// Prices on this panel are MP7 22000, M4 20000, ACR 30000 and SCarL 8000. Each locked
			// card's buy button sits where its select button appears once the weapon is owned.
			if(PlayerPrefs.GetString("MP7") == "False"){
				GUI.Box(new Rect((Screen.width*.08f), (Screen.height*.41f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[46]);
				
				
				if(GUI.Button(new Rect((Screen.width*.37f), (Screen.height*.41f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
					if(PlayerPrefs.GetInt("Score") >= 22000)
						{
							PlayerPrefs.SetString("MP7","True");
							PlayerPrefs.Save();
							// Score is saved again after the subtraction, so both the ownership
							// flag and the lowered Score are written during the click.
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-22000);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("MP7Buy",1);
							PlayerPrefs.Save();
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			
			else
			if(PlayerPrefs.GetString("MP7") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.37f), (Screen.height*.41f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",4);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 4)
					GUI.Box(new Rect((Screen.width*.37f), (Screen.height*.41f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			
			}
			
			//Second
			
			GUI.Box(new Rect((Screen.width*.06f), (Screen.height*.495f) , (Screen.width*.446f) , (Screen.height*.31f)),string.Empty,mySkin.customStyles[23]);
			
			if(PlayerPrefs.GetString("M4") == "False"){
				GUI.Box(new Rect((Screen.width*.08f), (Screen.height*.724f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[45]);
				
				
				if(GUI.Button(new Rect((Screen.width*.37f), (Screen.height*.72f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
					// Example: Score 20000 exactly meets the >= check and leaves 0; 19999 opens
					// the low-score popup instead.
					if(PlayerPrefs.GetInt("Score") >= 20000)
						{
							PlayerPrefs.SetString("M4","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-20000);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("M4Buy",1);
							PlayerPrefs.Save();
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			
			else
			if(PlayerPrefs.GetString("M4") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.37f), (Screen.height*.72f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",5);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 5)
					GUI.Box(new Rect((Screen.width*.37f), (Screen.height*.72f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			
			}
			
			//Third
			
			GUI.Box(new Rect((Screen.width*.503f), (Screen.height*.16f) , (Screen.width*.438f) , (Screen.height*.325f)),string.Empty,mySkin.customStyles[24]);
			
			if(PlayerPrefs.GetString("ACR") == "False"){
				GUI.Box(new Rect((Screen.width*.52f), (Screen.height*.41f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[47]);
				
				
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.4f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
					if(PlayerPrefs.GetInt("Score") >= 30000)
						{
							PlayerPrefs.SetString("ACR","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-30000);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("ACRBuy",1);
							PlayerPrefs.Save();
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			
			else
			if(PlayerPrefs.GetString("ACR") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.4f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",7);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 7)
					GUI.Box(new Rect((Screen.width*.81f), (Screen.height*.4f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			
			}
			
			//Fourth
			
			GUI.Box(new Rect((Screen.width*.502f), (Screen.height*.495f) , (Screen.width*.44f) , (Screen.height*.31f)),string.Empty,mySkin.customStyles[25]);
			
			// SCarL shares the lowest price on this panel's list, 8000, with L96A1 on the first
			// panel.
			if(PlayerPrefs.GetString("SCarL") == "False"){
				GUI.Box(new Rect((Screen.width*.52f), (Screen.height*.724f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[43]);
				
				
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.72f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
					if(PlayerPrefs.GetInt("Score") >= 8000)
						{
							PlayerPrefs.SetString("SCarL","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-8000);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("SCarLBuy",1);
							PlayerPrefs.Save();
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			
			else
			if(PlayerPrefs.GetString("SCarL") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.72f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",3);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 3)
					GUI.Box(new Rect((Screen.width*.81f), (Screen.height*.72f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			
			}
			
			//Go to back thw Store
			if(GUI.Button(new Rect((Screen.width*.02f) , (Screen.height*.9f) , (Screen.width*.15f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[17])){
				isStore = true;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				inappBool = false;
				GunCounter = 0;
				
				// Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			
			
		}
		
		
		// tom gann ui
		if(GunCounter == 3)
			{
			// Third weapon panel: one free card and one priced card.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[1]);
			
			//Score shows
			GUI.Box(new Rect((Screen.width*.815f), (Screen.height*.02f) , (Screen.width*.17f), (Screen.height*.09f)),string.Empty,mySkin.customStyles[35]);
			GUI.Label(new Rect((Screen.width*.88f), (Screen.height*.036f) , (Screen.width*.2f), (Screen.height*.2f)),string.Empty + PlayerPrefs.GetInt("Score"),mySkin.customStyles[40]);
			
			
			if(GUI.Button(new Rect((Screen.width*.7f), (Screen.height*.024f) , (Screen.width*.11f) , (Screen.height*.085f)),string.Empty,mySkin.customStyles[37])){
					PurchaseDialog = true;
					
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
				}
			
			//uzi text
			GUI.Box(new Rect((Screen.width*.055f), (Screen.height*.16f) , (Screen.width*.44f) , (Screen.height*.34f)),string.Empty,mySkin.customStyles[22]);
			
			//uzi btn
			if(GUI.Button(new Rect((Screen.width*.365f), (Screen.height*.4f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				// Like the first card of panel 1, this weapon is free, so its select button always
				// shows; it stores id 1.
				PlayerPrefs.SetInt("GunSelect",1);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			
			else if (PlayerPrefs.GetInt("GunSelect") == 1)
				GUI.Box(new Rect((Screen.width*.365f), (Screen.height*.4f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			
			
			// m249 text
			GUI.Box(new Rect((Screen.width*.503f), (Screen.height*.16f) , (Screen.width*.438f) , (Screen.height*.325f)),string.Empty,mySkin.customStyles[26]);
			if(PlayerPrefs.GetString("M249") == "False"){
				GUI.Box(new Rect((Screen.width*.52f), (Screen.height*.41f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[45]);
				
				
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.41f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
						// M249 costs 20000. A successful buy sets the flag, lowers Score and sets
						// M249Buy so Start rebuilds the flag on later loads.
						if(PlayerPrefs.GetInt("Score") >= 20000)
						{
							PlayerPrefs.SetString("M249","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-20000);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("M249Buy",1);
							PlayerPrefs.Save();
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			
			else
			if(PlayerPrefs.GetString("M249") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.41f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",6);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 6)
					GUI.Box(new Rect((Screen.width*.81f), (Screen.height*.41f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			
			}
			
			//Go to back thw Store
			if(GUI.Button(new Rect((Screen.width*.02f) , (Screen.height*.9f) , (Screen.width*.15f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[17])){
				isStore = true;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				inappBool = false;
				GunCounter = 0;
				
				// Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
		}
		
		//seven weapon area
		if(GunCounter == 4)
			{
			// Fourth weapon panel, holding a single priced card.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[1]);
			
			//Score shows
			GUI.Box(new Rect((Screen.width*.815f), (Screen.height*.02f) , (Screen.width*.17f), (Screen.height*.09f)),string.Empty,mySkin.customStyles[35]);
			GUI.Label(new Rect((Screen.width*.88f), (Screen.height*.036f) , (Screen.width*.2f), (Screen.height*.2f)),string.Empty + PlayerPrefs.GetInt("Score"),mySkin.customStyles[40]);
			
			
			// Like the store's copy, this pack button opens the dialog without a click sound.
			if(GUI.Button(new Rect((Screen.width*.7f), (Screen.height*.024f) , (Screen.width*.11f) , (Screen.height*.085f)),string.Empty,mySkin.customStyles[37])){
					PurchaseDialog = true;
				}
			
			//first section
			GUI.Box(new Rect((Screen.width*.055f), (Screen.height*.16f) , (Screen.width*.44f) , (Screen.height*.34f)),string.Empty,mySkin.customStyles[27]);
			if(PlayerPrefs.GetString("Spas") == "False"){
				GUI.Box(new Rect((Screen.width*.08f), (Screen.height*.42f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[44]);
				
				
				if(GUI.Button(new Rect((Screen.width*.365f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
						// Spas costs 18000. Here the ownership flag and counter are saved first
						// and Score is lowered last.
						if(PlayerPrefs.GetInt("Score") >= 18000)
						{
							PlayerPrefs.SetString("Spas","True");
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("SpasBuy",1);
							PlayerPrefs.Save();
							
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-18000);
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			
			else
			if(PlayerPrefs.GetString("Spas") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.365f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",9);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 9)
					GUI.Box(new Rect((Screen.width*.365f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			}
			
			//Go to back thw Store
			if(GUI.Button(new Rect((Screen.width*.02f) , (Screen.height*.9f) , (Screen.width*.15f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[17])){
				isStore = true;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				inappBool = false;
				GunCounter = 0;
				
				// Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
		}
		
		// p90 and tmp area
		if(GunCounter == 5)
			{
			// Fifth weapon panel with the two cheapest weapons, p90 at 5000 and Tmp at 6000.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[1]);
			
			//Score shows
			GUI.Box(new Rect((Screen.width*.815f), (Screen.height*.02f) , (Screen.width*.17f), (Screen.height*.09f)),string.Empty,mySkin.customStyles[35]);
			GUI.Label(new Rect((Screen.width*.88f), (Screen.height*.036f) , (Screen.width*.2f), (Screen.height*.2f)),string.Empty + PlayerPrefs.GetInt("Score"),mySkin.customStyles[40]);
			
			
			if(GUI.Button(new Rect((Screen.width*.7f), (Screen.height*.024f) , (Screen.width*.11f) , (Screen.height*.085f)),string.Empty,mySkin.customStyles[37])){
					PurchaseDialog = true;
				}
			
			//first section
			GUI.Box(new Rect((Screen.width*.055f), (Screen.height*.16f) , (Screen.width*.44f) , (Screen.height*.34f)),string.Empty,mySkin.customStyles[28]);
			if(PlayerPrefs.GetString("p90") == "False"){
				GUI.Box(new Rect((Screen.width*.08f), (Screen.height*.42f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[41]);
				
				
				if(GUI.Button(new Rect((Screen.width*.365f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
						// Example: Score 5500 buys p90 and leaves 500, which is then too little
						// for Tmp at 6000, so a second buy opens the low-score popup.
						if(PlayerPrefs.GetInt("Score") >= 5000)
						{
							PlayerPrefs.SetString("p90","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("p90Buy",1);
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-5000);
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			
			else
			if(PlayerPrefs.GetString("p90") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.365f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",8);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 8)
					GUI.Box(new Rect((Screen.width*.365f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			}
			
			//second section
			GUI.Box(new Rect((Screen.width*.503f), (Screen.height*.16f) , (Screen.width*.438f) , (Screen.height*.35f)),string.Empty,mySkin.customStyles[29]);
			
			if(PlayerPrefs.GetString("Tmp") == "False"){
				GUI.Box(new Rect((Screen.width*.52f), (Screen.height*.42f) , (Screen.width*.13f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[42]);
				
				
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[34]))
				{
						if(PlayerPrefs.GetInt("Score") >= 6000)
						{
							PlayerPrefs.SetString("Tmp","True");
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("TmpBuy",1);
							PlayerPrefs.Save();
							PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-6000);
						}
						else
						{
							inappBool = true;
						}
						
					if(PlayerPrefs.GetString("Sound Status") == "True")
					audio.PlayOneShot(btn_click,20);
							
				}
			}
			
			else
			if(PlayerPrefs.GetString("Tmp") == "True")
			{
				if(GUI.Button(new Rect((Screen.width*.81f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[30])){
				
				PlayerPrefs.SetInt("GunSelect",2);
				PlayerPrefs.Save();
				
				//Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			
				else if (PlayerPrefs.GetInt("GunSelect") == 2)
					GUI.Box(new Rect((Screen.width*.81f), (Screen.height*.42f) , (Screen.width*.11f) , (Screen.height*.06f)),string.Empty,mySkin.customStyles[31]);
			}
			
			//Go to back thw Store
			if(GUI.Button(new Rect((Screen.width*.02f) , (Screen.height*.9f) , (Screen.width*.15f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[17])){
				isStore = true;
				isLevelSelect = false;
				isSetting = false;
				isMainMenu = false;
				inappBool = false;
				GunCounter = 0;
				
				// Btn Sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
		}
		
		//I-APP UPRADE SECTION
		if(inappBool)
		{
			// The low-score popup overlays whatever weapon panel opened it. Its Yes button hands
			// over to the pack dialog, and its Close button only hides the popup, leaving the
			// panel as it was.
			GUI.Box(new Rect((Screen.width*.16f), (Screen.height*.16f) , (Screen.width*.66f) , (Screen.height*.6f)),string.Empty,mySkin.customStyles[51]);
			
			// Buy THE Dialog Buttons
			
			// Yes :$
			if(GUI.Button(new Rect((Screen.width*.51f), (Screen.height*.56f) , (Screen.width*.3f) , (Screen.height*.1f)),string.Empty,mySkin.customStyles[49])){
				// Turning this popup off while opening the dialog keeps the two from showing
				// together. The dialog is drawn just below, in this same call.
				PurchaseDialog = true;
				inappBool = false;
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			// Close
			if(GUI.Button(new Rect((Screen.width*.18f), (Screen.height*.56f) , (Screen.width*.3f) , (Screen.height*.1f)),string.Empty,mySkin.customStyles[50])){
				
				inappBool = false;
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
				
				
		}
		
		
		////// I-App Purchase Dialog Section//////////
		if(PurchaseDialog)
		{
			// Background
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[1]);
			// The dialog frame sits over a full-screen style 1 background, so panels drawn earlier
			// in this call are covered.
			GUI.Box(new Rect((Screen.width*.12f), (Screen.height*.2f) , (Screen.width*.74f) , (Screen.height*.64f)),string.Empty,mySkin.customStyles[38]);
			
			// These are cleared on every GUI call while the dialog is open, not just once. Any
			// flag set by a panel drawn earlier in the same call is undone on the next call, and
			// only the dialog's back button ends it.
			isLevelSelect = false;
			isStore = false;
			isSetting = false;
			isMainMenu = false;
			GunCounter = 0;
			
			//Items 
			// First pack 
			if(GUI.Button(new Rect((Screen.width*.4f), (Screen.height*.34f) , (Screen.width*.36f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[39])){
				
				// A pack button only writes its dollarpack key as 1, without Save. Nothing in this
				// class adds Score for it, and Start resets all five keys to 0 when the menu loads
				// again.
				PlayerPrefs.SetInt("dollarpack_a", 1);
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			// Second
			if(GUI.Button(new Rect((Screen.width*.4f), (Screen.height*.433f) , (Screen.width*.36f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[39])){
				PlayerPrefs.SetInt("dollarpack_b", 1);
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			// Thrid 
			if(GUI.Button(new Rect((Screen.width*.4f), (Screen.height*.53f) , (Screen.width*.36f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[39])){
				PlayerPrefs.SetInt("dollarpack_c", 1);
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			//Fourth 
			if(GUI.Button(new Rect((Screen.width*.4f), (Screen.height*.623f) , (Screen.width*.36f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[39])){
				PlayerPrefs.SetInt("dollarpack_d", 1);
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			
			//For pack 
			if(GUI.Button(new Rect((Screen.width*.4f), (Screen.height*.72f) , (Screen.width*.36f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[39])){
				PlayerPrefs.SetInt("dollarpack_e", 1);
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
			// Back to the MainMenu
			if(GUI.Button(new Rect((Screen.width*.04f) , (Screen.height*.04f) , (Screen.width*.15f) , (Screen.height*.08f)),string.Empty,mySkin.customStyles[17])){
				
				// Closing the dialog always goes to the main menu, whichever screen opened it,
				// because that screen's flags were already cleared.
				PurchaseDialog = false;
				isLevelSelect = false;
				isStore = false;
				isSetting = false;
				isMainMenu = true;
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			
				
			}
		
		}
		
		//If back key clicked...!!!
		else
		{
			// Exit popup: a full-screen style 1 background with a three-button panel. None of the
			// menu panels are drawn while it shows.
			GUI.Box(new Rect(0 ,0 , Screen.width , Screen.height),string.Empty,mySkin.customStyles[1]);
			
			// Exit popup
			GUI.Box(new Rect((Screen.width*.29f), (Screen.height*.06f) , (Screen.width*.42f) , (Screen.height*.88f)),string.Empty,mySkin.customStyles[48]);
			
			// Exit
			if(GUI.Button(new Rect((Screen.width*.35f), (Screen.height*.3f) , (Screen.width*.3f) , (Screen.height*.1f)),string.Empty,mySkin.customStyles[49])){
				// Application.Quit is ignored in the editor; in a built player it ends the app.
				Application.Quit();
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				
				}
			//Holt
			if(GUI.Button(new Rect((Screen.width*.35f), (Screen.height*.46f) , (Screen.width*.3f) , (Screen.height*.1f)),string.Empty,mySkin.customStyles[50])){
				
				// Clearing isQuit closes the popup and shows whatever panels the flags still
				// select, since opening the popup changed none of them.
				isQuit = false;
				
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
				}
			
			//More.!!
					if(GUI.Button(new Rect((Screen.width*.35f), (Screen.height*.64f) , (Screen.width*.3f) , (Screen.height*.1f)),string.Empty,mySkin.customStyles[64])){
				 // Opens an external store page in the browser; isQuit stays set, so the popup is
				 // still open when the player returns.
				 Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.target.killer.mission&hl=en");
				
				// Btn sound
				if(PlayerPrefs.GetString("Sound Status") == "True")
				audio.PlayOneShot(btn_click,20);
			}
			
		}
		
	}
	#endregion
	
	#region SpinnerLoad
	/// <summary>
	/// Shows the mobile platform's busy spinner in its large inverted style, then yields. The
	/// caller calls LoadLevel right after StartCoroutine returns, so the spinner is already running
	/// during the scene change. Handheld calls only take effect on mobile devices.
	/// </summary>
	IEnumerator Load()
    {
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
    }
	#endregion

}
