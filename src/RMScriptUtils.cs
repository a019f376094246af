using System;

public partial class RMScript
{
  private string baseMix;
  private string waterType;
  private string forestType;
  private string cliffType;
  private TerrainPickerRegionType region;
  private string huntableType;
  private string predatorType;
  private string dangerousType;
  private int suggestedPredatorNum;
  private int suggestedDangerousTypeNum;
  /// <summary>
  /// The tier worked out by UtilsGT_PreInit, already clamped to the nugget arrays.
  /// </summary>
  private int _gtTier;
  private readonly string _gtNugget = "Nugget";

  public RMScript()
  {
    terrainList["Greek Coast"] = new TerrainData("Greek Coast Grass", "Greek Coast Water", "Greek Coast Forest", "Greek Coast Cliff", TerrainPickerRegionType.Mediterranean);
    animalList[TerrainPickerRegionType.Mediterranean] = new AnimalCollective("Deer", "Wolf", "Bear", 3, 2);
  }

  /// <summary>
  /// Takes the named terrain's ground, water, forest and cliffs, and the animals of its region.
  /// </summary>
  public void GetTerrain(string name)
  {
    TerrainData terrain = terrainList[name];
    AnimalCollective animals = animalList[terrain.region];
    baseMix = terrain.baseMix;
    waterType = terrain.waterType;
    forestType = terrain.forestType;
    cliffType = terrain.cliffType;
    region = terrain.region;
    huntableType = animals.huntableType;
    predatorType = animals.predatorType;
    dangerousType = animals.dangerousType;
    suggestedPredatorNum = animals.suggestedPredatorNum;
    suggestedDangerousTypeNum = animals.suggestedDangerousTypeNum;
  }

  /// <summary>
  /// Reads the player's level (at most _gtMaxPlayerLevel) and works out its tier.
  /// </summary>
  public void UtilsGT_PreInit()
  {
    int level = Math.Min(int.Parse(VariableGet("playerLevel", _gtStartingPlayerLevel.ToString())), _gtMaxPlayerLevel);
    _gtTier = Math.Min((level - 1) / _gtLevelsPerTier, _gtNuggetHp.Length - 1);
  }

  /// <summary>
  /// Hands the tier to the quest var and gives player 0's nugget that tier's stats.
  /// </summary>
  public void UtilsGT_Init()
  {
    TriggerEffect_QuestVarSet(_gtPlayerTier, _gtTier);
    TriggerEffect_ModifyProtounit(0, _gtNugget, ModifyProtoUnitFields.Hitpoints, _gtNuggetHp[_gtTier]);
    TriggerEffect_ModifyProtounit(0, _gtNugget, ModifyProtoUnitFields.MeleeDps, _gtNuggetMeleeDps[_gtTier]);
    TriggerEffect_ModifyProtounit(0, _gtNugget, ModifyProtoUnitFields.RangedDps, _gtNuggetRangedDps[_gtTier]);
  }

  /// <summary>
  /// Places 3 nuggets for each multiplier step of the map size, around the map centre. Unless
  /// inWater is set, they keep off water.
  /// </summary>
  public void GenerateNuggets(string mapSize, Class playerClass, Class questClass, Class cliffClass, bool inWater)
  {
    int multiplier = 3; // Standard, and any other size
    if (String.Compare(mapSize, "Small", true) == 0)
    {
      multiplier = m_MapSizeMultiplierS;
    }
    else if (String.Compare(mapSize, "Large", true) == 0)
    {
      multiplier = m_MapSizeMultiplierL;
    }

    ObjectDef nuggetObject = new ObjectDef("Nugget");
    nuggetObject.AddItem(_gtNugget, 1, 0.0f);
    nuggetObject.SetMinDistance(0);
    nuggetObject.SetMaxDistance(XFractionToMeters(0.5f));
    nuggetObject.AddConstraint(new ClassDistanceConstraint("nugget vs all", Class.All, 2.0f));
    nuggetObject.AddConstraint(new ClassDistanceConstraint("nugget vs player", playerClass, 40.0f));
    nuggetObject.AddConstraint(new ClassDistanceConstraint("nugget vs quest targets", questClass, 15.0f));
    nuggetObject.AddConstraint(new ClassDistanceConstraint("nugget vs cliffs", cliffClass, 20.0f));
    if (!inWater)
    {
      nuggetObject.AddConstraint(new TerrainDistanceConstraint("nugget vs water", "Land", false, 10.0f));
    }
    nuggetObject.PlaceAtLoc(0, 0.5f, 0.5f, 3 * multiplier);
  }
}

/// <summary>
/// The proto unit fields that the GT level system modifies.
/// </summary>
public enum ModifyProtoUnitFields
{
  Hitpoints,
  MeleeDps,
  RangedDps
}
