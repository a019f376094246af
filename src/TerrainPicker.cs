/// <summary>
/// The regions that the terrain picker sorts terrains and their animals into.
/// </summary>
public enum TerrainPickerRegionType
{
  Mediterranean
}

/// <summary>
/// What a terrain lays down: its ground mix, water, forest and cliffs, and the region whose animals
/// live on it.
/// </summary>
public class TerrainData
{
  public readonly string baseMix;
  public readonly string waterType;
  public readonly string forestType;
  public readonly string cliffType;
  public readonly TerrainPickerRegionType region;

  public TerrainData(string baseMix, string waterType, string forestType, string cliffType, TerrainPickerRegionType region)
  {
    this.baseMix = baseMix;
    this.waterType = waterType;
    this.forestType = forestType;
    this.cliffType = cliffType;
    this.region = region;
  }
}

/// <summary>
/// A region's animals: what is hunted, the predator and the dangerous animal, with how many of the
/// latter two make a group.
/// </summary>
public class AnimalCollective
{
  public readonly string huntableType;
  public readonly string predatorType;
  public readonly string dangerousType;
  public readonly int suggestedPredatorNum;
  public readonly int suggestedDangerousTypeNum;

  public AnimalCollective(string huntableType, string predatorType, string dangerousType, int suggestedPredatorNum, int suggestedDangerousTypeNum)
  {
    this.huntableType = huntableType;
    this.predatorType = predatorType;
    this.dangerousType = dangerousType;
    this.suggestedPredatorNum = suggestedPredatorNum;
    this.suggestedDangerousTypeNum = suggestedDangerousTypeNum;
  }
}
