// Stand-in for the game engine's object definitions: each call is recorded, nothing is placed.
public class ObjectDef
{
  private readonly string m_Name;

  public ObjectDef(string name)
  {
    m_Name = "ObjectDef " + RandomMap.Format(name);
  }

  private void Log(string method, params object[] args)
  {
    RandomMap.Log(m_Name + "." + method, args);
  }

  public void AddItem(string type, int count, float clusterDistance)
  {
    Log("AddItem", type, count, clusterDistance);
  }

  public void SetMinDistance(float distance)
  {
    Log("SetMinDistance", distance);
  }

  public void SetMaxDistance(float distance)
  {
    Log("SetMaxDistance", distance);
  }

  public void AddConstraint(Constraint constraint)
  {
    Log("AddConstraint", constraint);
  }

  public void PlaceAtLoc(int playerID, float x, float z, int count)
  {
    Log("PlaceAtLoc", playerID, x, z, count);
  }

  public void PlaceInArea(int playerID, Area area, int count)
  {
    Log("PlaceInArea", playerID, area, count);
  }
}
