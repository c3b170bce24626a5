// Plain stand-ins for the character controllers of the player object (desktop and mobile): only the
// speed settings the weapon HUD writes.
using UnityEngine;

public class CharacterMotorMovement
{
    public float maxForwardSpeed = 10;
    public float maxSidewaysSpeed = 10;
    public float maxBackwardsSpeed = 10;
}

public class CharacterMotor : MonoBehaviour
{
    public CharacterMotorMovement movement = new CharacterMotorMovement();
}

public class DemoFppCharaJS : MonoBehaviour
{
    public float walkSpeed;
    public float strafeSpeed;
}
