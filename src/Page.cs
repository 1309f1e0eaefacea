/*
 * Lists the Page values; None is first, so a default Page is None.
 */
using UnityEngine;

[System.Serializable]
public enum Page
{
	None,
	Main,
	Options,
	Credits,
}
