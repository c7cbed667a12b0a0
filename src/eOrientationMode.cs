/// <summary>
/// Selects where spline orientation comes from: the node or the tangent.
/// </summary>
public enum eOrientationMode
{
        NODE    //the orientation of the node
        , TANGENT   //a standard Frenet Frame is defined from the Tangent and two arbitrary orthogonal axis
}
