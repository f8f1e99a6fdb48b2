/*
 * Drives the stubbed game to check what UltraCurse must do. Permanent curse stacks from hits on
 * the local player's body must carry onto each later stage's body. A new run must clear them. Hits
 * on other bodies, a repeated or null body, and stacks added without a hit must add nothing.
 */
using RoR2;
using Toasted;
using UnityEngine;
using Xunit;
using static RoR2.RoR2Content.Buffs;

namespace Tests;

public class UltraCurseTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own run and player objects.
    /// </summary>
    private readonly Run run = new GameObject().AddComponent<Run>();
    private readonly PlayerCharacterMasterController player = new GameObject().AddComponent<PlayerCharacterMasterController>();

    // Loaded once, as by the loader
    static UltraCurseTests() => new GameObject().AddComponent<UltraCurse>();

    // A new body hit that many times; with stage set, the player's in a new stage
    private CharacterBody Hit(int hits, bool stage = true)
    {
        var body = new GameObject().AddComponent<CharacterBody>();
        var health = body.gameObject.AddComponent<HealthComponent>();
        if (stage)
        {
            // This is the same order as in the example: the stage begins, then the player gets
            // this body, before any hits land.
            run.BeginStage();
            player.SetBody(body.gameObject);
        }
        for (int i = 0; i < hits; ++i)
        {
            health.TakeDamage(new DamageInfo());
        }
        return body;
    }

    [Fact]
    public void CurseIsGivenToNextStageBodyAndNewRunStartsClean()
    {
        run.Start();
        Assert.Equal(2, Hit(2).GetBuffCount(PermanentCurse));
        // Expects 3: the 2 stacks from the previous stage's body plus this body's own 1 hit.
        Assert.Equal(3, Hit(1).GetBuffCount(PermanentCurse));
        run.Start();
        // After a second Start, Hit(0) expects no stacks, so nothing from the earlier run carries
        // over.
        Assert.Equal(0, Hit(0).GetBuffCount(PermanentCurse));
    }

    [Fact]
    public void OtherHitsAndRepeatedOrMissingBodiesAddNothing()
    {
        run.Start();
        var body = Hit(1);
        // Setting the same body again, and then null, must not give it more stacks.
        player.SetBody(body.gameObject);
        player.SetBody(null);
        Assert.Equal(1, body.GetBuffCount(PermanentCurse));
        // A stack gained with no hit is not carried
        body.AddBuff(PermanentCurse);
        // These 3 hits land on a body never given to the player, so they must not count.
        Hit(3, false);
        // Expects 1: only the one hit-gained stack carries, not the directly added one or the 3
        // off-player hits.
        Assert.Equal(1, Hit(0).GetBuffCount(PermanentCurse));
        // With the player no longer local, the next body must receive nothing.
        player.isLocalPlayer = false;
        Assert.Equal(0, Hit(0).GetBuffCount(PermanentCurse));
    }
}
