// The host's part: start the plugin as Unity does, then generate the birth system.
using DSP_mod;
using HarmonyLib;

AccessTools.Method(typeof(OSSP), "Start").Invoke(new OSSP(), null);
var star = new StarData { index = 0, isGType = true };
StarGen.CreateStarPlanets(star);
var planet = new PlanetData { star = star, birth = true };
new PlanetAlgorithm { planet = planet }.GenerateVeins();
System.Console.WriteLine($"planets {star.planetCount}, vein amount {planet.veinAmount}, rare-vein chances {string.Join(" ", planet.rareChances)}");
