/*
 * Reads five configuration entries when the plugin starts, then applies Harmony transpilers that
 * rewrite instructions at fixed positions in StarGen.CreateStarPlanets and
 * PlanetAlgorithm.GenerateVeins. All entries are bound before patching, because the transpilers
 * read their values while Harmony patches. Each transpiler copies the instruction stream into a
 * list, edits entries by index and returns the list.
 */
using System.Linq;
using HarmonyLib;
using BepInEx;
using System.Collections.Generic;
using System.Reflection.Emit;
using BepInEx.Configuration;

namespace DSP_mod
{
    [BepInPlugin("DSP.plugin.OriginStarSystemPatch", "OriginStarSystemPatch", "1.0")]

    public class OSSP : BaseUnityPlugin
    {
        private static ConfigEntry<int> PlanetsNum;
        private static ConfigEntry<float> ResourcesMult;
        private static ConfigEntry<bool> RareSpawnInOSS;
        private static ConfigEntry<float> G_typeRareResourcesMult;
        private static ConfigEntry<float> OverallRareResourcesMult;
        void Start()
        {
            PlanetsNum = Config.Bind("General", "PlanetsNum", 8, "设置母星系行星数目，默认值为4");
            ResourcesMult = Config.Bind("General", "ResourcesMult", 3.0f, "设置母星资源倍率，默认值为1");
            RareSpawnInOSS = Config.Bind("General", "RareSpawnInOSS", true, "设置母星星系是否刷珍稀资源，默认为false");
            G_typeRareResourcesMult = Config.Bind("General", "G_typeRareResourcesMult", -1f, "母星系(G类星系）珍奇资源，所有星系种类一视同仁，在原版中黑洞最高为5，默认值为-1");
            OverallRareResourcesMult = Config.Bind("General", "OverallRareResourcesMult", 5f, "全局珍奇资源倍率，原版为0.7，默认值为-1");
            // Transpilers run once here, so changing a config value later does not alter methods
            // that are already patched.
            Harmony.CreateAndPatchAll(typeof(OSSP), null);//将补丁逐个应用到方法上
        }
        //修改行星星团数目为PlanetNum参数，默认为4
        [HarmonyPatch(typeof(StarGen), "CreateStarPlanets"), HarmonyTranspiler]
        public static IEnumerable<CodeInstruction> StartSystemPlanetFix(IEnumerable<CodeInstruction> instructions)
        {
            var codes = instructions.ToList();

            // A value of 4 leaves the instruction untouched.
            if (!(PlanetsNum.Value == 4))
            {
                codes[655].opcode = OpCodes.Ldc_I4_S;
                codes[655].operand = PlanetsNum.Value;
            }

            return codes.AsEnumerable();
        }
        //修改OSS资源密度ResourcesMult，珍稀资源刷新OSSR，黑洞珍稀资源倍率RareResourcesMult
        [HarmonyPatch(typeof(PlanetAlgorithm), "GenerateVeins"), HarmonyTranspiler]

        public static IEnumerable<CodeInstruction> StartSystemVeinFix(IEnumerable<CodeInstruction> instructions)
        {
            var codes = instructions.ToList();

            //设置OSS汇聚珍稀资源到每个星球
            if (RareSpawnInOSS.Value)
            {
                // Only the opcode changes and the existing branch target is kept, so this jump is
                // always taken.
                codes[431].opcode = OpCodes.Br;
            }

            //设置OSS珍稀资源倍率，默认是原版0.7
            if (OverallRareResourcesMult.Value > 0f)
            {
                codes[472].opcode = OpCodes.Ldc_R4;
                codes[472].operand = (float)OverallRareResourcesMult.Value;
                codes[480].opcode = OpCodes.Ldc_R4;
                codes[480].operand = (float)OverallRareResourcesMult.Value;
                codes[488].opcode = OpCodes.Ldc_R4;
                codes[488].operand = (float)OverallRareResourcesMult.Value;
            }
            //设置OSS(2)
            else if (G_typeRareResourcesMult.Value > 0f)
            {
                // Only the operand is replaced and the opcode at this index is kept.
                codes[158].operand = (float)G_typeRareResourcesMult.Value;
            }

            // The value is applied only when it exceeds 1 by more than 0.00001, so values at or
            // below 1 change nothing.
            if (ResourcesMult.Value - 1f > 0.00001)
            {
                // For example, 3.0 gives 0.66667 × 3 = 2.00001.
                codes[568].operand = (float)(0.66667f * ResourcesMult.Value);
            }


            return codes.AsEnumerable();
        }
    }
}
