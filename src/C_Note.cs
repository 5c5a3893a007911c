/*
 * Each method clears one animator bool on the note and then deactivates its object.
 */
using UnityEngine;

public class C_Note : MonoBehaviour
{
	public void f_Reset_Note(){
		gameObject.GetComponent<Animator>().SetBool("active",false);
		gameObject.SetActive(false);
	}
	public void f_Reset_Note1(){
		gameObject.GetComponent<Animator>().SetBool("rej",false);
		gameObject.SetActive(false);
	}
}
