/*
 * On the first run only, sets the two level-lock flags and the "removeads" flag to true.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour
{
	private void Start()
	{
		if (!PlayerPrefsX.GetBool("isFirstTime", false))
		{
			PlayerPrefsX.SetBool("isFirstTime", true);
			PlayerPrefsX.SetBool("forth_level_lock", true);
			PlayerPrefsX.SetBool("seconed_level_lock", true);
			PlayerPrefsX.SetBool("removeads", true);
		}
	}
}
