/*
 * Each frame, holding left Control while F2 goes down activates the stock menu, zip menu and misc
 * objects; nothing here hides them again.
 */
using UnityEngine;

[System.Serializable]
public class OpenStockSheds : MonoBehaviour {
    public GameObject stockMenu;
    public GameObject zipMenu;
    public GameObject stockMisc;
    // Update is called once per frame
    public void Update()
    {
        if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.F2))
        {
            stockMenu.SetActive(true);
            zipMenu.SetActive(true);
            stockMisc.SetActive(true);
        }
    }
}
