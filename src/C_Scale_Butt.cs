/*
 * Each method clears the click bool on this object's animator. All but the first then load a named
 * scene through Application.LoadLevel.
 */
using UnityEngine;

public class C_Scale_Butt : MonoBehaviour
{
	public void f_Reset_Scale(){
		gameObject.GetComponent<Animator>().SetBool("click" , false);
	}

	public void f_Reset_Scale1(){
		gameObject.GetComponent<Animator>().SetBool("click" , false);
		Application.LoadLevel("Scene_with_Buttons");
	}

	public void f_Reset_Scale2(){
		gameObject.GetComponent<Animator>().SetBool("click" , false);
		Application.LoadLevel("MainMenu");
	}	



	public void f_Reset_Scale3(){
		gameObject.GetComponent<Animator>().SetBool("click" , false);
		Application.LoadLevel("GameOne");
	}	
}
