// A plain stand-in for the Unity engine: only the members that src/ uses, and what a caller
// needs to set up the objects a scene would hold. It renders nothing and has no editor.
namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
        }

        public static Color green => new Color(0, 1, 0);
        public static Color yellow => new Color(1, 1, 0);
        public static Color cyan => new Color(0, 1, 1);
    }

    /// <summary>
    /// Keeps the colour and draws nothing: there is no renderer here.
    /// </summary>
    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawLine(Vector3 from, Vector3 to)
        {
        }

        public static void DrawRay(Vector3 from, Vector3 direction)
        {
        }
    }

    public static class Mathf
    {
        public const float PI = System.MathF.PI;

        public static float Sin(float f) => System.MathF.Sin(f);
        public static float Cos(float f) => System.MathF.Cos(f);
        public static float Sqrt(float f) => System.MathF.Sqrt(f);
        public static float Acos(float f) => System.MathF.Acos(f);
        public static float Pow(float f, float p) => System.MathF.Pow(f, p);
    }
}
