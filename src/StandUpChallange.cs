/*
 * Holds one challenge roster as a list of fighter objects, filled by FightScene's Challenge.
 */
using System.Collections.Generic;
using UnityEngine;

public class StandUpChallange : MonoBehaviour
{
    public List<GameObject> EasyFighters = new List<GameObject>();
}
