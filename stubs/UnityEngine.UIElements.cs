// Stand-in for Unity's UI Toolkit (UnityEngine.UIElements), part of the engine: a plain element, only what src/ names.
namespace UnityEngine.UIElements
{
	public class VisualElement
	{
	}
}
