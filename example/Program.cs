// Plays the loader and the game: one stage an argument N, with N hits on the new body.
using System;
using RoR2;
using Toasted;
using UnityEngine;

new GameObject().AddComponent<UltraCurse>();
var run = new GameObject().AddComponent<Run>();
var player = new GameObject().AddComponent<PlayerCharacterMasterController>();
run.Start();
foreach (var hits in args)
{
    run.BeginStage();
    var body = new GameObject();
    var charBody = body.AddComponent<CharacterBody>();
    var health = body.AddComponent<HealthComponent>();
    player.SetBody(body);
    Console.Write(charBody.GetBuffCount(RoR2Content.Buffs.PermanentCurse));
    for (int i = 0; i < int.Parse(hits); ++i)
    {
        health.TakeDamage(new DamageInfo());
    }
    Console.WriteLine(" then " + charBody.GetBuffCount(RoR2Content.Buffs.PermanentCurse));
}
