/*
 * Clears the animator bools vipad and nazad on this object.
 */
using UnityEngine;

public class C_Reset : MonoBehaviour
{
	private void Reset_menu()
	{
		gameObject.GetComponent<Animator>().SetBool("vipad" , false);
		gameObject.GetComponent<Animator>().SetBool("nazad" , false);
	}
}
