// Stand-in for the Unity engine, not Unity: a transformation matrix, on System.Numerics.
using Numerics = System.Numerics;

namespace UnityEngine
{
  public struct Matrix4x4
  {
    // System.Numerics multiplies row vectors, so Unity's a * b is b * a there.
    private readonly Numerics.Matrix4x4 value;

    private Matrix4x4(Numerics.Matrix4x4 value)
    {
      this.value = value;
    }

    public static Matrix4x4 identity => new Matrix4x4(Numerics.Matrix4x4.Identity);

    public static Matrix4x4 Translate(Vector3 vector) => new Matrix4x4(Numerics.Matrix4x4.CreateTranslation(vector.x, vector.y, vector.z));

    public static Matrix4x4 Scale(Vector3 vector) => new Matrix4x4(Numerics.Matrix4x4.CreateScale(vector.x, vector.y, vector.z));

    public Matrix4x4 inverse
    {
      get
      {
        Numerics.Matrix4x4.Invert(value, out Numerics.Matrix4x4 result);
        return new Matrix4x4(result);
      }
    }

    public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) => new Matrix4x4(b.value * a.value);

    public Vector3 MultiplyPoint3x4(Vector3 point)
    {
      Numerics.Vector3 result = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), value);
      return new Vector3(result.X, result.Y, result.Z);
    }
  }
}
