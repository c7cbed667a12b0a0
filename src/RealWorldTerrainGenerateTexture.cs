/// <summary>
/// Whether terrain generation skips textures or generates them.
/// </summary>
public enum RealWorldTerrainGenerateTexture {noTexture, generateTextures}
