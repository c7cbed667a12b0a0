/// <summary>
/// Roof shapes for generated OSM buildings, either dome or flat.
/// </summary>
public enum RealWorldTerrainOSMRoofType {dome, flat}
