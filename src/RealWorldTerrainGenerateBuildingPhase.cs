/// <summary>
/// Building generation phase, either houses or walls.
/// </summary>
public enum RealWorldTerrainGenerateBuildingPhase {house, wall}
