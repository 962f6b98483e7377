/*
 * Left Control with F2 opens the stock menu and sends "genStock" to storage; each such press sends
 * it again.
 */
using UnityEngine;

[System.Serializable]
public class openStock : MonoBehaviour {
    public GameObject StockMenu;

    public GameObject storage;

    // Update is called once per frame
    public void Update()
    {
        if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.F2))
        {
            StockMenu.SetActive(true);
            storage.SendMessage("genStock");
        }
    }
}
