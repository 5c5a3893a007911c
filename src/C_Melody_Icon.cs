/*
 * Holds the id that the melody scene reads from a clicked icon, plus audio source lists; the
 * static list is shared by all instances.
 */
using System.Collections.Generic;
using UnityEngine;

public class C_Melody_Icon : MonoBehaviour
{
	public int id;
	public AudioSource main_theme;
	public List<AudioSource> audio = new List<AudioSource>();
	public static List<AudioSource> audio1 = new List<AudioSource>();
	private Ray m_ray;
	private RaycastHit m_RaycastHit;
}
