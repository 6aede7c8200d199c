// Stand-in for Managed DirectX 1.1 (Microsoft.DirectX / Microsoft.DirectX.Direct3D), which runs on
// Windows only and is served by no package: only the members ObvoZo calls, written from its callers.
// It draws nothing; the Device records what each draw call was given so a caller can read it back.
// This file: namespace Microsoft.DirectX (Matrix, Vector3, GraphicsStream).
using System;

namespace Microsoft.DirectX
{
    /// <summary>4x4 float matrix, row-vector convention (a point p maps to p * M; translation in row 4).</summary>
    public struct Matrix
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public static Matrix Translation(float x, float y, float z)
        {
            Matrix m = Unit();
            m.M41 = x; m.M42 = y; m.M43 = z;
            return m;
        }

        /// <summary>Turns y toward z: (0,1,0) * RotationX(a) = (0, cos a, sin a).</summary>
        public static Matrix RotationX(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            Matrix m = Unit();
            m.M22 = c; m.M23 = s;
            m.M32 = -s; m.M33 = c;
            return m;
        }

        /// <summary>Turns z toward x: (1,0,0) * RotationY(a) = (cos a, 0, -sin a).</summary>
        public static Matrix RotationY(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            Matrix m = Unit();
            m.M11 = c; m.M13 = -s;
            m.M31 = s; m.M33 = c;
            return m;
        }

        /// <summary>Turns x toward y: (1,0,0) * RotationZ(a) = (cos a, sin a, 0).</summary>
        public static Matrix RotationZ(float angle)
        {
            float c = (float)Math.Cos(angle), s = (float)Math.Sin(angle);
            Matrix m = Unit();
            m.M11 = c; m.M12 = s;
            m.M21 = -s; m.M22 = c;
            return m;
        }

        /// <summary>a * b applies a first, then b.</summary>
        public static Matrix operator *(Matrix a, Matrix b)
        {
            float[] x = a.Cells(), y = b.Cells(), r = new float[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += x[i * 4 + k] * y[k * 4 + j];
            return FromCells(r);
        }

        static Matrix Unit()
        {
            Matrix m = new Matrix();
            m.M11 = m.M22 = m.M33 = m.M44 = 1;
            return m;
        }

        float[] Cells()
        {
            return new[] { M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44 };
        }

        static Matrix FromCells(float[] c)
        {
            Matrix m;
            m.M11 = c[0]; m.M12 = c[1]; m.M13 = c[2]; m.M14 = c[3];
            m.M21 = c[4]; m.M22 = c[5]; m.M23 = c[6]; m.M24 = c[7];
            m.M31 = c[8]; m.M32 = c[9]; m.M33 = c[10]; m.M34 = c[11];
            m.M41 = c[12]; m.M42 = c[13]; m.M43 = c[14]; m.M44 = c[15];
            return m;
        }
    }

    /// <summary>The library only declares a field of this type (ClsSphere.vertices).</summary>
    public struct Vector3
    {
    }

    /// <summary>What VertexBuffer.Lock(offset, size, flags) returns: Write copies an array into the buffer.</summary>
    public class GraphicsStream : IDisposable
    {
        readonly Array target;
        int position;

        internal GraphicsStream(Array target)
        {
            this.target = target;
        }

        /// <summary>Copies the elements of data into the buffer at the current position and moves past them.</summary>
        public void Write(Array data)
        {
            Array.Copy(data, 0, target, position, data.Length);
            position += data.Length;
        }

        public void Dispose()
        {
        }
    }
}
