// Small working replacement for the UI widgets and tweens that the scripts use. Nothing is drawn:
// each keeps what a player would see (text, fill, value, which end a panel's tween is at).
using System;
using UnityEngine;

public class UILabel : Behaviour
{
	public string text = "";
}

public class UISprite : Behaviour
{
	float fill = 1f;
	public float alpha = 1f;

	/// <summary>Kept within 0..1, so a value below zero reads as empty.</summary>
	public float fillAmount {
		get => fill;
		set => fill = Math.Clamp (value, 0f, 1f);
	}
}

public class UISlider : Behaviour
{
	float current;

	public float value {
		get => current;
		set => current = Math.Clamp (value, 0f, 1f);
	}
}

/// <summary>A panel tween: PlayForward takes it to its shown end, PlayReverse to its hidden end.</summary>
public class UITweener : Behaviour
{
	public bool shown;

	public void PlayForward () => shown = true;

	public void PlayReverse () => shown = false;
}

public class TweenAlpha : UITweener
{
}

public class TweenPosition : UITweener
{
}
