/*
 * Runs a menu scene where the player picks sound sets and melodies, then hears them played back or
 * taps them out on a row of drum objects. Start reads static state left by earlier scenes: the
 * selection code id, current_melody1, current_sound and saved sprites. From these it copies clips
 * from one of many clip lists onto the drums, and for some codes it reads a melody resource
 * through C_XMLReader.f_ReadXml into the timing and note lists and starts a coroutine. Update
 * routes mouse releases, through a 2D raycast and the hit collider's tag, to handlers that swap
 * sprites and clip sets, restart a melody or load the scene chosen by id2. f_Play_rej2 plays a
 * melody by itself, while f_Play_rej3 waits for the player to tap each highlighted drum; the click
 * handlers end either one by clearing access1 or access2, which their loops check at the top.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System;
using System.IO;
using System.Collections.Generic;


/// <summary>
/// Static fields here outlive a scene load, so values written before Application.LoadLevel (id,
/// id2, sp, sp_ia, sp_for_menu, current_sound, current_melody1) are what the next Start of a scene
/// holding this component reads back. Instance fields start over from their initializers and
/// inspector values on each load.
/// </summary>
public class C_ButtonController : MonoBehaviour {

    /// <summary>
    /// Click feedback sound, played by the rejim, next, karaoke, prost and prost1 handlers; the mus
    /// and exit handlers do not play it.
    /// </summary>
    public AudioSource audio1;
    GameObject gmo;
    /// <summary>
    /// Selector object that several Start cases and the karaoke and mus handlers activate and give
    /// a 1x1 collider. Its sprite is saved into sp_ia before the Music or Karaoke scene loads and
    /// put back by Start.
    /// </summary>
    public GameObject rejim3;
    /// <summary>
    /// Drum objects, each needing an AudioSource and a SpriteRenderer, plus a child named "note2"
    /// for karaoke. Every clip-copy loop reads list[i] for each index of this list, so each clip
    /// list used must hold at least barabans.Count entries or the copy throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public List<GameObject> barabans = new List<GameObject>();
    /// <summary>
    /// Per-drum highlight sprites. f_Play_rej2 shows one while a note sounds, and the karaoke and
    /// mus handlers hide the first barabans.Count of them, so this list must be at least that long.
    /// </summary>
    public List<GameObject> shad = new List<GameObject>();
    /// <summary>
    /// Animal sound sets. They are used only to fill drum clips, by current_melody1 1 to 10 and by
    /// id 0 to 9, and never become active_sounds.
    /// </summary>
    public List<AudioSource> bear = new List<AudioSource>();
    public List<AudioSource> bird  = new List<AudioSource>();
    public List<AudioSource> cat  = new List<AudioSource>();
    public List<AudioSource> chicken  = new List<AudioSource>();
    public List<AudioSource> cow  = new List<AudioSource>();
    public List<AudioSource> frog  = new List<AudioSource>();
    public List<AudioSource> goat  = new List<AudioSource>();
    public List<AudioSource> sheep  = new List<AudioSource>();
    public List<AudioSource> tiger  = new List<AudioSource>();
    public List<AudioSource> dog = new List<AudioSource>();
    /// <summary>
    /// Instrument sets without the "1" suffix. Besides filling drum clips they are the lists
    /// assigned to active_sounds, which f_Play_rej2 indexes up to 8, so each needs at least nine
    /// entries when it is used for autoplay.
    /// </summary>
    public List<AudioSource> accor = new List<AudioSource>();
    public List<AudioSource> bells = new List<AudioSource>();
    public List<AudioSource> flute = new List<AudioSource>();
    public List<AudioSource> guitar = new List<AudioSource>();
    public List<AudioSource> harship = new List<AudioSource>();
    public List<AudioSource> oboe = new List<AudioSource>();
    public List<AudioSource> orch = new List<AudioSource>();
    public List<AudioSource> barab = new List<AudioSource>();
    public List<AudioSource> trump = new List<AudioSource>();
    public List<AudioSource> violin = new List<AudioSource>();
    /// <summary>
    /// Instrument sets with the "1" suffix only fill drum clips, for id 20 to 29. bells1 is also
    /// used by the default id -1 and by the prost handler.
    /// </summary>
    public List<AudioSource> accor1 = new List<AudioSource>();
    public List<AudioSource> bells1 = new List<AudioSource>();
    public List<AudioSource> flute1 = new List<AudioSource>();
    public List<AudioSource> guitar1 = new List<AudioSource>();
    public List<AudioSource> harship1 = new List<AudioSource>();
    public List<AudioSource> oboe1 = new List<AudioSource>();
    public List<AudioSource> orch1 = new List<AudioSource>();
    public List<AudioSource> barab1 = new List<AudioSource>();
    public List<AudioSource> trump1 = new List<AudioSource>();
    public List<AudioSource> violin1 = new List<AudioSource>();
    /// <summary>
    /// Sprite library addressed by offset: id 0 to 29 read icons[id], 30 to 39 read icons[id - 20],
    /// 50 to 59 read icons[id - 30] and 70 to 79 read icons[id - 50]. Fixed picks are 10 and 25.
    /// For example id 33 and id 13 both show icons[13] and both load the "10_Little Lamb" resource.
    /// The list needs at least 30 entries.
    /// </summary>
    public List<SpriteRenderer> icons = new List<SpriteRenderer>();
    /// <summary>
    /// Sound set that f_Play_rej2 plays by index. Assigning one of the instrument lists here stores
    /// a reference to that same List object, not a copy. When Start assigns nothing, it keeps its
    /// inspector value.
    /// </summary>
    public List<AudioSource> active_sounds = new List<AudioSource>();
    public List<float> timing1 = new List<float>();
    public List<float> timing2 = new List<float>();
    public List<float> timing3 = new List<float>();
    public List<float> timing4 = new List<float>();
    public List<float> timing5 = new List<float>();
    public List<float> timing6 = new List<float>();
    public List<float> timing7 = new List<float>();
    public List<float> timing8 = new List<float>();
    public List<float> timing9 = new List<float>();
    public List<float> timing10 = new List<float>();
    public List<AudioSource> noty = new List<AudioSource>();
    private float delay = 3f;
    /// <summary>
    /// Time values read in pairs by the coroutines. Differences are divided by 1000f to give
    /// seconds, so a pair 0 and 400 gives a 0.4 second wait. f_ReadXml fills this list and note
    /// from a melody resource.
    /// </summary>
    public List<int> timing = new List<int>();
    /// <summary>
    /// Note values looked up at even positions only (0, 2, 4, ...), matched against 60, 62, 64, 65,
    /// 67, 69, 70, 72 and 74 to choose a sound or a drum.
    /// </summary>
    public List<int> note = new List<int>();
    /// <summary>
    /// Sources that Audio_Off stops; it touches indices 0 to 9, so at least ten entries are needed.
    /// </summary>
    public List<AudioSource> for_melody = new List<AudioSource>();
    /// <summary>
    /// Icon sprite captured by the prost1 handler before a scene load, put back by Start and used
    /// as the icon for ids 70 to 79.
    /// </summary>
    public static Sprite sp;
    public static Sprite sp_ia;
    /// <summary>
    /// Sprite of the object named "menu". The karaoke, mus and prost handlers set it, and exit
    /// clears it so the next Start keeps the scene default.
    /// </summary>
    public static Sprite sp_for_menu;
    static bool in_scene_a = false, in_scene_i = false, in_scene_m = false;
    /// <summary>
    /// id is the selection code that drives Start's second switch; SetId writes it and exit resets
    /// it to -1. id2 picks the scene that "next" loads: 1 Scene_with_Buttons, 2 Music, 3 Karaoke.
    /// ind2 is the play position of f_Play_rej2 and is static, so every branch that starts that
    /// coroutine first sets it to 0.
    /// </summary>
    private static int id = -1, id2 = -1, id3 = -1, ind2 = 0;
    /// <summary>
    /// Last raycast result, written both by the click handler and by f_Play_rej3.
    /// </summary>
    private RaycastHit2D hit;
    public GameObject icon;
    public Animator shadows;
    public static int current_melody = 0;
    static int id4;
    private int ind;
    public static List<AudioSource> temp = new List<AudioSource>();

    public float smoothing_menu = 25f;
    private bool go = true;
    /// <summary>
    /// Loop gate of f_Play_rej2. Clicks on rejim, next, karaoke, mus, prost and prost1 clear it,
    /// and the loop sees the change only at its next top check, after any wait already under way.
    /// </summary>
    bool access1 = true;
    bool access = true;
    /// <summary>
    /// Loop gate of f_Play_rej3, cleared by the same clicks as access1. Its initializer of true is
    /// what lets a karaoke coroutine started from Start run at all.
    /// </summary>
    bool access2 = true;
    /// <summary>
    /// Index into barabans of the drum the player must tap next; -1 until f_Play_rej3 reads its
    /// first note.
    /// </summary>
    private int current_drum = -1;
    /// <summary>
    /// Resource name of the last chosen melody. Because it is static, ids 50 to 59 and 70 to 79 can
    /// reload that melody after a scene change without naming it again.
    /// </summary>
    public static string current_sound;
    /// <summary>
    /// Clip set restored by Start's first switch: 1 to 10 pick an animal set, 11 to 20 an
    /// instrument set that also becomes active_sounds. Ids 50 to 79 write 11 to 20 and the karaoke
    /// and mus handlers write 16, the value that maps to bells.
    /// </summary>
    public static int current_melody1;
    public static int current_melody2;
    public static int current_melody3;
    /// <summary>
    /// Runs the clip-set switch on current_melody1 first and the id switch second, so when both
    /// touch the drums the id case wins. For example current_melody1 = 12 with id = 3 first loads
    /// guitar clips and sets active_sounds to guitar, then overwrites the drum clips with frog
    /// clips while active_sounds stays guitar.
    /// </summary>
    void Start()
	{

		CK_Dark.instance.f_StarScene();


        C_MainMenu.f_StartInter();

		// Each saved sprite is applied only when set, so on a first visit the scene's own sprites
		// stay.
		if (sp_for_menu != null) GameObject.Find ("menu").GetComponent<SpriteRenderer> ().sprite = sp_for_menu;
		if (sp != null) icon.GetComponent<SpriteRenderer>().sprite = sp;
		if (sp_ia != null) rejim3.GetComponent<SpriteRenderer> ().sprite = sp_ia;
		// Values outside 1 to 20, including the default 0, match no case and leave the drum clips
		// as the scene set them.
		switch (current_melody1) {
		case 1:
			// Copies clips index by index, so drum i takes clip i of the chosen set; the drum
			// objects themselves are not replaced.
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = bear [i].clip;
			}
			    
			break;
		case 2:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = cow [i].clip;
			}

			break;
		case 3:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = bird [i].clip;
			}

			break;
		case 4:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = frog [i].clip;
			}

			break;
		case 5:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = dog [i].clip;
			}

			break;		
		case 6:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = goat [i].clip;
			}

			break;		
		case 7:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = chicken [i].clip;
			}

			break;		
		case 8:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = tiger [i].clip;
			}

			break;		
		case 9:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = sheep [i].clip;
			}

			break;		
		case 10:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = cat [i].clip;
			}

			break;
		case 11:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = oboe [i].clip;
			}
			// From case 11 on, active_sounds is pointed at the same set whose clips were copied,
			// so autoplay and the drums sound alike.
			active_sounds = oboe;
			break;		
		case 12:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = guitar [i].clip;
			}
			active_sounds = guitar;
			break;				
		case 13:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = trump [i].clip;
			}
			active_sounds = trump;
			break;		
		case 14:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = violin [i].clip;
			}
			active_sounds = violin;
			break;																		
		case 15:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = orch [i].clip;
			}
			active_sounds = orch;
			break;
		case 16:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = bells [i].clip;
			}
			active_sounds = bells;
			break;	
		case 17:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = accor [i].clip;
			}
			active_sounds = accor;
			break;		
		case 18:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = flute [i].clip;
			}
			active_sounds = flute;
			break;		
		case 19:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = barab [i].clip;
			}
			active_sounds = barab;
			break;		
		case 20:
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = harship [i].clip;
			}
			active_sounds = harship;
			break;																
		}

        // Groups of codes: -1 is the default bells1 set, 0 to 9 animal sets, 10 to 19 a named
        // melody played by f_Play_rej2, 20 to 29 the "1" instrument sets, 30 to 39 a named melody
        // in karaoke, 50 to 59 karaoke and 70 to 79 autoplay of current_sound with an instrument.
        // Any other code leaves id2 holding whatever value it had before.
        switch (id) 
		{
			// Default when no selection has been made or after exit.
			case -1: 
				for (int i = 0; i < barabans.Count; i++) {
				barabans[i].GetComponent<AudioSource>().clip = bells1[i].clip;
				}
					icon.GetComponent<SpriteRenderer> ().sprite = icons [25].sprite;
					icon.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);

				// Every plain sound-set case sets id2 to 1, so "next" loads Scene_with_Buttons.
				id2 = 1;
				break;
			case 0: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = bear [i].clip;
				}
					
					// The code is used directly as the sprite index, so icons[0] to icons[9] match
					// ids 0 to 9.
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 1:
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = cow [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 2: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = bird [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 3: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = frog [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 4: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = dog [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 5: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = goat [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 6: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = chicken [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 7: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = tiger [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 8: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = sheep [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 9: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = cat [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 10: 
				// The coroutine starts reading at the static ind2; without this reset a value left
				// from an earlier run would start mid-melody, or end the loop at once if it is
				// already past the end.
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;

				current_sound = "02_Bye Bye Baby";
				// Resources.Load looks the name up among the project's Resources assets and
				// returns null when nothing matches, in which case reading melody10.bytes throws a
				// NullReferenceException.
				TextAsset melody10 = (TextAsset)Resources.Load ("02_Bye Bye Baby", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing,note, new XmlTextReader (new MemoryStream (melody10.bytes)));
				// Logs how many note and timing entries were read to the Unity console.
				print (note.Count);
				print (timing.Count);
                // The coroutine runs on this MonoBehaviour, so a scene load that destroys the
                // object ends it.
                StartCoroutine(f_Play_rej2(timing, note));
				// With id2 = 2, "next" loads the Music scene.
				id2 = 2;
				break;
			case 11: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;

				current_sound = "04_Elochka";
				TextAsset melody11 = (TextAsset)Resources.Load ("04_Elochka", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody11.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 12: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				current_sound = "08_Happy Children Song";
				TextAsset melody12 = (TextAsset)Resources.Load ("08_Happy Children Song", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody12.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 13: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				current_sound = "10_Little Lamb";
				TextAsset melody13 = (TextAsset)Resources.Load ("10_Little Lamb", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody13.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 14: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				current_sound = "17_Summer Song";
				TextAsset melody14 = (TextAsset)Resources.Load ("17_Summer Song", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody14.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 15: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				current_sound = "03_Do Re Mi";
				TextAsset melody15 = (TextAsset)Resources.Load ("03_Do Re Mi", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody15.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 16: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				current_sound = "07_Gusi";
				TextAsset melody16 = (TextAsset)Resources.Load ("07_Gusi", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody16.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 17: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				current_sound = "09_Jingle Bells";
				TextAsset melody17 = (TextAsset)Resources.Load ("09_Jingle Bells", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody17.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 18: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				current_sound = "11_Little Star";
				TextAsset melody18 = (TextAsset)Resources.Load ("11_Little Star", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody18.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 19: 
				ind2 = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				current_sound = "21_Tango";
				TextAsset melody19 = (TextAsset)Resources.Load ("21_Tango", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody19.bytes)));
				print (note.Count);
				print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
					
				break;
			case 20: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = oboe1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 21: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = guitar1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 22: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = trump1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 23: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = violin1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 24: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = orch1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 25: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = bells1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 26: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = accor1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 27: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = flute1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 28: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = barab1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;
			case 29: 
				for (int i = 0; i < barabans.Count; i++) {
					barabans [i].GetComponent<AudioSource> ().clip = harship1 [i].clip;
				}
					
					icon.GetComponent<SpriteRenderer> ().sprite = icons [id].sprite;
				id2 = 1;
				break;


			case 30: 
				current_melody = 0;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				// Karaoke codes set id2 to 3, so "next" loads the Karaoke scene.
				id2 = 3;
				ind = 0;
			ind2 = 0;
			
				TextAsset melody30 = (TextAsset)Resources.Load ("02_Bye Bye Baby", typeof(TextAsset));
				C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody30.bytes)));
				current_sound = "02_Bye Bye Baby";
				// f_Play_rej3 keeps its position in a local variable, so the ind2 reset above does
				// not affect it.
				StartCoroutine (f_Play_rej3 (timing, note));

				// Subtracting 20 maps the karaoke codes onto the icons of ids 10 to 19; id 30
				// shows icons[10], the same icon as id 10, which loads the same "02_Bye Bye Baby"
				// resource.
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 31: 
				current_melody = 2;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody31 = (TextAsset)Resources.Load ("04_Elochka", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody31.bytes)));
			current_sound = "04_Elochka";
			StartCoroutine (f_Play_rej3 (timing, note));

				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 32: 
				current_melody = 4;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody32 = (TextAsset)Resources.Load ("08_Happy Children Song", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody32.bytes)));
			current_sound = "08_Happy Children Song";
			StartCoroutine (f_Play_rej3 (timing, note));
				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 33: 
				current_melody = 6;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody33 = (TextAsset)Resources.Load ("10_Little Lamb", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody33.bytes)));
			current_sound = "10_Little Lamb";
			StartCoroutine (f_Play_rej3 (timing, note));

				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 34: 
				current_melody = 8;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody34 = (TextAsset)Resources.Load ("17_Summer Song", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody34.bytes)));
			current_sound = "17_Summer Song";
			StartCoroutine (f_Play_rej3 (timing, note));

				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 35: 
				current_melody = 1;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody35 = (TextAsset)Resources.Load ("03_Do Re Mi", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody35.bytes)));
			current_sound = "03_Do Re Mi";
			StartCoroutine (f_Play_rej3 (timing, note));

				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 36: 
				current_melody = 3;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody36 = (TextAsset)Resources.Load ("07_Gusi", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody36.bytes)));
			current_sound = "07_Gusi";
			StartCoroutine (f_Play_rej3 (timing, note));

				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 37: 
				current_melody = 5;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody37 = (TextAsset)Resources.Load ("09_Jingle Bells", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody37.bytes)));
			current_sound = "09_Jingle Bells";
			StartCoroutine (f_Play_rej3 (timing, note));

				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 38: 
				current_melody = 7;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody38 = (TextAsset)Resources.Load ("11_Little Star", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody38.bytes)));
			current_sound = "11_Little Star";
			StartCoroutine (f_Play_rej3 (timing, note));

				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			case 39: 
				current_melody = 9;
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				id2 = 3;
			ind = 0;
			ind2 = 0;
			TextAsset melody39 = (TextAsset)Resources.Load ("21_Tango", typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody39.bytes)));
			current_sound = "21_Tango";
			StartCoroutine (f_Play_rej3 (timing, note));

				icon.GetComponent<SpriteRenderer> ().sprite = icons [id - 20].sprite;
				break;
			// Combines an instrument set with the melody last named in current_sound; id 50 maps
			// to icons[20] on the selector.
			case 50: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-30].sprite;
			// Writing current_melody1 makes a later Start's first switch restore this same
			// instrument set.
			current_melody1 = 11;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = oboe [i].clip;
			}
				active_sounds = oboe;
			// Reloads the melody chosen earlier. If current_sound does not name an existing
			// resource, Resources.Load returns null and melody50.bytes fails.
			TextAsset melody50 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody50.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 51:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 12;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = guitar [i].clip;
			}
				active_sounds = guitar;
			TextAsset melody51 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody51.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 52: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 13;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = trump [i].clip;
			}
				active_sounds = trump;
			TextAsset melody52 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody52.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 53:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 14;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = violin [i].clip;
			}
				active_sounds = violin;
			TextAsset melody53 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody53.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 54: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 15;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = orch [i].clip;
			}
				active_sounds = orch;
			TextAsset melody54 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody54.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 55:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 16;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = bells [i].clip;
			}
				active_sounds = bells;
			TextAsset melody55 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody55.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 56: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 17;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = accor [i].clip;
			}
				active_sounds = accor;
			TextAsset melody56 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody56.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 57: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 18;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = flute [i].clip;
			}
				active_sounds = flute;
			TextAsset melody57 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody57.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 58: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 19;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = barab [i].clip;
			}
				active_sounds = barab;
			TextAsset melody58 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody58.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;
			case 59: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id - 30].sprite;
			current_melody1 = 20;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = harship [i].clip;
			}
				active_sounds = harship;
			TextAsset melody59 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody59.bytes)));
			StartCoroutine (f_Play_rej3 (timing, note));
				break;



			// Autoplay codes: id 70 maps to icons[20], as id 50 does, while the main icon takes
			// the sprite saved in sp by a prost1 click.
			case 70: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 11;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = oboe [i].clip;
			}
				active_sounds = oboe;
			// Reset needed because f_Play_rej2, unlike f_Play_rej3, reads the static ind2.
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody70 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody70.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 71:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 12;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = guitar [i].clip;
			}
				active_sounds = guitar;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody71 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody71.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 72: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 13;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = trump [i].clip;
			}
				active_sounds = trump;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody72 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody72.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 73:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 14;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = violin [i].clip;
			}
				active_sounds = violin;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody73 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody73.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 74: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 15;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = orch [i].clip;
			}
				active_sounds = orch;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody74 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody74.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 75:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 16;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = bells [i].clip;
			}
				active_sounds = bells;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody75 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody75.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 76: 
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 17;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = accor [i].clip;
			}
				active_sounds = accor;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody76 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody76.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 77:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 18;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = flute [i].clip;
			}
				active_sounds = flute;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody77 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody77.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 78:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 19;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = barab [i].clip;
			}
				active_sounds = barab;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody78 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody78.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			case 79:
				rejim3.SetActive (true);
				rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
				rejim3.GetComponent<SpriteRenderer> ().sprite = icons [id-50].sprite;
			current_melody1 = 20;
			for (int i = 0; i < barabans.Count; i++) {
				barabans [i].GetComponent<AudioSource> ().clip = harship [i].clip;
			}
				active_sounds = harship;
			ind2 = 0;
				icon.GetComponent<SpriteRenderer> ().sprite = sp;
			TextAsset melody79 = (TextAsset)Resources.Load (current_sound, typeof(TextAsset));
			C_XMLReader.f_ReadXml (timing, note, new XmlTextReader (new MemoryStream (melody79.bytes)));
			print (note.Count);
			print (timing.Count);
                StartCoroutine(f_Play_rej2(timing, note));
				id2 = 2;
				break;
			}
		}

    /// <summary>
    /// Handles input first, then sets the icon's collider back to 1x1 every frame.
    /// </summary>
    void Update()
    {
        f_Key_Control_menu();
		icon.GetComponent<BoxCollider2D> ().size = new Vector3 (1f, 1f, 1f);
    }

    /// <summary>
    /// Escape returns to MainMenu at any time. A mouse button release casts at the cursor, and the
    /// if/else chain runs the handler for the first tag that matches.
    /// </summary>
    private void f_Key_Control_menu()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("MainMenu");
        }
        if (Input.GetMouseButtonUp(0))
        {
            // A zero direction makes the cast a point test: it returns the collider under the
            // cursor's world position, or no collider when nothing is there.
            hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                // Opens or closes the menu through its animator: when "vipad" is false it is set,
                // otherwise "nazad" is set. Both access flags are cleared, so any playing melody
                // coroutine stops at its next loop check.
                if (hit.collider.tag == "rejim")
                {
                    access1 = false;
					access2 = false;
                    audio1.Play();
                    if (!hit.collider.gameObject.GetComponent<Animator>().GetBool("vipad"))
                    {
                        hit.collider.gameObject.GetComponent<Animator>().SetBool("vipad", true);
                    }

                    else if (hit.collider.gameObject.GetComponent<Animator>().GetBool("vipad"))
                    {
                        hit.collider.gameObject.GetComponent<Animator>().SetBool("nazad", true);
                    }
                   
                }
                else if (hit.collider.tag == "next")
                {


                    // Loads the scene chosen by id2; for any value other than 1, 2 or 3 nothing
                    // loads, but the flags are still cleared.
                    access2 = false;
                    access1 = false;
                    audio1.Play();
					print (id2);
					if (id2 == 1) {
						Application.LoadLevel ("Scene_with_Buttons");
					}
					if (id2 == 2) {
						// Saved in a static so the Start of the next scene holding this component
						// can put the selector sprite back.
						sp_ia = rejim3.GetComponent<SpriteRenderer>().sprite;
						Application.LoadLevel("Music");
					}
					if (id2 == 3) {
						sp_ia = rejim3.GetComponent<SpriteRenderer>().sprite;
						Application.LoadLevel("Karaoke");
					}
                   
                 
                }
				else if (hit.collider.tag == "karaoke")
				{
					// Switches to karaoke with the bells set and the "02_Bye Bye Baby" melody.
					// Disabling the clicked collider stops it from being pressed again before the
					// scene reloads.
					access2 = false;
					// Emptied before the new melody is read so the coroutine sees only that
					// melody's entries.
					timing.Clear ();
					note.Clear ();
					hit.collider.enabled = false;
					access1 = false;
					audio1.Play();
					for (int i = 0; i < barabans.Count; i++) {
						barabans [i].GetComponent<AudioSource> ().clip = bells [i].clip;
						// Resets every drum to a white tint and hides its shadow, clearing any
						// highlight from an earlier karaoke or autoplay run.
						barabans [i].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
						shad [i].GetComponent<SpriteRenderer> ().enabled = false;
					}
					active_sounds = bells;
					// Clears the shadow animator bools and stops the melody sources before the new
					// mode starts.
					Anim_Off();
					Audio_Off();
					rejim3.SetActive(true);
					rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f,1f,1f);
					// The menu shows the clicked button's sprite, and sp_for_menu keeps it for the
					// next Start.
					GameObject.Find("menu").GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
					sp_for_menu = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
					id2 = 3;
					ind2 = 0;
					rejim3.GetComponent<SpriteRenderer>().sprite = icons[25].sprite;
					icon.GetComponent<SpriteRenderer>().sprite = icons[10].sprite;
                    current_melody = 1;
					// 16 is the case that selects bells in Start's first switch, so returning to
					// this scene keeps the same set.
					current_melody1 = 16;
					current_sound = "02_Bye Bye Baby";
					TextAsset melody = (TextAsset)Resources.Load ("02_Bye Bye Baby", typeof(TextAsset));
					// Closes the menu when it is open.
					if (GameObject.Find ("menu").GetComponent<Animator>().GetBool("vipad"))
					{
						GameObject.Find("menu").GetComponent<Animator>().SetBool("nazad", true);
					}
					// access2 is raised again in the same frame, just before the new karaoke
					// coroutine starts. The new coroutine needs it true to run its loop, so a
					// running one is stopped first, or it would go on beside the new one.
					StopAllCoroutines ();
					access2 = true;
					C_XMLReader.f_ReadXml(timing, note, new XmlTextReader(new MemoryStream(melody.bytes)));
                    StartCoroutine(f_Play_rej3(timing, note));
				}
                else if (hit.collider.tag == "mus")
                {
                    // Switches to autoplay of "02_Bye Bye Baby" with the bells set and sets id2 to
                    // 2. Both flags are cleared first, and access1 is raised again only after the
                    // lists are refilled.
                    access2 = false;
                    access1 = false;
                    timing.Clear();
                    note.Clear();
                    hit.collider.enabled = false;
					sp_for_menu = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
					for (int i = 0; i < barabans.Count; i++) {
						barabans [i].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
						shad [i].GetComponent<SpriteRenderer> ().enabled = false;
					}
                   rejim3.SetActive(false);
					GameObject.Find("menu").GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
					id2 = 2;
					ind2=0;
					rejim3.SetActive(true);
					rejim3.GetComponent<BoxCollider2D> ().size = new Vector3 (1f,1f,1f);
					// The selector and main icon take the same fixed sprites, 25 and 10, as in the
					// karaoke handler.
					rejim3.GetComponent<SpriteRenderer>().sprite = icons[25].sprite;
					current_melody = 1;
					current_melody1 = 16;
					for (int i = 0; i < barabans.Count; i++) {
						barabans [i].GetComponent<AudioSource> ().clip = bells [i].clip;
					}
					active_sounds = bells;
					icon.GetComponent<SpriteRenderer> ().sprite = icons [10].sprite;
				    current_sound = "02_Bye Bye Baby";
                    TextAsset melody = (TextAsset)Resources.Load("02_Bye Bye Baby", typeof(TextAsset));
                    C_XMLReader.f_ReadXml(timing, note, new XmlTextReader(new MemoryStream(melody.bytes)));
					print (note.Count);
					print (timing.Count);
                    // Must be true before f_Play_rej2 starts, or its loop exits at once. A
                    // running demo is stopped first, or it would resume beside the new one.
                    StopAllCoroutines ();
                    access1 = true;
						StartCoroutine (f_Play_rej2 (timing, note));
						if (GameObject.Find ("menu").GetComponent<Animator> ().GetBool ("vipad")) {
						GameObject.Find ("menu").GetComponent<Animator> ().SetBool ("nazad", true);
						}
					// Gives the icon an extra BoxCollider2D component, added at runtime beside any
					// it already has.
					icon.AddComponent<BoxCollider2D> ();
                }
				else if (hit.collider.tag == "prost")
                {
					// Switches to the plain bells1 set with no melody and sets id2 to 1, so "next"
					// loads Scene_with_Buttons.
					sp_for_menu = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
                    access1 = false;
					hit.collider.enabled = false;
                    access2 = false;

                    audio1.Play();
					// Both loops stop at a fixed 7 rather than barabans.Count, so they need at
					// least seven drums and seven bells1 clips and leave any further drums
					// untouched.
					for (int i = 0; i < 7; i++)
					{
						barabans [i].GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f);
					}

					rejim3.SetActive(false);
					Anim_Off();
					Audio_Off();
                    GameObject.Find("menu").GetComponent<SpriteRenderer>().sprite = hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
                    id2 = 1;
					for (int i = 0; i < 7; i++) {
						barabans [i].GetComponent<AudioSource> ().clip = bells1 [i].clip;
					}
					icon.GetComponent<SpriteRenderer> ().sprite = icons [25].sprite;
					if(GameObject.Find("menu").GetComponent<Animator>().GetBool("vipad"))
					{
						GameObject.Find("menu").GetComponent<Animator>().SetBool("nazad", true);
					}
					icon.AddComponent<BoxCollider2D> ();
                }
                else if (hit.collider.tag == "prost1")
                {
                    // Remembers the current id and icon sprite in statics, then loads the
                    // instrument-picking scene that matches id2; with id2 = 1 no scene loads.
                    access1 = false;
                    access2 = false;
                    audio1.Play();
					id4 = id;
					print (id4+"   444");
                    sp = icon.GetComponent<SpriteRenderer>().sprite;
					if (id2 == 3) {
						Application.LoadLevel ("Rejim3_buttons");
					}
					if (id2 == 2) {
						Application.LoadLevel ("Music_instr");
					}
                }
                else if (hit.collider.tag == "exit")
                {
					// Clearing id makes the next Start fall to case -1; this handler loads no
					// scene itself and only sets the button's "click" animator bool.
					sp_for_menu = null;
					id = -1;
					hit.collider.gameObject.GetComponent<Animator>().SetBool("click", true);
                }
            }
        }
    }

	/// <summary>
	/// Sets the code that the next Start reads.
	/// </summary>
	public static void SetId(int id1)
	{
		id = id1;
	}

	/// <summary>
	/// Looks up the object named "Shadow" for each bool and sets shadow1 to shadow10 to false; the
	/// lookup throws if no such object exists.
	/// </summary>
	public void Anim_Off()
    {
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow1", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow2", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow3", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow4", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow5", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow6", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow7", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow8", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow9", false);
        GameObject.Find("Shadow").GetComponent<Animator>().SetBool("shadow10", false);
    }

    /// <summary>
    /// Stops the first ten entries of for_melody regardless of how many the list holds.
    /// </summary>
    public void Audio_Off()
    {
        for (int i = 0; i < 10; i++)
        {
            for_melody[i].Stop();
        }
    }
		
    /// <summary>
    /// Plays a melody without input, reading the static ind2 and stepping by two. For each pair it
    /// plays active_sounds at the index matched to note[ind2], shows a shadow, and waits the pair's
    /// length; then, unless this is the last pair, it stops the sound, hides the shadow and waits
    /// the gap to the next start. Example: timing 0, 500, 600, 1100 with note values 60 then 64
    /// plays set 0 for 0.5 s, rests 0.1 s, then plays set 2 for 0.5 s.
    /// </summary>
    IEnumerator f_Play_rej2(List<int> timing,List<int> note)
	{
			// Needs at least two timing entries to start; access1 is tested only here, so clearing
			// it takes effect after the current waits finish.
			while (ind2 < timing.Count-1 && access1) {
				// A note value outside the listed cases waits nothing, so the loop moves on to the
				// next pair in the same frame.
				switch (note [ind2]) {
				case 60:
				
					active_sounds[0].Play ();
					shad [0].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				// On the final pair ind2 + 2 would be past the end of timing, so the stop and the
				// gap wait are skipped there.
				if (ind2 < timing.Count - 2) {
					active_sounds [0].Stop ();
					shad [0].gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}

					break;
			
			case 62:
				active_sounds [1].Play ();
				shad [1].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
				yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				if (ind2 < timing.Count - 2) {
					active_sounds [1].Stop ();
					shad [1].gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}
					break;
				case 64:
				
					active_sounds [2].Play ();
					shad [2].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				if (ind2 < timing.Count - 2) {
					active_sounds [2].Stop ();
					shad [2].gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}
					break;
				case 65:
				
					active_sounds [3].Play ();
					shad[3].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				if (ind2 < timing.Count - 2) {
					active_sounds [3].Stop ();
					shad [3].gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}
					break;
				case 67:
				
					active_sounds [4].Play ();
					shad [4].gameObject.GetComponent<SpriteRenderer> ().enabled = true;
					yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				if (ind2 < timing.Count - 2) {
					active_sounds [4].Stop ();
					shad [4].gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}
					break;
				case 69:
				
					active_sounds [5].Play ();
					shad [6].GetComponent<SpriteRenderer> ().enabled = true;
					yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				if (ind2 < timing.Count - 2) {
					active_sounds [5].Stop ();
					shad [6].GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}
					break;
				case 70:
				
					active_sounds [6].Play ();
				barabans [5].GetComponent<AudioSource> ().clip = active_sounds [6].clip;
					shad [5].GetComponent<SpriteRenderer> ().enabled = true;
					yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				if (ind2 < timing.Count - 2) {
					active_sounds [6].Stop ();
					shad [5].GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}
					break;
				case 72:
				
					active_sounds [7].Play ();
					shad [5].GetComponent<SpriteRenderer> ().enabled = true;
					yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				if (ind2 < timing.Count - 2) {
					active_sounds [7].Stop ();
					shad [5].GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}
					break;
				case 74:
				
					active_sounds [8].Play ();
					shad [5].GetComponent<SpriteRenderer> ().enabled = true;
					yield return new WaitForSeconds ((timing [ind2 + 1] - timing [ind2])/1000f);
				if (ind2 < timing.Count - 2) {
					active_sounds [8].Stop ();
					shad [5].GetComponent<SpriteRenderer> ().enabled = false;
					yield return new WaitForSeconds ((timing [ind2 + 2] - timing [ind2 + 1])/1000f);
					}
					break;
				}
			
				// After the worked example's last pair ind2 becomes 4, which is more than Count -
				// 1 = 3, so every shadow is hidden and the loop test fails.
				ind2 += 2;
				if (ind2 > timing.Count - 1) {
					for (int i = 0; i < shad.Count; i++) {
						shad [i].gameObject.GetComponent<SpriteRenderer> ().enabled = false;
					}
				}

			}
		}
	


    /// <summary>
    /// Karaoke loop that yields once per frame. At the start it highlights the first drum; after
    /// that, each mouse press that hits a collider with the current drum's tag plays that drum for
    /// the length of its pair, restores its tint, and highlights the drum for the next note.
    /// Example: note values 64 then 60 with timing 0, 300, 400, 800 light drum 2; a tap plays it
    /// for 0.3 s, then drum 0 lights and a second tap plays it for 0.4 s.
    /// </summary>
    IEnumerator f_Play_rej3(List<int> timing1,List<int> note)
	{
			// This local hides the static ind2, so f_Play_rej2 and the karaoke loop keep separate
			// positions.
			int ind2 = 0;

			// With an even count, the highest value ind2 reaches is Count itself, so the loop
			// keeps running after the last pair until access2 is cleared.
			while (ind2 <= timing1.Count && access2) {
				if (ind2 == 0) {
					// Karaoke maps pitches onto seven drums only: 72 and 74 wrap to drums 0 and 1.
					// A pitch outside the list leaves current_drum at its previous value.
					switch (note [0]) {
						case 60:
							current_drum = 0;						
							break;
						case 62:
							current_drum = 1;						
							break;
						case 64:
							current_drum = 2;						
							break;
						case 65:
							current_drum = 3;						
							break;
						case 67:
							current_drum = 4;						
							break;
						case 69:
							current_drum = 5;						
							break;
						case 70:
							current_drum = 6;						
							break;
						case 72:
							current_drum = 0;						
							break;
						case 74:
							current_drum = 1;						
							break;
					}
					// Shows the drum's "note2" child, tints the drum red and sets the child's
					// "rej" animator bool to mark which drum to tap.
					barabans [current_drum].transform.Find ("note2").gameObject.SetActive (true);
					barabans [current_drum].transform.Find ("note2").transform.parent.gameObject.GetComponent<SpriteRenderer> ().color = Color.red;
					barabans [current_drum].transform.Find ("note2").GetComponent<Animator> ().SetBool ("rej", true);

					ind2 += 2;
				}
					// Reacts to the press, while the menu handler in Update reacts to the release.
					// No press is checked during the WaitForSeconds below.
					if (Input.GetMouseButtonDown (0) && ind2 > 0) {
						hit = Physics2D.Raycast (Camera.main.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
						// A hit counts when its collider's tag equals the current drum's tag, so
						// any object sharing that tag is taken as the right drum.
						if (hit.collider != null && hit.collider.tag == barabans [current_drum].tag) {
							barabans [current_drum].GetComponent<AudioSource> ().Play ();
							// ind2 has already moved past the highlighted pair, so ind2 - 2 and
							// ind2 - 1 are that pair's start and end; with 0 and 300 the drum
							// sounds for 0.3 s.
							yield return new WaitForSeconds ((timing1 [ind2 - 1] - timing1 [ind2 - 2]) / 1000f);
							barabans [current_drum].GetComponent<AudioSource> ().Stop ();
							barabans [current_drum].GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
							// Reads the next note only while ind2 still indexes inside timing.
							if (ind2 < timing1.Count) {					
								switch (note [ind2]) {
									case 60:
										current_drum = 0;						
										break;
									case 62:
										current_drum = 1;						
										break;
									case 64:
										current_drum = 2;						
										break;
									case 65:
										current_drum = 3;						
										break;
									case 67:
										current_drum = 4;						
										break;
									case 69:
										current_drum = 5;						
										break;
									case 70:
										current_drum = 6;						
										break;
									case 72:
										current_drum = 0;						
										break;
									case 74:
										current_drum = 1;						
										break;
								}
								// After the last pair is played, ind2 stops advancing and the
								// loop keeps waiting on the same drum until access2 is cleared.
								if (ind2 < note.Count - 1) {
									barabans [current_drum].transform.Find ("note2").gameObject.SetActive (true);
									barabans [current_drum].transform.Find ("note2").transform.parent.gameObject.GetComponent<SpriteRenderer> ().color = Color.red;
									barabans [current_drum].transform.Find ("note2").GetComponent<Animator> ().SetBool ("rej", true);
									ind2 += 2;
								} 

							}
						}
				}

				
				// Hands control back for one frame so the mouse check runs again on the next
				// frame.
				yield return null;
			}
		}	
}
