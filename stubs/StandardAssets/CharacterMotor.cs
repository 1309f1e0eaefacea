// Stand-in for the engine's stock CharacterMotor behaviour: only the settings the scripts read and
// write (forward speed, gravity, fall speed, jumping on or off), held as plain state.
using System;
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
    public CharacterMotorMovement movement = new CharacterMotorMovement();
    public CharacterMotorJumping jumping = new CharacterMotorJumping();
}

[Serializable]
public class CharacterMotorMovement
{
    public float maxForwardSpeed = 3f;
    public float gravity = 10f;
    public float maxFallSpeed = 20f;
}

[Serializable]
public class CharacterMotorJumping
{
    public bool enabled = true;
}
