/*
 * Snaps this object once at start to a screen edge, to the camera centre, or just beyond an edge.
 */
using UnityEngine;

public class c_border : MonoBehaviour
{
	public enum borderSide
	{
		left,
		right,
		center,
		leftOffScene,
		rightOffScene,

	};
	public borderSide me_side;
	public GameObject delta;
	private float deltaX;
	
	private float m_left;
	private float m_right;
	
	void Start()
	{
		// This is the world x of the screen's left edge. m_right mirrors it, which matches the
		// right edge only when the camera is centred on x 0.
		m_left = Camera.main.ScreenToWorldPoint(Vector3.zero).x;
		m_right = -m_left;
		// This gap to delta is kept when placing off-screen. With a left edge of -8.9 and a gap of
		// 2, leftOffScene lands at -10.9.
		deltaX = Mathf.Abs(gameObject.transform.position.x - delta.transform.position .x);
		
		// Every side except left first goes to the right edge; center, leftOffScene and
		// rightOffScene then overwrite that position, and center also takes the camera's y.
		if(me_side == borderSide.left)
		{
			transform.position =new Vector3(m_left,transform.position.y,transform.position.z);
		}
		else
		{
			transform.position =new Vector3(m_right,transform.position.y,transform.position.z);
		}
		if(me_side == borderSide.center)
		{
			transform.position =new Vector3(Camera.main.transform.position.x,Camera.main.transform.position.y,transform.position.z);
		}
		if(me_side == borderSide.leftOffScene)
		{
			transform.position =new Vector3(m_left - deltaX,transform.position.y,transform.position.z);
		}
		if(me_side == borderSide.rightOffScene)
		{
			transform.position =new Vector3(m_right + deltaX,transform.position.y,transform.position.z);
		}
	}
}
