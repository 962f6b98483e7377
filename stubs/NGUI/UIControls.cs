// Plain stand-in for NGUI's controls (UIButton, UIToggle, UIInput, UIScrollView, UIScrollBar, UIDragScrollView), written for this project from its callers in src/.
using UnityEngine;

/// <summary>A clickable button. The player gives no click to a button whose isEnabled is false.</summary>
public class UIButton : MonoBehaviour
{
    [SerializeField] private bool mIsEnabled = true;

    public bool isEnabled
    {
        get { return mIsEnabled; }
        set { mIsEnabled = value; }
    }
}

/// <summary>A checkbox: its own OnClick flips value. isChecked is the older name of value. The toggles of one group (not
/// 0) are radio buttons: checking one unchecks the others of its group (those of a hidden menu too); optionCanBeNone
/// lets a click uncheck the checked one.</summary>
public class UIToggle : MonoBehaviour
{
    public int group;
    public bool optionCanBeNone;
    [SerializeField] private bool mValue;

    public bool value
    {
        get { return mValue; }
        set
        {
            if (group != 0 && !value && !optionCanBeNone) return;
            if (group != 0 && value && !mValue)
                foreach (GameObject scene in Engine.SceneObjects())
                {
                    UIToggle other = scene.GetComponent<UIToggle>();
                    if (other != null && other != this && other.group == group) other.mValue = false;
                }
            mValue = value;
        }
    }

    public bool isChecked
    {
        get { return value; }
    }

    public void OnClick()
    {
        if (enabled)
            value = !value;
    }
}

/// <summary>A text field. Setting value also shows it on label; selected (isSelected) says it has the focus.</summary>
public class UIInput : MonoBehaviour
{
    public UILabel label;

    [SerializeField] private string mValue = "";
    [SerializeField] private bool mSelected;

    public string value
    {
        get { return mValue; }
        set
        {
            mValue = value ?? "";
            if (label != null)
                label.text = mValue;
        }
    }

    public bool isSelected
    {
        get { return mSelected; }
        set { mSelected = value; }
    }

    public bool selected
    {
        get { return isSelected; }
        set { isSelected = value; }
    }
}

/// <summary>A scrolling panel. ResetPosition scrolls back to the start; here it does nothing.</summary>
public class UIScrollView : MonoBehaviour
{
    public void ResetPosition()
    {
    }
}

/// <summary>A scroll bar; value runs from 0 to 1 (a drag sets it). scrollValue is the older name of value.</summary>
public class UIScrollBar : MonoBehaviour
{
    [SerializeField] private float mValue;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp(value, 0f, 1f); }
    }

    public float scrollValue
    {
        get { return value; }
        set { this.value = value; }
    }

    // A drag of the thumb: the value follows the pointer along the bar, which here spans the screen's width.
    public void OnDrag()
    {
        value = Input.mousePosition.x / Screen.width;
    }
}

/// <summary>Lets a drag on this object scroll the given scroll view.</summary>
public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}
