// Stand-in for the native share plug-in behind the menu's share button: nothing is sent; each
// share writes one Debug.Log line with the title and the link.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL (string title, string url)
	{
		Debug.Log ("Share: " + title + " " + url);
	}
}
