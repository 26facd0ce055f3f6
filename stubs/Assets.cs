// Stand-ins for the outside assets that src/ calls (a joystick, touch controls, a car camera, map
// markers, the hero's attack and animation scripts, a friend's follow script): plain, with only the
// members that are called. They hold what they are given; nothing moves, follows or is drawn.
using System.Collections.Generic;
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
    public Vector2 speed;
}

public static class CFInput
{
    // The buttons the example holds down.
    public static HashSet<string> held = new HashSet<string>();

    public static bool GetButton(string name)
    {
        return held.Contains(name);
    }
}

public class TouchZone
{
    public bool shown;

    public void Show(bool instant)
    {
        shown = true;
    }

    public void Hide(bool instant)
    {
        shown = false;
    }
}

public class TouchController : MonoBehaviour
{
    public TouchZone[] touchZones;
}

public class VehicleCamera : MonoBehaviour
{
    public int Switch;
    // What the camera follows.
    public Transform target;
}

public class MapMarker : MonoBehaviour
{
    public bool isActive;
}

public class AttackTriggerC : MonoBehaviour
{
    public GameObject mainModel;
}

public class PlayerMecanimAnimationC : MonoBehaviour
{
    public Animator animator;
}

public class AIfriendC : MonoBehaviour
{
    public bool allowFollowing;
}
