/// <summary>
/// Climate helpers; Tests.cs imports them statically and uses none yet.
/// </summary>
public static class Climate
{
}
