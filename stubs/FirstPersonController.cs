// Stand-in for the first-person controller of the engine's standard assets: a behaviour that can be
// enabled and disabled. Movement and look are not rebuilt.
namespace UnityStandardAssets.Characters.FirstPerson
{
	public class FirstPersonController : UnityEngine.MonoBehaviour
	{
	}
}
