/// <summary>
/// Texture imagery sources, implicitly numbered 0 to 5, with custom set to 999.
/// </summary>
public enum RealWorldTerrainTextureProvider {arcGIS, google, mapQuest, nokia, virtualEarth, openStreetMap, custom = 999}
