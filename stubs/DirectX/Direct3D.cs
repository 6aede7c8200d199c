// Stand-in for Managed DirectX 1.1 (Microsoft.DirectX / Microsoft.DirectX.Direct3D), which runs on
// Windows only and is served by no package: only the members ObvoZo calls, written from its callers.
// It draws nothing; the Device records what each draw call was given so a caller can read it back.
// This file: namespace Microsoft.DirectX.Direct3D.
using System;
using System.Collections.Generic;

namespace Microsoft.DirectX.Direct3D
{
    public enum Pool { Default }

    public enum Usage { None = 0 }

    public enum LockFlags { None = 0 }

    public enum PrimitiveType { LineList, TriangleList }

    [Flags]
    public enum VertexFormats { None = 0, Position = 1, Diffuse = 2 }

    public static class CustomVertex
    {
        /// <summary>A point with a colour (Color is an ARGB int, as from System.Drawing.Color.ToArgb()).</summary>
        public struct PositionColored
        {
            public const VertexFormats Format = VertexFormats.Position | VertexFormats.Diffuse;
            public float X, Y, Z;
            public int Color;
        }
    }

    /// <summary>The library only declares fields of this type.</summary>
    public class Mesh
    {
    }

    /// <summary>The library only declares, creates and passes values of this type.</summary>
    public struct Material
    {
    }

    /// <summary>What vertex and index buffers share: an array the library fills through Lock.</summary>
    public abstract class BufferBase : IDisposable
    {
        internal readonly Array Data;

        protected BufferBase(Type type, int count)
        {
            Data = Array.CreateInstance(type, count);
        }

        /// <summary>The library fills a buffer at once through its Created handler; the stand-in never raises Created.</summary>
#pragma warning disable 67
        public event EventHandler Created;
#pragma warning restore 67

        public bool Disposed { get; private set; }

        /// <summary>Returns the buffer's own array (of the type given at creation): writes to it stay.</summary>
        public Array Lock(int offset, LockFlags flags)
        {
            if (offset != 0) throw new NotSupportedException("stand-in: only offset 0");
            return Data;
        }

        public void Unlock()
        {
        }

        public void Dispose()
        {
            Disposed = true;
        }
    }

    /// <summary>A vertex array.</summary>
    public class VertexBuffer : BufferBase
    {
        public VertexBuffer(Type vertexType, int numVertices, Device device, Usage usage, VertexFormats format, Pool pool)
            : base(vertexType, numVertices)
        {
        }

        /// <summary>Returns a stream that writes into the buffer from its start.</summary>
        public GraphicsStream Lock(int offset, int size, LockFlags flags)
        {
            if (offset != 0) throw new NotSupportedException("stand-in: only offset 0");
            return new GraphicsStream(Data);
        }
    }

    /// <summary>An index array.</summary>
    public class IndexBuffer : BufferBase
    {
        public IndexBuffer(Type indexType, int numIndices, Device device, Usage usage, Pool pool)
            : base(indexType, numIndices)
        {
        }
    }

    /// <summary>One draw call as the Device received it.</summary>
    public class DrawRecord
    {
        public PrimitiveType Type;
        public VertexFormats VertexFormat;
        public bool Indexed;
        /// <summary>DrawPrimitives: the first vertex. DrawIndexedPrimitives: the first index.</summary>
        public int Start;
        public int PrimitiveCount;
        /// <summary>DrawIndexedPrimitives only: base vertex, lowest vertex index, number of vertices.</summary>
        public int BaseVertex, MinVertexIndex, NumVertices;
        /// <summary>Copy of stream 0's vertices at the draw (null if none was bound).</summary>
        public CustomVertex.PositionColored[] Vertices;
        /// <summary>Copy of the index buffer at an indexed draw (null otherwise, or if none was bound).</summary>
        public short[] Indices;
    }

    /// <summary>Keeps the bound stream, format and indices, and adds a DrawRecord to Draws for each draw call.</summary>
    public class Device
    {
        public readonly List<DrawRecord> Draws = new List<DrawRecord>();

        public VertexBuffer StreamSource { get; private set; }

        public VertexFormats VertexFormat { get; set; }

        public IndexBuffer Indices { get; set; }

        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes)
        {
            if (streamNumber != 0 || offsetInBytes != 0) throw new NotSupportedException("stand-in: only stream 0 at offset 0");
            StreamSource = streamData;
        }

        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
        {
            DrawRecord r = NewRecord(primitiveType, startVertex, primitiveCount);
            Draws.Add(r);
        }

        public void DrawIndexedPrimitives(PrimitiveType primitiveType, int baseVertex, int minVertexIndex,
            int numVertices, int startIndex, int primitiveCount)
        {
            DrawRecord r = NewRecord(primitiveType, startIndex, primitiveCount);
            r.Indexed = true;
            r.BaseVertex = baseVertex;
            r.MinVertexIndex = minVertexIndex;
            r.NumVertices = numVertices;
            r.Indices = Indices == null ? null : (short[])Indices.Data.Clone();
            Draws.Add(r);
        }

        DrawRecord NewRecord(PrimitiveType type, int start, int count)
        {
            DrawRecord r = new DrawRecord();
            r.Type = type;
            r.VertexFormat = VertexFormat;
            r.Start = start;
            r.PrimitiveCount = count;
            r.Vertices = StreamSource == null ? null : (CustomVertex.PositionColored[])StreamSource.Data.Clone();
            return r;
        }
    }
}
