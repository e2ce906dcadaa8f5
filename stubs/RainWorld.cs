// Stand-in for Rain World, its HookGen On hooks and Remix: each game method runs its hook with its body as orig.
using System;
using System.Collections.Generic;
using Menu.Remix.MixedUI;
using UnityEngine;
using Plant = SporePlant;

public class RainWorld {
    public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(self => { }, this);
}

public class SporePlant {
    public int releaseBeesCounter;
    public void ReleaseBees() => On.SporePlant.ReleaseBees?.Invoke(self => { }, this);
    public class Bee {
        public enum Mode { }
        public float lifeTime = 0.5f;
        /// <summary>
        /// The orig handed to hooks is empty, unlike the game's constructor, so lifeTime keeps this
        /// stub's fixed 0.5 unless a hook sets it.
        /// </summary>
        public Bee(Plant owner, bool angry, Vector2 pos, Vector2 vel, Mode initMode) => On.SporePlant.Bee.ctor?.Invoke((self, o, a, p, v, m) => { }, this, owner, angry, pos, vel, initMode);
    }
    public class AttachedBee {
        public BodyChunk attachedChunk;
        public bool stingerOut;
        public int stingerWaitCounter, stingersBroken;
        public void BreakStinger() => stingersBroken++;
        public void Update(bool eu) => On.SporePlant.AttachedBee.Update?.Invoke((self, e) => { }, this, eu);
    }
}

public class BodyChunk {
    public object owner;
}

public class Player {
    public float wiggle;
}

public static class MachineConnector {
    private static readonly Dictionary<string, OptionInterface> registered = new Dictionary<string, OptionInterface>();
    public static void SetRegisteredOI(string id, OptionInterface oi) => registered[id] = oi;
    public static OptionInterface GetRegisteredOI(string id) => registered[id];
}

namespace Menu.Remix.MixedUI {
    public class OptionInterface {
        public readonly ConfigHolder config = new ConfigHolder();
        public class ConfigHolder {
            /// <summary>
            /// Ignores the key and stores nothing, unlike Remix, which keeps each bound
            /// configurable in the holder under its key.
            /// </summary>
            public Configurable<T> Bind<T>(string key, T defaultValue) => new Configurable<T> { Value = defaultValue };
        }
    }
    public class Configurable<T> {
        public T Value;
    }
}

namespace On {
    public static class RainWorld {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public static Action<orig_OnModsInit, global::RainWorld> OnModsInit;
    }
    public static class SporePlant {
        public delegate void orig_ReleaseBees(Plant self);
        public static Action<orig_ReleaseBees, Plant> ReleaseBees;
        public static class Bee {
            public delegate void orig_ctor(Plant.Bee self, Plant owner, bool angry, Vector2 pos, Vector2 vel, Plant.Bee.Mode initMode);
            public static Action<orig_ctor, Plant.Bee, Plant, bool, Vector2, Vector2, Plant.Bee.Mode> ctor;
            public delegate void orig_Update(Plant.Bee self, bool eu);
            public static Action<orig_Update, Plant.Bee, bool> Update;
        }
        public static class AttachedBee {
            public delegate void orig_Update(Plant.AttachedBee self, bool eu);
            public static Action<orig_Update, Plant.AttachedBee, bool> Update;
        }
    }
}
