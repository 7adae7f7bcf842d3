/*
 * Holds one fighter's life, energy, defence, dodge and block values; each fighter root carries
 * one.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour
{
    public GameObject PlayerMesh;
    public float lifePercentage;
    public float StartEnergy;
    public float energyRegen;
    public float StartDodgeChance;
    public float DefenseF;
    public float StartBlockChance;
    public float StartBlockChanceBody;
}
