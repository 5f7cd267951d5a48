/*
 * Builds an Android market link from a package name and passes it to Application.OpenURL.
 */
using UnityEngine;

public class U3dCall
{
	//打开应用商店的下载页
	public static void OpenDownload (string packageName)
	{
		Application.OpenURL ("market://details?id=" + packageName);
	}
}
