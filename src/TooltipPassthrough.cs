/*
 * Forwards every TooltipProvider call to the TooltipProvider component found on target when Awake
 * runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UIElements;
using static SUtil;

public class TooltipPassthrough : MonoBehaviour, TooltipProvider
{
	public GameObject target;
	private TooltipProvider targetReal;
	public void Awake()
	{
		ReleaseAssert(target != null);
		targetReal = target.GetComponent<TooltipProvider>();
		Debug.Assert(targetReal != null, "TooltipPassthrough targets gameObject without a TooltipProvider", target);
		ReleaseAssert(targetReal != null);
		// If the target's provider were this component, each forwarded call would call itself
		// without end.
		ReleaseAssert(targetReal != this);
		
		if (target == null || targetReal == null)
			Destroy(this);
	}

	public List<VisualElement> createTooltips() => targetReal.createTooltips();

	public void updateTooltips() => targetReal.updateTooltips();

	public TooltipVisibilityFlags getVisibilityFlags() => targetReal.getVisibilityFlags();
}
