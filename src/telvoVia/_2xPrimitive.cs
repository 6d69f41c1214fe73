using System;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace telvoVia
{
    /// <summary>
    /// Immediate-mode OpenGL shapes for the parts and the manipulators. Each shape is drawn around
    /// the origin of the current matrix; callers place and scale it.
    /// </summary>
    public class _2xPrimitive
    {
        /// <summary>
        /// A cube from -1 to 1 on each axis.
        /// </summary>
        public void DrawModelCube()
        {
            float[,] normals = { { 0, 0, 1 }, { 0, 0, -1 }, { 0, 1, 0 }, { 0, -1, 0 }, { 1, 0, 0 }, { -1, 0, 0 } };
            GL.Begin(PrimitiveType.Quads);
            for (int f = 0; f < 6; f++)
            {
                Vector3 n = new Vector3(normals[f, 0], normals[f, 1], normals[f, 2]);
                // Two axes spanning the face, chosen so the corners run counter-clockwise seen from n.
                Vector3 u = n.X != 0 ? new Vector3(0, n.X, 0) : (n.Y != 0 ? new Vector3(0, 0, n.Y) : new Vector3(n.Z, 0, 0));
                Vector3 v = Vector3.Cross(n, u);
                GL.Normal3(n);
                GL.Vertex3(n - u - v);
                GL.Vertex3(n + u - v);
                GL.Vertex3(n + u + v);
                GL.Vertex3(n - u + v);
            }
            GL.End();
        }

        /// <summary>
        /// The twelve edges of a cube of half extent size.
        /// </summary>
        public void DrawModelCubeEdge(float size)
        {
            GL.Begin(PrimitiveType.Lines);
            for (int axis = 0; axis < 3; axis++)
            {
                for (int i = 0; i < 4; i++)
                {
                    float a = (i & 1) == 0 ? -size : size, b = (i & 2) == 0 ? -size : size;
                    Vector3 from = axis == 0 ? new Vector3(-size, a, b) : (axis == 1 ? new Vector3(a, -size, b) : new Vector3(a, b, -size));
                    Vector3 to = axis == 0 ? new Vector3(size, a, b) : (axis == 1 ? new Vector3(a, size, b) : new Vector3(a, b, size));
                    GL.Vertex3(from);
                    GL.Vertex3(to);
                }
            }
            GL.End();
        }

        /// <summary>
        /// A circle of the radius in the XZ plane.
        /// </summary>
        public void DrawCircle(float radius)
        {
            GL.Begin(PrimitiveType.LineLoop);
            for (int i = 0; i < 36; i++)
            {
                double t = Math.PI * 2 * i / 36;
                GL.Vertex3(radius * Math.Cos(t), 0, radius * Math.Sin(t));
            }
            GL.End();
        }

        /// <summary>
        /// A screw head seen from +Y: a disc of the diameter with a cross slot.
        /// </summary>
        public void DrawScrew(float size)
        {
            float r = size / 2;
            GL.Normal3(0f, 1f, 0f);
            GL.Begin(PrimitiveType.TriangleFan);
            GL.Vertex3(0f, 0f, 0f);
            for (int i = 0; i <= 36; i++)
            {
                double t = -Math.PI * 2 * i / 36;
                GL.Vertex3(r * Math.Cos(t), 0, r * Math.Sin(t));
            }
            GL.End();
            GL.Disable(EnableCap.Lighting);
            GL.Color3(0.2f, 0.2f, 0.2f);
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(-r * 0.7f, 0.0001f, 0f);
            GL.Vertex3(r * 0.7f, 0.0001f, 0f);
            GL.Vertex3(0f, 0.0001f, -r * 0.7f);
            GL.Vertex3(0f, 0.0001f, r * 0.7f);
            GL.End();
            GL.Enable(EnableCap.Lighting);
        }

        /// <summary>
        /// The outline of a unit half disc in the XY plane with a tick every 10 degrees.
        /// </summary>
        public void DrawModelProtractor()
        {
            GL.Begin(PrimitiveType.LineLoop);
            for (int i = 0; i <= 180; i += 5)
            {
                double t = i * Math.PI / 180;
                GL.Vertex3(Math.Cos(t), Math.Sin(t), 0);
            }
            GL.End();
            GL.Begin(PrimitiveType.Lines);
            for (int i = 10; i < 180; i += 10)
            {
                double t = i * Math.PI / 180, inner = i % 30 == 0 ? 0.85 : 0.92;
                GL.Vertex3(Math.Cos(t), Math.Sin(t), 0);
                GL.Vertex3(inner * Math.Cos(t), inner * Math.Sin(t), 0);
            }
            GL.End();
        }

        /// <summary>
        /// A cone along +Y with the base radius at y = 0 and the tip at the height.
        /// </summary>
        public void DrawModelCone(float radius, float height)
        {
            GL.Begin(PrimitiveType.TriangleFan);
            GL.Normal3(0f, 1f, 0f);
            GL.Vertex3(0f, height, 0f);
            for (int i = 0; i <= 24; i++)
            {
                double t = -Math.PI * 2 * i / 24;
                GL.Normal3(Math.Cos(t) * height, radius, Math.Sin(t) * height);
                GL.Vertex3(radius * Math.Cos(t), 0, radius * Math.Sin(t));
            }
            GL.End();
        }

        /// <summary>
        /// The manipulator cone: DrawModelCone closed by its base.
        /// </summary>
        public void DrawModelConeMani(float radius, float height)
        {
            DrawModelCone(radius, height);
            GL.Begin(PrimitiveType.TriangleFan);
            GL.Normal3(0f, -1f, 0f);
            GL.Vertex3(0f, 0f, 0f);
            for (int i = 0; i <= 24; i++)
            {
                double t = Math.PI * 2 * i / 24;
                GL.Vertex3(radius * Math.Cos(t), 0, radius * Math.Sin(t));
            }
            GL.End();
        }

        public void DrawSphere(float radius, int slices, int stacks)
        {
            for (int i = 0; i < stacks; i++)
            {
                double p0 = Math.PI * i / stacks - Math.PI / 2, p1 = Math.PI * (i + 1) / stacks - Math.PI / 2;
                GL.Begin(PrimitiveType.QuadStrip);
                for (int j = 0; j <= slices; j++)
                {
                    double t = -Math.PI * 2 * j / slices;
                    Vector3 a = new Vector3((float)(Math.Cos(p1) * Math.Cos(t)), (float)Math.Sin(p1), (float)(Math.Cos(p1) * Math.Sin(t)));
                    Vector3 b = new Vector3((float)(Math.Cos(p0) * Math.Cos(t)), (float)Math.Sin(p0), (float)(Math.Cos(p0) * Math.Sin(t)));
                    GL.Normal3(a);
                    GL.Vertex3(a * radius);
                    GL.Normal3(b);
                    GL.Vertex3(b * radius);
                }
                GL.End();
            }
        }

        /// <summary>
        /// A quarter-turn arrow in the XZ plane: a band along the radius from 0 to 90 degrees with
        /// a head at 90.
        /// </summary>
        public void DrawModelRotArrow(float radius)
        {
            DrawArcArrow(radius, 0, 90, true);
        }

        /// <summary>
        /// Half of a two-way turn arrow: from 0 to 45 degrees, with the head at 45 when forward is
        /// true and at 0 otherwise.
        /// </summary>
        public void DrawModelRotArrow2(float radius, bool forward)
        {
            DrawArcArrow(radius, 0, 45, forward);
        }

        void DrawArcArrow(float radius, int from, int to, bool headAtEnd)
        {
            float width = radius * 0.08f;
            GL.Normal3(0f, 1f, 0f);
            GL.Begin(PrimitiveType.QuadStrip);
            for (int i = from; i <= to; i += 5)
            {
                double t = i * Math.PI / 180;
                GL.Vertex3((radius + width) * Math.Cos(t), 0, -(radius + width) * Math.Sin(t));
                GL.Vertex3((radius - width) * Math.Cos(t), 0, -(radius - width) * Math.Sin(t));
            }
            GL.End();
            double h = (headAtEnd ? to : from) * Math.PI / 180, tip = (headAtEnd ? to + 12 : from - 12) * Math.PI / 180;
            GL.Begin(PrimitiveType.Triangles);
            GL.Vertex3((radius + width * 2.5) * Math.Cos(h), 0, -(radius + width * 2.5) * Math.Sin(h));
            GL.Vertex3((radius - width * 2.5) * Math.Cos(h), 0, -(radius - width * 2.5) * Math.Sin(h));
            GL.Vertex3(radius * Math.Cos(tip), 0, -radius * Math.Sin(tip));
            GL.End();
        }

        /// <summary>
        /// A straight arrow along +X from the origin, pointing away from it (outward true) or back to it.
        /// </summary>
        public void DrawModelCutArrow(float alpha, bool outward)
        {
            GL.Color4(1.0f, 1.0f, 1.0f, alpha);
            float length = 0.4f, width = 0.02f, head = 0.08f;
            float baseX = outward ? 0 : head, tipX = outward ? length : 0, headX = outward ? length - head : head;
            GL.Normal3(0f, 1f, 0f);
            GL.Begin(PrimitiveType.Quads);
            GL.Vertex3(baseX, 0f, width);
            GL.Vertex3(outward ? headX : length, 0f, width);
            GL.Vertex3(outward ? headX : length, 0f, -width);
            GL.Vertex3(baseX, 0f, -width);
            GL.End();
            GL.Begin(PrimitiveType.Triangles);
            GL.Vertex3(headX, 0f, head / 2);
            GL.Vertex3(tipX, 0f, 0f);
            GL.Vertex3(headX, 0f, -head / 2);
            GL.End();
        }

        /// <summary>
        /// A quarter disc of radius 0.5 in the XZ plane: filled when pick is true (the pickable
        /// area), otherwise its outline with a tick every 15 degrees.
        /// </summary>
        public void DrawProtoractorAngle(float alpha, bool pick)
        {
            GL.Color4(1.0f, 1.0f, 1.0f, alpha);
            GL.Begin(pick ? PrimitiveType.TriangleFan : PrimitiveType.LineLoop);
            GL.Vertex3(0f, 0f, 0f);
            for (int i = 0; i <= 90; i += 5)
            {
                double t = i * Math.PI / 180;
                GL.Vertex3(0.5 * Math.Cos(t), 0, -0.5 * Math.Sin(t));
            }
            GL.End();
            if (pick) return;
            GL.Begin(PrimitiveType.Lines);
            for (int i = 15; i < 90; i += 15)
            {
                double t = i * Math.PI / 180;
                GL.Vertex3(0.45 * Math.Cos(t), 0, -0.45 * Math.Sin(t));
                GL.Vertex3(0.5 * Math.Cos(t), 0, -0.5 * Math.Sin(t));
            }
            GL.End();
        }

        /// <summary>
        /// The line of the current angle (degrees, turned about -Y) across the quarter disc.
        /// </summary>
        public void DrawProtoractorAngleLine(float alpha, float angle)
        {
            double t = angle * Math.PI / 180;
            GL.Color4(1.0f, 1.0f, 1.0f, alpha);
            GL.Begin(PrimitiveType.Lines);
            GL.Vertex3(0f, 0f, 0f);
            GL.Vertex3(0.55 * Math.Cos(t), 0, -0.55 * Math.Sin(t));
            GL.End();
        }

        /// <summary>
        /// A flat ring in the XZ plane from radius - width to radius in the given divisions,
        /// drawn as bands of step divisions each starting at offset, with a gap of one division
        /// between bands; step 1 with offset 0 gives a closed ring.
        /// </summary>
        public void DrawProtoractorCircle(float radius, float width, int division, int step, int offset)
        {
            GL.Normal3(0f, 1f, 0f);
            int period = step + (step > 1 || offset > 0 ? 1 : 0);
            for (int i = offset; i < division + offset; i += period)
            {
                GL.Begin(PrimitiveType.QuadStrip);
                for (int k = i; k <= i + step && k <= division + offset; k++)
                {
                    double t = Math.PI * 2 * k / division;
                    GL.Vertex3(radius * Math.Cos(t), 0, -radius * Math.Sin(t));
                    GL.Vertex3((radius - width) * Math.Cos(t), 0, -(radius - width) * Math.Sin(t));
                }
                GL.End();
            }
        }

        /// <summary>
        /// A circle in the XZ plane with a tick at each division, longer every quarter; bothWays
        /// adds a turn arrow head at both ends of a quarter, otherwise only at its end.
        /// </summary>
        public void DrawGradationCircle(float radius, int division, bool bothWays)
        {
            GL.Begin(PrimitiveType.Lines);
            for (int i = 0; i < division; i++)
            {
                double t = Math.PI * 2 * i / division, inner = (i * 4) % division == 0 ? 0.85 : 0.95;
                GL.Vertex3(radius * Math.Cos(t), 0, -radius * Math.Sin(t));
                GL.Vertex3(inner * radius * Math.Cos(t), 0, -inner * radius * Math.Sin(t));
            }
            GL.End();
            GL.Begin(PrimitiveType.LineLoop);
            for (int i = 0; i < division; i++)
            {
                double t = Math.PI * 2 * i / division;
                GL.Vertex3(radius * Math.Cos(t), 0, -radius * Math.Sin(t));
            }
            GL.End();
            DrawArcArrow(radius, 0, 90, true);
            if (bothWays)
            {
                DrawArcArrow(radius, 0, 90, false);
            }
        }

        /// <summary>
        /// A width by height quad in the XY plane showing the texture, front in the first colour
        /// and back in the second.
        /// </summary>
        public void DrawModelTextureBoard(float width, float height, int texture, Color4 front, Color4 back)
        {
            float w = width / 2, h = height / 2;
            GL.Enable(EnableCap.Texture2D);
            GL.BindTexture(TextureTarget.Texture2D, texture);
            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, front);
            GL.Begin(PrimitiveType.Quads);
            GL.Normal3(0f, 0f, 1f);
            GL.TexCoord2(0f, 1f); GL.Vertex3(-w, -h, 0f);
            GL.TexCoord2(1f, 1f); GL.Vertex3(w, -h, 0f);
            GL.TexCoord2(1f, 0f); GL.Vertex3(w, h, 0f);
            GL.TexCoord2(0f, 0f); GL.Vertex3(-w, h, 0f);
            GL.End();
            GL.Disable(EnableCap.Texture2D);
            GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, back);
            GL.Begin(PrimitiveType.Quads);
            GL.Normal3(0f, 0f, -1f);
            GL.Vertex3(-w, h, 0f);
            GL.Vertex3(w, h, 0f);
            GL.Vertex3(w, -h, 0f);
            GL.Vertex3(-w, -h, 0f);
            GL.End();
        }
    }
}
