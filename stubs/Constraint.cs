// Stand-in for the game engine's random-map constraints. Each one only describes itself, for the
// lines that the engine stand-in records; none is solved.
using System.Linq;

public class Constraint
{
  private string m_Description;

  protected Constraint(string kind, string name, params object[] args)
  {
    m_Description = kind + "(" + string.Join(", ", new object[] { name }.Concat(args).Select(RandomMap.Format)) + ")";
  }

  public void SetBufferDistance(float distance)
  {
    m_Description += " buffer " + RandomMap.Format(distance);
  }

  public override string ToString()
  {
    return m_Description;
  }
}

public class ClassDistanceConstraint : Constraint
{
  public ClassDistanceConstraint(string name, Class avoid, float distance)
    : base("ClassDistanceConstraint", name, avoid, distance)
  {
  }
}

public class TypeDistanceConstraint : Constraint
{
  public TypeDistanceConstraint(string name, string type, float distance)
    : base("TypeDistanceConstraint", name, type, distance)
  {
  }
}

public class TerrainDistanceConstraint : Constraint
{
  public TerrainDistanceConstraint(string name, string terrain, bool flag, float distance)
    : base("TerrainDistanceConstraint", name, terrain, flag, distance)
  {
  }
}

public class TerrainMaxDistanceConstraint : Constraint
{
  public TerrainMaxDistanceConstraint(string name, string terrain, bool flag, float distance)
    : base("TerrainMaxDistanceConstraint", name, terrain, flag, distance)
  {
  }
}

public class CliffEdgeDistanceConstraint : Constraint
{
  public CliffEdgeDistanceConstraint(string name, Class cliffClass, float distance)
    : base("CliffEdgeDistanceConstraint", name, cliffClass, distance)
  {
  }
}
