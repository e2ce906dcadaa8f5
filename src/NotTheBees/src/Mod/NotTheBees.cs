/*
 * Changes how Rain World's spore plant bees behave, using BepInEx and MonoMod On hooks that
 * OnEnable registers. OnModsInit builds the options object, and the other hooks read its settings.
 * When a bee is built, its lifetime is scaled. When a plant releases its bees, its release counter
 * is reset. Each update, attached bees may randomly retract or break their stingers.
 */
using BepInEx;
using System;
using UnityEngine;

namespace NotTheBees {
    [BepInPlugin("zendavex.notthebees", "Not The Bees", "1.0.0")]
    public class NotTheBees : BaseUnityPlugin {
        private NotTheBeesOptions options;

        public void OnEnable() {
            On.SporePlant.Bee.ctor += Bee_ctor;
            On.SporePlant.Bee.Update += Bee_Update;
            On.RainWorld.OnModsInit += RainWorld_OnModsInit;
            On.SporePlant.AttachedBee.Update += AttachedBee_Update;
            On.SporePlant.ReleaseBees += SporePlant_ReleaseBees;
        }

        private void SporePlant_ReleaseBees(On.SporePlant.orig_ReleaseBees orig, SporePlant self) {
            orig.Invoke(self);
            // Runs after the original release, so the configured value (default 40) replaces
            // whatever the original left in the counter.
            self.releaseBeesCounter = options.BeeCounter.Value;
        }
        private void AttachedBee_Update(On.SporePlant.AttachedBee.orig_Update orig, SporePlant.AttachedBee self, bool eu) {
            if (self == null) {
                return;
            }

            orig.Invoke(self, eu);
            // An int Random.Range excludes its max, so this hits 3 of 1000 values (0 to 2), and
            // only while the stinger is out and EternalBee is on.
            if (UnityEngine.Random.Range(0, 1000) <= 2 && self.stingerOut && options.EternalBee.Value) {
                self.stingerOut = false;
                self.stingerWaitCounter = -2;
            }
            else if (UnityEngine.Random.Range(0, 10000) == 1) {
                // Otherwise, a roll of exactly 1 in 10000 retracts the stinger whatever the
                // settings are.
                self.stingerOut = false;
                self.stingerWaitCounter = -10;
            }
            if (self.attachedChunk == null) {
                return;
            }
            if (self.attachedChunk.owner == null) {
                return;
            }

            if (self.attachedChunk.owner is Player player) {
                // A higher WiggleForce lowers the threshold: 1 needs wiggle above 0.9, and 2 needs
                // it above 0.45. Values 0 to 7 then pass, which is 8 in 10000.
                if (player.wiggle > 0.9f / options.WiggleForce.Value && !(UnityEngine.Random.Range(0, 10000) > 7)) {
                    self.BreakStinger();
                }
            }
            // Any attached bee, on a player or not, also breaks its stinger on 6 in 10000 values.
            if (!(UnityEngine.Random.Range(0, 10000) > 5)) {
                self.BreakStinger();
            }
        }

        private void RainWorld_OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self) {
            orig.Invoke(self);
            try {
                options = new NotTheBeesOptions();
                MachineConnector.SetRegisteredOI("zendavex.notthebees", options);
            }
            catch (Exception ex) {
                Debug.LogException(ex);
            }
        }

        private void Bee_Update(On.SporePlant.Bee.orig_Update orig, SporePlant.Bee self, bool eu) {
            orig(self, eu);

        }

        private void Bee_ctor(On.SporePlant.Bee.orig_ctor orig, SporePlant.Bee self, SporePlant owner, bool angry, Vector2 pos, Vector2 vel, SporePlant.Bee.Mode initMode) {
            orig(self, owner, angry, pos, vel, initMode);

            // Scales the original lifetime rather than replacing it. The default BeeLifeTime of 2
            // doubles it, and EternalBee multiplies it by 10000000 instead.
            self.lifeTime = self.lifeTime * (options.EternalBee.Value == true ? 10000000f : options.BeeLifeTime.Value);
        }
    }
}
