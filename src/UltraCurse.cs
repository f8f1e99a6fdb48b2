using BepInEx;
using RoR2;
using UnityEngine;

namespace Toasted
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency("com.bepis.r2api", BepInDependency.DependencyFlags.HardDependency)]
    public class UltraCurse : BaseUnityPlugin

    {
        // Constants
        public const string PluginGUID = PluginAuthor + "." + PluginName;
        public const string PluginAuthor = "Melvanix";
        public const string PluginName = "UltraCurse";
        public const string PluginVersion = "1.0.0";

        // Fields
        private int trackedCurse = 0;
        /// <summary>
        /// False means the next body set must receive the stored stacks.
        /// </summary>
        private bool initialised = false;

        public GameObject currentPlayerGameObject;

        // Methods
        private void Awake()
        {
            // Init logger
            Log.Init(this.Logger);

            On.RoR2.Run.Start += Run_Start;
            On.RoR2.Run.BeginStage += Run_BeginStage;
            On.RoR2.HealthComponent.TakeDamage += HealthComponent_TakeDamage;
            On.RoR2.PlayerCharacterMasterController.SetBody += PlayerCharacterMasterController_SetBody;
        }

        private void Run_Start(On.RoR2.Run.orig_Start orig, RoR2.Run self)
        {
            // Run base method
            orig.Invoke(self);
            // Cleared after orig runs so stacks from an earlier run are never given to the new
            // run's first body.
            trackedCurse = 0;
        }

        private void Run_BeginStage(On.RoR2.Run.orig_BeginStage orig, RoR2.Run self)
        {
            // Run base method
            orig.Invoke(self);

            // Reset state of current game
            initialised = false;
        }

        private void PlayerCharacterMasterController_SetBody(On.RoR2.PlayerCharacterMasterController.orig_SetBody orig, RoR2.PlayerCharacterMasterController self, GameObject newBody)
        {
            // Run base method
            orig.Invoke(self, newBody);

            // If we are attaching the player to a new char (hopefully only once per stage)
            if (null != newBody && self.isLocalPlayer)
            {
                // If it was the first setBody or we are switching to a new body for some reason
                if (newBody != currentPlayerGameObject || false == initialised)
                {
                    // Store state of current body
                    initialised = true;
                    // Stored so TakeDamage can tell the player's body from every other damaged
                    // object.
                    currentPlayerGameObject = newBody;

                    // Get our critical component
                    CharacterBody charBody = currentPlayerGameObject.GetComponent<CharacterBody>();
                    // The loop runs zero times when no curse was recorded, so a new run's first
                    // body gets no stacks; trackedCurse is only refreshed on damage, so stacks
                    // gained and not followed by a hit are not carried.
                    for (int i = 0; i < trackedCurse; ++i)
                    {
                        charBody.AddBuff(RoR2Content.Buffs.PermanentCurse);
                    }
                }
            }
        }

        /// <summary>
        /// The count is read after orig runs, so it includes any curse stacks that hit just added.
        /// </summary>
        private void HealthComponent_TakeDamage(On.RoR2.HealthComponent.orig_TakeDamage orig, RoR2.HealthComponent self, RoR2.DamageInfo damageInfo)
        {
            // Run base method
            orig.Invoke(self, damageInfo);

            // If the damaged object is the tracked player body
            if (currentPlayerGameObject != null && self.gameObject == currentPlayerGameObject)
            {
                // Get our critical component
                var charBody = currentPlayerGameObject.GetComponent<CharacterBody>();

                // Store the current value of the curse counter
                trackedCurse = charBody.GetBuffCount(RoR2Content.Buffs.PermanentCurse);
            }
        }
    }
}
