// Stand-in for the game engine's random-map areas: each call is recorded, nothing is built.
public class Area
{
  private readonly string m_Name;

  public Area(string name)
  {
    m_Name = "Area " + RandomMap.Format(name);
  }

  public override string ToString()
  {
    return m_Name;
  }

  private void Log(string method, params object[] args)
  {
    RandomMap.Log(m_Name + "." + method, args);
  }

  public void SetQuest(bool quest)
  {
    Log("SetQuest", quest);
  }

  public void SetSize(float min, float max)
  {
    Log("SetSize", min, max);
  }

  public void SetLocation(float x, float z)
  {
    Log("SetLocation", x, z);
  }

  public void SetCoherence(float coherence)
  {
    Log("SetCoherence", coherence);
  }

  public void SetWaterType(string waterType)
  {
    Log("SetWaterType", waterType);
  }

  public void SetBaseHeight(float height)
  {
    Log("SetBaseHeight", height);
  }

  public void AddConstraint(Constraint constraint)
  {
    Log("AddConstraint", constraint);
  }

  public void AddInfluenceSegment(float x1, float z1, float x2, float z2)
  {
    Log("AddInfluenceSegment", x1, z1, x2, z2);
  }

  public void SetObeyWorldCircleConstraint(bool obey)
  {
    Log("SetObeyWorldCircleConstraint", obey);
  }

  public void SetMinBlobs(int count)
  {
    Log("SetMinBlobs", count);
  }

  public void SetMaxBlobs(int count)
  {
    Log("SetMaxBlobs", count);
  }

  public void SetMinBlobDistance(float distance)
  {
    Log("SetMinBlobDistance", distance);
  }

  public void SetMaxBlobDistance(float distance)
  {
    Log("SetMaxBlobDistance", distance);
  }

  public void SetSmoothDistance(int distance)
  {
    Log("SetSmoothDistance", distance);
  }

  public void SetWarnFailure(bool warn)
  {
    Log("SetWarnFailure", warn);
  }

  public void SetForestType(string forestType)
  {
    Log("SetForestType", forestType);
  }

  public void SetForestDensity(float density)
  {
    Log("SetForestDensity", density);
  }

  public void SetForestClumpiness(float clumpiness)
  {
    Log("SetForestClumpiness", clumpiness);
  }

  public void SetForestUnderbrush(float underbrush)
  {
    Log("SetForestUnderbrush", underbrush);
  }

  public void AddToClass(Class areaClass)
  {
    Log("AddToClass", areaClass);
  }

  public void SetCliffType(string cliffType)
  {
    Log("SetCliffType", cliffType);
  }

  public void SetCliffEdge(int a, float b, float c, float d, int e)
  {
    Log("SetCliffEdge", a, b, c, d, e);
  }

  public void SetCliffHeight(float a, float b, float c, bool d)
  {
    Log("SetCliffHeight", a, b, c, d);
  }

  public void Build()
  {
    Log("Build");
  }
}
