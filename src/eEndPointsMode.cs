/// <summary>
/// Spline end tangent handling, with two automatic modes and one explicit mode.
/// </summary>
public enum eEndPointsMode
{
    AUTO //the tangents are defined automatically
    , AUTOCLOSED //automatically closes loops if the first and last point are overlapping
    , EXPLICIT
}
