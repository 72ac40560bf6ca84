// Stand-in for ModTool, which loads these mods.
namespace ModTool.Interface { public class ModBehaviour : UnityEngine.MonoBehaviour { } }
