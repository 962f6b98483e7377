/*
 * Keeps HelpButton hidden while quoteMenu is shown and shown while it is hidden, checking every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class deactivateItem : MonoBehaviour {
	public GameObject quoteMenu;
    public GameObject HelpButton;
	public bool changed;
	public bool oldState;
	
	void Update(){

        if (changed)
        {
            if (quoteMenu.activeInHierarchy)
            {
                HelpButton.SetActive(false);
                changed = false;
                oldState = quoteMenu.activeInHierarchy;
            }
			if (quoteMenu.activeInHierarchy == false)
            {
                HelpButton.SetActive(true);
                changed = false;
                oldState = quoteMenu.activeInHierarchy;
            }
        }

        //fixing variable errors
        if (oldState != quoteMenu.activeInHierarchy)
        {
            // A menu change is only flagged here, so the button follows on the next frame, when
            // oldState is synced again.
            changed = true;

        }
    }


}
