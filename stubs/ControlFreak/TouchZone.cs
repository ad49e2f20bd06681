// Stand-in for Control Freak (touch controls plug-in): TouchZone, an on-screen touch area. The game only fetches it
// from the controller and calls nothing on it.
using System;

[Serializable]
public class TouchZone
{
}
