/*
 * Holds the round points display's two name labels, which FightScene supplies.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoundPoints : MonoBehaviour
{
    public Text Player1Name;
    public Text Player2Name;
}
