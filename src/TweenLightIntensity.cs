/*
 * Flashes the Light on this object. Awake stores its intensity and starts a tween that drives
 * progress from that value down to zero over falloffTime, with the chosen ease. Update copies
 * progress into the light every frame.
 */
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UIElements;
using static SUtil;
using Object = UnityEngine.Object;

public class TweenLightIntensity : MonoBehaviour
{
	public float falloffTime = 0.5f;

	public Ease ease = Ease.OutQuad;

	private Light flasher;
	private Tween tween;
	private float startingIntensity;
	private float progress = 1.0f;
	List<int> triggers;

	void Awake()
	{
		triggers = new();
		flasher = GetComponent<Light>();
		startingIntensity = flasher.intensity;
		flasher.intensity = 0;

		tween = DOTween.To(intensity => progress = intensity, startingIntensity, 0, falloffTime);
		tween.SetEase(ease);
		// Kept alive after it finishes so Flash can rewind and replay it; OnDestroy kills it.
		tween.SetAutoKill(false);
		tween.Play();
	}

	/// <summary>
	/// Calls with the same trigger alternate: the first rewinds and replays the flash and records
	/// the trigger, the next only forgets it.
	/// </summary>
	public void Flash(int trigger)
	{
		if (triggers.Contains(trigger))
		{
			triggers.Remove(trigger);
		}
		else
		{
			tween.Rewind();
			tween.PlayForward();
			triggers.Add(trigger);
		}
	}

	void Update()
	{
		flasher.intensity = progress;
	}

	void OnDestroy()
	{
		tween.Kill();
	}
}
