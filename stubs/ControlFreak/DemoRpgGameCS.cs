// Stand-in for Control Freak's RPG demo game component: while enabled, each frame it hands its controller's single
// stick to the player character, as DemoDualStickShooterGameCS does with its two sticks.
using UnityEngine;

public class DemoRpgGameCS : MonoBehaviour
{
    public TouchController ctrl;
    public DemoRpgCharaCS player;

    void Update()
    {
        if (ctrl)
        {
            TouchStick stick = ctrl.GetStick(0);
            if (stick.Pressed()) player.Move(stick.GetNormalizedVec(), stick.GetAngle(), stick.GetTilt());
            else player.Move(Vector3.zero, 0f, 0f);
        }
    }
}
