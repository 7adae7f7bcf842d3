using UnityEngine;
using Xunit;

public class PunchTests
{
    [Fact]
    public void HeadPunchScoresOnTheOtherFightersHeadOnly()
    {
        GameObject player = new GameObject("Player1");
        InputScript input = player.AddComponent<InputScript>();
        GameObject ownHead = new GameObject("Player1Head") { tag = "Head" };
        GameObject enemyHead = new GameObject("Player2Head") { tag = "Head" };
        GameObject fist = new GameObject("Fist");
        HitDetector detector = fist.AddComponent<HitDetector>();
        detector.OwnHead = ownHead.AddComponent<Collider>();
        detector.OwnBody = new GameObject("Player1Body").AddComponent<Collider>();
        detector.OwnLeftLeg = new GameObject("Player1LeftLeg").AddComponent<Collider>();
        detector.OwnRightLeg = new GameObject("Player1RightLeg").AddComponent<Collider>();
        detector.Player = player;
        detector.HitOnBool = true;
        input.HeadPunchBool = true;

        fist.SendMessage("OnTriggerEnter", detector.OwnHead);
        Assert.False(input.HeadBool);
        Assert.True(detector.HitOnBool);

        fist.SendMessage("OnTriggerEnter", enemyHead.AddComponent<Collider>());
        Assert.True(input.HeadBool);
        Assert.False(detector.HitOnBool);
    }
}
