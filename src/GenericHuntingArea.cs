/// <summary>
/// One herd: a small area, to which the caller adds its constraints, and the animals placed in it.
/// </summary>
public class GenericHuntingArea
{
  public Area MainArea;
  private string m_HuntableType;
  private int m_Count;

  /// <summary>
  /// The region is kept for the caller's sake; no rule here depends on it.
  /// </summary>
  public GenericHuntingArea(TerrainPickerRegionType region, string huntableType, int count)
  {
    m_HuntableType = huntableType;
    m_Count = count;
    MainArea = new Area(huntableType + " herd");
    MainArea.SetSize(0.002f, 0.002f);
  }

  /// <summary>
  /// Builds the area, then places the animals inside it for player 0.
  /// </summary>
  public void Place()
  {
    MainArea.Build();
    ObjectDef herd = new ObjectDef(m_HuntableType);
    herd.AddItem(m_HuntableType, 1, 0.0f);
    herd.PlaceInArea(0, MainArea, m_Count);
  }
}
