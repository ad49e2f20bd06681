// Stand-in for Control Freak's RPG demo game component; the game only enables it.
using UnityEngine;

public class DemoRpgGameCS : MonoBehaviour
{
}
