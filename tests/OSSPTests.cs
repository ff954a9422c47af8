/*
 * Each test writes the plugin's settings file, removes earlier patches, starts the plugin by
 * reflection as its host does, then generates a G-type birth planet and checks the results.
 */
using System;
using System.IO;
using DSP_mod;
using HarmonyLib;
using Xunit;

public class OSSPTests
{
    // Starts the plugin on these settings as its host does and generates the birth system.
    static PlanetData Generate(string settings)
    {
        Directory.CreateDirectory("BepInEx/config");
        File.WriteAllText("BepInEx/config/DSP.plugin.OriginStarSystemPatch.cfg", "[General]\n" + settings);
        // UnpatchAll with no id removes the patches of every owner, so patches from an earlier
        // test do not stack under this Start.
        new Harmony("tests").UnpatchAll();
        AccessTools.Method(typeof(OSSP), "Start").Invoke(new OSSP(), null);
        var planet = new PlanetData { star = new StarData { isGType = true }, birth = true };
        StarGen.CreateStarPlanets(planet.star);
        new PlanetAlgorithm { planet = planet }.GenerateVeins();
        return planet;
    }

    [Fact]
    public void Defaults()
    {
        var planet = Generate("");
        Assert.Equal((8, 0.66667f * 3), (planet.star.planetCount, planet.veinAmount));
        Assert.All(planet.rareChances, c => Assert.Equal(1 - MathF.Pow(0.7f, 5), c));
    }

    [Fact]
    public void VanillaValuesLeaveTheGame()
    {
        var planet = Generate("PlanetsNum=4\nResourcesMult=1\nRareSpawnInOSS=false\nG_typeRareResourcesMult=-1\nOverallRareResourcesMult=-1");
        // These are the stub's own unpatched results for star index 0 and a birth planet: 4
        // planets, chance 0 and amount 0.66667.
        Assert.Equal((4, 0f, 0.66667f), (planet.star.planetCount, planet.rareChances[0], planet.veinAmount));
    }

    [Fact]
    public void GTypeMultAppliesWhereOverallIsNotAboveZero() =>
        Assert.Equal(1 - 0.7f * 0.7f, Generate("G_typeRareResourcesMult=2\nOverallRareResourcesMult=-1").rareChances[0], 4);
}
