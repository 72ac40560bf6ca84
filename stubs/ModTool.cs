// Stand-in for ModTool, which loads these mods, and for UnityEngine.Rendering, which Boost only imports.
namespace ModTool.Interface { public class ModBehaviour : UnityEngine.MonoBehaviour { } }

namespace UnityEngine.Rendering { }
