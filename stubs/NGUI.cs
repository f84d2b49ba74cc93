// A small working replacement of the UI kit's widgets and tweens that the game uses: widgets hold
// their text, sprite name, colour and alpha; each Begin moves alpha, colour, local position or
// scale to the target over the duration (after the delay), on unscaled time as the kit does.
using UnityEngine;

/// <summary>
/// Widgets keep only colour, alpha, text, sprite name and texture, and each tween plays once,
/// linearly from the current value to its target; the kit's own tweens also shape their progress by
/// animationCurve, which this stub never reads.
/// </summary>
public class UIWidget : MonoBehaviour
{
	public Color color { get; set; } = new Color(1, 1, 1, 1);
	public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
}

public class UILabel : UIWidget { public string text { get; set; } = ""; }
public class UISprite : UIWidget { public string spriteName { get; set; } = ""; }
public class UITexture : UIWidget
{
	public Material material { get; set; }
	public Texture mainTexture { get; set; }
}
public class UISlider : MonoBehaviour { public float value { get; set; } }

public abstract class UITweener : MonoBehaviour
{
	public AnimationCurve animationCurve = new AnimationCurve();
	public float duration, delay;
	float elapsed;

	protected static T Begin<T>(GameObject go, float duration, float delay, System.Action<T> target) where T : UITweener
	{
		T t = go.GetComponent<T>() ?? go.AddComponent<T>();
		target(t);
		t.duration = duration; t.delay = delay; t.elapsed = 0;
		t.From();
		t.enabled = true;
		if (duration <= 0f && delay <= 0f) { t.Sample(1f); t.enabled = false; }
		return t;
	}

	protected abstract void From();
	protected abstract void Sample(float factor);

	void Update()
	{
		elapsed += Engine.FrameTime;
		if (elapsed < delay) return;
		float f = duration <= 0f ? 1f : System.Math.Min(1f, (elapsed - delay) / duration);
		Sample(f);
		if (f >= 1f) enabled = false;
	}
}

public class TweenAlpha : UITweener
{
	public float from, to = 1f;
	protected override void From() { UIWidget w = GetComponent<UIWidget>(); from = w != null ? w.alpha : value; }
	/// <summary>The alpha that the tween has reached, also where the object has no widget.</summary>
	public float value { get; private set; } = 1f;
	protected override void Sample(float f)
	{
		value = from + (to - from) * f;
		UIWidget w = GetComponent<UIWidget>(); if (w != null) w.alpha = value;
	}
	public static TweenAlpha Begin(GameObject go, float duration, float alpha, float delay = 0)
	{
		return Begin<TweenAlpha>(go, duration, delay, t => t.to = alpha);
	}
}

public class TweenColor : UITweener
{
	public Color from, to;
	protected override void From() { UIWidget w = GetComponent<UIWidget>(); from = w != null ? w.color : to; }
	protected override void Sample(float f) { UIWidget w = GetComponent<UIWidget>(); if (w != null) w.color = Color.Lerp(from, to, f); }
	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		return Begin<TweenColor>(go, duration, 0f, t => t.to = color);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void From() { from = transform.localPosition; }
	protected override void Sample(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		return Begin<TweenPosition>(go, duration, 0f, t => t.to = pos);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from, to;
	protected override void From() { from = transform.localScale; }
	protected override void Sample(float f) { transform.localScale = Vector3.Lerp(from, to, f); }
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		return Begin<TweenScale>(go, duration, 0f, t => t.to = scale);
	}
}
