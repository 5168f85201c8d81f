/*
 * Five character states with fixed values, from Normal (0) to Dying (4).
 */
using UnityEngine;

public enum CharacterState
{
    Normal = 0,
    Jumping = 1,
    Falling = 2,
    Landing = 3,
    Dying = 4,
}
