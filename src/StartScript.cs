/*
 * Holds both fighters' stance and idle-stance values and height scales; it sits on Manager.
 */
using UnityEngine;

public class StartScript : MonoBehaviour
{
    public float Player1StanceFloat;
    public float Player1IdleStancesFloat;
    public float Player2StanceFloat;
    public float Player2IdleStancesFloat;
    public float Player1YScale;
    public float Player2YScale;
}
