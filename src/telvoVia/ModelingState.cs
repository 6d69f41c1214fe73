namespace telvoVia
{
    /// <summary>
    /// State of the modelling session that the main window creates at start; the code reads none
    /// of its members yet.
    /// </summary>
    public class ModelingState
    {
    }
}
