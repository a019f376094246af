/*
 * Builds a random map with a lake and also wraps scripted trigger effects for a RandomMap
 * subclass. Main reads the mapSize variable and picks a tile budget and a count multiplier from
 * it. It then sizes the square map, lays down terrain, player areas and a quest area, and builds a
 * lake, one large forest and cliffs. After that it places mines, huntables, predators, berries,
 * fish and nuggets, most of them gated by distance constraints created up front. Most
 * TriggerEffect_ methods are thin wrappers: each names one effect through AddTriggerEffect and
 * then passes its arguments as named parameters through typed setters in a fixed order.
 */
using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
  public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
  public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

  /// <summary>
  /// One army is identified by the pair of owning player ID and army ID, which
  /// SetTriggerEffectParamArmy sends as the single SrcArmy parameter. The plan name, area string
  /// and numeric tuning values go through unchanged and unvalidated.
  /// </summary>
  public void TriggerEffect_AICreateDefendPlan(int armyPlayerID, int armyID, string strPlanName, string strPos, float engageRange, int evaluationFrequency, float gatherDist)
  {
    AddTriggerEffect("AI Create Defend Plan");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("PlanName", strPlanName, false);
    SetTriggerEffectParam("Area", strPos, false);
    SetTriggerEffectParamFloat("EngageRange", engageRange, false);
    SetTriggerEffectParamInt("EvaluationFrequency", evaluationFrequency, false);
    SetTriggerEffectParamFloat("GatherDistance", gatherDist, false);
  }

  /// <summary>
  /// Sends only the quest variable name, under the QVName key that the Modify and Set wrappers also
  /// use.
  /// </summary>
  public void TriggerEffect_QuestVarEcho(string strQuestVar)
  {
    AddTriggerEffect("Quest Var Echo");
    SetTriggerEffectParam("QVName", strQuestVar, false);
  }

  /// <summary>
  /// strOp is forwarded as given under Oper, with no check that it names a known operation. val
  /// always travels as an int, so fractional changes cannot be expressed through this wrapper.
  /// </summary>
  public void TriggerEffect_QuestVarModify(string strQuestVar, string strOp, int val)
  {
    AddTriggerEffect("Quest Var Modify");
    SetTriggerEffectParam("QVName", strQuestVar, false);
    SetTriggerEffectParam("Oper", strOp, false);
    SetTriggerEffectParamInt("Value", val, false);
  }

  /// <summary>
  /// Assigns an int to a named quest variable; unlike QuestVarModify, it takes no operator
  /// parameter.
  /// </summary>
  public void TriggerEffect_QuestVarSet(string strQuestVar, int val)
  {
    AddTriggerEffect("Quest Var Set");
    SetTriggerEffectParam("QVName", strQuestVar, false);
    SetTriggerEffectParamInt("Value", val, false);
  }

  /// <summary>
  /// Fail and Complete send identical QuestID and ObjectiveName parameters and differ only in the
  /// effect name given to AddTriggerEffect.
  /// </summary>
  public void TriggerEffect_QuestObjectiveFail(int questID, string strObjectiveName)
  {
    AddTriggerEffect("Quest Objective : Fail");
    SetTriggerEffectParamInt("QuestID", questID, false);
    SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
  }

  public void TriggerEffect_QuestObjectiveComplete(int questID, string strObjectiveName)
  {
    AddTriggerEffect("Quest Objective : Complete");
    SetTriggerEffectParamInt("QuestID", questID, false);
    SetTriggerEffectParam("ObjectiveName", strObjectiveName, false);
  }

  /// <summary>
  /// Pairs with TriggerEffect_UnforbidAndEnableUnit, which sends the same PlayerID and ProtoUnit
  /// keys under the opposite effect name.
  /// </summary>
  public void TriggerEffect_ForbidAndDisableUnit(int playerID, string strUnit)
  {
    AddTriggerEffect("Forbid and Disable Unit");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParam("ProtoUnit", strUnit, false);
  }

  public void TriggerEffect_ModifyUnit()
  {
  }

  /// <summary>
  /// Convenience overload that forwards to the five-argument form with strRelativity fixed to
  /// "Absolute". Any other relativity needs the five-argument form.
  /// </summary>
  public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta)
  {
    TriggerEffect_ModifyProtounit(playerID, strUnit, field, delta, "Absolute");
  }

  /// <summary>
  /// The enum is cast to int before sending, so Field carries the member's numeric value.
  /// Reordering ModifyProtoUnitFields members that have implicit values would change which number
  /// goes out.
  /// </summary>
  public void TriggerEffect_ModifyProtounit(int playerID, string strUnit, ModifyProtoUnitFields field, float delta, string strRelativity)
  {
    AddTriggerEffect("Modify ProtoUnit");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParam("ProtoUnit", strUnit, false);
    SetTriggerEffectParamInt("Field", (int)field, false);
    SetTriggerEffectParamFloat("Delta", delta, false);
    SetTriggerEffectParam("Relativity", strRelativity, false);
  }

  public void TriggerEffect_UnforbidAndEnableUnit(int playerID, string strUnit)
  {
    AddTriggerEffect("Unforbid and Enable Unit");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParam("ProtoUnit", strUnit, false);
  }

  /// <summary>
  /// Uses the key Player, as do the two destroy-all wrappers below, whereas most other
  /// player-targeted wrappers in this class send PlayerID.
  /// </summary>
  public void TriggerEffect_SetPlayerDefeated(int playerID)
  {
    AddTriggerEffect("Set Player Defeated");
    SetTriggerEffectParamInt("Player", playerID, false);
  }

  public void TriggerEffect_PlayerDestroyAllUnits(int playerID)
  {
    AddTriggerEffect("Player Destroy All Units");
    SetTriggerEffectParamInt("Player", playerID, false);
  }

  public void TriggerEffect_PlayerDestroyAllBuildings(int playerID)
  {
    AddTriggerEffect("Player Destroy All Buildings");
    SetTriggerEffectParamInt("Player", playerID, false);
  }

  /// <summary>
  /// Duration goes as a float, while the flash flag arrives as a string in strFlashBool and is
  /// forwarded unconverted, so the caller supplies its textual form.
  /// </summary>
  public void TriggerEffect_FlareMinimap(int playerID, float duration, string strPos, string strFlashBool)
  {
    AddTriggerEffect("Flare Minimap");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParamFloat("Duration", duration, false);
    SetTriggerEffectParam("Position", strPos, false);
    SetTriggerEffectParam("Flash", strFlashBool, false);
  }

  /// <summary>
  /// The three colour channels are sent as separate floats with no clamping; flashLimit is passed
  /// as an int.
  /// </summary>
  public void TriggerEffect_FlashUI(string strName, int flashLimit, float colorR, float colorG, float colorB)
  {
    AddTriggerEffect("Flash UI");
    SetTriggerEffectParam("Name", strName, false);
    SetTriggerEffectParamInt("FlashLimit", flashLimit, false);
    SetTriggerEffectParamFloat("ColorR", colorR, false);
    SetTriggerEffectParamFloat("ColorG", colorG, false);
    SetTriggerEffectParamFloat("ColorB", colorB, false);
  }

  /// <summary>
  /// endTime is sent under the key Stop, and eventID goes under Event, whereas ArmyMove and
  /// FireEvent use the key EventID.
  /// </summary>
  public void TriggerEffect_CounterAddTimer(string strName, int startTime, int endTime, string strMsg, int eventID)
  {
    AddTriggerEffect("Counter:Add Timer");
    SetTriggerEffectParam("Name", strName, false);
    SetTriggerEffectParamInt("Start", startTime, false);
    SetTriggerEffectParamInt("Stop", endTime, false);
    SetTriggerEffectParam("Msg", strMsg, false);
    SetTriggerEffectParamInt("Event", eventID, false);
  }

  /// <summary>
  /// The lighting set is chosen by name string, with fadeTime sent as a float beside it.
  /// </summary>
  public void TriggerEffect_SetLighting(string setName, float fadeTime)
  {
    AddTriggerEffect("Set Lighting");
    SetTriggerEffectParam("SetName", setName, false);
    SetTriggerEffectParamFloat("FadeTime", fadeTime, false);
  }

  /// <summary>
  /// The source army is encoded through SetTriggerEffectParamArmy, as in every army wrapper here;
  /// the building prototype and destination point string follow.
  /// </summary>
  public void TriggerEffect_ArmyBuildBuilding(int armyPlayerID, int armyID, string strUnit, string strPos)
  {
    AddTriggerEffect("Army Build Building");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("ProtoUnit", strUnit, false);
    SetTriggerEffectParam("DstPoint", strPos, false);
  }

  public void TriggerEffect_ArmyFlash(int armyPlayerID, int armyID, float duration)
  {
    AddTriggerEffect("Army Flash");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParamFloat("Duration", duration, false);
  }

  /// <summary>
  /// playerIDConvert is sent under PlayerID, separately from armyPlayerID, which only identifies
  /// the source army inside SrcArmy.
  /// </summary>
  public void TriggerEffect_ArmyConvert(int armyPlayerID, int armyID, int playerIDConvert)
  {
    AddTriggerEffect("Army Convert");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParamInt("PlayerID", playerIDConvert, false);
  }

  /// <summary>
  /// Two overloads: this one sends three parameters, and the one below adds EventID after the same
  /// three, so callers decide whether an EventID parameter is attached at all.
  /// </summary>
  public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove)
  {
    AddTriggerEffect("Army Move");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("DstPoint", strDestPos, false);
    SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
  }

  public void TriggerEffect_ArmyMove(int armyPlayerID, int armyID, string strDestPos, string strBoolAttackMove, int eventID)
  {
    AddTriggerEffect("Army Move");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("DstPoint", strDestPos, false);
    SetTriggerEffectParam("AttackMove", strBoolAttackMove, false);
    SetTriggerEffectParamInt("EventID", eventID, false);
  }

  /// <summary>
  /// Forwards with heading 0 inserted before strBoolClear. Because the int heading sits between
  /// count and the clear flag, a six-argument call always lands here rather than in the heading
  /// form.
  /// </summary>
  public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, string strBoolClear)
  {
    TriggerEffect_ArmyDeploy(armyPlayerID, armyID, strUnit, strPos, count, 0, strBoolClear);
  }

  /// <summary>
  /// Count and Heading are ints; Clear, like the other flags in this class, is passed as a string.
  /// </summary>
  public void TriggerEffect_ArmyDeploy(int armyPlayerID, int armyID, string strUnit, string strPos, int count, int heading, string strBoolClear)
  {
    AddTriggerEffect("Army Deploy");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("ProtoName", strUnit, false);
    SetTriggerEffectParam("Location", strPos, false);
    SetTriggerEffectParamInt("Count", count, false);
    SetTriggerEffectParamInt("Heading", heading, false);
    SetTriggerEffectParam("Clear", strBoolClear, false);
  }

  /// <summary>
  /// stanceStr is forwarded untouched; no set of allowed stances is enforced here.
  /// </summary>
  public void TriggerEffect_ArmySetStance(int armyPlayerID, int armyID, string stanceStr)
  {
    AddTriggerEffect("Army Set Stance");
    SetTriggerEffectParamArmy("SrcArmy", armyPlayerID, armyID, false);
    SetTriggerEffectParam("Stance", stanceStr, false);
  }

  /// <summary>
  /// Diplomacy and DiplomacyOneWay send the same three keys in the same order and differ only in
  /// the effect name.
  /// </summary>
  public void TriggerEffect_Diplomacy(int player1ID, string strStatus, int player2ID)
  {
    AddTriggerEffect("Diplomacy");
    SetTriggerEffectParamInt("Player1", player1ID, false);
    SetTriggerEffectParam("Status", strStatus, false);
    SetTriggerEffectParamInt("Player2", player2ID, false);
  }

  public void TriggerEffect_DiplomacyOneWay(int player1ID, string strStatus, int player2ID)
  {
    AddTriggerEffect("Diplomacy One Way");
    SetTriggerEffectParamInt("Player1", player1ID, false);
    SetTriggerEffectParam("Status", strStatus, false);
    SetTriggerEffectParamInt("Player2", player2ID, false);
  }

  /// <summary>
  /// The resource is chosen by name under ResName, and amount is a plain int, so any value,
  /// negative included, passes through unchecked.
  /// </summary>
  public void TriggerEffect_GrantResources(int playerID, string strResource, int amount)
  {
    AddTriggerEffect("Grant Resources");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParam("ResName", strResource, false);
    SetTriggerEffectParamInt("Amount", amount, false);
  }

  /// <summary>
  /// The revealer name is sent under RevealerName, the same key
  /// TriggerEffect_RevealerSetActiveState uses, so both calls refer to a revealer by the same
  /// string.
  /// </summary>
  public void TriggerEffect_RevealerCreate(int playerID, string strRevealerName, string strPos, float distLOS, string strBoolBlackmapOnly)
  {
    AddTriggerEffect("Revealer : Create");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParam("RevealerName", strRevealerName, false);
    SetTriggerEffectParam("RevealerLoc", strPos, false);
    SetTriggerEffectParamFloat("RevealerLOS", distLOS, false);
    SetTriggerEffectParam("BlackmapOnly", strBoolBlackmapOnly, false);
  }

  public void TriggerEffect_RevealerSetActiveState(string strRevealerName, string strBool)
  {
    AddTriggerEffect("Revealer : Set Active State");
    SetTriggerEffectParam("RevealerName", strRevealerName, false);
    SetTriggerEffectParam("ActiveState", strBool, false);
  }

  /// <summary>
  /// Calls an AI function by name with one int parameter; strFuncName is not checked against
  /// anything here.
  /// </summary>
  public void TriggerEffect_AIFunc(int playerID, string strFuncName, int parameter)
  {
    AddTriggerEffect("AI Func");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParam("FnName", strFuncName, false);
    SetTriggerEffectParamInt("Parameter", parameter, false);
  }

  /// <summary>
  /// Sends the same PlayerID, ProtoName and Location keys as TriggerEffect_UnitCreate and adds
  /// Count and Heading.
  /// </summary>
  public void TriggerEffect_UnitCreateMulti(int playerID, string strUnit, string strPos, int count, int heading)
  {
    AddTriggerEffect("Unit Create Multi");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParam("ProtoName", strUnit, false);
    SetTriggerEffectParam("Location", strPos, false);
    SetTriggerEffectParamInt("Count", count, false);
    SetTriggerEffectParamInt("Heading", heading, false);
  }

  public void TriggerEffect_UnitCreate(int playerID, string strUnit, string strPos)
  {
    AddTriggerEffect("Unit Create");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParam("ProtoName", strUnit, false);
    SetTriggerEffectParam("Location", strPos, false);
  }

  /// <summary>
  /// All three values are sent as raw ints with no range check.
  /// </summary>
  public void TriggerEffect_SetTechStatus(int playerID, int techID, int statusToSet)
  {
    AddTriggerEffect("Set Tech Status");
    SetTriggerEffectParamInt("PlayerID", playerID, false);
    SetTriggerEffectParamInt("TechID", techID, false);
    SetTriggerEffectParamInt("Status", statusToSet, false);
  }

  /// <summary>
  /// The parameter is named triggerID but is sent under the key EventID.
  /// </summary>
  public void TriggerEffect_FireEvent(int triggerID)
  {
    AddTriggerEffect("Fire Event");
    SetTriggerEffectParamInt("EventID", triggerID, false);
  }

  /// <summary>
  /// Both the fog and the black map flags are strings, forwarded as given.
  /// </summary>
  public void TriggerEffect_RenderFogBlackMap(string boolShowFog, string boolShowBlackMap)
  {
    AddTriggerEffect("Render Fog/Black Map");
    SetTriggerEffectParam("Fog", boolShowFog, false);
    SetTriggerEffectParam("Black", boolShowBlackMap, false);
  }

  public void TriggerEffect_PlaySoundSet(string strSetName)
  {
    AddTriggerEffect("Play SoundSet");
    SetTriggerEffectParam("SetName", strSetName, false);
  }

  /// <summary>
  /// This is the only wrapper here that targets a single unit, through SetTriggerEffectParamUnit
  /// under SrcObject.
  /// </summary>
  public void TriggerEffect_AttachEffect(int unitID, string filename)
  {
    AddTriggerEffect("Attach Effect");
    SetTriggerEffectParamUnit("SrcObject", unitID, false);
    SetTriggerEffectParam("Filename", filename, false);
  }

  private Class playerGroupingClass = new Class("player Grouping");
  private string m_PopupTextResourceBonus = "{61954}";
  private int m_CurrentCTTriggerIndex = 1001;
  private int m_CurrentCHTriggerIndex = 1001;
  private int m_TechStatusActive = 2;
  private int m_TechStatusObtainable = 1;
  /// <summary>
  /// m_TechData_Start holds eight IDs, and the three tables below are each eight rows of three. A
  /// row index shared across them runs from 0 to 7, and a column index from 0 to 2.
  /// </summary>
  private int[] m_TechData_Start = new int[] { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
  private int[,] m_TechData_Age = new int[,] { { 0, 1, 2 }, { 110, 111, 112 }, { 773, 774, 775 }, { 830, 831, 832 }, { 1917, 1918, 1919 }, { 1483, 1418, 1419 }, { 1573, 1574, 1575 }, { 2365, 2366, 2367 } };
  private int[,] m_TechData_ChampionAge = new int[,] { { 0, 1498, 1179 }, { 110, 111, 112 }, { 1777, 1499, 1181 }, { 1757, 1500, 1180 }, { 1917, 1992, 1993 }, { 1483, 1501, 1505 }, { 1744, 1646, 1648 }, { 2365, 2467, 2468 } };
  /// <summary>
  /// Most entries are -1; only rows 1 and 5 carry any other value.
  /// </summary>
  private int[,] m_TechData_DummyAge = new int[,] { { -1, -1, -1 }, { 442, 443, 444 }, { -1, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 }, { 1484, -1, -1 }, { -1, -1, -1 }, { -1, -1, -1 } };
  private int _gtCurrentTrackingIndex = 1001;
  private readonly int _gtLevelsPerTier = 5;
  private readonly int _gtMaxPlayerLevel = 40;
  /// <summary>
  /// Each of the three nugget arrays holds five values, so any index into them must stay within 0
  /// to 4. Hit points rise from 150 to 700, and both damage rates rise to 0.7.
  /// </summary>
  private readonly float[] _gtNuggetHp = new float[] { 150f, 180f, 225f, 450f, 700f };
  private readonly float[] _gtNuggetMeleeDps = new float[] { 0.18f, 0.18f, 0.27f, 0.55f, 0.7f };
  private readonly float[] _gtNuggetRangedDps = new float[] { 0.15f, 0.15f, 0.27f, 0.55f, 0.7f };
  private readonly string _gtPlayerTier = "GT_PlayerTier";
  private readonly int _gtStartingPlayerLevel = 20;
  private string m_DefaultTerrain = "Greek Coast";
  private string m_MapSize = "Standard";
  private string m_MapType = "water";
  /// <summary>
  /// Standard tile budget. Main swaps in the S or L value when mapSize is Small or Large and
  /// derives the side length from whichever budget is left.
  /// </summary>
  private int m_PlayerTiles = 22000;
  private int m_PlayerTilesS = 14000;
  private int m_PlayerTilesL = 34000;
  /// <summary>
  /// Scales the counts of cliffs, mines, animals, berries and fish in Main: 2 on Small, 3 on
  /// Standard and 4 on Large.
  /// </summary>
  private int m_MapSizeMultiplier = 3;
  private int m_MapSizeMultiplierS = 2;
  private int m_MapSizeMultiplierL = 4;

  /// <summary>
  /// Runs the whole generation in one pass, and the order matters. Later constraints measure
  /// distances to classes filled by earlier steps, such as cliffs for the cliff-edge constraint,
  /// player areas for the keep-out distance and quest targets for the quest constraints.
  /// </summary>
  public override void Main()
  {
    // Runs before anything else. The matching UtilsGT_Init comes only after the quest area and its
    // external objects have been placed.
    UtilsGT_PreInit();

    // Progress rises from 0.01 to 1.0 through Main, with an empty message each time; keep the
    // values rising if steps are added or moved.
    SetStatusText("", 0.01f);
    // The current value, "Standard", is passed as the second argument. The result replaces
    // m_MapSize and is handed to GenerateNuggets exactly as read.
    m_MapSize = VariableGet("mapSize", m_MapSize);

    // The comparison ignores case. Any other value, including Standard or an unknown string, keeps
    // the 22000-tile budget and multiplier 3.
    if (String.Compare(m_MapSize, "Small", true) == 0)
    {
      m_PlayerTiles = m_PlayerTilesS;
      m_MapSizeMultiplier = m_MapSizeMultiplierS;
    }
    else if (String.Compare(m_MapSize, "Large", true) == 0)
    {
      m_PlayerTiles = m_PlayerTilesL;
      m_MapSizeMultiplier = m_MapSizeMultiplierL;
    }

    // The side is twice the square root of the budget, truncated: sqrt(22000) ≈ 148.3 gives 296,
    // 14000 gives 236 and 34000 gives 368. The map area is therefore about four times the budget.
    int iTilesPerSide = (int)(2.0 * Math.Sqrt(m_PlayerTiles));
    Info("Map size=" + iTilesPerSide + "m x " + iTilesPerSide + "m");
    SetMapSize(iTilesPerSide, iTilesPerSide);

    // Runs ahead of every step that reads baseMix, waterType, forestType, cliffType and the animal
    // type fields.
    GetTerrain(m_DefaultTerrain);

    SetMapElevationParameters(ElevationType.ELEVATION_ABSOLUTE_HILLS, 0.02f, 7, 0.5f, 8.0f);

    //set our base terrain for the map.
    InitializeAsLandWithMix(baseMix, 5.0f, 0.0f);

    SetMapType(m_MapType);
    SetStatusText("", 0.1f);

    //Create classes.
    Class classPlayer = new Class("player");
    Class classCliff = new Class("cliff");
    Class classForest = new Class("forest");
    Class classWater = new Class("water");
    Class classQuestTargets = new Class("questTargets");

    // Create Constraints
    Constraint defAvoidAll = new ClassDistanceConstraint("avoid all",
      Class.All,
      2.0f);

    // Used only by predators and berries. The cliffs instead use conCliffAvoidBigForest, also
    // measured against classForest but at 10 m.
    Constraint defAvoidForest = new ClassDistanceConstraint("avoid forest",
      classForest,
      5.0f);

    Constraint defStayInsidePlayer = new ClassDistanceConstraint("keep away from the player",
      classPlayer,
      10.0f);
    // This is the 40 m distance from player areas that predators and berries obey;
    // CreatePlayerAreas runs before both placements.
    Constraint defStayOutsidePlayer = new ClassDistanceConstraint("keep far away from the player",
      classPlayer,
      40.0f);

    // 15 m from quest targets, used by nearly every area and object. Predators take the 30 m
    // version below instead, and the fish take neither.
    Constraint defQuestTargetConstraint = new ClassDistanceConstraint("quest target constraint",
      classQuestTargets,
      15.0f);

    Constraint defQuestTargetDistantConstraint = new ClassDistanceConstraint("quest target constraint far",
      classQuestTargets,
      30.0f);

    //Avoid the Water
    Constraint conAvoidWater = new TerrainDistanceConstraint("avoid water",
      "Land",
      false,
      10.0f);

    //Stay inside the land
    Constraint conLandConstraint = new TerrainDistanceConstraint("land constraint",
      "Land",
      true,
      3.0f);

    //Keep Forest away from Resources
    Constraint conAvoidResources = new TypeDistanceConstraint("forest",
      "resource",
      4.0f);

    //Keep Cliffs away from Resources
    Constraint conCliffAvoidResources = new ClassDistanceConstraint("resources vs cliffs",
        classCliff,
        20.0f);
    //don't let cliffs overlap the huge forest up north
    Constraint conCliffAvoidBigForest = new ClassDistanceConstraint("cliffs vs big Forest", classForest, 10.0f);

    //Keep Forest away from other Forest
    Constraint conForestAvoidForest = new ClassDistanceConstraint("forest vs forest",
        classForest,
        75.0f);

    // Gold spacing only counts other MineGold, and stone spacing below only counts other
    // MineStone, so the two mine types are spaced independently.
    Constraint conGoldAvoidGold = new TypeDistanceConstraint("gold vs gold",
      "MineGold",
      75.0f);

    Constraint conStoneAvoidStone = new TypeDistanceConstraint("stone vs stone",
      "MineStone",
      75.0f);

    // Spacing between herds of the shared huntableType, applied to every herd in the deer loop.
    Constraint conDeerAvoidDeer = new TypeDistanceConstraint("deer vs deer",
      huntableType,
      40.0f);
    // This and the next two constraints match the type names "gold", "stone" and "tree" as
    // written. These are different strings from "MineGold" and "MineStone" used for the mine
    // spacing.
    Constraint conDeerAvoidGold = new TypeDistanceConstraint("deer vs gold",
          "gold",
          5.0f);
    conDeerAvoidGold.SetBufferDistance(10.0f);
    Constraint conDeerAvoidStone = new TypeDistanceConstraint("deer vs stone",
        "stone",
        5.0f);
    conDeerAvoidStone.SetBufferDistance(10.0f);

    Constraint conDeerAvoidTrees = new TypeDistanceConstraint("deer vs tree",
        "tree",
        6.0f);
    conDeerAvoidTrees.SetBufferDistance(10.0f);

    // 40 m between cliff areas, so each cliff in the loop must find room away from all earlier
    // ones: 12 on Standard.
    Constraint conCliffAvoidCliff = new ClassDistanceConstraint("cliff vs cliff",
      classCliff,
      40.0f);

    // Applies across both fish groups, since they share this constraint and the Resource_Fish
    // item.
    Constraint conFishAvoidFish = new TypeDistanceConstraint("fish vs fish",
      "Resource_Fish",
      12.0f);

    // The shore group gets this maximum-distance constraint on top of conLandConstraint. The
    // centre group gets conLandConstraint alone, which is the only constraint difference between
    // the two fish definitions.
    Constraint conFishNearShore = new TerrainMaxDistanceConstraint("fish Near Shore",
      "Land",
      true,
      6.0f);

    Constraint berryAvoidBerry = new TypeDistanceConstraint("berry vs berry",
      "BerryBush",
      40.0f);

    // At 80 m, the widest spacing in Main.
    Constraint predatorAvoidPredator = new TypeDistanceConstraint("predator vs predator",
      predatorType,
      80.0f);

    Constraint predatorAvoidForest = new ClassDistanceConstraint("predator vs forest",
      classForest,
      10.0f);

    // 60 m between dangerous-animal groups, which are placed one call at a time in the loop
    // further down.
    Constraint dangerousAvoidDangerous = new TypeDistanceConstraint("dangerous vs dangerous",
      dangerousType,
      60.0f);

    Constraint dangerousAvoidForest = new ClassDistanceConstraint("dangerous vs forest",
      classForest,
      10.0f);

    SetStatusText("", 0.3f);
    // Place players
    int teamID = 0;
    SetPlacementTeam(teamID);

    SetPlacementSection(0.32f, 0.42f);
    PlacePlayersCircular(
      0.35f,
      0.35f,
      0.0f);
    // Fills classPlayer with the player areas. Predators and berries, placed later, keep 40 m from
    // that class through defStayOutsidePlayer.
    CreatePlayerAreas(classPlayer,
                      10,
                          false
                         );

    SetStatusText("", 0.4f);
    // Build quest area
    Area areaQuestA = new Area("Quest_Area_A");
    areaQuestA.SetQuest(true);
    // 20 × 20 = 400 tiles, given as both minimum and maximum, so the size is fixed; it is centred
    // at (0.25, 0.75) with coherence 1.0.
    areaQuestA.SetSize(AreaTilesToFraction(20 * 20), AreaTilesToFraction(20 * 20));
    areaQuestA.SetLocation(0.25f, 0.75f);
    areaQuestA.SetCoherence(1.0f);
    areaQuestA.Build();

    // Place ExternalObjects of the class 'quest'
    PlaceExternalObjects(classQuestTargets,
      0.0f
      );

    // Init the GT system
    UtilsGT_Init();

    SetStatusText("", 0.5f);

    //Create a lake/water type
    Area waterAreaNorth = new Area("north lake");
    // The lake is sized at 0.1 for both size arguments and centred at (0.7, 0.7). Both fish groups
    // later place around that same point.
    waterAreaNorth.SetSize(0.1f, 0.1f);
    waterAreaNorth.SetWaterType(waterType);
    waterAreaNorth.SetBaseHeight(4.0f);
    // defAvoidAll (2 m from Class.All) and the 15 m quest constraint measure against the player
    // and quest areas built earlier.
    waterAreaNorth.AddConstraint(defAvoidAll);
    waterAreaNorth.AddConstraint(defQuestTargetConstraint);
    waterAreaNorth.AddInfluenceSegment(0.7f, 0.9f, 0.6f, 0.6f);
    waterAreaNorth.AddInfluenceSegment(0.9f, 0.7f, 0.6f, 0.6f);
    waterAreaNorth.SetObeyWorldCircleConstraint(false);
    waterAreaNorth.SetMinBlobs(5);
    waterAreaNorth.SetMaxBlobs(7);
    waterAreaNorth.SetMinBlobDistance(20.0f);
    waterAreaNorth.SetMaxBlobDistance(30.0f);
    waterAreaNorth.SetLocation(0.7f, 0.7f);
    waterAreaNorth.SetCoherence(0.5f);
    waterAreaNorth.SetSmoothDistance(25);
    waterAreaNorth.SetWarnFailure(false);
    waterAreaNorth.Build();

    //make a big forest
    Area areaBigForest = new Area("big forest");
    areaBigForest.SetForestType(forestType);
    areaBigForest.SetSize(0.20f, 0.20f);
    areaBigForest.SetForestDensity(1.0f);
    areaBigForest.SetForestClumpiness(0.0f);
    areaBigForest.SetForestUnderbrush(0.0f);
    areaBigForest.SetMinBlobs(2);
    areaBigForest.SetMaxBlobs(4);
    areaBigForest.SetMinBlobDistance(5.0f);
    areaBigForest.SetMaxBlobDistance(20.0f);
    areaBigForest.SetCoherence(0.6f);
    areaBigForest.SetSmoothDistance(10);
    areaBigForest.SetObeyWorldCircleConstraint(false);
    // This is the only area added to classForest in Main. It is built before the cliffs, so
    // conCliffAvoidBigForest, defAvoidForest and dangerousAvoidForest all measure against it.
    areaBigForest.AddToClass(classForest);
    areaBigForest.AddConstraint(defAvoidAll);
    areaBigForest.AddConstraint(defQuestTargetConstraint);
    areaBigForest.AddInfluenceSegment(0.7f, 0.9f, 0.4f, 0.4f);
    areaBigForest.AddInfluenceSegment(0.9f, 0.7f, 0.4f, 0.4f);
    // The forest centre (0.4, 0.4) and the lake centre (0.7, 0.7) lie on the same diagonal. Both
    // areas share the first two coordinates of each influence segment.
    areaBigForest.SetLocation(0.40f, 0.40f);
    areaBigForest.SetWarnFailure(false);
    areaBigForest.Build();

    SetStatusText("", 0.6f);
    // Create Cliffs
    int cliffCount = 4 * m_MapSizeMultiplier;

    // cliffCount is 4 × multiplier: 8 on Small, 12 on Standard and 16 on Large. Each cliff gets a
    // distinct name from its index.
    for (int i = 0; i < cliffCount; i++)
    {
      Area newCliffArea = new Area("cliff" + i.ToString());
      // 300 to 500 tiles per cliff, converted to map fractions the same way as the quest area.
      newCliffArea.SetSize(AreaTilesToFraction(300),
        AreaTilesToFraction(500));
      newCliffArea.SetWarnFailure(false);
      newCliffArea.SetCliffType(cliffType);
      newCliffArea.AddToClass(classCliff);
      newCliffArea.SetCliffEdge(3, 0.25f, 0.0f, 1.0f, 0);
      newCliffArea.SetCliffHeight(8.0f, 1.0f, 1f, false);
      newCliffArea.SetMinBlobs(2);
      newCliffArea.SetMaxBlobs(3);
      newCliffArea.SetMinBlobDistance(5.0f);
      newCliffArea.SetMaxBlobDistance(15.0f);
      newCliffArea.SetSmoothDistance(10);
      newCliffArea.SetCoherence(0.7f);
      newCliffArea.AddConstraint(defAvoidAll);
      newCliffArea.AddConstraint(conCliffAvoidCliff);
      newCliffArea.AddConstraint(conCliffAvoidBigForest);
      // This is the same conAvoidWater that the deer, predators, dangerous animals and berries
      // use.
      newCliffArea.AddConstraint(conAvoidWater);
      newCliffArea.AddConstraint(defQuestTargetConstraint);
      newCliffArea.Build();
    }

    // Created only after the cliff loop, so the cliffs it measures from already exist. Mines,
    // deer, predators and berries use it; the dangerous animals and fish do not.
    Constraint defCliffEdgeConstraint = new CliffEdgeDistanceConstraint("cliff edge constraint", null, 3f);

    SetStatusText("", 0.7f);

    // Create goldmines
    int goldCount = 4 * m_MapSizeMultiplier;
    // Follows the same 4 × multiplier rule as the cliffs, so 12 mines are requested on Standard,
    // each spaced 75 m from the others.
    ObjectDef goldObject = new ObjectDef("GoldMine");
    goldObject.AddItem("MineGold", 1, 0.0f);
    goldObject.SetMinDistance(0);
    // The radius is a fraction of the map width in meters: 0.6 of a 296 m map is about 178 m,
    // which falls short of the corners, 209 m from the centre.
    goldObject.SetMaxDistance(XFractionToMeters(0.6f));
    goldObject.AddConstraint(defAvoidAll);
    goldObject.AddConstraint(conGoldAvoidGold);
    goldObject.AddConstraint(defCliffEdgeConstraint);
    goldObject.AddConstraint(defQuestTargetConstraint);
    goldObject.PlaceAtLoc(0, 0.50f, 0.50f, goldCount);

    // Create stonemines
    int stoneCount = 4 * m_MapSizeMultiplier;
    // Mirrors the gold definition with MineStone, its own 75 m spacing and the same count rule.
    ObjectDef stoneObject = new ObjectDef("StoneMine");
    stoneObject.AddItem("MineStone", 1, 0.0f);
    stoneObject.SetMinDistance(0);
    stoneObject.SetMaxDistance(XFractionToMeters(0.6f));
    stoneObject.AddConstraint(defAvoidAll);
    stoneObject.AddConstraint(conStoneAvoidStone);
    stoneObject.AddConstraint(defCliffEdgeConstraint);
    stoneObject.AddConstraint(defQuestTargetConstraint);
    stoneObject.PlaceAtLoc(0, 0.5f, 0.5f, stoneCount);

    SetStatusText("", 0.8f);
    //Create deer and other huntables
    int numberDeer = RandInt(6, 8);  //Deer in Big group
    // The loop starts at 1, so it places 5 * multiplier - 1 herds: 14 on Standard, 19 on Large.
    // Every herd uses the same numberDeer drawn once before the loop.
    for (int i = 1; i < 5 * m_MapSizeMultiplier; i++)
    {
      // Each herd is a new GenericHuntingArea over the shared region. Its constraints are attached
      // to MainArea before Place runs once for that herd.
      GenericHuntingArea deer = new GenericHuntingArea(region, huntableType, numberDeer);
      deer.MainArea.AddConstraint(defQuestTargetConstraint);
      deer.MainArea.AddConstraint(conDeerAvoidDeer);
      deer.MainArea.AddConstraint(conDeerAvoidGold);
      deer.MainArea.AddConstraint(conDeerAvoidStone);
      deer.MainArea.AddConstraint(conDeerAvoidTrees);
      deer.MainArea.AddConstraint(conAvoidWater);
      deer.MainArea.AddConstraint(defCliffEdgeConstraint);
      deer.Place();
    }

    SetStatusText("", 0.83f);
    //Create a Pack of Wolves/Jaguar/
    int numberPredator = -1;
    ObjectDef predatorA = new ObjectDef("predator");
    // Drawn once, from 1 up to suggestedPredatorNum, and every pack uses that size; the -1 set
    // just above is always overwritten.
    numberPredator = RandInt(1, suggestedPredatorNum); // a realistic Amount
    predatorA.AddItem(predatorType, numberPredator, 2);
    predatorA.SetMinDistance(0);
    predatorA.SetMaxDistance(XFractionToMeters(0.5f));
    predatorA.AddConstraint(defAvoidAll);
    predatorA.AddConstraint(conAvoidWater);
    predatorA.AddConstraint(defAvoidForest);
    predatorA.AddConstraint(predatorAvoidPredator);
    predatorA.AddConstraint(defQuestTargetDistantConstraint);
    predatorA.AddConstraint(defStayOutsidePlayer);
    predatorA.AddConstraint(defCliffEdgeConstraint);
    // Requests 3 × multiplier packs in one call, 9 on Standard, each within half the map width of
    // the centre: about 148 m on a 296 m map.
    predatorA.PlaceAtLoc(0, 0.5f, 0.5f, 3 * m_MapSizeMultiplier);

    SetStatusText("", 0.86f);
    //Create a Pack of Bears or other Dangerous Animal
    ObjectDef dangerousA = new ObjectDef("dangerous");
    // The group size comes straight from suggestedDangerousTypeNum with no random draw, unlike the
    // predator pack size.
    dangerousA.AddItem(dangerousType, suggestedDangerousTypeNum, 4);
    dangerousA.SetMinDistance(0);
    dangerousA.SetMaxDistance(XFractionToMeters(0.5f));
    dangerousA.AddConstraint(defAvoidAll);
    dangerousA.AddConstraint(conAvoidWater);
    dangerousA.AddConstraint(dangerousAvoidDangerous);
    dangerousA.AddConstraint(dangerousAvoidForest);
    dangerousA.AddConstraint(defQuestTargetConstraint);

    // Starts at 1, so it places 3 × multiplier − 1 groups, one per call: 5 on Small, 8 on Standard
    // and 11 on Large. The same ObjectDef and constraints serve every call.
    for (int i = 1; i < 3 * m_MapSizeMultiplier; i++)
    {
      dangerousA.PlaceAtLoc(0, 0.5f, 0.5f, 1);
    }

    SetStatusText("", 0.89f);
    int numberBerry = -1;
    ObjectDef berryA = new ObjectDef("BerryBush");
    // 3 × multiplier groups, 9 on Standard; the -1 above is always replaced.
    numberBerry = 3 * m_MapSizeMultiplier;

    // Each group requests four bushes, and berryAvoidBerry keeps groups 40 m apart.
    berryA.AddItem("BerryBush", 4, 3);
    berryA.SetMinDistance(0);
    berryA.SetMaxDistance(XFractionToMeters(0.5f));
    berryA.AddConstraint(defAvoidAll);
    berryA.AddConstraint(defAvoidForest);
    berryA.AddConstraint(berryAvoidBerry);
    berryA.AddConstraint(defStayOutsidePlayer);
    berryA.AddConstraint(defQuestTargetConstraint);
    berryA.AddConstraint(conAvoidWater);
    berryA.AddConstraint(defCliffEdgeConstraint);
    berryA.PlaceAtLoc(0, 0.50f, 0.50f, numberBerry);

    SetStatusText("", 0.92f);
    //fish object.
    ObjectDef fishObject = new ObjectDef("North_Lake_Fish_Shore");
    fishObject.AddItem("Resource_Fish", 1, 0.0f);
    fishObject.SetMinDistance(0);
    // The radius is 0.2 of the map width, about 59 m on Standard (0.2 × 296), around the lake
    // centre at (0.7, 0.7).
    fishObject.SetMaxDistance(XFractionToMeters(0.2f));
    fishObject.AddConstraint(conFishAvoidFish);
    fishObject.AddConstraint(conLandConstraint);
    fishObject.AddConstraint(conFishNearShore);
    // 2 × multiplier fish per group, so 6 shore and 6 centre fish on Standard.
    fishObject.PlaceAtLoc(0, 0.70f, 0.70f, 2 * m_MapSizeMultiplier);

    ObjectDef fishObject2 = new ObjectDef("North_Lake_Fish_Center");
    fishObject2.AddItem("Resource_Fish", 1, 0.0f);
    fishObject2.SetMinDistance(0);
    fishObject2.SetMaxDistance(XFractionToMeters(0.2f));
    fishObject2.AddConstraint(conFishAvoidFish);
    fishObject2.AddConstraint(conLandConstraint);
    fishObject2.PlaceAtLoc(0, 0.70f, 0.70f, 2 * m_MapSizeMultiplier);

    SetStatusText("", 0.98f);
    // Runs last, after the player, quest target and cliff classes it receives have been filled. It
    // gets the raw mapSize string, not the multiplier.
    GenerateNuggets(m_MapSize, classPlayer, classQuestTargets, classCliff, false);
    SetStatusText("", 1.0f);
  }
}
