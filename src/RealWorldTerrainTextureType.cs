/// <summary>
/// Imagery style used for textures: satellite, terrain or relief.
/// </summary>
public enum RealWorldTerrainTextureType {satellite, terrain, relief}
