// Stand-in for the game's two methods that OSSP patches by fixed instruction index: empty
// statements (nops, unoptimised) pad each patched instruction to its index.
using System;

public class StarData { public int index, planetCount; public bool isGType; }

public class PlanetData { public StarData star; public bool birth; public float[] rareChances; public float veinAmount; }

public static class StarGen
{
    public static void CreateStarPlanets(StarData star)
    {
        ;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;
        star.planetCount = star.index != 0 ? 6 : 4; // [655]
    }
}

public class PlanetAlgorithm
{
    public PlanetData planet;

    public void GenerateVeins()
    {
        lock (planet) // its leave clears what a patched [431] leaves
        {
            ;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;
            float p = planet.star.isGType ? 0.7f : 1f; // [158]
            ;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;
            float chance = planet.star.index != 0 ? 0.3f : 0f; // [431]
            ;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;
            float a = 1f - MathF.Pow(1f - chance, p); // ldloc p at [472], [480], [488]
            float b = 1f - MathF.Pow(1f - chance, p);
            float c = 1f - MathF.Pow(1f - chance, p);
            planet.rareChances = [a, b, c];
            ;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;;
            planet.veinAmount = planet.birth ? 0.66667f : 1f; // [568]
        }
    }
}
