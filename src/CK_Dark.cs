/*
 * Fades a full-screen sprite's alpha to hide a change of content, either swapping two objects or
 * loading a scene behind the darkness. Other scripts reach it through the static instance, and a
 * static flag reports when a swap-fade has finished. The box collider is switched on during a
 * swap-fade so the overlay catches clicks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CK_Dark : MonoBehaviour
{
	public SpriteRenderer msr_spriterend;
	
	public float alfa;
	
	public BoxCollider ms_BoxColl;
	/// <summary>
	/// Cleared when a swap-fade starts and set once the sprite is transparent again; f_StarScene
	/// and f_EndLvl leave it unchanged.
	/// </summary>
	static public bool darkEnd;
   

	static public CK_Dark instance = null;
	void Awake() {
		instance = this;
		print (instance);
	}
	public void f_zatemnenie(GameObject _current, GameObject _destination)
	{
		StartCoroutine(_zatemnenie(_current, _destination));
	}

	IEnumerator _zatemnenie(params object[] arg)
	{
		GameObject _current = (GameObject)arg[0];
		GameObject _destination = (GameObject)arg[1];
		darkEnd = false;

		if (ms_BoxColl != null)
		{
			ms_BoxColl.enabled = true;
		}
		// Alpha rises by alfa per second until it passes 1; with alfa 2 at 60 frames per second
		// that is about 0.033 a frame, roughly half a second from 0.
		while (msr_spriterend.color.a <= 1)
		{
			msr_spriterend.color += new Color(0, 0, 0, alfa * Time.deltaTime);
			yield return null;
		}
		_current.SetActive(false);
		_destination.SetActive(true);
		yield return null;
		while (msr_spriterend.color.a >= 0)
		{
			msr_spriterend.color += new Color(0, 0, 0, -alfa * Time.deltaTime);
			yield return null;
		}
		if (ms_BoxColl != null)
		{
			ms_BoxColl.enabled = false;
		}
		darkEnd = true;
	}

	public void f_SetBoxCollOn(bool b){
		
		ms_BoxColl.enabled = b;

	}

	public void f_StarScene()
	{
		StartCoroutine("c_StartScene");
	}
	IEnumerator c_StartScene()
	{
		ms_BoxColl.enabled = false;
		while (msr_spriterend.color.a >= 0)
		{

			msr_spriterend.color += new Color(0, 0, 0, -alfa * Time.deltaTime);
			yield return null;
		}
	}

	public void  f_EndLvl(string sceneName, int buildIndex)
	{
		StartCoroutine(c_EndScene(sceneName, buildIndex));
	}
	IEnumerator c_EndScene(params object []arg)
	{
		string sceneName = (string)arg[0];
		int buildIndex = (int)arg[1];
		while (msr_spriterend.color.a <= 1)
		{
			msr_spriterend.color += new Color(0, 0, 0, alfa * Time.deltaTime);
			yield return null;
		}
		// An empty scene name selects loading by build index instead.
		if (sceneName == String.Empty)
		{
			Application.LoadLevel(buildIndex);
		}
		else
		{
			Application.LoadLevel(sceneName);
		}

	}
}
