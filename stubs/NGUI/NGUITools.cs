// Plain stand-in for NGUI's NGUITools helpers, written for this project from its callers in src/.
using UnityEngine;

public static class NGUITools
{
    /// <summary>
    /// Copies the prefab under parent (named as Unity names a copy, "prefab(Clone)"), at the
    /// parent's origin with no rotation, scale one and the parent's layer.
    /// </summary>
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    public static void SetActive(GameObject go, bool state)
    {
        if (go != null)
            go.SetActive(state);
    }
}
