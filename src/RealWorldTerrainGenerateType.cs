/// <summary>
/// What a generation run builds: everything, terrain, texture or additional.
/// </summary>
public enum RealWorldTerrainGenerateType {full, terrain, texture, additional}
