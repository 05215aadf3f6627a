// Stand-in for Unity's UI module: the scripts import UnityEngine.UI and use nothing from it.
namespace UnityEngine.UI
{
}
