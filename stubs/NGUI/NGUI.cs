// Stand-in for NGUI (global namespace, as NGUI is): the widgets, tweens and helpers the game calls, with
// their real state (texts, values, positions; tweens move over their duration). The game's renamed
// NGUIButton, NGUIProgressBar and NGUISlider are here too. AnimationOrTween is the game's own copy.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public float alpha { get { return color.a; } set { color.a = value; } }
    public Vector2 localSize { get { return new Vector2(width, height); } }
}

public class UILabel : UIWidget
{
    string mText = "";
    public string text { get { return mText; } set { mText = value ?? ""; } }
}

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName = "";
    public float fillAmount = 1f;
    /// <summary>
    /// This is empty here. In NGUI it resizes the sprite to its atlas image's pixel size, so in
    /// this stub width and height keep whatever was set.
    /// </summary>
    public void MakePixelPerfect() { }
}

public class UIGrid : MonoBehaviour
{
    public float cellHeight = 200f;
    public bool repositionNow;

    // Lays the active children out in a column, one cell apart.
    public void Reposition()
    {
        int i = 0;
        foreach (Transform t in transform)
        {
            if (!t.gameObject.activeSelf) continue;
            t.localPosition = new Vector3(0f, -cellHeight * i++, 0f);
        }
    }

    void LateUpdate()
    {
        if (repositionNow) { repositionNow = false; Reposition(); }
    }
}

public class NGUIProgressBar : UIWidget
{
    float mValue = 1f;
    public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class NGUISlider : NGUIProgressBar
{
}

public class NGUIButton : MonoBehaviour
{
    public string normalSprite = "";
}

public class UIScrollView : MonoBehaviour
{
    public NGUIProgressBar verticalScrollBar;
}

public class UIToggle : UIWidget
{
    public bool value;
}

public class UIInput : UIWidget
{
    public string value = "";
}

public class UILocalize : MonoBehaviour
{
    public string key = "";
}

/// <summary>
/// This class has no members here. NGUI's UIPlayTween plays tweens on a trigger such as a click.
/// </summary>
public class UIPlayTween : MonoBehaviour
{
}

public class UICamera : MonoBehaviour
{
    // The camera that draws the UI: the one carrying UICamera, else the main camera.
    public static Camera currentCamera
    {
        get
        {
            // NGUI's currentCamera is the camera that sent the current input event, not the result
            // of a scene search like this one.
            UICamera ui = Object.FindObjectOfType<UICamera>();
            Camera c = ui != null ? ui.GetComponent<Camera>() : null;
            return c != null ? c : Camera.main;
        }
    }
}

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public float delay;
    public bool ignoreTimeScale = true;
    float mFactor;
    float mDirection = 1f;
    float mDelayLeft;


    public void PlayForward() { Play(true); }
    public void PlayReverse() { Play(false); }
    public void Play(bool forward)
    {
        mDirection = forward ? 1f : -1f;
        mDelayLeft = delay;
        enabled = true;
    }
    public void ResetToBeginning()
    {
        mFactor = mDirection < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    void Update()
    {
        float dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (mDelayLeft > 0f) { mDelayLeft -= dt; return; }
        mFactor = duration > 0f ? Mathf.Clamp01(mFactor + mDirection * dt / duration) : (mDirection > 0f ? 1f : 0f);
        Sample(mFactor, mFactor == 0f || mFactor == 1f);
        if (mDirection > 0f && mFactor >= 1f || mDirection < 0f && mFactor <= 0f) enabled = false;
    }

    public void Sample(float factor, bool isFinished) { OnUpdate(factor, isFinished); }
    protected abstract void OnUpdate(float factor, bool isFinished);
}

public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;
    public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }
    protected override void OnUpdate(float f, bool finished) { value = from * (1f - f) + to * f; }
}

public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;
    public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }
    protected override void OnUpdate(float f, bool finished) { value = from * (1f - f) + to * f; }
}

public static class NGUITools
{
    // A copy of the prefab as a child of the parent, on the parent's layer, at the parent's origin.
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
}
