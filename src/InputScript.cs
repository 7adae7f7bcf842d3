/*
 * Holds one fighter's punch and hit flags, special kicks, and damage, dodge and block figures;
 * each fighter root carries one.
 */
using System.Collections.Generic;
using UnityEngine;

public class InputScript : MonoBehaviour
{
    public bool HeadPunchBool;
    public bool BodyPunchBool;
    /// <summary>
    /// HeadBool and BodyBool are the scoring flags that the punch tests expect to turn true on a
    /// landed hit.
    /// </summary>
    public bool HeadBool;
    public bool BodyBool;

    public int SpecialKicksLength;
    public List<int> SpecialKicks = new List<int>();

    public float DamagePercentage;
    public float DamagePercentageKicks;
    public float DodgeChance;
    public float EnemyBlockChance;
    public float EnemyBlockChanceBody;
    public float DefenseF;
    public float RegulartKicksExtraDmg;
    public float PunchesExtraDmg;
    public int HardKicksFastReload;
}
