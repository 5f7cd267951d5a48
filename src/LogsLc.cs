/*
 * Passes every message to Debug.Log. The reward-ad test reads these lines to check the order of
 * the availability checks.
 */
using UnityEngine;

public class LogsLc
{
	public static void Log (string msg)
	{
		Debug.Log (msg);
	}
}
