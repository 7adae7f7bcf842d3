/*
 * Runs the fight scene from the command line. Main reads one settings file and stores each
 * Key=Value line in PlayerPrefs as text. It then builds a FightScene, sends Awake to its Manager,
 * and prints both fighters' looks and stats, some settings and the roster sizes. It ends by
 * sending Start to the impact object, a trigger touch to the fist and a hide call, printing what
 * each changed. It returns 0, or 1 with a message and the usage line on standard error when the
 * argument or the file is wrong.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The start: does Unity's part for the fight scene. Loads the saved settings from FILE into
/// PlayerPrefs, builds the scene, sends Awake, prints both fighters, then fires the scene's
/// events once each.
/// </summary>
public static class Program
{
    const string Usage = "usage: dotnet run --project example -- FILE   (one Key=Value a line)";

    public static int Main(string[] args)
    {
        // Exactly one argument is accepted, and none or several is refused with exit code 1.
        if (args.Length != 1)
        {
            return Refuse("No settings file given.");
        }
        string[] lines;
        // Only read failures are caught and refused: I/O, access, bad argument or unsupported
        // path. Any other exception propagates.
        try
        {
            lines = File.ReadAllLines(args[0]);
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            return Refuse("Cannot read " + args[0] + ": " + e.Message);
        }
        for (int i = 0; i < lines.Length; i++)
        {
            // Lines are trimmed first, so indented comment lines and blank lines holding spaces
            // are skipped too.
            string line = lines[i].Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            int equals = line.IndexOf('=');
            if (equals < 1)
            {
                return Refuse(args[0] + " line " + (i + 1) + " is not Key=Value.");
            }
            // Only the first '=' splits the line, so a value may contain '='. Key and value are
            // trimmed, and a later line with the same key replaces the earlier value. Values are
            // stored as text, which GetInt and GetFloat parse with the invariant culture.
            PlayerPrefs.SetString(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim());
        }

        // All settings are in PlayerPrefs before the scene is built and sent Awake, the same order
        // SceneTests uses.
        FightScene scene = new FightScene();
        // SendMessage calls Awake on each Manager component that declares one, public or private.
        scene.Manager.SendMessage("Awake");

        StartScript start = scene.Manager.GetComponent<StartScript>();
        PrintFighter(scene.Player1, start.Player1StanceFloat, start.Player1IdleStancesFloat);
        PrintFighter(scene.Player2, start.Player2StanceFloat, start.Player2IdleStancesFloat);
        Animator animator = scene.Player2.Root.GetComponent<Animator>();
        // GetFloat gives 0 for a parameter never set, so 0 prints when nothing wrote these values.
        Print("animator stances", Number(animator.GetFloat("Stances")) + ", idle " + Number(animator.GetFloat("IdleStances")));
        AI ai = scene.Player2.Root.GetComponent<AI>();
        Print("AI punch interval", Number(ai.PunchInterval));
        Print("AI counter-attack", Number(ai.CounterAttackChance));

        Console.WriteLine("== settings after set-up");
        // Keys that were never set print 0.
        foreach (string key in new[] { "GameDays", "LeagueGameStarted", "PlayOFFStage", "WinPlayOFFS", "BoostUsable" })
        {
            Print(key, PlayerPrefs.GetInt(key));
        }
        Print("stand-up fighters", scene.Selected.StandUpChallangeGO.GetComponent<StandUpChallange>().EasyFighters.Count);
        Print("hard-core fighters", scene.Selected.HardCoreChallangeGO.GetComponent<StandUpChallange>().EasyFighters.Count);

        Console.WriteLine("== events");
        // Start goes to the impact object's components, and Player2's head Rigidbody velocity is
        // printed after it.
        scene.Impact.gameObject.SendMessage("Start");
        Print("impact: head velocity", scene.Player2.HeadCollider.GetComponent<Rigidbody>().velocity);
        // Arms the fist and flags a head punch before the touch, the same set-up PunchTests uses
        // for a scoring hit.
        scene.Fist.HitOnBool = true;
        InputScript input = scene.Player1.Root.GetComponent<InputScript>();
        input.HeadPunchBool = true;
        // The Collider is passed as the single argument to OnTriggerEnter.
        scene.Fist.gameObject.SendMessage("OnTriggerEnter", scene.Player2.HeadCollider);
        Print("punch: HeadBool", input.HeadBool + ", HitOnBool " + scene.Fist.HitOnBool);
        scene.HideButton.HideThisGO();
        Print("hide: win board active", scene.WinBoardGO.activeSelf);
        return 0;
    }

    /// <summary>
    /// Writes the message and the usage line to standard error and gives the exit code 1 that Main
    /// returns.
    /// </summary>
    static int Refuse(string message)
    {
        Console.Error.WriteLine(message);
        Console.Error.WriteLine(Usage);
        return 1;
    }

    static void PrintFighter(FightScene.Fighter fighter, float stance, float idleStance)
    {
        InputScript input = fighter.Root.GetComponent<InputScript>();
        HealthScript health = fighter.Root.GetComponent<HealthScript>();
        Console.WriteLine("== " + fighter.Root.name);
        Print("name", fighter.Name.text);
        Print("flag", Named(fighter.Flag.sprite));
        // The index of the first active mesh, or -1 when none is active.
        Print("mesh", Array.FindIndex(fighter.Meshes, Shown));
        PrintStyle("hair", fighter.Hair);
        PrintStyle("beard", fighter.Beard);
        // Named prints 'none' for a texture slot that was never set.
        Print("cloth", Named(fighter.Cloth.GetTexture("_MainTex")));
        Print("skin", Named(fighter.Body.GetTexture("_DiffuseBase")));
        Print("normal map", Named(fighter.Body.GetTexture("_NormalMap")));
        Print("overlays", Named(fighter.Body.GetTexture("_Overlay")) + ", " + Named(fighter.Body.GetTexture("_Overlay2")));
        Print("scale", fighter.Root.transform.localScale);
        Print("stance", Number(stance) + ", idle " + Number(idleStance));
        Print("special kicks", input.SpecialKicksLength + ": " + string.Join(" ", input.SpecialKicks));
        Print("damage", "punches " + Number(input.DamagePercentage) + ", kicks " + Number(input.DamagePercentageKicks));
        Print("life", Number(health.lifePercentage));
        Print("energy", "start " + Number(health.StartEnergy) + ", regen " + Number(health.energyRegen));
        Print("dodge", Number(input.DodgeChance));
        Print("defense", Number(health.DefenseF));
        Print("enemy block chance", Number(input.EnemyBlockChance) + ", body " + Number(input.EnemyBlockChanceBody));
        Print("own block chance", Number(health.StartBlockChance) + ", body " + Number(health.StartBlockChanceBody));
    }

    static void PrintStyle(string label, GameObject[] styles)
    {
        // Index 0 is null and Shown skips it, so -1 means no style is shown, and that prints
        // 'none'.
        int shown = Array.FindIndex(styles, Shown);
        // Reads the first material of the Renderer each hair and beard object got in the Fighter
        // constructor. An unset colour prints as RGBA(0.000, 0.000, 0.000, 0.000).
        Print(label, shown < 0 ? "none" : shown + ", colour " + styles[shown].GetComponent<Renderer>().materials[0].GetColor("_Color"));
    }

    static bool Shown(GameObject part)
    {
        // The != here is UnityEngine.Object's operator, so a destroyed part counts as null and is
        // not shown.
        return part != null && part.activeSelf;
    }

    static string Named(UnityEngine.Object asset)
    {
        // A destroyed asset also compares equal to null here and prints 'none'.
        return asset == null ? "none" : asset.name;
    }

    static string Number(float value)
    {
        // Prints up to four decimals with trailing zeros dropped and a dot as separator. For
        // example, 15.4 prints '15.4', 53 prints '53' and 0.98751 prints '0.9875'.
        return value.ToString("0.####", CultureInfo.InvariantCulture);
    }

    static void Print(string label, object value)
    {
        // The label is padded to 24 characters so values line up, and the value prints through its
        // ToString.
        Console.WriteLine("  " + label.PadRight(24) + value);
    }
}
