/// <summary>
/// Kinds of OSM structure to build: a house or a wall.
/// </summary>
public enum RealWorldTerrainOSMBuildingType {house, wall}
