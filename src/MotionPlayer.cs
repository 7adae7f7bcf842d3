/*
 * Holds a reference to a player mesh object; each fighter root carries one.
 */
using UnityEngine;

public class MotionPlayer : MonoBehaviour
{
    public GameObject PlayerMesh;
}
