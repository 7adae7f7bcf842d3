/*
 * Holds one challenge fighter's looks, build, stats, style flags and special attacks as public
 * fields, and writes them to PlayerPrefs on request. StartCareerFight picks one or both key
 * prefixes, and SaveProfile writes the same set of keys under each, so the two copies are
 * identical. FightScene's Challenge fills these fields in code and adds each object to a
 * StandUpChallange roster.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A challenge fighter's profile, saved into the keys that PlayerSelected builds a fighter from.
/// </summary>
public class CareerFighter : MonoBehaviour
{
    public string Surname;
    public string CountryName;
    public string Cloth;
    public string Skin;
    public string HairColor;
    public string BeardColor;
    public int Hair;
    public int Beard;
    public int MeshInt;
    public int Definition;
    public float Height;
    public float Fat;
    public float Muscle;
    public float Slim;
    public float ShortLength;
    public float Power;
    public float Health;
    public float Defense;
    public float Stamina;
    public float Speed;
    public float PunchesOrKicks;
    public int StandardStyle;
    public int BoxerStyle;
    public int KickBoxerStyle;
    public int MaoThaiStyle;
    /// <summary>
    /// Starts empty, and Challenge adds one entry per fighter.
    /// </summary>
    public List<int> SpecialAttacks = new List<int>();

    /// <summary>
    /// Saves this profile as the enemy ("Enemy..." keys, EnemyBool) and/or as the selected
    /// player ("Player1..." keys, Player1Bool).
    /// </summary>
    public void StartCareerFight(bool Player1Bool, bool EnemyBool)
    {
        // The two flags are checked independently: both true writes the profile under both
        // prefixes, and both false writes nothing.
        if (Player1Bool == true)
        {
            SaveProfile("Player1");
        }
        if (EnemyBool == true)
        {
            SaveProfile("Enemy");
        }
    }

    /// <summary>
    /// Each key is the prefix plus the field name, so 'Enemy' + 'Power' gives EnemyPower. Strings
    /// are stored as given and numbers as invariant-culture text.
    /// </summary>
    void SaveProfile(string prefix)
    {
        PlayerPrefs.SetString(prefix + "Surname", Surname);
        PlayerPrefs.SetString(prefix + "CountryName", CountryName);
        PlayerPrefs.SetString(prefix + "Cloth", Cloth);
        PlayerPrefs.SetString(prefix + "Skin", Skin);
        PlayerPrefs.SetString(prefix + "HairColor", HairColor);
        PlayerPrefs.SetString(prefix + "BeardColor", BeardColor);
        PlayerPrefs.SetInt(prefix + "Hair", Hair);
        PlayerPrefs.SetInt(prefix + "Beard", Beard);
        PlayerPrefs.SetInt(prefix + "MeshInt", MeshInt);
        PlayerPrefs.SetInt(prefix + "Definition", Definition);
        PlayerPrefs.SetFloat(prefix + "Height", Height);
        PlayerPrefs.SetFloat(prefix + "Fat", Fat);
        PlayerPrefs.SetFloat(prefix + "Muscle", Muscle);
        PlayerPrefs.SetFloat(prefix + "Slim", Slim);
        PlayerPrefs.SetFloat(prefix + "ShortLength", ShortLength);
        PlayerPrefs.SetFloat(prefix + "Power", Power);
        PlayerPrefs.SetFloat(prefix + "Health", Health);
        PlayerPrefs.SetFloat(prefix + "Defense", Defense);
        PlayerPrefs.SetFloat(prefix + "Stamina", Stamina);
        PlayerPrefs.SetFloat(prefix + "Speed", Speed);
        PlayerPrefs.SetFloat(prefix + "PunchesOrKicks", PunchesOrKicks);
        PlayerPrefs.SetInt(prefix + "StandardStyle", StandardStyle);
        PlayerPrefs.SetInt(prefix + "BoxerStyle", BoxerStyle);
        PlayerPrefs.SetInt(prefix + "KickBoxerStyle", KickBoxerStyle);
        PlayerPrefs.SetInt(prefix + "MaoThaiStyle", MaoThaiStyle);
        // The count comes first, then one key per entry from index 0. For example, a list holding
        // [2] writes SpecialAttackLength 1 and SpecialAttack0 2.
        PlayerPrefs.SetInt(prefix + "SpecialAttackLength", SpecialAttacks.Count);
        for (int i = 0; i < SpecialAttacks.Count; i++)
        {
            PlayerPrefs.SetInt(prefix + "SpecialAttack" + i, SpecialAttacks[i]);
        }
    }
}
