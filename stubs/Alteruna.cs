// Stand-in for the Alteruna multiplayer package (no server): an avatar that says whether its car is the local player's.
namespace Alteruna
{
    public class Avatar : UnityEngine.MonoBehaviour { public bool IsMe = true; }
}
