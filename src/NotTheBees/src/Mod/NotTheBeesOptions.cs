/*
 * Declares the mod's four Remix settings and binds each one to a config key with a default value;
 * the plugin's hooks read them.
 */
using Menu.Remix.MixedUI;
using UnityEngine;

namespace NotTheBees {
    public class NotTheBeesOptions : OptionInterface {
        public readonly Configurable<float> BeeLifeTime;
        public readonly Configurable<bool> EternalBee;
        public readonly Configurable<int> BeeCounter;
        public readonly Configurable<float> WiggleForce;
        public NotTheBeesOptions() {
			// The int literal 2 converts to float here, so the default lifetime multiplier is 2.0.
			BeeLifeTime = this.config.Bind<float>("dntb_BeeLifeTime", 2);
			EternalBee = this.config.Bind<bool>("dntb_EternalBee", false);
			BeeCounter = this.config.Bind<int>("dntb_BeeCounter", 40);
			WiggleForce = this.config.Bind<float>("dntb_WiggleForce", 1);
        }
    }
}
