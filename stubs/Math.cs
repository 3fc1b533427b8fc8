// Stand-in for the game's script host (GTA.Math): a plain vector.
using System;
using System.Globalization;

namespace GTA.Math
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 Zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public float DistanceTo(Vector3 position)
        {
            float x = X - position.X, y = Y - position.Y, z = Z - position.Z;
            return (float)System.Math.Sqrt(x * x + y * y + z * z);
        }

        /// <summary>
        /// Prints "(x, y, z)" in the invariant culture, where the game's Vector3 prints "X:… Y:…
        /// Z:…" instead.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
        }
    }
}
