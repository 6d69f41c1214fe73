namespace telvoVia._2xModeling
{
    /// <summary>
    /// The modelling view's own panning mode, named so it is not taken for WPF's PanningMode; the
    /// code names no value of it.
    /// </summary>
    public enum PanningMode
    {
    }
}
