/*
 * Plays a drum when the player clicks it: a 2D raycast from the mouse's world point picks the
 * collider under the cursor, and an object tagged bar1 to bar7 with an AudioSource plays its
 * sound, shows its child note1 and starts both animations.
 */
using UnityEngine;

public class C_Barabans : MonoBehaviour
{

	void Start ()
	{
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetMouseButtonDown(0))
		{
			var m_hit=Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);
			if (m_hit.collider!=null)
			{
				if (m_hit.collider.gameObject.tag=="bar1" || m_hit.collider.gameObject.tag=="bar2" ||m_hit.collider.gameObject.tag=="bar3"
				    ||m_hit.collider.gameObject.tag=="bar4" ||m_hit.collider.gameObject.tag=="bar5" ||m_hit.collider.gameObject.tag=="bar6"
				    ||m_hit.collider.gameObject.tag=="bar7")
				{
					if (m_hit.collider.gameObject.GetComponent<AudioSource>()!=null)
					{ 
						m_hit.collider.gameObject.GetComponent<AudioSource>().Play();
						m_hit.transform.Find("note1").gameObject.SetActive(true);
						
						m_hit.collider.gameObject.GetComponent<Animator>().SetBool("scaling",true);
						m_hit.transform.Find("note1").gameObject.GetComponent<Animator>().SetBool("active",true);
					}
				}
				
			}
			
		}
	}

	/// <summary>
	/// Clears the "scaling" flag that a click sets, on this object's own Animator.
	/// </summary>
	public void f_Reset_Scale()
	{
		gameObject.GetComponent<Animator>().SetBool("scaling",false);
	}
}
