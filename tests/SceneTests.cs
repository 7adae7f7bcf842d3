/*
 * Tests how the scene is set up from saved settings, and how the impact and hide objects act. Most
 * tests go through the Awake helper, which clears PlayerPrefs, stores settings as text, builds a
 * FightScene and sends Awake to its Manager. They then check labels, textures, active meshes and
 * styles, scales, derived stats and the keys written back. Some tests set keys between building
 * and Awake, or call single methods, to test one path. Where an expected number can be checked by
 * arithmetic, a comment traces it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
    /// <summary>
    /// Saves the settings ("Key=Value") as the menus would, builds the scene and sends Awake.
    /// </summary>
    static FightScene Awake(params string[] settings)
    {
        // PlayerPrefs is static and shared by every test, so it is cleared first to keep an
        // earlier test's keys out.
        PlayerPrefs.DeleteAll();
        foreach (string setting in settings)
        {
            // Each setting needs an '='. The key is the text before the first '=' and the value is
            // the text up to any next one.
            string[] pair = setting.Split('=');
            PlayerPrefs.SetString(pair[0], pair[1]);
        }
        // The scene is built only after all settings are stored.
        FightScene scene = new FightScene();
        scene.Manager.SendMessage("Awake");
        return scene;
    }

    static InputScript Input(FightScene.Fighter fighter)
    {
        return fighter.Root.GetComponent<InputScript>();
    }

    static Color HairColour(GameObject hair)
    {
        // The colour on the first material of the Renderer that the Fighter constructor gave each
        // hair and beard object.
        return hair.GetComponent<Renderer>().materials[0].GetColor("_Color");
    }

    static void AssertColour(float r, float g, float b, float a, Color colour)
    {
        // Compares the colours component by component within 0.0001, so colours written to four
        // decimals match.
        Assert.Equal(new[] { r, g, b, a }, new[] { colour.r, colour.g, colour.b, colour.a }, (x, y) => System.Math.Abs(x - y) < 0.0001f);
    }

    [Fact]
    public void OwnFighterIsBuiltFromThePlayerKeys()
    {
        // The name is expected from the unprefixed PlayerSurName key, and the flag from
        // CountryName.
        FightScene scene = Awake("LastScene=1", "YourFighter=1", "PlayerSurName=Walker", "CountryName=Ireland",
            "HairStyle=4", "HairColor=9", "REGULARKICKS=3");
        FightScene.Fighter player = scene.Player1;

        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, Input(player).SpecialKicks);
        Assert.Equal(7, Input(player).SpecialKicksLength);
        Assert.Equal(1.15f, Input(player).RegulartKicksExtraDmg, 4);
        Assert.True(player.Meshes[0] != null && player.Meshes[0].activeSelf);
        // Unused meshes and hair are checked with == null, which also holds once Object.Destroy
        // has marked them. Hair[0] passes because it was never created.
        Assert.True(player.Meshes[1] == null && player.Meshes[2] == null);
        Assert.Equal("Walker", player.Name.text);
        Assert.Equal("Flags/Ireland", player.Flag.sprite.name);
        Assert.Equal("Tattoos/Tattoo1", player.Body.GetTexture("_Overlay2").name);
        Assert.Equal("Cloth/Cloth1", player.Cloth.GetTexture("_MainTex").name);
        Assert.Equal("Normals/BodyNormal1", player.Body.GetTexture("_NormalMap").name);
        Assert.True(player.Hair[4].activeSelf);
        AssertColour(0, 0, 1, 1, HairColour(player.Hair[4]));
        Assert.All(player.Hair.Where((hair, i) => i != 4), hair => Assert.True(hair == null));
        Assert.Equal(new Vector3(1, 0.9875f, 1), player.Root.transform.localScale);
    }

    [Fact]
    public void SelectedFighterIsBuiltFromThePlayer1Keys()
    {
        // Clears and builds by hand instead of using the Awake helper, so the root scale can be
        // set before Awake.
        PlayerPrefs.DeleteAll();
        FightScene scene = new FightScene();
        // The preset x scale of 1.2 is expected in both x and z after Awake, with y taken from
        // Player1Height 0.97.
        scene.Player1.Root.transform.localScale = new Vector3(1.2f, 1, 1);
        PlayerPrefs.SetString("LastScene", "2");
        PlayerPrefs.SetString("TOURNAMENTPLAYER", "5");
        PlayerPrefs.SetString("Player1MeshInt", "2");
        PlayerPrefs.SetString("Player1Height", "0.97");
        PlayerPrefs.SetString("Player1Fat", "30");
        PlayerPrefs.SetString("Player1Hair", "25");
        PlayerPrefs.SetString("Player1HairColor", "5");
        scene.Manager.SendMessage("Awake");
        FightScene.Fighter player = scene.Player1;

        Assert.True(player.Meshes[0] == null && player.Meshes[1] == null);
        Assert.True(player.Meshes[2] != null && player.Meshes[2].activeSelf);
        Assert.Equal(new Vector3(1.2f, 0.97f, 1.2f), player.Root.transform.localScale);
        Assert.Equal(0, player.Meshes[2].GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(5));
        Assert.True(player.Hair[25].activeSelf);
        Assert.Equal(default(Color), HairColour(player.Hair[25]));
    }

    [Fact]
    public void EnemyIsBuiltFromTheEnemyKeysAndCutsThePlayersDamage()
    {
        FightScene scene = Awake("LastScene=1", "YourFighter=1", "PlayerPower=35", "PlayerSpeed=45", "PlayerDefense=100",
            "EnemyBoxerStyle=1", "EnemyPower=50", "EnemyHealth=80", "EnemyDefense=60", "EnemyStamina=20",
            "EnemySpeed=90", "EnemyPunchesOrKicks=0");
        StartScript start = scene.Manager.GetComponent<StartScript>();
        Animator animator = scene.Player2.Root.GetComponent<Animator>();

        // The stance values are expected in StartScript and again as the Stances and IdleStances
        // floats on Player2's Animator.
        Assert.Equal(new[] { 1f, 0.5f, 1f, 0.5f }, new[] { start.Player2StanceFloat, start.Player2IdleStancesFloat, animator.GetFloat("Stances"), animator.GetFloat("IdleStances") });
        Assert.Equal(31f, Input(scene.Player1).EnemyBlockChance, 4);
        Assert.Equal(31f, Input(scene.Player1).EnemyBlockChanceBody, 4);
        // (15 + 35) × (0.5 + 45/225) × 0.5 = 17.5, cut by 60/500.
        Assert.Equal(15.4f, Input(scene.Player1).DamagePercentage, 3);
        // (15 + 50) × (0.5 + 90/225) × 0.5 = 29.25, cut by the player's 100/500.
        Assert.Equal(23.4f, Input(scene.Player2).DamagePercentage, 3);
        // 50 + 5 × (50 + 80 + 60 + 20 + 90) / 500.
        Assert.Equal(53f, scene.Player2.Root.GetComponent<AI>().CounterAttackChance, 4);
    }

    [Fact]
    public void CareerAppliesBoostsUpgradesAndReducedDamage()
    {
        // Each expectation is a base value times a factor: 84.7 = 70 × 1.21, 21.175 = the 17.5
        // punch base × 1.21, and 26.325 = the enemy's 29.25 × 0.9. BoostUsable is expected back at
        // 0 afterwards.
        FightScene scene = Awake("LastScene=10", "BoostUsable=20", "LIFE=4", "REDUCEDDAMAGE=4", "PlayerHealth=70",
            "PlayerPower=35", "PlayerSpeed=45", "EnemyPower=50", "EnemySpeed=90");

        Assert.Equal(84.7f, scene.Player1.Root.GetComponent<HealthScript>().lifePercentage, 3);
        Assert.Equal(21.175f, Input(scene.Player1).DamagePercentage, 3);
        Assert.Equal(26.325f, Input(scene.Player2).DamagePercentage, 3);
        Assert.Equal(0, PlayerPrefs.GetInt("BoostUsable"));
    }

    [Fact]
    public void LeagueCountsTheDayAndPicksTheFighter()
    {
        // LeaguePlayer=1000 is expected to keep the unprefixed PlayerSurName, while LeaguePlayer=4
        // below switches to the Player1Surname key.
        FightScene scene = Awake("LastScene=15", "GameDays=3", "LeaguePlayer=1000", "PlayerSurName=Walker", "Player1Surname=Silva");
        // The day count is expected written back as 3 + 1 = 4.
        Assert.Equal(4, PlayerPrefs.GetInt("GameDays"));
        Assert.Equal(1, PlayerPrefs.GetInt("LeagueGameStarted"));
        Assert.Equal("Walker", scene.Player1.Name.text);

        scene = Awake("LastScene=15", "LeaguePlayer=4", "PlayerSurName=Walker", "Player1Surname=Silva");
        Assert.Equal("Silva", scene.Player1.Name.text);
    }

    [Fact]
    public void PlayOffMovesOneStageOn()
    {
        // Only the keys written back are checked, and the returned scene is not used.
        Awake("LastScene=16", "PlayOFFStage=2", "WinPlayOFFS=1");
        Assert.Equal(3, PlayerPrefs.GetInt("PlayOFFStage"));
        Assert.Equal(0, PlayerPrefs.GetInt("WinPlayOFFS"));
    }

    [Fact]
    public void ChallengeFightsTheStagesFighter()
    {
        // HardCore=1 points at the hard-core roster (Volkov, Tanaka, Reyes), and stage 1 is its
        // second entry, Tanaka. Challenge built Tanaka with MeshInt 1 and every stat 40 + 10 + 30
        // = 80.
        FightScene scene = Awake("LastScene=50", "HardCore=1", "StandUpChallangeStage0=1", "StandUpPlayer=1000",
            "PlayerPower=35", "PlayerSpeed=45");
        var hardCore = scene.Selected.HardCoreChallangeGO.GetComponent<StandUpChallange>().EasyFighters;

        Assert.Equal("Tanaka", scene.Player2.Name.text);
        Assert.Equal("Tanaka", scene.WinBoardGO.GetComponent<WinBoard>().NamePlayer2.text);
        // The chosen fighter is expected gone from its roster afterwards, leaving two names, while
        // the stand-up roster keeps three.
        Assert.Equal(new[] { "Volkov", "Reyes" }, hardCore.Select(fighter => fighter.name));
        Assert.Equal(3, scene.Selected.StandUpChallangeGO.GetComponent<StandUpChallange>().EasyFighters.Count);
        // Tanaka has 80 in every stat: 17.5 × 4 × (1 - 80/500), and 95 × (0.5 + 80/225) × 0.5 × 3.5.
        Assert.Equal(58.8f, Input(scene.Player1).DamagePercentage, 3);
        Assert.Equal(142.236f, Input(scene.Player2).DamagePercentage, 3);
        // Tanaka's MeshInt 1 is expected to leave Meshes[1] as the only active mesh, with the
        // other two present but inactive.
        Assert.True(scene.Player2.Meshes[0] != null && !scene.Player2.Meshes[0].activeSelf);
        Assert.True(scene.Player2.Meshes[2] != null && !scene.Player2.Meshes[2].activeSelf);
        Assert.True(scene.Player2.Meshes[1].activeSelf);

        // Without HardCore, stage 1 is expected to be Kowalski, Surnames[1] of the stand-up
        // roster, and that roster drops to two.
        scene = Awake("LastScene=50", "StandUpChallangeStage0=1");
        Assert.Equal("Kowalski", scene.Player2.Name.text);
        Assert.Equal(2, scene.Selected.StandUpChallangeGO.GetComponent<StandUpChallange>().EasyFighters.Count);
    }

    [Fact]
    public void ImpactPushesTheHeadOnStartAndTheBodyOnABodyHit()
    {
        FightScene scene = new FightScene();
        // Both Rigidbodies exist because Part gave the head and body one each.
        Rigidbody head = scene.Player2.HeadCollider.GetComponent<Rigidbody>();
        Rigidbody body = scene.Player2.BodyCollider.GetComponent<Rigidbody>();

        scene.Impact.gameObject.SendMessage("Start");
        // A velocity of 10 on z matches one AddForce of Vector3.forward times the scene's
        // ImpactForce 500 at mass 1: 500 × 0.02 ÷ 1 = 10.
        Assert.Equal(new Vector3(0, 0, 10), head.velocity);
        Assert.Equal(new Vector3(0, 0, 0), body.velocity);

        // Called directly, not by message, and the head is expected to keep its earlier velocity.
        scene.Impact.ImpactBodyFunc();
        Assert.Equal(new Vector3(0, 0, 10), body.velocity);
        Assert.Equal(new Vector3(0, 0, 10), head.velocity);
    }

    [Fact]
    public void HideButtonDeactivatesTheWinBoard()
    {
        FightScene scene = new FightScene();
        // Called directly on the hide button, whose target FightScene set to WinBoardGO.
        scene.HideButton.HideThisGO();
        Assert.False(scene.WinBoardGO.activeSelf);
    }

    [Fact]
    public void HairColoursByNumberAndName()
    {
        // Hair colours are given as numbers and beard colours as names. In the first and third
        // cases the two are expected to give the same colour, and in the second they differ.
        FightScene scene = Awake("LastScene=2", "Player1Hair=3", "Player1HairColor=5", "Player1Beard=1", "Player1BeardColor=red");
        AssertColour(0.7804f, 0, 0, 1, HairColour(scene.Player1.Hair[3]));
        AssertColour(0.7804f, 0, 0, 1, HairColour(scene.Player1.Beard[1]));

        scene = Awake("LastScene=2", "Player1Hair=3", "Player1HairColor=7", "Player1Beard=1", "Player1BeardColor=gray");
        AssertColour(0.7137f, 0.7137f, 0.7137f, 1, HairColour(scene.Player1.Hair[3]));
        AssertColour(0.5059f, 0.5059f, 0.5059f, 1, HairColour(scene.Player1.Beard[1]));

        scene = Awake("LastScene=2", "Player1Hair=3", "Player1HairColor=3", "Player1Beard=1", "Player1BeardColor=purple");
        AssertColour(0.2353f, 0.1098f, 0, 1, HairColour(scene.Player1.Hair[3]));
        AssertColour(0.2353f, 0.1098f, 0, 1, HairColour(scene.Player1.Beard[1]));
    }

    [Fact]
    public void PunchesOrKicksBiasAndBodyFat()
    {
        // 21 and 14 are the 17.5 punch base × 1.2 and × 0.8. A bias of -0.2 gives punches the
        // larger share, and 0.2 swaps the two.
        FightScene scene = Awake("LastScene=1", "YourFighter=1", "PlayerPower=35", "PlayerSpeed=45", "PlayerPunchesOrKicks=-0.2");
        Assert.Equal(21f, Input(scene.Player1).DamagePercentage, 3);
        Assert.Equal(14f, Input(scene.Player1).DamagePercentageKicks, 3);

        scene = Awake("LastScene=1", "YourFighter=1", "PlayerPower=35", "PlayerSpeed=45", "PlayerPunchesOrKicks=0.2");
        Assert.Equal(14f, Input(scene.Player1).DamagePercentage, 3);
        Assert.Equal(21f, Input(scene.Player1).DamagePercentageKicks, 3);

        scene = Awake("LastScene=2", "Player1Fat=50", "Player1Definition=2");
        Assert.Equal("Normals/BodyNormal4", scene.Player1.Body.GetTexture("_NormalMap").name);
    }

    [Fact]
    public void WrongFighterCodeChangesNeitherFighter()
    {
        // No Awake is sent here; PowerFunc is called with code 7 on a freshly built scene.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetString("Player1Surname", "Silva");
        PlayerPrefs.SetString("EnemySurname", "Moreau");
        FightScene scene = new FightScene();

        scene.Selected.PowerFunc(7, true);

        // The null text is what NewText left, so nothing wrote the labels.
        Assert.Null(scene.Player1.Name.text);
        Assert.Null(scene.Player2.Name.text);
        // == null would also be true for destroyed meshes, so != null shows none was destroyed.
        Assert.All(scene.Player1.Meshes.Concat(scene.Player2.Meshes), mesh => Assert.True(mesh != null));
        Assert.Null(scene.Player1.Body.GetTexture("_Overlay"));
    }
}
