// Stand-in for the HOTween add-on: the scripts import Holoville.HOTween and use nothing from it.
namespace Holoville.HOTween
{
}
