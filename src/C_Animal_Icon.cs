using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the sounds for one animal icon.
/// </summary>
public class C_Animal_Icon : MonoBehaviour 
{	
	public int id;
	public List<AudioSource> audio=new List<AudioSource>(); 
	static public List<AudioSource> audio1=new List<AudioSource>();
	private Ray m_ray;
	private RaycastHit m_RaycastHit;
	// Use this for initialization
	void Start ()
	{
		// Assumes the inspector list has at least seven entries. Every icon appends to the shared
		// static list and takes its entries out again in OnDestroy.
		for (int i1=0;i1<7;i1++)
		{
			audio1.Add(audio[i1]);
		}
	}

	void OnDestroy ()
	{
		foreach (AudioSource a in audio)
		{
			audio1.Remove(a);
		}
	}
}
