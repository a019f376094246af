using System.Collections.Generic;
using System.Linq;
using Xunit;

public class RMScriptTests
{
  /// <summary>Runs the script as the host does, with the given name, value pairs as map variables.</summary>
  private static List<string> Run(params string[] variables)
  {
    RMScript script = new RMScript();
    // Seed 1 makes every RandInt draw, and so every recorded count, repeat from run to run.
    script.SetSeed(1);
    // Variables come as name, value pairs, so the array must have an even length: Run("mapSize",
    // "Small") sets mapSize to Small.
    for (int i = 0; i < variables.Length; i += 2)
    {
      script.Variables[variables[i]] = variables[i + 1];
    }
    script.Main();
    return script.Record;
  }

  /// <summary>
  /// No size and an unrecognised one such as Huge give the same layout, and the lowercase large
  /// checks that the size name is matched regardless of case. Each row expects the same number of
  /// cliff areas as gold mines.
  /// </summary>
  [Theory]
  [InlineData(null, 296, 12)]
  [InlineData("Small", 236, 8)]
  [InlineData("large", 368, 16)]
  [InlineData("Huge", 296, 12)]
  public void MainLaysOutTheMapForItsSize(string mapSize, int side, int count)
  {
    List<string> record = mapSize == null ? Run() : Run("mapSize", mapSize);
    Assert.Contains($"SetMapSize({side}, {side})", record);
    // Cliff areas are counted by their Build lines, so an area that records many calls still
    // counts once.
    Assert.Equal(count, record.Count(line => line.StartsWith("Area \"cliff") && line.EndsWith(".Build()")));
    Assert.Contains($"ObjectDef \"GoldMine\".PlaceAtLoc(0, 0.5, 0.5, {count})", record);
    // The status update with progress 1 must be the very last call recorded.
    Assert.Equal("SetStatusText(\"\", 1)", record.Last());
  }

  [Fact]
  public void MainUsesTheTerrainAndItsRegionsAnimals()
  {
    // The Greek Coast terrain and its Mediterranean animals come from the RMScript constructor:
    // Wolf is the predator and Bear the dangerous animal, placed 2 to a group.
    List<string> record = Run();
    Assert.Contains("InitializeAsLandWithMix(\"Greek Coast Grass\", 5, 0)", record);
    Assert.Contains("Area \"north lake\".SetWaterType(\"Greek Coast Water\")", record);
    Assert.Contains("Area \"big forest\".SetForestType(\"Greek Coast Forest\")", record);
    Assert.Equal(12, record.Count(line => line.StartsWith("Area \"cliff") && line.EndsWith(".SetCliffType(\"Greek Coast Cliff\")")));
    Assert.Contains(record, line => line.StartsWith("ObjectDef \"predator\".AddItem(\"Wolf\", "));
    Assert.Contains("ObjectDef \"predator\".AddConstraint(TypeDistanceConstraint(\"predator vs predator\", \"Wolf\", 80))", record);
    Assert.Contains("ObjectDef \"dangerous\".AddItem(\"Bear\", 2, 4)", record);
  }

  [Fact]
  public void MainPlacesHerdsOfOneSizeInsideTheirConstrainedAreas()
  {
    List<string> record = Run();
    // GenericHuntingArea names its area after the huntable type, so Deer gives the area Deer herd
    // and the object Deer.
    List<string> herds = record.Where(line => line.StartsWith("ObjectDef \"Deer\".PlaceInArea(0, Area \"Deer herd\", ")).ToList();
    Assert.Equal(14, herds.Count);
    // One distinct line means all 14 herds got the same animal count; that count is read from the
    // last argument, for example 7 from "..., 7)".
    Assert.Single(herds.Distinct());
    Assert.InRange(int.Parse(herds[0].Split(", ").Last().TrimEnd(')')), 6, 8);
    // The caller's constraints fill the seven lines before each Build, the quest target one first
    // and the cliff edge one last. AddItem follows Build directly because constructing an
    // ObjectDef records nothing.
    List<int> builds = Enumerable.Range(0, record.Count).Where(i => record[i] == "Area \"Deer herd\".Build()").ToList();
    Assert.Equal(14, builds.Count);
    foreach (int build in builds)
    {
      Assert.Equal("Area \"Deer herd\".AddConstraint(ClassDistanceConstraint(\"quest target constraint\", questTargets, 15))", record[build - 7]);
      Assert.Equal("Area \"Deer herd\".AddConstraint(CliffEdgeDistanceConstraint(\"cliff edge constraint\", null, 3))", record[build - 1]);
      Assert.Equal("ObjectDef \"Deer\".AddItem(\"Deer\", 1, 0)", record[build + 1]);
    }
  }

