/// <summary>
/// Whether generation produces a Unity terrain or a mesh.
/// </summary>
public enum RealWorldTerrainResultType {terrain, mesh}
