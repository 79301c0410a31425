using UnityEngine;

public class StoreScene : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
        // A missing preference counts as true, so the sequence shows.
        if(PlayerPrefsX.GetBool("removeads",true))
            GSSdk.Instance.ShowSequence(4);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
