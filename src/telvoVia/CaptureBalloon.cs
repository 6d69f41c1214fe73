namespace telvoVia
{
    /// <summary>
    /// Pieces of the scene export text (ExportSceneData): a header line, the thumbnail as a
    /// base64 data line, then per mesh its colour, vertices, triangles and edges, one element per
    /// line and each list closed by an end line.
    /// </summary>
    public static class CaptureBalloon
    {
        public const string cdtemplateFileName = "capture.png";
        public const string cdheaderBegin = "header:";
        public const string cdfurniture = "furniture";
        public const string cdheaderEnd = "\n";
        public const string cdsectionEnd = "\n";
        public const string cdcaptureImageBegin = "image:";
        // Bitmap.Save without a format writes a memory bitmap as PNG.
        public const string cdcaptureImageMimeType = "data:image/png;base64,";
        public const string cdobjectBegin = "object\n";
        public const string cdobjectBody = "color";
        public const string cdobjectVertexArrayBegin = "vertices";
        public const string cdobjectPolygonArrayBegin = "polygons";
        public const string cdobjectLineArrayBegin = "lines";
        public const string cdelementBegin = "\n";
        public const string cdelementSep = ",";
        public const string cdarrayEnd = "\nend\n";
        public const string cdobjectVertexFormat = "0.###";
    }
}
