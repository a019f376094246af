// Stand-in for the game engine's random-map API. It places nothing and solves no constraint: it
// records one readable line for each call that shapes the map, and computes what the script reads
// back (map fractions, random draws, map variables).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public enum ElevationType
{
  ELEVATION_ABSOLUTE_HILLS
}

public abstract class RandomMap
{
  [ThreadStatic]
  private static RandomMap s_Current;

  /// <summary>What the script asked for, one line a call, read by the host after Main().</summary>
  public readonly List<string> Record = new List<string>();
  /// <summary>The map variables that the host sets.</summary>
  public readonly Dictionary<string, string> Variables = new Dictionary<string, string>();
  private Random m_Random = new Random();
  private int m_Width = 1;
  private int m_Height = 1;

  protected RandomMap()
  {
    s_Current = this;
  }

  public abstract void Main();

  public void SetSeed(int seed)
  {
    m_Random = new Random(seed);
  }

  internal static void Log(string call, params object[] args)
  {
    s_Current.Record.Add(call + "(" + string.Join(", ", args.Select(Format)) + ")");
  }

  internal static string Format(object value)
  {
    if (value == null)
    {
      return "null";
    }
    if (value is string)
    {
      return "\"" + value + "\"";
    }
    return Convert.ToString(value, CultureInfo.InvariantCulture);
  }

  public void SetStatusText(string text, float progress)
  {
    Log("SetStatusText", text, progress);
  }

  public void Info(string message)
  {
    Log("Info", message);
  }

  public void SetMapType(string mapType)
  {
    Log("SetMapType", mapType);
  }

  public void SetPlacementTeam(int teamID)
  {
    Log("SetPlacementTeam", teamID);
  }

  public void SetPlacementSection(float from, float to)
  {
    Log("SetPlacementSection", from, to);
  }

  public string VariableGet(string name, string defaultValue)
  {
    return Variables.TryGetValue(name, out string value) ? value : defaultValue;
  }

  public void SetMapSize(int width, int height)
  {
    Log("SetMapSize", width, height);
    m_Width = width;
    m_Height = height;
  }

  public void SetMapElevationParameters(ElevationType type, float a, int b, float c, float d)
  {
    Log("SetMapElevationParameters", type, a, b, c, d);
  }

  public void InitializeAsLandWithMix(string mix, float height, float variation)
  {
    Log("InitializeAsLandWithMix", mix, height, variation);
  }

  public void PlacePlayersCircular(float xRadius, float zRadius, float variance)
  {
    Log("PlacePlayersCircular", xRadius, zRadius, variance);
  }

  public void CreatePlayerAreas(Class areaClass, int size, bool flag)
  {
    Log("CreatePlayerAreas", areaClass, size, flag);
  }

  public void PlaceExternalObjects(Class objectClass, float distance)
  {
    Log("PlaceExternalObjects", objectClass, distance);
  }

  public float AreaTilesToFraction(int tiles)
  {
    return (float)tiles / (m_Width * m_Height);
  }

  public float XFractionToMeters(float fraction)
  {
    return fraction * m_Width;
  }

  /// <summary>A random whole number from min to max, both included.</summary>
  public int RandInt(int min, int max)
  {
    return m_Random.Next(min, max + 1);
  }

  public void AddTriggerEffect(string name)
  {
    Log("AddTriggerEffect", name);
  }

  private void AddParam(string name, string value)
  {
    Record[Record.Count - 1] += " " + name + "=" + value;
  }

  public void SetTriggerEffectParam(string name, string value, bool flag)
  {
    AddParam(name, Format(value));
  }

  public void SetTriggerEffectParamInt(string name, int value, bool flag)
  {
    AddParam(name, Format(value));
  }

  public void SetTriggerEffectParamFloat(string name, float value, bool flag)
  {
    AddParam(name, Format(value));
  }

  public void SetTriggerEffectParamUnit(string name, int unitID, bool flag)
  {
    AddParam(name, Format(unitID));
  }

  public void SetTriggerEffectParamArmy(string name, int playerID, int armyID, bool flag)
  {
    AddParam(name, "(" + playerID + ", " + armyID + ")");
  }
}

public class Class
{
  public static readonly Class All = new Class("all");
  private readonly string m_Name;

  public Class(string name)
  {
    m_Name = name;
  }

  public override string ToString()
  {
    return m_Name;
  }
}
