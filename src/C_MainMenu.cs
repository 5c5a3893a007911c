/*
 * Handles title-screen input. Start calls CK_Dark's scene start and stamps the rate-limit timer.
 * Each frame, Escape quits. A left click on a tagged 2D collider plays the click sound and then
 * loads GameOne, opens a store page, or quits.
 */
using UnityEngine;

/// <summary>
/// Title scene poischet tipo kursor
/// </summary>
public class C_MainMenu : MonoBehaviour
{
	
	public static float m_InterTime;

	public  AudioSource audio;

	void Start()
	{
		CK_Dark.instance.f_StarScene();
		m_InterTime =  Time.time;
	}
	
	void Update()
	{
		f_Key_Control_menu();
	}

	void f_Key_Control_menu()
	{
		
		if (Input.GetKeyDown(KeyCode.Escape))	{
			Application.Quit();
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			// A zero direction turns the raycast into a point test that hits the 2D collider under
			// the cursor.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit.collider != null){
				if (hit.collider.tag == "play"){
					audio.Play();
					CK_Dark.instance.f_EndLvl("GameOne",0);
				}
				
				if (hit.collider.tag == "star"){
					audio.Play();
					Application.OpenURL("market://details?id=com.example.kidsdrum");
				}

				if (hit.collider.tag == "psv"){
					audio.Play();
					Application.OpenURL("market://search?q=pub:Sample+Studio");					
				}

				if (hit.collider.tag == "exit"){
					audio.Play();
				  Application.Quit();	
				}
				
				if (hit.collider.tag == "baks"){
					audio.Play();
					Application.OpenURL("market://details?id=com.example.kidsdrum.pro");
				}
			}
		}
		
	}
	void f_InitGame(){

	}

	public static void f_StartInter(){
		print("InterStart");
		// The rate limit is shared through the static stamp. With m_InterTime at 10, a call at
		// time 95 does nothing; a call at 101 shows the banner and moves the stamp to 101.
		if(m_InterTime + 90f < Time.time){
			m_InterTime = Time.time;
			ManagerGoogle.Instance.ShowFullscreenBanner();
		}
	}
}
