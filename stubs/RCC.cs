// Stand-ins for the car kit's components, with what the game's scripts use of them only: no driving
// physics; the host sets what the player would do.
using UnityEngine;

/// <summary>A touch control (gas, brake, right, left): how far it is pressed, 0 to 1.</summary>
public class RCCUIController : MonoBehaviour
{
    public float input;
}

public class RCCCarControllerV2 : MonoBehaviour
{
    public float speed;
}

public class RCCCarCamera : MonoBehaviour
{
    public float height;
}
