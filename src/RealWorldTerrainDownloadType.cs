public enum RealWorldTerrainDownloadType {data, file, www}
