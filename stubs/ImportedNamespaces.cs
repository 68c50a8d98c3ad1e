// Stand-ins for namespaces that src/ imports and uses nothing from: Unity's UnityEngine.Rendering and
// UnityEngine.Serialization, and DOTween's DG.Tweening.Core.
namespace UnityEngine.Rendering
{
}

namespace UnityEngine.Serialization
{
}

namespace DG.Tweening.Core
{
}
