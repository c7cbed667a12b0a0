/// <summary>
/// Terrain generation stages: downloading, heightmap handling, generating each feature, idle and
/// finish.
/// </summary>
public enum RealWorldTerrainPhase {
	downloading,
	finish,
	generateHeightmaps,
	generateOSMBuildings,
	generateOSMGrass,
	generateOSMRivers,
	generateOSMRoads,
	generateOSMTrees,
	generateTerrains,
	generateTextures,
	idle,
	loadHeightmaps,
	unzipHeightmaps
}