  /// <summary>
  /// With no playerLevel variable the starting level gives tier 3; level 40 gives tier 4 once
  /// UtilsGT_PreInit has applied its clamps.
  /// </summary>
  [Theory]
  [InlineData(null, 3, "450", "0.55", "0.55")]
  [InlineData("40", 4, "700", "0.7", "0.7")]
  public void MainGivesTheNuggetThePlayerTiersStats(string playerLevel, int tier, string hp, string melee, string ranged)
  {
    List<string> record = playerLevel == null ? Run() : Run("playerLevel", playerLevel);
    string effect = "AddTriggerEffect(\"Modify ProtoUnit\") PlayerID=0 ProtoUnit=\"Nugget\" ";
    Assert.Contains($"AddTriggerEffect(\"Quest Var Set\") QVName=\"GT_PlayerTier\" Value={tier}", record);
    // Field numbers 0, 1 and 2 are Hitpoints, MeleeDps and RangedDps, in the order the enum
    // declares them.
    Assert.Contains(effect + $"Field=0 Delta={hp} Relativity=\"Absolute\"", record);
    Assert.Contains(effect + $"Field=1 Delta={melee} Relativity=\"Absolute\"", record);
    Assert.Contains(effect + $"Field=2 Delta={ranged} Relativity=\"Absolute\"", record);
  }

  /// <summary>
  /// The nugget count is 3 times the size's multiplier, so 6 for Small and 12 for Large.
  /// </summary>
  [Theory]
  [InlineData("Small", 6)]
  [InlineData("Large", 12)]
  public void MainPlacesNuggetsForTheMapSize(string mapSize, int count)
  {
    List<string> record = Run("mapSize", mapSize);
    Assert.Contains("ObjectDef \"Nugget\".AddItem(\"Nugget\", 1, 0)", record);
    // The five constraints must appear in exactly this order, the water constraint included, which
    // shows that Main asks for nuggets on land.
    Assert.Equal(new[]
    {
      "ObjectDef \"Nugget\".AddConstraint(ClassDistanceConstraint(\"nugget vs all\", all, 2))",
      "ObjectDef \"Nugget\".AddConstraint(ClassDistanceConstraint(\"nugget vs player\", player, 40))",
      "ObjectDef \"Nugget\".AddConstraint(ClassDistanceConstraint(\"nugget vs quest targets\", questTargets, 15))",
      "ObjectDef \"Nugget\".AddConstraint(ClassDistanceConstraint(\"nugget vs cliffs\", cliff, 20))",
      "ObjectDef \"Nugget\".AddConstraint(TerrainDistanceConstraint(\"nugget vs water\", \"Land\", False, 10))",
    }, record.Where(line => line.StartsWith("ObjectDef \"Nugget\".AddConstraint(")));
    Assert.Contains($"ObjectDef \"Nugget\".PlaceAtLoc(0, 0.5, 0.5, {count})", record);
  }

  [Fact]
  public void NuggetsAllowedInWaterKeepNoWaterConstraint()
  {
    RMScript script = new RMScript();
    // "standard" matches neither Small nor Large, so the multiplier stays 3 and 3 × 3 = 9 nuggets
    // are placed; with inWater set, no Land constraint is added.
    script.GenerateNuggets("standard", new Class("player"), new Class("questTargets"), new Class("cliff"), true);
    Assert.DoesNotContain(script.Record, line => line.Contains("\"Land\""));
    Assert.Equal("ObjectDef \"Nugget\".PlaceAtLoc(0, 0.5, 0.5, 9)", script.Record.Last());
  }

  [Fact]
  public void TriggerEffectHelpersRecordTheirOwnEffects()
  {
    RMScript script = new RMScript();
    script.TriggerEffect_PlayerDestroyAllUnits(1);
    script.TriggerEffect_PlayerDestroyAllBuildings(2);
    script.TriggerEffect_ModifyProtounit(1, "Villager", ModifyProtoUnitFields.RangedDps, 3f);
    script.TriggerEffect_ArmyDeploy(1, 4, "Soldier", "10,0,10", 5, "true");
    // Each helper records one AddTriggerEffect line with its parameters appended. The army is
    // written as its (player, army) pair, and the helper supplies Heading=0 without the caller
    // passing it.
    Assert.Equal(new[]
    {
      "AddTriggerEffect(\"Player Destroy All Units\") Player=1",
      "AddTriggerEffect(\"Player Destroy All Buildings\") Player=2",
      "AddTriggerEffect(\"Modify ProtoUnit\") PlayerID=1 ProtoUnit=\"Villager\" Field=2 Delta=3 Relativity=\"Absolute\"",
      "AddTriggerEffect(\"Army Deploy\") SrcArmy=(1, 4) ProtoName=\"Soldier\" Location=\"10,0,10\" Count=5 Heading=0 Clear=\"true\"",
    }, script.Record);
  }
}
