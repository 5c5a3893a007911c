// Stand-in of the ad service (not the ad service): no ad network; a shown ad is reported on the output.
using UnityEngine;

/// <summary>
/// The ad service's one instance.
/// </summary>
public class ManagerGoogle
{
	public static readonly ManagerGoogle Instance = new ManagerGoogle();

	public void ShowFullscreenBanner()
	{
		MonoBehaviour.print("ad: full-screen banner");
	}
}
