/// <summary>
/// Maximum elevation, either detected automatically or taken from real-world values.
/// </summary>
public enum RealWorldTerrainMaxElevation {autoDetect, realWorldValue}
