/*
 * Holds an integer id and audio source lists for an instrument icon; the static list is shared by
 * every instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class C_Instrument_Icon : MonoBehaviour
{
	public int id;
	public List<AudioSource> audio = new List<AudioSource>();
	public static List<AudioSource> audio1 = new List<AudioSource>();
	
	private Ray m_ray;
	private RaycastHit m_RaycastHit;
}
