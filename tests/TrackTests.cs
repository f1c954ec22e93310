/*
 * Checks the track's trigger scripts and touch controls with made-up colliders: the fall zone
 * reacts only to the Player tag and the resume ad hides the failure screen until the next fall,
 * tunnel zones switch the effect for Player and Player2 tags in the direction isEffectStop gives,
 * and touch buttons set the bike's motor and steering inputs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class TrackTests
{
    /// <summary>
    /// Each call makes a new collider whose object carries the given tag, passed as the trigger's
    /// argument.
    /// </summary>
    static void Enter(Component zone, string tag)
    {
        zone.gameObject.SendMessage("OnTriggerEnter", new GameObject("Car") { tag = tag }.AddComponent<Collider>());
    }

    [Fact]
    public void OnlyThePlayerFallingShowsGameFailedAndTheAdResumes()
    {
        SceneManager.LoadScene("Track");
        CarFallenDown zone = new GameObject("FallZone").AddComponent<CarFallenDown>();
        zone.GameFailed = new GameObject("GameFailed");
        zone.GameFailed.SetActive(false);
        Enter(zone, "Enemy");
        Assert.False(zone.GameFailed.activeSelf);
        Enter(zone, "Player");
        Assert.True(zone.GameFailed.activeSelf);
        zone.ShowUnityAdForResumeGP();
        Assert.False(zone.GameFailed.activeSelf);
        Enter(zone, "Player");
        Assert.True(zone.GameFailed.activeSelf);
    }

    [Fact]
    public void PlayerZonesStopOrStartTheTunnelEffect()
    {
        SceneManager.LoadScene("Track");
        EffectController effects = new GameObject("Effects").AddComponent<EffectController>();
        effects.tunnelEffect = new GameObject("Tunnel");
        EffectStopStart zone = new GameObject("Zone").AddComponent<EffectStopStart>();
        zone.effectControll = effects;
        Enter(zone, "Enemy");
        // The effect object starts active, and an Enemy tag leaves it so.
        Assert.True(effects.tunnelEffect.activeSelf);
        // With isEffectStop false, a Player2 tag switches the effect off; with true, a Player tag
        // switches it back on.
        Enter(zone, "Player2");
        Assert.False(effects.tunnelEffect.activeSelf);
        zone.isEffectStop = true;
        Enter(zone, "Player");
        Assert.True(effects.tunnelEffect.activeSelf);
    }

    [Fact]
    public void TouchControlsDriveTheMotorcycle()
    {
        SceneManager.LoadScene("Track");
        // A UI with no bike in the scene gets a frame without Start, and the test only needs it
        // not to throw.
        new GameObject("UIWithoutBike").AddComponent<RMCMobileUI>().gameObject.SendMessage("Update");
        RMCRealisticMotorcycleController bike = new GameObject("Bike").AddComponent<RMCRealisticMotorcycleController>();
        RMCMobileUI ui = new GameObject("UI").AddComponent<RMCMobileUI>();
        ui.gameObject.SendMessage("Start");
        // A fixed frame length for the steering steps below; the field is static, so it stays set
        // after this test.
        Time.deltaTime = 0.0125f;

        ui.RaceIsPressed();
        ui.LeftIsPressed();
        ui.gameObject.SendMessage("Update");
        // Each asserted steering value is half way from the last one to the pressed side: 0 to
        // -0.5, then toward +1 to 0.25, then toward 0 to 0.125.
        Assert.Equal((1f, -0.5f), (bike.motorInput, bike.steerInput));

        ui.ReverseIsPressed();
        ui.LeftIsUnpressed();
        ui.RightIsPressed();
        ui.gameObject.SendMessage("Update");
        // Reverse gives -1 even while race is still pressed.
        Assert.Equal((-1f, 0.25f), (bike.motorInput, bike.steerInput));

        ui.RaceIsUnpressed();
        ui.ReverseIsUnpressed();
        ui.RightIsUnpressed();
        ui.gameObject.SendMessage("Update");
        Assert.Equal((0f, 0.125f), (bike.motorInput, bike.steerInput));
    }
}
