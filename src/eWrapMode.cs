/// <summary>
/// Spline wrap mode, which either runs once or loops.
/// </summary>
public enum eWrapMode
{
	ONCE
	,LOOP
}
