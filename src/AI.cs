/*
 * Holds punch-interval and counter-attack values with their starting counterparts; only Player2's
 * root carries one.
 */
using UnityEngine;

public class AI : MonoBehaviour
{
    public float PunchInterval;
    public float StartPunchInterval;
    public float CounterAttackChance;
    public float StartCounterAttackChance;
}
