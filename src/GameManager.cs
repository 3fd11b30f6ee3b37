/*
 * Runs one shooting level as a single Unity component. It resets shared static state in Start,
 * tracks how far a vehicle is from its end point in Update, and draws the HUD, scope, health bar,
 * pause, mission-failed and level-completed screens with immediate-mode GUI in OnGUI. Each shot is
 * resolved by a raycast from near the centre of the screen, which branches on the hit collider's
 * tag. The hit handlers spawn short-lived effects, add to the static score and enemycounter, and
 * destroy the target after a delay. Button presses set a gamebtn flag and a Time.time deadline,
 * and the matching *btnfun method draws the pressed look until that deadline passes. Pause and the
 * end screens freeze play with Time.timeScale 0 and resume it with 1.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class GameManager : MonoBehaviour
{
	public GameObject prefebFireEffect;

	public GameObject prefebTerrain;

	public GameObject heliEffectss;

	public GameObject metal;

	public GameObject smoke;

	public GameObject bloodSplash;

	public GameObject wood;

	public GameObject gunFireFlamePos;

	public GameObject gunFireFlame;

	public GameObject Regdoll;

	public GameObject LauncherRegdoll;

	public GameObject bloodEffect;

	public GameObject dust;

	public GameObject GunMachine;

	private GameObject fireEffect;

	public AudioSource heliAudio;

	public GameObject explosion;

	public GameObject metalEffect;

	public GameObject bloodBG;

	public GameObject smokeEffectpartical;

	public GameObject drumobject;

	public GameObject tanks;

	public GameObject tankss;

	public GameObject dieEffect;

	/// <summary>
	/// When set, OnGUI calls hitEnemy3 against the last stored hit, and hitEnemy3 clears the flag
	/// again.
	/// </summary>
	[NonSerialized]
	public static bool hitbullet;

	public GameObject smallexplosion;

	/// <summary>
	/// Counts bullet hits on EnemyHeli-tagged colliders. The kill threshold depends on the
	/// "levelno_4" preference (10 hits for 5, 50 for 6), and the count returns to 0 after a kill or
	/// a restart.
	/// </summary>
	public int enemyHelifire_1;

	/// <summary>
	/// These five flags are static, so they keep their values across scene reloads; Start sets them
	/// back to false.
	/// </summary>
	[NonSerialized]
	public static bool firstdest;

	[NonSerialized]
	public static bool seconddest;

	[NonSerialized]
	public static bool thirddest;

	[NonSerialized]
	public static bool fourthdest;

	[NonSerialized]
	public static bool fifthdest;

	/// <summary>
	/// Set on the first EnemyHeli kill so that helicounter rises only once per scene; Start clears
	/// it.
	/// </summary>
	[NonSerialized]
	public static bool enemyHelifire_2;

	/// <summary>
	/// The gamebtn flags mark a button as just pressed. Each one is paired with a g*btn deadline,
	/// and while the flag is set the matching *btnfun method redraws the button enlarged.
	/// </summary>
	[NonSerialized]
	public static bool gamebtn_1;

	[NonSerialized]
	public static bool gamebtn_2;

	[NonSerialized]
	public static bool gamebtn_3;

	[NonSerialized]
	public static bool gamebtn_4;

	[NonSerialized]
	public static bool gamebtn_4d;

	[NonSerialized]
	public static bool gamebtn_5;

	[NonSerialized]
	public static bool gamebtn_6;

	[NonSerialized]
	public static bool gamebtn_7;

	[NonSerialized]
	public static bool gamebtn_8;

	[NonSerialized]
	public static bool gamebtn_9;

	[NonSerialized]
	public static bool gamebtn_10;

	[NonSerialized]
	public static bool mission_complete;

	[NonSerialized]
	public static bool levelsecondcomplete;

	/// <summary>
	/// The g*btn fields hold Time.time deadlines for the pressed look. For example, resume pressed
	/// at 12.00 s stores 12.05, and the flag clears on the first GUI pass after that time.
	/// </summary>
	private float gfirstbtn;

	private float gsecondbtn;

	private float gthirdbtn;

	private float gfourthbtn;

	private float gfourthbtndeath;

	private float gfifthbtn;

	private float gsixbtn;

	private float gsevenbtn;

	private float geightbtn;

	private float gninebtn;

	private float gtenbtn;

	/// <summary>
	/// Recomputed on every DrawGamePlayGUI call and drawn at twice this width, so it spans the
	/// background bar at full health.
	/// </summary>
	public float newBarWidth;

	public int y;

	public int w;

	public int u;

	public DateTime date;

	public string text;

	/// <summary>
	/// Set to 1 by hitEnemy6 the first time an enemy of that type is scored.
	/// </summary>
	[NonSerialized]
	public static int t;

	[NonSerialized]
	public static int s;

	private Vector2 touchDeltaPosition;

	/// <summary>
	/// Rounds left, starting at 200. Each OnColliderHit call spends one, hit or miss, and at 0
	/// OnGUI switches to the mission-failed screen with the ammunition message.
	/// </summary>
	private int playerGunBurst = 200;

	private int playerGunBurstB;

	private int timeReload;

	private int DFireTime;

	/// <summary>
	/// Starts at 20 and is decremented by each ReloadWeapon call.
	/// </summary>
	private int countReload = 20;

	public int[] enemyPower;

	/// <summary>
	/// The full-health value. MAX_HEALTH is reset to it on restart and compared against it to
	/// choose the health-bar formula.
	/// </summary>
	private float INITIAL_HEALTH = 1000f;

	/// <summary>
	/// Kept as a field because the hit handlers, and hitEnemy3 when called through hitbullet, read
	/// the point and collider after OnColliderHit has cast the ray.
	/// </summary>
	public RaycastHit hit;

	[NonSerialized]
	public static bool har;

	[NonSerialized]
	public static bool barealhit;

	[NonSerialized]
	public static bool barealhit1;

	private bool isAds = true;

	private bool isadlvl = true;

	private int snipperon;

	public bool onebullet = true;

	public bool c = true;

	public bool d = true;

	public bool e = true;

	public bool f = true;

	/// <summary>
	/// The scope toggle. When true, the camera narrows to 10 degrees of view, the scope overlay is
	/// drawn, the crosshair is hidden and most hit branches skip the muzzle flash.
	/// </summary>
	[NonSerialized]
	public static bool isSnipper;

	/// <summary>
	/// Escape and the pause button set this. While it is true, OnGUI draws the pause dialog, which
	/// holds Time.timeScale at 0.
	/// </summary>
	[NonSerialized]
	public static bool isPause;

	private bool isReloadSec;

	private bool istexFire = true;

	private bool isAdsPause = true;

	private bool isHealthFirstSoundPlay = false;

	private bool isHealthSecondSoundPlay = false;

	private bool isHealthThirdSoundPlay = false;

	private bool isHealthForthSoundPlay = false;

	private bool isFireButtonTexture;

	public bool isGameOver = true;

	public AudioClip ReloadSound;

	public AudioClip ReloadSound_1;

	public AudioClip FireSound;

	public AudioClip HeliSound;

	public AudioClip playerBurstSound;

	public AudioClip metalSound;

	public AudioClip shellSound;

	public AudioClip heliHitSound;

	public AudioClip woodSound;

	public AudioClip helidestroySound;

	public AudioClip circleBackSound;

	public AudioClip ctAffirmSound;

	public AudioClip allQuietSound;

	public AudioClip anyoneSeeAnythingSound;

	public AudioClip nothingHappeningOverHereSound;

	public AudioClip ctEnemysSound;

	public AudioClip theresTooManyOfThemSound;

	public AudioClip ctInposSound;

	public AudioClip hit1EnemyDownSound;

	public AudioClip hit2GoodShotCommanderSound;

	public AudioClip hit3WellDoneSound;

	public AudioClip hit4NiceshotSound;

	public AudioClip hit4TheActionsHereSound;

	public AudioClip hit5TheyWontGetAwaySound;

	public AudioClip powerThirtydownOhManSound;

	public AudioClip powerDownFityFireassisSound;

	public AudioClip powerDownSeventySound;

	public AudioClip powerDownNintyblowSound;

	public AudioClip buttonclick;

	public AudioClip explosionSound;

	public bool blood1;

	public bool distance_end = true;

	/// <summary>
	/// SW and SH read the screen size once, when the component is created. Every GUI rectangle is
	/// scaled from them, so the layout does not follow later resolution changes.
	/// </summary>
	private float SW = Screen.width;

	private float SH = Screen.height;

	public GUISkin guiSkin;

	public GUISkin mySkin;

	public Texture texsnipperPointer;

	private Texture texPause;

	public Texture missionFailed;

	public Texture texFire;

	public Texture coin;

	public Texture vehicleremainings;

	public Texture bulletsremainings;

	public Texture Distanceremainings;

	public Texture coin1;

	public Texture texSnipper;

	public Texture targetPointer;

	public Texture clockBG;

	public Texture clockFG;

	private Texture texResume;

	private Texture texRestart;

	private Texture texMenu;

	public Texture texBG;

	public Texture pauseTex;

	private Texture gameoverTex;

	public Texture levelCompleted;

	private Texture blood;

	private Texture nextbutton;

	private Texture nextbutton_hover;

	private Texture previousbutton;

	private Texture previousbutton_hover;

	private Texture ak1;

	private Texture ak2;

	public Texture bk1;

	public Texture bk2;

	public Texture bk3;

	public GUIText texting;

	public GUIText textings;

	public GUIText textingss;

	public GUIText texting_a;

	public GUIText texting_b;

	public GUIText texting_c;

	public GUIText texting_d;

	public GUIText texting_e;

	public GUIText texting_f;

	public GUIText texting_g;

	public int counter1 = 1;

	private float clockFGMaxWidth;

	/// <summary>
	/// Overwritten from MAX_HEALTH every Update and on every DrawGamePlayGUI call. A value at or
	/// below 0 sends OnGUI to OnDeath.
	/// </summary>
	private float currentHealth;

	private bool displayLabel;

	public GUIStyle Style;

	public GUIStyle Style_a;

	public GUIStyle Style_b;

	public GUIStyle Style_c;

	public GUIStyle Style_d;

	private int btnHealthX;

	private int btnHealthY;

	private float btnHealthWidth;

	private float btnHealthHeight;

	public int WEAPON_GUN = 1;

	public int SelWeapon;

	private Rect rectFire;

	private Rect rectZoom;

	[NonSerialized]
	public static int score;

	private int bestScore;

	/// <summary>
	/// Shown as "0" + count + "/08". For example, 5 displays as "05/08"; Start resets it to 8.
	/// </summary>
	[NonSerialized]
	public static int vehicl_count = 8;

	/// <summary>
	/// Static health shared by everything that reads it. Restart and menu buttons reset it to
	/// INITIAL_HEALTH before the scene reloads.
	/// </summary>
	[NonSerialized]
	public static float MAX_HEALTH = 1000f;

	/// <summary>
	/// Incremented by the hit handlers. OnGUI also writes 55 into it when the vehicle is close to
	/// its end point, and any value of 55 with "levelno" equal to 1 opens the level-completed
	/// screen.
	/// </summary>
	[NonSerialized]
	public static int enemycounter;

	[NonSerialized]
	public static int helicounter;

	[NonSerialized]
	public static int jselect;

	public Transform heliplayerobj;

	public Transform endpointobj;

	public float attackDistnew = 20f;

	public bool b1 = true;

	public bool b2;

	public int blinking = 1;

	public Renderer muzzleFlash_1;

	public int health = 500;

	public bool isDeathAds;

	/// <summary>
	/// A single counter shared by every HeliEnmies target. For example, three hits on one target
	/// and two on another still reach 5 and kill the second.
	/// </summary>
	public int heliEnemyHealth;

	private bool isEffectStart;

	public GameObject smokeEffect;

	public GameObject heiSmokeEffect;

	/// <summary>
	/// True while a full-screen end dialog is up. It hides the HUD, crosshair and pause button, and
	/// OnColliderHit clears it on EnemyHeli hits.
	/// </summary>
	public bool chkforgamegui;

	[NonSerialized]
	public static bool chkGameOver;

	[NonSerialized]
	public static bool em;

	public Transform vehicle;

	public Transform vehicle_endpoint;

	public int a;

	public float FireRate = 10f;

	public float timer;

	public bool soundRestart;

	/// <summary>
	/// Starts at 250. Update recomputes it only while it is above 10, so once the vehicle gets
	/// within 10 the value freezes, and OnGUI's level-complete window (0, 10] stays open.
	/// </summary>
	public float dist = 250f;

	public Rigidbody GOPos;

	public bool useGravity;

	/// <summary>
	/// Field initializers run before this body, so SelWeapon takes the value 1 from WEAPON_GUN.
	/// </summary>
	public GameManager()
	{
		SelWeapon = WEAPON_GUN;
	}

	/// <summary>
	/// Static fields outlive Application.LoadLevel, so Start must reset every flag, counter and
	/// deadline that a restart relies on. It also reads bestScore (GetInt returns 0 for a missing
	/// key) and sizes fonts and the zoom touch area from the screen.
	/// </summary>
	public virtual void Start()
	{
		mission_complete = false;
		dist = 250f;
		distance_end = true;
		vehicl_count = 8;
		firstdest = false;
		seconddest = false;
		thirddest = false;
		fourthdest = false;
		fifthdest = false;
		playerGunBurst = 200;
		countReload = 20;
		muzzleFlash_1.enabled = false;
		levelsecondcomplete = false;
		snipperon = 0;
		enemyHelifire_1 = 0;
		enemyHelifire_2 = false;
		gamebtn_1 = false;
		gamebtn_2 = false;
		gamebtn_3 = false;
		gamebtn_4 = false;
		gamebtn_4d = false;
		gamebtn_5 = false;
		gamebtn_6 = false;
		gamebtn_7 = false;
		gamebtn_8 = false;
		gamebtn_9 = false;
		gamebtn_10 = false;
		gfirstbtn = 0f;
		gsecondbtn = 0f;
		gthirdbtn = 0f;
		gfourthbtn = 0f;
		gfourthbtndeath = 0f;
		gfifthbtn = 0f;
		gsixbtn = 0f;
		gsevenbtn = 0f;
		geightbtn = 0f;
		gninebtn = 0f;
		gtenbtn = 0f;
		currentHealth = INITIAL_HEALTH;
		MAX_HEALTH = INITIAL_HEALTH;
		bestScore = PlayerPrefs.GetInt("bestScore");
		// Tested in Update against touch positions, which Unity reports in pixels from the
		// bottom-left corner of the screen.
		rectZoom = new Rect(SW * 0.85f, SH * 0.38f, SW * 0.15f, SW * 0.15f);
		texting.fontSize = (int)(Screen.height * 0.09f);
		soundRestart = false;
		btnHealthWidth = SH * 0.332f;
		btnHealthHeight = SH * 0.043f;
		btnHealthX = (int)(SH * 0.04f);
		btnHealthY = (int)(SH * 0.04f);
		// Schedules muzzle_stop through Invoke, so the flash renderer is hidden when the call
		// runs, not on this line.
		Invoke("muzzle_stop", 0f);
		isAdsPause = true;
		isadlvl = true;
		isPause = false;
		clockFGMaxWidth = clockFG.width;
		// Font sizes scale with the screen. For example, a 1280x720 screen gives 23, 37 and 25 for
		// custom styles 0, 1 and 2.
		guiSkin.customStyles[0].fontSize = (int)(SH * 0.032f);
		guiSkin.customStyles[1].fontSize = (int)(SH * 0.052f);
		guiSkin.customStyles[2].fontSize = (int)(SW * 0.02f);
	}

	/// <summary>
	/// The six voice methods each play one clip at full volume on this object's AudioSource. Unlike
	/// Explosion and PlayButtonSound, they do not check the "SoundOn" preference.
	/// </summary>
	public virtual void PlayFirstVoiceSound()
	{
		audio.PlayOneShot(circleBackSound, 1f);
	}

	public virtual void PlaySeconVoiceSound()
	{
		audio.PlayOneShot(ctAffirmSound, 1f);
	}

	public virtual void PlayThirdVoiceSound()
	{
		audio.PlayOneShot(allQuietSound, 1f);
	}

	public virtual void PlayForthVoiceSound()
	{
		audio.PlayOneShot(anyoneSeeAnythingSound, 1f);
	}

	public virtual void PlayFithVoiceSound()
	{
		audio.PlayOneShot(nothingHappeningOverHereSound, 1f);
	}

	public virtual void PlaySixthVoiceSound()
	{
		audio.PlayOneShot(ctEnemysSound, 1f);
	}

	public virtual void Update()
	{
		// A touch toggles the scope only when it ends or is cancelled inside rectZoom, so a held
		// finger toggles once on release. Two fingers lifting there in the same frame toggle it
		// twice.
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touches.Length; i++)
			{
				if (rectZoom.Contains(Input.touches[i].position))
				{
					if (Input.GetTouch(i).phase == TouchPhase.Ended || Input.GetTouch(i).phase == TouchPhase.Canceled)
					{
						Zoombtns();
					}
				}
			}
		}
		// Distance stops updating once it is 10 or less, which keeps the value that triggered
		// level completion.
		if (!(dist <= 10f))
		{
			dist = Vector3.Distance(vehicle.position, vehicle_endpoint.position);
		}
		// Escape only toggles the flag and the helicopter audio. The freeze itself comes from
		// DrawPauseDialog setting timeScale to 0 on each GUI pass, so unpausing must set it back
		// to 1 here.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			isPause = !isPause;
			if (isPause)
			{
				heliAudio.Pause();
			}
			else if (!isPause)
			{
				heliAudio.Play();
				Time.timeScale = 1f;
			}
		}
		currentHealth = MAX_HEALTH;
		// A fresh clear is scheduled every frame, so any text written to texting is emptied about
		// 3.5 s later in scaled time. Nothing fires while timeScale is 0.
		Invoke("texting1", 3.5f);
	}

	public virtual void texting1()
	{
		texting.text = string.Empty;
	}

	/// <summary>
	/// Only an exact "True" string in "SoundOn" enables sound. The clip then plays twice: once from
	/// a temporary source at this position and once at 5% volume on this object's own source.
	/// </summary>
	public virtual void Explosion()
	{
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioSource.PlayClipAtPoint(explosionSound, transform.position);
			audio.PlayOneShot(explosionSound, 0.05f);
		}
	}

	/// <summary>
	/// Called on every OnGUI event while health or ammunition is exhausted, so it redraws the
	/// mission-failed screen each pass. The first stopp it schedules freezes time 1 s later in
	/// scaled time.
	/// </summary>
	public virtual void OnDeath()
	{
		Invoke("stopp", 1f);
		chkforgamegui = true;
		GUI.DrawTexture(new Rect(0f, 0f, SW, SH), texBG);
		// The best score is only ever raised, and it is saved immediately so that a crash or
		// reload does not lose it.
		if (score > bestScore)
		{
			bestScore = score;
			PlayerPrefs.SetInt("bestScore", bestScore);
			PlayerPrefs.Save();
		}
		guiSkin.customStyles[0].fontSize = Screen.width / 15;
		// A centred panel 80% of the screen width with a 900:470 aspect. On a 1280-wide screen it
		// is 1024 by about 534.8 pixels.
		GUI.DrawTexture(new Rect((SW - SW * 0.8f) / 2f, (SH - SW * 0.8f * 470f / 900f) / 2f, SW * 0.8f, SW * 0.8f * 470f / 900f), missionFailed);
		// The right-hand restart button, 0.15 of the width right of centre. It resets the statics
		// Start does not cover, reloads the current scene, and the lines after LoadLevel still run
		// within this call.
		if (GUI.Button(new Rect((SW - SW * 0.2f) / 2f + SW * 0.15f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80f / 240f), string.Empty, guiSkin.customStyles[6]))
		{
			MAX_HEALTH = INITIAL_HEALTH;
			gamebtn_4d = true;
			gfourthbtndeath = Time.time + 0.01f;
			chkforgamegui = false;
			isPause = false;
			Time.timeScale = 1f;
			isSnipper = false;
			score = 0;
			soundRestart = true;
			PlayButtonSound();
			helicounter = 0;
			enemyHelifire_1 = 0;
			Application.LoadLevel(Application.loadedLevel);
			Invoke("muzzle_stop", 0f);
			StartCoroutine(Load());
		}
		// The left-hand menu button stores "levelno" as 1 and loads scene index 0.
		if (GUI.Button(new Rect((SW - SW * 0.2f) / 2f - SW * 0.15f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80f / 240f), string.Empty, guiSkin.customStyles[9]))
		{
			MAX_HEALTH = INITIAL_HEALTH;
			gamebtn_5 = true;
			gfifthbtn = Time.time + 0.01f;
			Time.timeScale = 1f;
			isPause = false;
			score = 0;
			isSnipper = false;
			PlayButtonSound();
			PlayerPrefs.SetInt("levelno", 1);
			Application.LoadLevel(0);
			helicounter = 0;
			enemyHelifire_1 = 0;
			Invoke("muzzle_stop", 0f);
			StartCoroutine(Load());
		}
		// Draws the pressed look for whichever death-screen button was clicked, until its deadline
		// passes.
		if (gamebtn_4)
		{
			restartbtnfun();
		}
		if (gamebtn_4d)
		{
			restartbtnfundeath();
		}
		if (gamebtn_5)
		{
			menubtnfun();
		}
		// The message depends on the cause: an empty magazine shows the ammunition text, anything
		// else shows the target text.
		if (playerGunBurst == 0)
		{
			GUI.Label(new Rect(SW * 0.41f, SH * 0.64f, SH * 0.25f, SH * 0.25f), " A M M U N I T I O N  D E F I C I E N C Y ..! ", Style_c);
		}
		else
		{
			GUI.Label(new Rect(SW * 0.4f, SH * 0.64f, SH * 0.25f, SH * 0.25f), " Target is not achieved ", Style_c);
		}
		// Cleared on each death-screen pass, so kills counted before death cannot add up to the
		// level-complete value 55.
		enemycounter = 0;
	}

	public virtual void stopp()
	{
		Time.timeScale = 0f;
	}

	/// <summary>
	/// OnGUI runs several times per frame, once for each GUI event. The state changes below, such
	/// as counters, timeScale and flags, therefore repeat per event.
	/// </summary>
	public virtual void OnGUI()
	{
		if (hitbullet)
		{
			hitEnemy3();
		}
		if (!isPause && !chkforgamegui)
		{
			DrawGamePlayGUI();
		}
		// The distance check writes the sentinel 55 only for values in (0, 10]. For example, 7.3
		// gives 55, while 0 does not, and the menu button sets dist to 0 to close the window.
		if (!(dist <= 0f) && !(dist > 10f))
		{
			enemycounter = 55;
		}
		// Level completion is shown only when the stored "levelno" is 1.
		if (enemycounter == 55 && PlayerPrefs.GetInt("levelno") == 1)
		{
			enemycounter = 0;
			if (isadlvl)
			{
				isadlvl = false;
			}
			// Time stays frozen while the level-completed panel is up, until one of its buttons
			// sets timeScale back to 1.
			Time.timeScale = 0f;
			isSnipper = false;
			chkforgamegui = true;
			GUI.DrawTexture(new Rect(0f, 0f, SW, SH), texBG);
			GUI.DrawTexture(new Rect((SW - SW * 0.8f) / 2f, (SH - SW * 0.8f * 470f / 900f) / 2f, SW * 0.8f, SW * 0.8f * 470f / 900f), levelCompleted);
			GUI.Label(new Rect(SW * 0.245f, SH * 0.645f, SH * 0.25f, SH * 0.25f), "More Levels are comming soon ", Style_b);
			// The left-hand menu button resets the level's statics, stores "levelno" as 1 and
			// loads scene index 0.
			if (GUI.Button(new Rect((SW - SW * 0.2f) / 2f - SW * 0.15f, SH * 0.53f, SW * 0.2f, SW * 0.2f * 80f / 240f), string.Empty, guiSkin.customStyles[9]))
			{
				gamebtn_8 = true;
				geightbtn = Time.time + 0.01f;
				enemyHelifire_1 = 0;
				dist = 0f;
				MAX_HEALTH = INITIAL_HEALTH;
				Time.timeScale = 1f;
				isPause = false;
				isSnipper = false;
				PlayButtonSound();
				enemycounter = 0;
				helicounter = 0;
				StartCoroutine(Load());
				PlayerPrefs.SetInt("levelno", 1);
				Application.LoadLevel(0);
				Invoke("muzzle_stop", 0f);
			}
			// The right-hand restart button zeroes the score and reloads the current scene.
			if (GUI.Button(new Rect((SW - SW * 0.2f) / 2f + SW * 0.15f, SH * 0.53f, SW * 0.2f, SW * 0.2f * 80f / 240f), string.Empty, guiSkin.customStyles[6]))
			{
				Time.timeScale = 1f;
				gamebtn_9 = true;
				enemyHelifire_1 = 0;
				gninebtn = Time.time + 0.01f;
				Time.timeScale = 1f;
				MAX_HEALTH = INITIAL_HEALTH;
				isSnipper = false;
				score = 0;
				isPause = false;
				PlayButtonSound();
				enemycounter = 0;
				helicounter = 0;
				StartCoroutine(Load());
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		// Label fonts scale with the screen height. For example, 720 pixels give sizes 20, 26, 43,
		// 43 and 46.
		Style.fontSize = (int)(Screen.height * 0.028f);
		Style_a.fontSize = (int)(Screen.height * 0.037f);
		Style_b.fontSize = (int)(Screen.height * 0.06f);
		Style_c.fontSize = (int)(Screen.height * 0.06f);
		Style_d.fontSize = (int)(Screen.height * 0.065f);
		if (!chkforgamegui && !isPause)
		{
			// The return value of this button is ignored. The scope is toggled by touches on
			// rectZoom in Update.
			GUI.Button(new Rect(SW - SH * 0.237f, SH * 0.45f, SH * 0.25f, SH * 0.25f), texSnipper, guiSkin.customStyles[10]);
			GUI.DrawTexture(new Rect(SW * 0.12f, SH * 0.029f, SW * 0.2f, SW * 0.2f * 112f / 432f), vehicleremainings);
			// The Boo runtime addition joins the pieces as text. For example, a count of 8 shows
			// "08/08".
			GUI.Label(new Rect(SW * 0.254f, SH * 0.055f, SW * 0.12f, SW * 0.12f), RuntimeServices.op_Addition(RuntimeServices.op_Addition("0", vehicl_count), "/08"), Style);
			GUI.DrawTexture(new Rect(SW * 0.34f, SH * 0.029f, SW * 0.2f, SW * 0.2f * 112f / 432f), Distanceremainings);
			// Rounds to two decimals: 123.456 becomes 12345.6, rounds to 12346 and displays as
			// 123.46.
			GUI.Label(new Rect(SW * 0.468f, SH * 0.055f, SW * 0.12f, SW * 0.12f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, Mathf.Round(dist * 100f) / 100f), string.Empty), Style);
			GUI.DrawTexture(new Rect(SW * 0.554885f, SH * 0.029f, SW * 0.2f, SW * 0.2f * 112f / 432f), bulletsremainings);
			GUI.Label(new Rect(SW * 0.68f, SH * 0.055f, SW * 0.12f, SW * 0.12f * 112f / 432f), RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, playerGunBurst), "/200"), Style);
		}
		GUI.skin = guiSkin;
		if (!(currentHealth <= 0f) && !isSnipper && !chkforgamegui)
		{
			// The crosshair is centred horizontally but raised. With a 300-pixel-tall texture, its
			// top sits at SH/2 - 85.7 and its centre at SH/2 - 35.7, above the middle of the
			// screen.
			GUI.DrawTexture(new Rect((SW - targetPointer.width / 3) / 2f, (SH - targetPointer.height / 1.75f) / 2f, targetPointer.width / 3, targetPointer.height / 3), targetPointer);
		}
		// The top-left pause button pauses the helicopter audio, hides the flash and starts the
		// pressed-look timer for 0.1 s.
		if (!isPause && !chkforgamegui && GUI.Button(new Rect(SW - SW * 0.985f, SH * 0.02f, SH * 0.12f, SH * 0.12f), string.Empty, guiSkin.customStyles[8]))
		{
			isPause = true;
			heliAudio.Pause();
			Invoke("muzzle_stop", 0f);
			gamebtn_2 = true;
			gsecondbtn = Time.time + 0.1f;
			if (isAdsPause)
			{
				isAdsPause = false;
			}
		}
		// Stops this object's audio on every pass while the pause dialog is shown.
		if (isPause && !(currentHealth <= 0f) && !chkforgamegui)
		{
			audio.Stop();
			DrawPauseDialog();
		}
		// Either empty health or an empty magazine leads to OnDeath.
		if (!(currentHealth > 0f))
		{
			OnDeath();
		}
		if (playerGunBurst <= 0)
		{
			OnDeath();
		}
		if (gamebtn_2)
		{
			pausebtnfun();
		}
		if (gamebtn_6)
		{
			nextbtnfun();
		}
		if (gamebtn_7)
		{
			backbtnfun();
		}
	}

	/// <summary>
	/// Shows the flash only when the scope is off.
	/// </summary>
	public virtual void muzzle_start()
	{
		if (!isSnipper)
		{
			muzzleFlash_1.enabled = true;
		}
	}

	public virtual void muzzle_stop()
	{
		muzzleFlash_1.enabled = false;
	}

	/// <summary>
	/// Sets timeScale to 0 on every draw, so the game stays frozen for as long as isPause keeps
	/// this dialog on screen. The buttons are resume on the right, menu in the centre and restart
	/// on the left.
	/// </summary>
	public virtual void DrawPauseDialog()
	{
		Time.timeScale = 0f;
		GUI.DrawTexture(new Rect(0f, 0f, SW, SH), texBG);
		GUI.DrawTexture(new Rect((SW - SW * 0.8f) / 2f, (SH - SW * 0.8f * 470f / 900f) / 2f, SW * 0.8f, SW * 0.8f * 470f / 900f), pauseTex);
		guiSkin.customStyles[0].fontSize = Screen.width / 15;
		if (GUI.Button(new Rect((SW - SW * 0.2f) / 2f + SW * 0.25f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80f / 240f), string.Empty, guiSkin.customStyles[7]))
		{
			heliAudio.Play();
			isPause = false;
			gamebtn_1 = true;
			gfirstbtn = Time.time + 0.05f;
			Time.timeScale = 1f;
			PlayButtonSound();
		}
		if (GUI.Button(new Rect((SW - SW * 0.2f) / 2f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80f / 240f), string.Empty, guiSkin.customStyles[9]))
		{
			gamebtn_8 = true;
			geightbtn = Time.time + 0.01f;
			enemyHelifire_1 = 0;
			MAX_HEALTH = INITIAL_HEALTH;
			Time.timeScale = 1f;
			isPause = false;
			isSnipper = false;
			score = 0;
			PlayButtonSound();
			enemycounter = 0;
			helicounter = 0;
			StartCoroutine(Load());
			PlayerPrefs.SetInt("levelno", 1);
			Application.LoadLevel(0);
			Invoke("muzzle_stop", 0f);
		}
		if (GUI.Button(new Rect((SW - SW * 0.2f) / 2f - SW * 0.25f, SH * 0.55f, SW * 0.2f, SW * 0.2f * 80f / 240f), string.Empty, guiSkin.customStyles[6]))
		{
			gamebtn_9 = true;
			enemyHelifire_1 = 0;
			gninebtn = Time.time + 0.01f;
			Time.timeScale = 1f;
			MAX_HEALTH = INITIAL_HEALTH;
			isSnipper = false;
			score = 0;
			isPause = false;
			PlayButtonSound();
			enemycounter = 0;
			helicounter = 0;
			StartCoroutine(Load());
			Application.LoadLevel(Application.loadedLevel);
		}
		if (gamebtn_1)
		{
			resumebtnfun();
		}
		if (gamebtn_8)
		{
			menupausebtnfun();
		}
		if (gamebtn_9)
		{
			restartpausebtnfun();
		}
		// Hides the muzzle flash on each pass so it cannot stay visible while paused.
		Invoke("muzzle_stop", 0f);
	}

	/// <summary>
	/// Sets the global listener volume to 1 before playing the click twice, once at this position
	/// and once on this object's source.
	/// </summary>
	public virtual void PlayButtonSound()
	{
		if (PlayerPrefs.GetString("SoundOn") == "True")
		{
			AudioListener.volume = 1f;
			AudioSource.PlayClipAtPoint(buttonclick, transform.position);
			audio.PlayOneShot(buttonclick, 1f);
		}
	}

	/// <summary>
	/// The camera property is the Camera on this same object, so this component must sit on the
	/// viewing camera for the zoom to work.
	/// </summary>
	public virtual void DrawGamePlayGUI()
	{
		if (isSnipper && !chkforgamegui)
		{
			camera.fieldOfView = 10f;
			// The scope overlay is 130% of the screen width at 16:9, centred, so its edges fall
			// outside the screen.
			GUI.DrawTexture(new Rect((SW - SW * 1.3f) / 2f, (SH - SW * 1.3f * 720f / 1280f) / 2f, SW * 1.3f, SW * 1.3f * 720f / 1280f), texsnipperPointer);
		}
		else
		{
			camera.fieldOfView = 65f;
		}
		// At full health the bar is SH*0.332/1.23 (194.3 pixels at SH 720) and is drawn doubled,
		// matching clockBG. Otherwise health is divided by 1020, so 510 gives 97.2 pixels, drawn
		// as 194.3.
		if (MAX_HEALTH == INITIAL_HEALTH)
		{
			currentHealth = INITIAL_HEALTH;
			newBarWidth = SH * 0.332f / 1.23f * currentHealth / INITIAL_HEALTH;
			print(RuntimeServices.op_Addition(string.Empty, currentHealth));
		}
		else
		{
			currentHealth = MAX_HEALTH;
			newBarWidth = currentHealth / 1020f * (SH * 0.332f / 1.23f);
		}
		GUI.DrawTexture(new Rect(SW * 0.13f, SH * 0.014f, SH * 0.332f / 1.23f * 2f, SH * 0.1f), clockBG);
		GUI.DrawTexture(new Rect(SW * 0.135f, SH * 0.04f, newBarWidth * 2f, SH * 17f / 231f), clockFG);
		// Paused or dead states skip the scope-button pressed look.
		if (isPause || !(currentHealth > 0f))
		{
			return;
		}
		if (gamebtn_10)
		{
			texSnipperbtnfun();
		}
	}

	/// <summary>
	/// Plays both reload clips and the "Take 0013" animation. timeReload is Time.time plus 5,
	/// truncated, so 12.7 s becomes 17.
	/// </summary>
	public virtual void ReloadWeapon()
	{
		reloadsound();
		reloadsound_1();
		GunMachine.animation.Play("Take 0013");
		timeReload = (int)(Time.time + 5f);
		countReload--;
	}

	public virtual void reloadsound()
	{
		AudioSource.PlayClipAtPoint(ReloadSound, transform.position);
	}

	public virtual void reloadsound_1()
	{
		AudioSource.PlayClipAtPoint(ReloadSound_1, transform.position);
	}

	public virtual void stopAnimation()
	{
		GunMachine.animation.Stop("Take 0011");
	}

	public virtual void startAnimation()
	{
		GunMachine.animation.Play("Take 0011");
	}

	public virtual void Zoombtns()
	{
		isSnipper = !isSnipper;
	}

	/// <summary>
	/// Casts from viewport (0.5, 0.52), slightly above centre, in line with the raised crosshair;
	/// each call is one shot and spends one round, and nothing else happens if nothing is hit.
	/// </summary>
	public virtual void OnColliderHit()
	{
		// The round is spent before the raycast, so misses also count toward the 200-round limit.
		playerGunBurst--;
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.52f, 0f));
		if (!Physics.Raycast(ray, out hit))
		{
			return;
		}
		// Tags are compared as exact, case-sensitive strings. They are mutually exclusive, so
		// branch order does not change the result.
		string tag = hit.collider.tag;
		GameObject smokeParticle;
		GameObject heliSmoke;
		GameObject dustEffect;
		GameObject padEffect;
		// Every hit spawns metal sparks and smoke. While the counter is under 60, it also adds a
		// small explosion and counts toward the kill.
		if (tag == "EnemyHeli")
		{
			metalEffect = (GameObject)Instantiate(metal, hit.point, transform.rotation);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioSource.PlayClipAtPoint(metalSound, transform.position);
			}
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			smokeParticle = (GameObject)Instantiate(smokeEffectpartical, hit.point, transform.rotation);
			if (enemyHelifire_1 < 60)
			{
				enemyHelifire_1++;
				tanks = (GameObject)Instantiate(smallexplosion, hit.point, transform.rotation);
				UnityEngine.Object.Destroy(metalEffect, 1f);
				UnityEngine.Object.Destroy(tanks, 2f);
				// With "levelno_4" equal to 5, the tenth hit spawns dieEffect, raises helicounter
				// once per scene and resets the count. Value 6 needs 50 hits.
				if (enemyHelifire_1 >= 10 && PlayerPrefs.GetInt("levelno_4") == 5)
				{
					tankss = (GameObject)Instantiate(dieEffect, hit.point, transform.rotation);
					if (!enemyHelifire_2)
					{
						helicounter++;
					}
					UnityEngine.Object.Destroy(smokeParticle, 8f);
					enemyHelifire_2 = true;
					enemyHelifire_1 = 0;
				}
				if (enemyHelifire_1 >= 50 && PlayerPrefs.GetInt("levelno_4") == 6)
				{
					tankss = (GameObject)Instantiate(dieEffect, hit.point, transform.rotation);
					if (!enemyHelifire_2)
					{
						helicounter++;
					}
					UnityEngine.Object.Destroy(smokeParticle, 8f);
					enemyHelifire_2 = true;
					enemyHelifire_1 = 0;
				}
				if (!isSnipper)
				{
					muzzleFlash_1.enabled = true;
				}
				Invoke("muzzle_stop", 0.15f);
			}
			chkforgamegui = false;
			UnityEngine.Object.Destroy(smokeParticle, 8f);
		}
		else if (tag == "Enemy1")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy1();
		}
		else if (tag == "Enemy2")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy2();
		}
		else if (tag == "Enemy3")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy3();
		}
		else if (tag == "Enemy4")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy4();
		}
		else if (tag == "Enemy5")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy5();
		}
		else if (tag == "Enemy6")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy6();
		}
		else if (tag == "Enemy7")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy7();
		}
		else if (tag == "Enemy8")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy8();
		}
		else if (tag == "Enemy9")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			hitEnemy9();
		}
		else if (tag == "TowerEnemy")
		{
			// This branch shows the flash even while the scope is on, and the flash is switched
			// off by muzzle_stop after 3 s.
			muzzleFlash_1.enabled = true;
			Invoke("muzzle_stop", 3f);
			hitTowerEnemy();
		}
		else if (tag == "HeliEnmies")
		{
			muzzleFlash_1.enabled = true;
			Invoke("muzzle_stop", 0.15f);
			HitHeliEnemy();
			bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
			UnityEngine.Object.Destroy(bloodEffect, 1f);
		}
		else if (tag == "Container")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			metalEffect = (GameObject)Instantiate(metal, hit.point, transform.rotation);
			UnityEngine.Object.Destroy(metalEffect, 1f);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioSource.PlayClipAtPoint(metalSound, transform.position);
			}
		}
		else if (tag == "HeliEffct")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			if (!isEffectStart)
			{
				isEffectStart = true;
				Invoke("SmokeEffct", 2f);
			}
			heliSmoke = (GameObject)Instantiate(heiSmokeEffect, hit.point, transform.rotation);
			UnityEngine.Object.Destroy(heliSmoke, 1f);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioSource.PlayClipAtPoint(metalSound, transform.position);
			}
		}
		else if (tag == "Sandbags")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			dustEffect = (GameObject)Instantiate(dust, hit.point, transform.rotation);
			UnityEngine.Object.Destroy(dustEffect, 1f);
		}
		else if (tag == "HeliPad")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			padEffect = (GameObject)Instantiate(prefebTerrain, hit.point, transform.rotation);
			UnityEngine.Object.Destroy(padEffect, 1f);
		}
		else if (tag == "Terrain")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			GameObject terrainEffect = (GameObject)Instantiate(prefebTerrain, hit.point, transform.rotation);
			UnityEngine.Object.Destroy(terrainEffect, 1f);
		}
		else if (tag == "helieffectss")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			GameObject heliHitEffect = (GameObject)Instantiate(heliEffectss, hit.point, transform.rotation);
			UnityEngine.Object.Destroy(heliHitEffect, 1f);
		}
		else if (tag == "WoodenTower")
		{
			if (!isSnipper)
			{
				muzzleFlash_1.enabled = true;
			}
			Invoke("muzzle_stop", 0.15f);
			GameObject woodEffect = (GameObject)Instantiate(wood, hit.point, transform.rotation);
			UnityEngine.Object.Destroy(woodEffect, 1f);
			if (PlayerPrefs.GetString("SoundOn") == "True")
			{
				AudioSource.PlayClipAtPoint(woodSound, transform.position);
			}
		}
		else
		{
			// Any other tag gets no flash or effect; only a pending muzzle_stop is scheduled.
			Invoke("muzzle_stop", 0.17f);
		}
	}

	/// <summary>
	/// The squat animation is started, but the target is destroyed at the end of this frame. A
	/// ragdoll with the target's rotation replaces it for 4 s, and the score rises with no repeat
	/// guard.
	/// </summary>
	public virtual void hitEnemy1()
	{
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		hit.collider.gameObject.animation["MRG_Fire_squat"].layer = 1;
		hit.collider.gameObject.animation.Play("MRG_Fire_squat");
		int randomIndex = UnityEngine.Random.Range(0, 3);
		score += 10;
		enemycounter++;
		GameObject ragdoll = (GameObject)Instantiate(LauncherRegdoll, hit.point, hit.transform.rotation);
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider.gameObject);
		UnityEngine.Object.Destroy(ragdoll.gameObject, 4f);
	}

	/// <summary>
	/// Like hitEnemy1 but with the Regdoll prefab, and the target survives 0.1 s before being
	/// destroyed.
	/// </summary>
	public virtual void hitEnemy2()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		int randomIndex = UnityEngine.Random.Range(0, 3);
		score += 10;
		enemycounter++;
		GameObject ragdoll = (GameObject)Instantiate(Regdoll, hit.point, hit.transform.rotation);
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 0.1f);
		UnityEngine.Object.Destroy(ragdoll.gameObject, 4f);
	}

	/// <summary>
	/// Score and enemycounter rise only if the death animation is not already playing, so extra
	/// hits during the 0.8 s before removal do not score twice. Layer 4 lets the death clip
	/// override lower layers.
	/// </summary>
	public virtual void hitEnemy3()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying("Daying_on_back"))
		{
			int randomIndex = UnityEngine.Random.Range(0, 3);
			score += 10;
			enemycounter++;
		}
		hitbullet = false;
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 0.8f);
	}

	public virtual void hitEnemy4()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying("Daying_on_back"))
		{
			int randomIndex = UnityEngine.Random.Range(0, 3);
			score += 10;
			enemycounter++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 0.8f);
	}

	/// <summary>
	/// Only the first hit scores and increments w, but enemycounter rises on every hit. Destroying
	/// the collider at once lets later rays pass through, and the body is removed after 1 s.
	/// </summary>
	public virtual void hitEnemy5()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying("Daying_on_back"))
		{
			int randomIndex = UnityEngine.Random.Range(0, 3);
			score += 10;
			w++;
		}
		enemycounter++;
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider, 0f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 1f);
	}

	/// <summary>
	/// Same pattern as hitEnemy5, except the first scored hit sets t to 1 and the body stays 1.2 s.
	/// </summary>
	public virtual void hitEnemy6()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying("Daying_on_back"))
		{
			int randomIndex = UnityEngine.Random.Range(0, 3);
			score += 10;
			t = 1;
		}
		enemycounter++;
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider, 0f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 1.2f);
	}

	/// <summary>
	/// Scores and counts only on the first hit, and also increments u. The collider goes at once
	/// and the body after 1.2 s.
	/// </summary>
	public virtual void hitEnemy7()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying("Daying_on_back"))
		{
			int randomIndex = UnityEngine.Random.Range(0, 3);
			score += 10;
			enemycounter++;
			u++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider, 0f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 1.2f);
	}

	/// <summary>
	/// Same guarded scoring as hitEnemy4, with removal after 0.8 s.
	/// </summary>
	public virtual void hitEnemy8()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying("Daying_on_back"))
		{
			int randomIndex = UnityEngine.Random.Range(0, 3);
			score += 10;
			enemycounter++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 0.8f);
	}

	public virtual void hitEnemy9()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying("Daying_on_back"))
		{
			int randomIndex = UnityEngine.Random.Range(0, 3);
			score += 10;
			enemycounter++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 0.8f);
	}

	/// <summary>
	/// Same guarded scoring, with removal after 1 s.
	/// </summary>
	public virtual void hitTowerEnemy()
	{
		Debug.DrawRay(transform.position, hit.point, Color.green);
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		if (!hit.collider.gameObject.animation.IsPlaying("Daying_on_back"))
		{
			int randomIndex = UnityEngine.Random.Range(0, 3);
			score += 10;
			enemycounter++;
		}
		hit.collider.gameObject.animation["Daying_on_back"].layer = 4;
		hit.collider.gameObject.animation.Play("Daying_on_back");
		bloodEffect = (GameObject)Instantiate(bloodSplash, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(bloodEffect, 1f);
		UnityEngine.Object.Destroy(hit.collider.gameObject, 1f);
	}

	/// <summary>
	/// A target dies on the fifth counted hit. The slowed squat death plays on layer 3, the object
	/// is removed 1.5 s later and the shared counter returns to 0.
	/// </summary>
	public virtual void HitHeliEnemy()
	{
		fireEffect = (GameObject)Instantiate(prefebFireEffect, hit.point, transform.rotation);
		UnityEngine.Object.Destroy(fireEffect, 0.25f);
		heliEnemyHealth++;
		if (heliEnemyHealth == 5)
		{
			if (!hit.collider.animation.IsPlaying("Daying_squat"))
			{
				UnityEngine.Object.Destroy(bloodEffect, 1f);
				score += 10;
				enemycounter++;
			}
			hit.collider.gameObject.animation["Daying_squat"].speed = 0.7f;
			hit.collider.gameObject.animation["Daying_squat"].layer = 3;
			hit.collider.gameObject.animation.Play("Daying_squat");
			UnityEngine.Object.Destroy(hit.collider.gameObject, 1.5f);
			heliEnemyHealth = 0;
		}
	}

	public virtual void SmokeEffct()
	{
		smokeEffect.SetActive(true);
	}

	/// <summary>
	/// Starts the platform activity indicator, then finishes after a single yield.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0f);
	}

	/// <summary>
	/// The pressed look is a copy of the button 25% wide instead of 20%, shifted left by 0.5% of
	/// its x. For example, on a 1280-wide screen x goes from 832 to 827.84 and the width from 256
	/// to 320.
	/// </summary>
	public virtual void resumebtnfun()
	{
		GUI.Button(new Rect((SW - SW * 0.2f) / 2f + SW * 0.25f - 0.005f * ((SW - SW * 0.2f) / 2f + SW * 0.25f), SH * 0.55f - 0.005f * (SH * 0.55f), SW * 0.25f, SW * 0.25f * 80f / 240f), string.Empty, guiSkin.customStyles[7]);
		if (!(Time.time <= gfirstbtn))
		{
			gamebtn_1 = false;
		}
	}

	/// <summary>
	/// Pressed look for the restart button, left of centre, until gfourthbtn passes.
	/// </summary>
	public virtual void restartbtnfun()
	{
		GUI.Button(new Rect((SW - SW * 0.2f) / 2f - SW * 0.15f - 0.005f * ((SW - SW * 0.2f) / 2f - SW * 0.15f), SH * 0.545f, SW * 0.25f, SW * 0.25f * 80f / 240f), string.Empty, guiSkin.customStyles[6]);
		if (!(Time.time <= gfourthbtn))
		{
			gamebtn_4 = false;
		}
	}

	/// <summary>
	/// Pressed look for the death screen's restart button, right of centre, until gfourthbtndeath
	/// passes.
	/// </summary>
	public virtual void restartbtnfundeath()
	{
		GUI.Button(new Rect((SW - SW * 0.2f) / 2f + SW * 0.15f - 0.005f * ((SW - SW * 0.2f) / 2f + SW * 0.15f), SH * 0.545f, SW * 0.25f, SW * 0.25f * 80f / 240f), string.Empty, guiSkin.customStyles[6]);
		if (!(Time.time <= gfourthbtndeath))
		{
			gamebtn_4d = false;
		}
	}

	/// <summary>
	/// The pause button grows from 0.12 to 0.13 of the screen height. Its x, 0.015 of the width
	/// (19.2 pixels at 1280), moves left by 0.8%.
	/// </summary>
	public virtual void pausebtnfun()
	{
		GUI.Button(new Rect(SW - SW * 0.985f - 0.008f * (SW - SW * 0.985f), SH * 0.015f, SH * 0.13f, SH * 0.13f), string.Empty, guiSkin.customStyles[8]);
		if (!(Time.time <= gsecondbtn))
		{
			gamebtn_2 = false;
		}
	}

	/// <summary>
	/// Pressed look for the death screen's menu button until gfifthbtn passes.
	/// </summary>
	public virtual void menubtnfun()
	{
		GUI.Button(new Rect((SW - SW * 0.2f) / 2f - SW * 0.15f - 0.005f * ((SW - SW * 0.2f) / 2f - SW * 0.15f), SH * 0.545f, SW * 0.25f, SW * 0.25f * 80f / 240f), string.Empty, guiSkin.customStyles[9]);
		if (!(Time.time <= gfifthbtn))
		{
			gamebtn_5 = false;
		}
	}

	/// <summary>
	/// Draws custom style 12 until gsixbtn passes; Start resets that deadline to 0.
	/// </summary>
	public virtual void nextbtnfun()
	{
		GUI.Button(new Rect(SW * 0.575f, SH * 0.465f, SH * 0.24f, SH * 0.24f), string.Empty, guiSkin.customStyles[12]);
		if (!(Time.time <= gsixbtn))
		{
			gamebtn_6 = false;
		}
	}

	/// <summary>
	/// Draws custom style 13 until gsevenbtn passes.
	/// </summary>
	public virtual void backbtnfun()
	{
		GUI.Button(new Rect(SW * 0.265f, SH * 0.465f, SH * 0.24f, SH * 0.23f), string.Empty, guiSkin.customStyles[13]);
		if (!(Time.time <= gsevenbtn))
		{
			gamebtn_7 = false;
		}
	}

	/// <summary>
	/// Pressed look for the pause dialog's menu button, at fixed fractions of the screen, until
	/// geightbtn passes.
	/// </summary>
	public virtual void menupausebtnfun()
	{
		GUI.Button(new Rect(SW * 0.445f, SH * 0.545f, SW * 0.12f, SW * 0.12f), string.Empty, guiSkin.customStyles[9]);
		if (!(Time.time <= geightbtn))
		{
			gamebtn_8 = false;
		}
	}

	/// <summary>
	/// Pressed look for the restart button until gninebtn passes.
	/// </summary>
	public virtual void restartpausebtnfun()
	{
		GUI.Button(new Rect(SW * 0.61f, SH * 0.545f, SW * 0.12f, SW * 0.12f), string.Empty, guiSkin.customStyles[6]);
		if (!(Time.time <= gninebtn))
		{
			gamebtn_9 = false;
		}
	}

	/// <summary>
	/// Pressed look for the scope button. The base button is 0.25 of the screen height at x = SW -
	/// SH*0.237; this copy is 0.226 of the height and shifted left by 0.5% of that x, until gtenbtn
	/// passes.
	/// </summary>
	public virtual void texSnipperbtnfun()
	{
		GUI.Button(new Rect(SW - SH * 0.237f - 0.005f * (SW - SH * 0.237f), SH * 0.445f, SH * 0.226f, SH * 0.226f), texSnipper, guiSkin.customStyles[10]);
		if (!(Time.time <= gtenbtn))
		{
			gamebtn_10 = false;
		}
	}
}
