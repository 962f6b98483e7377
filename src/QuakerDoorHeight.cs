using System.Collections;
using UnityEngine;

[System.Serializable]
public class QuakerDoorHeight : MonoBehaviour {
    public GameObject shortD;
    public GameObject tallD;
    public string shedName;
    public float angle;

    /// <summary>
    /// Waits five frames before logging the shed name.
    /// </summary>
    public IEnumerator Start()
    {
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        print(data.ShedName);
    }

    public void LateUpdate()
    {
        // Only acts for the named shed. A y at angle shows the short door, any other angle the
        // tall one. The compare allows the float error of eulerAngles and its wrap at 360.
        if (shedName == data.ShedName)
            if (Mathf.Abs(Mathf.DeltaAngle(transform.eulerAngles.y, angle)) < 0.01f)
            {
                // Swaps only when the wrong door is active, so settled frames make no SetActive
                // calls.
                if (tallD.activeInHierarchy)
                {
                    shortD.SetActive(true);
                    tallD.SetActive(false);
                }
            }
            else
            {
                if (shortD.activeInHierarchy)
                {
                    shortD.SetActive(false);
                    tallD.SetActive(true);
                }
            }
    }
}
