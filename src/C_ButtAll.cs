/*
 * Handles the selection menu: on start it slides the named panels into place, and afterward turns
 * a click on an animal, instrument or melody icon into an id passed to C_ButtonController. The
 * static in_scene_a flag ties the two together: f_RightMove sets it, f_LeftMove clears it on
 * arrival, and clicks are ignored while it is set. Because it is static, its value is shared by
 * every instance and outlives a scene load. Each move coroutine looks its object up by name every
 * frame and glides it along x only, keeping y and z.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class C_ButtAll : MonoBehaviour
{
	static bool in_scene_a=false;
	static bool in_scene_i;
	static bool in_scene_m;
	public float smoothing_menu = 25;

	
	// Use this for initialization
	void Start ()
	{
		C_MainMenu.f_StartInter();

		// The a-panels are optional; the i-panels are moved unconditionally, so right_i and left_i
		// must exist as active objects.
		if (GameObject.Find("right_a") != null)
		{
			StartCoroutine(f_RightMove("right_a"));
			StartCoroutine(f_LeftMove("left_a"));
		}
		StartCoroutine(f_RightMove("right_i"));
		StartCoroutine(f_LeftMove("left_i"));
		
	}

	// Update is called once per frame
	void Update ()
	{
	
		f_Key_Control_menu();
		
	}

	void f_Key_Control_menu()
	{
		// Clicks are ignored until in_scene_a is cleared by a finished f_LeftMove.
		if (Input.GetMouseButtonDown(0) && !in_scene_a)
		{
			var m_hit=Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
			if (m_hit.collider!=null)
			{
				if (m_hit.collider.tag=="animal1")
				{
					C_ButtonController.SetId(m_hit.collider.gameObject.GetComponent<C_Animal_Icon>().id);
					m_hit.collider.gameObject.GetComponent<Animator>().SetBool("click",true);
				}
				else 
					if (m_hit.collider.tag=="instrument1")
					{
						C_ButtonController.SetId(m_hit.collider.gameObject.GetComponent<C_Instrument_Icon>().id);
						m_hit.collider.gameObject.GetComponent<Animator>().SetBool("click",true);

					}
						else 
							if (m_hit.collider.tag=="melody1")
							{
							// Melody icons also hand their sprite to C_ButtonController.sp_ia
							// besides the id.
							C_ButtonController.SetId(m_hit.collider.gameObject.GetComponent<C_Melody_Icon>().id);
							C_ButtonController.sp_ia=m_hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite;
								m_hit.collider.gameObject.GetComponent<Animator>().SetBool("click",true);
							}
			}
		}
	}

	public IEnumerator f_RightMove(string name)
	{
		in_scene_a=true;
		// Steps are smoothing_menu units per second: at 25 and 60 frames per second that is about
		// 0.42 a frame, so a panel 5 units away reaches x = 18 in about 12 frames.
		while (Vector3.Distance(GameObject.Find(name).transform.position, new Vector3(18f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z))>0.05f)
		{
			
			GameObject.Find(name).transform.position = Vector3.MoveTowards(GameObject.Find(name).transform.position, new Vector3(18f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z), smoothing_menu * Time.deltaTime);
			
	
			
			yield return null;
			
		}

		
		
		if (Vector3.Distance(GameObject.Find(name).transform.position, new Vector3(18f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z))<0.05f)
		{
	
		}
		
		
		
		
	}
	
	public IEnumerator f_LeftMove(string name)
	{
		while (Vector3.Distance(GameObject.Find(name).transform.position, new Vector3(19.8f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z))>0.05f)
		{
			GameObject.Find(name).transform.position = Vector3.MoveTowards(GameObject.Find(name).transform.position, new Vector3(19.8f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z), smoothing_menu * Time.deltaTime);	
			yield return null;
		}
		// Only reached once within 0.05 of x = 19.8; this is where clicks are re-enabled.
		if (Vector3.Distance(GameObject.Find(name).transform.position, new Vector3(19.8f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z))<0.05f)
		{
			in_scene_a=false;
		
		}
	}


	/// <summary>
	/// Slides the named object out to x = 37.5 at the same speed; unlike the entry moves it leaves
	/// in_scene_a untouched.
	/// </summary>
	public IEnumerator f_Right_Out(string name)
	{

		
		while (Vector3.Distance(GameObject.Find(name).transform.position, new Vector3(37.5f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z))>0.05f)
		{
			
			GameObject.Find(name).transform.position = Vector3.MoveTowards(GameObject.Find(name).transform.position, new Vector3(37.5f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z), smoothing_menu * Time.deltaTime);
			
			yield return null;
			
		}
		
		
		
		if (Vector3.Distance(GameObject.Find(name).transform.position, new Vector3(37.5f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z))<0.05f)
		{
		
		}
		
		
		
		
	}
	
	
	
	/// <summary>
	/// Same as f_Right_Out but toward x = 0.
	/// </summary>
	public IEnumerator f_Left_Out(string name)
	{
		while (Vector3.Distance(GameObject.Find(name).transform.position, new Vector3(0f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z))>0.05f)
		{
			
			GameObject.Find(name).transform.position = Vector3.MoveTowards(GameObject.Find(name).transform.position, new Vector3(0f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z), smoothing_menu * Time.deltaTime);
			
			
			yield return null;
			
		}
		
		if (Vector3.Distance(GameObject.Find(name).transform.position, new Vector3(0f, GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z))<0.05f)
		{
		}
		
	}
 

}
