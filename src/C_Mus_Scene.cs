/*
 * Runs the melody selection scene. Start asks for a rate-limited fullscreen banner and launches
 * two coroutines that slide right_m and left_m along x into place. While the slide is running, the
 * static flag in_scene_a blocks clicks. Once it is cleared, clicking a melody1-tagged icon passes
 * that icon's id to C_ButtonController.SetId and sets its animator click bool. The Out coroutines
 * use the same motion to move objects further to the right or to x 0.
 */
using UnityEngine;
using System.Collections;

public class C_Mus_Scene : MonoBehaviour
{
	public float smoothing_menu = 25f;
	/// <summary>
	/// This flag is static, so it keeps its value across scene loads. f_RightMove sets it and
	/// f_LeftMove clears it.
	/// </summary>
	private static bool in_scene_a = false;
	private static bool in_scene_i;
	private static bool in_scene_m;

	void Start()
	{
		C_MainMenu.f_StartInter();
 		StartCoroutine(f_RightMove("right_m"));
		StartCoroutine(f_LeftMove("left_m"));
	}
	
	void Update()
	{
		
		f_Key_Control_menu();
	}
	
	void f_Key_Control_menu()
	{
		// The single & evaluates both sides. A click counts only when no slide-in is in progress.
		if (Input.GetMouseButtonDown(0) & in_scene_a == false)
		{
			
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			
			
			if (hit.collider != null && hit.collider.tag == "melody1"){
				// The icon's own C_Melody_Icon id is what gets forwarded, so each melody1 object
				// needs that component.
				C_ButtonController.SetId(hit.collider.gameObject.GetComponent<C_Melody_Icon>().id);
				hit.collider.gameObject.GetComponent<Animator>().SetBool("click" , true);
			}	
		}
	}




	/// <summary>
	/// Moves only x and keeps y and z, at smoothing_menu units per second. At 25 and 60 fps each
	/// step is about 0.42, so going from 0 to 17.17 takes about 0.69 s. MoveTowards never
	/// overshoots, so the loop settles on the target.
	/// </summary>
	public IEnumerator f_RightMove(string  name){
		// This runs before the first yield, so the flag is already true when Start launches
		// f_LeftMove.
		in_scene_a = true;
		while (Vector3.Distance(GameObject.Find(name).transform.position,new Vector3(17.17f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z)) > 0.05f) {	
			GameObject.Find(name).transform.position = Vector3.MoveTowards(GameObject.Find(name).transform.position,new Vector3(17.17f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z), smoothing_menu * Time.deltaTime);
			yield return null;        
		}
	}

	public IEnumerator f_LeftMove(string  name){
		while (Vector3.Distance(GameObject.Find(name).transform.position,new Vector3(20.43f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z)) > 0.05f) {	
			GameObject.Find(name).transform.position = Vector3.MoveTowards(GameObject.Find(name).transform.position,new Vector3(20.43f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z), smoothing_menu * Time.deltaTime);
			yield return null;        
		}
		
		
		// Clicks unlock once left_m arrives, whether or not right_m has finished.
		if (Vector3.Distance(GameObject.Find(name).transform.position,new Vector3(20.43f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z)) < 0.05f) {	
			in_scene_a = false;
		}	
	}	

	/// <summary>
	/// Uses the same motion toward x 37.5 and leaves in_scene_a untouched.
	/// </summary>
	public IEnumerator f_Right_Out(string  name){
		while (Vector3.Distance(GameObject.Find(name).transform.position,new Vector3(37.5f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z)) > 0.05f) {	
			GameObject.Find(name).transform.position = Vector3.MoveTowards(GameObject.Find(name).transform.position,new Vector3(37.5f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z), smoothing_menu * Time.deltaTime);
			yield return null;        
		}
	}

	/// <summary>
	/// Uses the same motion toward x 0 and leaves in_scene_a untouched.
	/// </summary>
	public IEnumerator f_Left_Out(string  name){
		while (Vector3.Distance(GameObject.Find(name).transform.position,new Vector3(0f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z)) > 0.05f) {	
			GameObject.Find(name).transform.position = Vector3.MoveTowards(GameObject.Find(name).transform.position,new Vector3(0f,GameObject.Find(name).transform.position.y,GameObject.Find(name).transform.position.z), smoothing_menu * Time.deltaTime);
			yield return null;        
		}
	}




}
