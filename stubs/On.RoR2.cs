// Stand-in for the game's generated hook assembly.
using System;
using UnityEngine;

namespace On.RoR2;

public static class Run
{
    public delegate void orig_Start(global::RoR2.Run self);
    public delegate void orig_BeginStage(global::RoR2.Run self);
    /// <summary>
    /// These are plain Action fields in this stub, unlike MonoMod's hook events, which only allow
    /// += and -=.
    /// </summary>
    public static Action<orig_Start, global::RoR2.Run> Start;
    public static Action<orig_BeginStage, global::RoR2.Run> BeginStage;
}

public static class PlayerCharacterMasterController
{
    public delegate void orig_SetBody(global::RoR2.PlayerCharacterMasterController self, GameObject newBody);
    public static Action<orig_SetBody, global::RoR2.PlayerCharacterMasterController, GameObject> SetBody;
}

public static class HealthComponent
{
    public delegate void orig_TakeDamage(global::RoR2.HealthComponent self, global::RoR2.DamageInfo damageInfo);
    public static Action<orig_TakeDamage, global::RoR2.HealthComponent, global::RoR2.DamageInfo> TakeDamage;
}
