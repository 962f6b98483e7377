// Plain stand-in for NGUI's layout containers (UITable, UIGrid), written for this project from its callers in src/.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What UITable and UIGrid share: Reposition stacks the active children downward, one cell apart,
/// in their order under the parent.
/// </summary>
public abstract class UILayoutBase : MonoBehaviour
{
    public float cellHeight = 40f;

    public void Reposition()
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            if (child.gameObject.activeSelf)
                children.Add(child);
        }
        for (int i = 0; i < children.Count; i++)
            children[i].localPosition = new Vector3(0f, -i * cellHeight, 0f);
    }
}

public class UITable : UILayoutBase
{
}

public class UIGrid : UILayoutBase
{
}
