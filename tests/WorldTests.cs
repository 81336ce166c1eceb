/*
 * Plays through the world objects of several levels by touching, leaving and hitting colliders by
 * name, then checks scores, shown objects and texts. It covers the level 1 tutorial and the order
 * its steps demand, pickups and the hospital rescue, kicked enemies, cars and walkers that follow
 * routes, the payment scene, and debug drawing with the off-screen indicator. Rings, money, the
 * hospital and a kill each add 30.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Kamgam.SplinterCell;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class WorldTests : GameTest
{
    [Fact]
    public void LevelOneTutorialRunsThroughItsSteps()
    {
        Level(1);
        // OK11 and entering the tutorial zone start the run step and move the zone ahead to (0, 0,
        // 20) for the next touch.
        Run("click GamePlay.Desok", "click ForLevelOne.OK11", "touch Player TutorialZone");
        Assert.Equal("Use this Button to Run", Text("MainTextTut"));
        Assert.Equal(new Vector3(0, 0, 20), Obj("TutorialZone").transform.position);
        // Turning the camera advances to the joystick step on the next frame.
        Run("set ThirdPersonOrbitCam.CameraRotate true", "frames 1");
        Assert.True(Shown("Joysticks"));
        Assert.Equal("Use joystick to move", Text("MainTextTut"));
        Run("touch Player TutorialZone");
        Assert.True(Shown("tut11") && Shown("Punch"));
        // The score stands at 30 after the two zone touches.
        Assert.Equal(30, GamePlay.Score);

        // Punch and kick each need two presses before the next step opens; shield and defend need
        // one.
        Run("click ForLevelOne.ForPunchTut", "click ForLevelOne.ForPunchTut");
        Assert.True(Shown("kicktut") && Shown("Kick"));
        Run("click ForLevelOne.ForKickTut", "click ForLevelOne.ForKickTut");
        Assert.True(Shown("shieldtut") && Shown("shielattackingButton"));
        Run("click ForLevelOne.ForShield");
        Assert.True(Shown("defendtut") && Shown("DefedBuutonn"));
        Run("click ForLevelOne.ForDefending", "frames 1");
        Assert.Equal("Now attack enemy and kill him", Text("MainTextTut"));
        Assert.True(Shown("ForLevelOneEnemy"));
        // With the player down to 5 health, 31 frames bring up Des1 and the health reads 20.
        Run("set HealthSystem.CurrentHp 5", "frames 31");
        Assert.True(Shown("Des1"));
        Assert.Equal(20, Obj("Player").GetComponent<HealthSystem>().CurrentHp);

        // Only a foot touch while kicking hurts the enemy, and two of them kill it, adding 30 and
        // hiding the punch and kick buttons.
        Run("set MoveBehaviour.IsFightKick true", "touch Foot ForLevelOneEnemy", "touch Foot ForLevelOneEnemy", "frames 2");
        Assert.Equal(60, GamePlay.Score);
        Assert.False(Shown("Punch") || Shown("Kick"));
        // Des2 follows 40 frames later, and its OK brings in the Fly button.
        Run("frames 40");
        Assert.True(Shown("Des2"));
        Run("click GamePlay.Ok2");
        Assert.True(Shown("Fly"));

        // The run zone reacts to an object named Run, showing the camera hint while it is inside
        // and the sprint button and hint once it leaves.
        Run("touch Run RunTutZone");
        Assert.True(Shown("CameraTut"));
        Assert.False(Shown("SprintTuT"));
        Run("leave Run RunTutZone");
        Assert.True(Shown("SprintButton") && Shown("SprintTuT"));
        Assert.False(Shown("CameraTut"));

        var flags = new[] { "punching", "kicking", "shielattacking", "defending" };
        // GamePlay has its own copies of the tutorial buttons, which set private flags read here
        // by reflection.
        Run("click GamePlay.ForPunchTut", "click GamePlay.ForKickTut", "click GamePlay.ForShield", "click GamePlay.ForDefending");
        Assert.All(flags, f => Assert.True((bool)typeof(GamePlay).GetField(f, BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(Obj("GameController").GetComponent<GamePlay>())));

        Level(1);
        // A solid hit on the zone, unlike a trigger touch, takes a separate path: it shows
        // ThisObj, sets CameraEnable, adds 10 and shows the sprint text.
        Run("hit Player TutorialZone");
        Assert.True(Shown("ThisObj") && OnTriggerSCript.CameraEnable);
        Assert.Equal(10, GamePlay.Score);
        Assert.Equal("You can run fast using this button", Text("MainTextTut"));
    }

    [Fact]
    public void TutorialStepsWaitTheirTurn()
    {
        Level(1);
        // Shield pressed before its step shows nothing, and the kick hint stays hidden.
        Run("click ForLevelOne.ForPunchTut", "click ForLevelOne.ForPunchTut", "click ForLevelOne.ForShield");
        Assert.False(Shown("kicktut") || Shown("defendtut"));
        Level(1);
        // Extra touches after the zone steps are done add nothing: the score stays at 30 and the
        // zone's collider is switched off.
        Run("touch Player RunTutZone", "touch Player TutorialZone", "touch Player TutorialZone", "touch Player TutorialZone");
        Assert.True(Shown("SprintTuT"));
        Assert.Equal(30, GamePlay.Score);
        Assert.False(Obj("TutorialZone").GetComponent<BoxCollider>().enabled);
        // Punch still needs its two presses after the zone steps.
        Run("click ForLevelOne.ForPunchTut");
        Assert.False(Shown("kicktut"));
        Run("click ForLevelOne.ForPunchTut");
        Assert.True(Shown("kicktut"));
    }

    [Fact]
    public void PickupsScoreHealAndRescue()
    {
        Level(5);
        // Money adds 30, plays its sound and hides its minimap icon at once; the object is gone on
        // the next frame and one named PS(Clone) appears.
        Assert.Contains("Player plays MoneySound", Output("touch Player MoneyPickup"));
        Assert.Equal(30, GamePlay.Score);
        Assert.False(Obj("MoneyPickup").GetComponent<bl_MiniMapItem>().IconShown);
        Run("frames 1");
        Assert.Null(Obj("MoneyPickup"));
        Assert.NotNull(Obj("PS(Clone)"));

        // HealthC heals 10, from 50 to 60, and hides itself.
        Run("set HealthSystem.CurrentHp 50", "touch Player HealthC");
        Assert.Equal(60, Obj("Player").GetComponent<HealthSystem>().CurrentHp);
        Assert.False(Shown("HealthC"));

        // The hospital adds 30 and brings in Enemy and DroDes, hiding the object named hospital.
        Run("touch Player Hospital");
        Assert.Equal(60, GamePlay.Score);
        Assert.True(Shown("Enemy") && Shown("DroDes"));
        Assert.False(Shown("hospital"));

        Level(3);
        Run("touch Player Ring1", "frames 1");
        Assert.Equal(30, GamePlay.Score);
        Assert.Null(Obj("Ring1"));
    }

    [Fact]
    public void PickupsScoreOnceAndOnlyForTheirMatch()
    {
        Level(3);
        // The second touch of Ring1 adds nothing, so 150 becomes 180.
        Run("set GamePlay.Score 150", "touch Player Ring1", "touch Player Ring1");
        Assert.Equal(180, GamePlay.Score);
        Assert.False(Shown("InGameDes"));
        // Ring2 finishes the ring task, showing the in-game hint and the green point.
        Run("touch Player Ring2");
        Assert.True(Shown("InGameDes") && Shown("GreenPoint"));

        Level(5);
        // Pickups answer only to the Player; touched by the Foot they stay and score nothing.
        Run("touch Foot Hospital", "touch Foot HealthC", "touch Foot MoneyPickup");
        Assert.Equal(0, GamePlay.Score);
        Assert.True(Shown("Hospital") && Shown("HealthC") && Shown("MoneyPickup"));
        Run("touch Player Hospital", "touch Player Hospital");
        Assert.Equal(30, GamePlay.Score);
    }

    [Fact]
    public void KicksHurtEnemiesThatDieOnce()
    {
        Level(5);
        // The foot touch before IsFightKick is set leaves the enemy at 6 health.
        Run("touch Player Hospital", "touch Foot Enemy");
        var enemy = Obj("Enemy").GetComponent<EnemyAI>();
        Assert.Equal(6, enemy.Health);
        Run("set MoveBehaviour.IsFightKick true");
        var output = Output("touch Foot Enemy");
        // Each kick takes 3, so the next one kills it: it is hidden and 30 is added to the
        // hospital's 30.
        Assert.Equal(3, enemy.Health);
        Assert.Contains("Enemy animation trigger Hit", output);
        Assert.Contains("Enemy plays HitSound", output);
        Run("touch Foot Enemy", "frames 1");
        Assert.False(Shown("Enemy"));
        Assert.Equal(60, GamePlay.Score);
        // Turning the dead enemy back on does not score it again.
        Obj("Enemy").SetActive(true);
        Run("frames 1");
        Assert.Equal(60, GamePlay.Score);
    }

    [Fact]
    public void TrafficDrivesItsRoutesAndStopsForThePlayer()
    {
        Level(2);
        var car = Obj("Car").transform;
        Run("frames 10");
        Assert.NotEqual(new Vector3(), car.position);
        // While the player touches the car it holds still and its wheels stop turning; leaving
        // lets both go on.
        Run("touch Player Car");
        var stopped = car.position;
        Run("frames 10");
        Assert.Equal(stopped, car.position);
        Assert.False(Obj("Wheel1").GetComponent<wheelRotate>().enabled);
        Run("leave Player Car", "frames 10");
        Assert.NotEqual(stopped, car.position);
        Assert.True(Obj("Wheel4").GetComponent<wheelRotate>().enabled);

        var agent = Obj("Human").GetComponent<NavMeshAgent>();
        var route = new List<Vector3> { agent.destination };
        // Records each new destination the walker takes over 300 frames.
        for (int i = 0; i < 300; i++)
        {
            Run("frames 1");
            if (agent.destination != route.Last()) route.Add(agent.destination);
        }
        var points = Enumerable.Range(1, 3).Select(i => Obj("HumanPoint" + i).transform.position).ToArray();
        Assert.True(route.Count > 3);
        // The walker visits HumanPoint1, 2 and 3 in that order, starting over after the third; at
        // most fifteen stops fit this check.
        Assert.Equal(Enumerable.Repeat(points, 5).SelectMany(p => p).Take(route.Count), route);
    }

    [Fact]
    public void PayAnswersUnpaid()
    {
        Example.Open("Pay");
        // Typing coins and pressing Call Pay answers that one coin was not paid.
        Assert.Contains("Error Response: The payment of 1 coins was not made", Output("type coins", "press Call Pay"));
    }

    [Fact]
    public void DrawPlaneAndOffScreenIndicator()
    {
        // A plane with normal (0, 0, 2) at the origin and size 1 draws seven lines and rays, among
        // them a line two units either side along x and the normal itself as a ray.
        var forward = Output("click Ralnetia.Utils.DrawPlane 0,0,2 0,0,0 1");
        Assert.Contains("DrawLine (-2.00, 0.00, 0.00) (2.00, 0.00, 0.00)", forward);
        Assert.Contains("DrawRay (0.00, 0.00, 0.00) (0.00, 0.00, 2.00)", forward);
        Assert.Equal(7, forward.Split('\n').Count(l => l.StartsWith("Draw")));
        var up = Output("click Ralnetia.Utils.DrawPlane 0,1,0 1,1,1 1");
        Assert.Contains("DrawLine (2.00, 1.00, 1.00) (0.00, 1.00, 1.00)", up);

        Level(5);
        // The indicator on level 5 tracks only the hospital and drops it once the player reaches
        // it.
        var indicator = Obj("GameController").GetComponent<Ralnetia.OffScreenIndicator>();
        Assert.Equal(Obj("Hospital").transform, indicator.targets.Single().target);
        Run("touch Player Hospital");
        Assert.Empty(indicator.targets);
    }
}
