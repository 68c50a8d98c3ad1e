/*
 * Builds and refreshes tooltip elements; getVisibilityFlags defaults to Normal.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UIElements;

public interface TooltipProvider
{
	public List<VisualElement> createTooltips();

	public void updateTooltips();

	public TooltipVisibilityFlags getVisibilityFlags()
	{
		return TooltipVisibilityFlags.Normal;
	}
}
