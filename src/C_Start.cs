/*
 * On start, calls CK_Dark.instance.f_StarScene, as the main menu does.
 */
using UnityEngine;

public class C_Start : MonoBehaviour
{
	public CK_Dark mc_Dark;
	void Start()
	{
		CK_Dark.instance.f_StarScene();
	}
	
}
