// Stand-in for the device's native library, which is not rebuilt: the apps installed on the device are the
// package names listed, comma-separated, in the environment variable INSTALLED_PACKAGES.
using System;
using UnityEngine;

public class BigCodeLibHandler : MonoBehaviour
{
	public static BigCodeLibHandler Instance;

	void Awake()
	{
		Instance = this;
	}

	public bool IsGameInstalled(string packageName)
	{
		string _installed = Environment.GetEnvironmentVariable("INSTALLED_PACKAGES") ?? string.Empty;
		return Array.IndexOf(_installed.Split(','), packageName) >= 0;
	}
}
