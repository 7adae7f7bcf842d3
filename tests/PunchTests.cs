/*
 * Tests the fist's trigger scoring. Each test arms the fist, sets a punch flag on Player1's
 * InputScript and sends OnTriggerEnter with a chosen collider. It then checks the scoring flags
 * and whether the fist stays armed. Parallel test runs are turned off for the assembly because
 * PlayerPrefs is one static store that SceneTests clears and fills.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PunchTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a fresh scene.
    /// </summary>
    readonly FightScene scene = new FightScene();
    readonly InputScript input;

    public PunchTests()
    {
        input = scene.Player1.Root.GetComponent<InputScript>();
        scene.Fist.HitOnBool = true;
    }

    void Touch(Collider other)
    {
        // Calls OnTriggerEnter on the fist's components with the collider as the argument.
        scene.Fist.gameObject.SendMessage("OnTriggerEnter", other);
    }

    [Fact]
    public void HeadPunchScoresOnTheOtherFightersHeadOnly()
    {
        input.HeadPunchBool = true;

        Touch(scene.Player1.HeadCollider);
        Assert.False(input.HeadBool);
        Assert.True(scene.Fist.HitOnBool);

        Touch(scene.Player2.HeadCollider);
        Assert.True(input.HeadBool);
        Assert.False(scene.Fist.HitOnBool);
    }

    [Fact]
    public void WrongTargetOrUnarmedFistScoresNothing()
    {
        input.BodyPunchBool = true;
        Touch(scene.Player2.HeadCollider);
        Assert.False(input.HeadBool);
        Assert.False(input.BodyBool);
        Assert.True(scene.Fist.HitOnBool);

        scene.Fist.HitOnBool = false;
        Touch(scene.Player2.BodyCollider);
        Assert.False(input.BodyBool);
    }

    [Fact]
    public void HitScoresOnceUntilRearmed()
    {
        input.BodyPunchBool = true;
        Touch(scene.Player2.BodyCollider);
        Assert.True(input.BodyBool);

        input.BodyBool = false;
        Touch(scene.Player2.BodyCollider);
        Assert.False(input.BodyBool);
    }
}
