/// <summary>
/// When a TooltipProvider's tooltips are shown.
/// </summary>
public enum TooltipVisibilityFlags
{
	Normal,
}
