/*
 * Enables the mod and fires OnModsInit so its options can be fetched, sets four of them from the
 * command line, then drives a plant, a new bee and a bee stuck to a wiggling player and prints
 * their counters.
 */
#:project src/NotTheBees/NotTheBees.csproj
new NotTheBees.NotTheBees().OnEnable();
new RainWorld().OnModsInit();
var options = (NotTheBees.NotTheBeesOptions)MachineConnector.GetRegisteredOI("zendavex.notthebees");
// Needs four arguments in this order; a missing or unparsable one throws here.
options.BeeLifeTime.Value = float.Parse(args[0]);
options.EternalBee.Value = bool.Parse(args[1]);
options.BeeCounter.Value = int.Parse(args[2]);
options.WiggleForce.Value = float.Parse(args[3]);
var plant = new SporePlant();
plant.ReleaseBees();
var bee = new SporePlant.Bee(plant, true, default, default, default);
var attachedBee = new SporePlant.AttachedBee { attachedChunk = new BodyChunk { owner = new Player { wiggle = 1 } } };
for (var i = 0; i < 10000; i++) {
    attachedBee.Update(true);
}
Console.WriteLine($"releaseBeesCounter {plant.releaseBeesCounter}, lifeTime {bee.lifeTime}, stingers broken {attachedBee.stingersBroken}");
