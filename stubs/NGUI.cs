// Replacement for the NGUI toolkit (not on NuGet): the widgets and helpers the scripts use, with only
// the members they call. Nothing is drawn; the widgets hold what they would show.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
}

public class UILabel : UIWidget
{
    public string text = "";
    public UIFont font;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
}

public class UITexture : UIWidget
{
    public Texture2D mainTexture;
}

public class UIFont : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
    public float sliderValue;
}

public class UIPanel : MonoBehaviour
{
    public Vector4 clipRange;
}

public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
}

/// <summary>Scales its target up while pressed and back when released.</summary>
public class UIButtonScale : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
    Vector3 normal = Vector3.one;

    public void OnPress(bool isPressed)
    {
        var target = tweenTarget ? tweenTarget : transform;
        target.localScale = isPressed ? new Vector3(normal.x * pressed.x, normal.y * pressed.y, normal.z * pressed.z) : normal;
    }
}

/// <summary>While enabled, moves the widget's colour from one colour to the other and back over the duration.</summary>
public class TweenColor : MonoBehaviour
{
    public Color from = Color.white;
    public Color to = Color.white;
    public float duration = 1;
    float elapsed;

    public void Update()
    {
        var widget = GetComponent<UIWidget>();
        if (!widget) return;
        elapsed += Time.deltaTime;
        var phase = elapsed / duration % 2;
        widget.color = Color.Lerp(from, to, phase > 1 ? 2 - phase : phase);
    }
}
