/// <summary>
/// Update channel filter: all, alpha, beta, release candidate or stable.
/// </summary>
public enum RealWorldTerrainUpdateType {all, alpha, beta, releaseCandidate, stable}
