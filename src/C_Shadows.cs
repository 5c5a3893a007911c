/*
 * Clears a named animator bool on this object, and plays or stops the AudioSource on the first
 * object found with a given tag.
 */
using UnityEngine;

public class C_Shadows : MonoBehaviour
{
	public void f_Reset_Shadow(string name){
		gameObject.GetComponent<Animator>().SetBool(name,false);
	}


	public void f_Play(string tag){
		GameObject.FindGameObjectWithTag(tag).GetComponent<AudioSource>().Play();
	}


	public void f_Stop(string tag){
		GameObject.FindGameObjectWithTag(tag).GetComponent<AudioSource>().Stop();
	}

}
