/*
 * Declares easing delegates in float and double forms, each taking four values named t, b, c and
 * d.
 */
namespace org.ElvoMex.Core.Utils
{
    public delegate float DEasingMethodF(float t, float b, float c, float d);
    public delegate double DEasingMethodD(double t, double b, double c, double d);
}
