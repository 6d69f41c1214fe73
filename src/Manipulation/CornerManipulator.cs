/*
 * Draws a corner-rounding manipulator with eight handles around a model, and records where those
 * handles land in world space and on screen. Draw first renders the model shape. For each of the
 * four corners it then places a cone handle (indices 0-3) and an outer sphere or cube handle
 * (indices 4-7), pulled inward by an amount set by that corner's round size. During normal drawing
 * it projects the corner and cone positions to fill screenVectors and basePoint, and in selection
 * mode it pushes 1-based GL names instead. OperationMode picks which corner DrawLocation and
 * ScreenVector report, so both reflect the most recent Draw call.
 */
using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using OpenTK.Graphics;
using System.Drawing;

namespace Manipulation
{
    /// <summary>
    /// Corner handles are numbered 0..3 in the order (+X,+Z), (-X,+Z), (-X,-Z), (+X,-Z) in model
    /// space, and handles i and i+4 share corner i.
    /// </summary>
    class CornerManipulator : DrawableModel
    {
        private double angle = 45.0;
        /// <summary>
        /// Round radius per corner, indexed 0..3 and shared by handle i and handle i+4.
        /// </summary>
        private float[] roundSizes = new float[4];
        /// <summary>
        /// Per-corner shape selector for the outer handle: 0 draws a sphere, any other value draws
        /// a cube.
        /// </summary>
        private int[] roundTypes = new int[4];

        /// <summary>
        /// Screen-space offset from each corner to its cone handle, written by Draw for indices
        /// 0..3 only when projection succeeds.
        /// </summary>
        private Vector2[] screenVectors = new Vector2[4];
        /// <summary>
        /// Screen position of cone handle 0, refreshed on each non-select Draw.
        /// </summary>
        private Point basePoint = new Point();
        private Vector3 editedVector = new Vector3();

        public int LastHotIndex=0;
        public double Angle
        {
            set { angle = value; }
        }
        public Vector3 DrawLocation
        {
            get
            {
                // Mode 0 or below means no corner is active, so the model location itself is
                // returned; mode 2, for example, returns DrawLocations[1], the (-X,+Z) corner.
                if (OperationMode < 1)
                {
                    return LocationVector;
                }
                else if (OperationMode < 5)
                {
                    return DrawLocations[OperationMode - 1];
                }
                else
                {
                    return DrawLocations[4];
                }
            }
        }
        public void SetRoundSize(int index, float value)
        {
            // Out-of-range indices are silently ignored here and read back as 0 by GetRoundSize.
            if (index >= 0 && index < 4)
                roundSizes[index] = value;
        }
        public float GetRoundSize(int index)
        {
            if (index >= 0 && index < 4)
                return roundSizes[index];
            return 0;
        }

        public void SetRoundType(int index, int value)
        {
            // Bounds are checked against the array length, which the constructor keeps at 4,
            // matching the round-size accessors.
            if (index >= 0 && index < roundTypes.Length)
                roundTypes[index] = value;
        }
        public int GetRoundType(int index)
        {
            if (index >= 0 && index < roundTypes.Length)
                return roundTypes[index];
            return 0;
        }
        public Vector2 ScreenVector
        {
            get
            {
                Vector2 vector = new Vector2();
                // Outside modes 1..4 a zero vector is returned, so callers get no drag direction.
                if (OperationMode > 0 && OperationMode <= 4)
                {
                    vector = screenVectors[OperationMode - 1];
                }
                return vector;

            }
        }
        public Point BasePoint
        {
            get { return basePoint; }
        }
        public Vector3 Edited { set { editedVector = value; } }
        public  string Hint
        {
            get
            {
                string hint = "";
                // Hot values up to 4 (the cone handles, plus -1 or 0 when nothing is hot) get the
                // round hint, and 5..8 (the outer handles) get the corner-round hint.
                if (HotIndexValue <= 4)
                {
                    hint = telvoVia.Properties.Resources.manipulatorRoundhint;
                }
                else
                {
                    hint = telvoVia.Properties.Resources.manipulatorCornerRoundhint;
                }
                return hint;
            }
        }
        public CornerManipulator()
            : base()
        {
            LocationVector = new Vector3();
            // SizeVector scales every handle in Draw, so handle geometry ends up at half its
            // nominal size.
            SizeVector = new Vector3( 0.5f, 0.5f, 0.5f);
            ModelDimensions = new Vector3();
            // InitialScale is reused by Draw as the grey level of the normal ambient material.
            InitialScale = 0.4f;
            ScaleFactor = 0.1f;
            screenVectors = new Vector2[4];
            DrawLocations = new Vector3[5];
            ModelRotation = new Quaternion(0, 0, 0, 1);
            ShapePrimitive = new telvoVia._2xPrimitive();
            // -1 matches no handle, because Draw compares HotIndexValue with index+1, which runs
            // 1..8.
            HotIndexValue = -1;
            ModelKind = telvoVia.ModelType.eModelTypeLumber;
            angle = 45.0;
            basePoint = new Point(0, 0);
            IsVisible = true;
            LastHotIndex = 0;
            TextureIds = new int[1];
            SelectedIndex = -1;
            roundTypes = new int[4];
        }
        public void Draw(telvoVia.ModelDrawOperation Operation)
        {
            /*当前颜色定义*/
            Color4 blueColor = new Color4(0.2f, 0.2f, 1f, 0.7f);
            Color4 greenColor = new Color4(0.2f, 1.0f, 0.2f, 0.7f);
            Color4 redColor = new Color4(1.0f, 0.2f, 0.2f, 0.7f);
            Color4 yellowColor = new Color4(1.0f, 1.0f, 0.2f, 0.7f);
            Color4 hotDiffuse = new Color4(0.8f, 0.8f, 1.0f, 0.7f);
            Color4 hotAmbient = new Color4(0.8f, 0.8f, 0.8f, 1.0f);

            float[] modelview = new float[16];
            float[] projection = new float[16];
            int[] viewport = new int[4];
            Vector3[] lineVertices = new Vector3[4];
            Color4 normalAmbient = new Color4(InitialScale, InitialScale, InitialScale, 1.0f);
            Color4 shadeColor = new Color4(ScaleFactor, ScaleFactor, ScaleFactor, 1.0f);


            Matrix4 rotation = new Matrix4();
            Vector3 worldPosition = new Vector3();
            Point centerPoint = new Point();
            Point handlePoint = new Point();
           // The model shape is drawn before the handles, so the handles render on top of it in
           // the same pass.
           DrawModelShape();
            int handleCount = 8;
            float halfWidth = ModelDimensions.X / 2;
            float halfDepth = ModelDimensions.Z / 2;
            for (int index = 0; index < handleCount; index++)
            {
                Vector3 offset = new Vector3();
                // Outer handles 4..7 reuse the radius of corner index-4, so each pair sits at the
                // same corner point.
                float roundSize = (index < 4) ? roundSizes[index] : roundSizes[index - 4];
                // inset = r(1 - cos 45°) ≈ 0.293r, which moves the handle to the 45° point of a
                // radius-r arc rounding that corner; for r = 1 and halfWidth 2 the X offset is 2 -
                // 0.293 = 1.707, and r = 0 leaves it on the sharp corner.
                float inset = roundSize - (float)Math.Cos(Math.PI /4) * roundSize;
                if (index ==0 || index == 4)
                {
                    offset = new Vector3(halfWidth - inset, 0.0f, halfDepth - inset);
                }
                if (index == 1 || index == 5)
                {
                    offset = new Vector3(- halfWidth +  inset,0.0f, halfDepth - inset);
                }
                if (index ==2 || index == 6)
                {
                    offset = new Vector3(- halfWidth + inset, 0.0f, - halfDepth + inset);
                }
                if (index == 3 || index == 7)
                {
                    offset = new Vector3(  halfWidth - inset, 0.0f, - halfDepth + inset);
                }

                // The offset is in model space, so it is rotated by ModelRotation and shifted by
                // LocationVector to get the world position that DrawLocation reports.
                rotation = Matrix4.CreateFromQuaternion(ModelRotation);
                worldPosition =Vector3.TransformPosition(offset, rotation);
                worldPosition += LocationVector;
                // Only the four cone handles record a world location, which gives
                // DrawLocations[0..3] one entry per corner.
                if (index< 4)
                     DrawLocations[index] = worldPosition;
                GL.PushMatrix();
            
                // The GL transform is built in the same order as worldPosition (translate, rotate,
                // offset), then scaled, so the local origin of what follows is the corner point.
                GL.Translate(LocationVector.X, LocationVector.Y, LocationVector.Z);
                rotation = Matrix4.CreateFromQuaternion(ModelRotation);
                GL.MultMatrix(ref rotation);
                GL.Translate(offset.X, offset.Y, offset.Z);
                GL.Scale(SizeVector.X, SizeVector.Y, SizeVector.Z);

                // Matrix readback and projection are skipped in selection mode, where only GL
                // names are needed.
                if (Operation != telvoVia.ModelDrawOperation.eOperationSelect)
                {
                    GL.GetFloat(GetPName.ModelviewMatrix, modelview);
                    GL.GetFloat(GetPName.ProjectionMatrix, projection);
                    GL.GetInteger(GetPName.Viewport, viewport);

                    Vector3 origin = new Vector3();
                    Vector3 projected;
                    // If projection fails, centerPoint keeps the value from the previous corner,
                    // or (0,0) on the first one.
                    if (telvoVia.GeometryMath.Project(ref origin, ref modelview, ref projection, ref viewport, out projected))
                    {
                        centerPoint.X = (int)projected.X;
                        centerPoint.Y = (int)projected.Y;
                    }
                }
                if (index <4)
                {
                    // Lighting is turned off so the guide lines use the vertex colours set below,
                    // and it is turned back on afterwards for the lit handles.
                    GL.Disable(EnableCap.Lighting);
                    GL.LineWidth(1.5f);
                    GL.Begin(PrimitiveType.Lines);
                    // Each corner's guide is two segments along its diagonal: from the inner point
                    // (±0.2) to the corner, and from 0.15 to 0.25 outward, with alpha 0 at the far
                    // ends so the lines fade out.
                    lineVertices[0] = Vector3.Zero;
                    lineVertices[1] = Vector3.Zero;
                    lineVertices[2] = Vector3.Zero;
                    if (index == 0)
                    {
                        lineVertices[0].X = -0.2f;
                        lineVertices[0].Z = -0.2f;
                        lineVertices[2].X = 0.15f;
                        lineVertices[2].Z = 0.15f;
                        lineVertices[3].X = 0.25f;
                        lineVertices[3].Z = 0.25f;
                    }
                    if (index == 1)
                    {
                        lineVertices[0].X = 0.2f;
                        lineVertices[0].Z = -0.2f;
                        lineVertices[2].X = -0.15f;
                        lineVertices[2].Z = 0.15f;
                        lineVertices[3].X = -0.25f;
                        lineVertices[3].Z = 0.25f;
                    }
                    if (index == 2)
                    {
                        lineVertices[0].X = 0.2f;
                        lineVertices[0].Z = 0.2f;
                        lineVertices[2].X = -0.15f;
                        lineVertices[2].Z = -0.15f;
                        lineVertices[3].X = -0.25f;
                        lineVertices[3].Z = -0.25f;
                    }
                    if (index == 3)
                    {
                        lineVertices[0].X = -0.2f;
                        lineVertices[0].Z = 0.2f;
                        lineVertices[2].X = 0.15f;
                        lineVertices[2].Z = -0.15f;
                        lineVertices[3].X = 0.25f;
                        lineVertices[3].Z = -0.25f;
                    }
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.0f);
                    GL.Vertex3(lineVertices[0]);
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.8f);
                    GL.Vertex3(lineVertices[1]);
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.8f);
                    GL.Vertex3(lineVertices[2]);
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.0f);
                    GL.Vertex3(lineVertices[3]);
                    GL.End();
                    GL.Enable(EnableCap.Lighting);
                }


                // A nested matrix holds the per-handle placement, so both pops at the end of the
                // loop restore the state that was pushed.
                GL.PushMatrix();
                
                switch (index)
                {
                    case 0:
                        {
                            // 0.2·sin 45° ≈ 0.141 on both X and Z puts the cone 0.2 units out
                            // along the corner's diagonal, and the Y rotation turns it to match
                            // that diagonal.
                            GL.Translate(0.2f * Math.Sin(Math.PI / 4), 0.0f, 0.2f * Math.Sin(Math.PI / 4 ));
                            GL.Rotate(-135, 0, 1.0, 0);
                        }
                        break;
                    case 1:
                        {
                            GL.Translate(-0.2f * Math.Sin(Math.PI / 4), 0.0f, 0.2f * Math.Sin(Math.PI / 4));
                            GL.Rotate(135, 0 , 1.0, 0);
                        }
                        break;
                    case 2:
                        {
                            GL.Translate(-0.2f * Math.Sin(Math.PI / 4), 0.0f, -0.2f * Math.Sin(Math.PI / 4));
                            GL.Rotate(45, 0, 1.0, 0);
                        }
                        break;
                    case 3:
                        {
                            GL.Translate(0.2f*Math.Sin(Math.PI / 4), 0.0f, - 0.2f * Math.Sin(Math.PI / 4));
                            GL.Rotate(-45, 0, 1.0, 0);
                        }
                        break;

                    case 4:
                        {
                            // Outer handles sit further out, at 0.5·sin 45° ≈ 0.354 per axis,
                            // which is 0.5 units along the same diagonal as the cone of their
                            // corner.
                            GL.Translate(0.5f * Math.Sin(Math.PI / 4), 0.0f, 0.5f * Math.Sin(Math.PI / 4));
                            GL.Rotate(-135, 0, 1.0, 0);
                        }
                        break;
                    case 5:
                        {
                            GL.Translate(-0.5f * Math.Sin(Math.PI / 4), 0.0f, 0.5f * Math.Sin(Math.PI / 4));
                            GL.Rotate(135, 0 , 1.0, 0);
                        }
                        break;
                    case 6:
                        {
                            GL.Translate(-0.5f * Math.Sin(Math.PI / 4), 0.0f, -0.5f * Math.Sin(Math.PI / 4));
                            GL.Rotate(45, 0, 1.0, 0);
                        }
                        break;
                    case 7:
                        {
                            GL.Translate(0.5f * Math.Sin(Math.PI / 4), 0.0f, -0.5f * Math.Sin(Math.PI / 4));
                            GL.Rotate(-45, 0, 1.0, 0);
                        }
                        break;
                }
                // Handle numbers are 1-based here and in PushName, so a picked name can be
                // compared with HotIndexValue directly.
                if (HotIndexValue == (index + 1))
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient,  hotAmbient);
                    GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, hotDiffuse);
                }
                else
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, normalAmbient);
                    // Colours identify corners, not handle kinds: both handles at a corner share
                    // blue, green, red or yellow.
                    if (index == 0 || index == 4)
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, blueColor);
                    }
                    if (index == 1 || index == 5)
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, greenColor);
                    }
                    if (index == 2 || index == 6)
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse,  redColor);
                    }
                    if (index == 3 || index == 7)
                    {
                        GL.Material(MaterialFace.Front, MaterialParameter.Diffuse,  yellowColor);
                    }
                }
                if (Operation == telvoVia.ModelDrawOperation.eOperationSelect)
                {
                    // The name is pushed only around the handle geometry, so hits on the model or
                    // guide lines are not reported as handles.
                    GL.PushName(index+1);
                }
                if (index <4)
                {
                     ShapePrimitive.DrawModelConeMani(0.07f, 0.2f);
                }
                else if (roundTypes[index-4] == 0)
                {
                    ShapePrimitive.DrawSphere(0.05f, 16, 16);
                } 
                else
                {
                    ShapePrimitive.DrawModelCubeEdge(0.07f);
                }
                if (Operation == telvoVia.ModelDrawOperation.eOperationSelect)
                {
                    GL.PopName();
                }
                // The cone origin is projected after its placement transform, so it gives the
                // cone's screen position rather than the corner's.
                if (index <4 && Operation != telvoVia.ModelDrawOperation.eOperationSelect)
                {
                    GL.GetFloat(GetPName.ModelviewMatrix, modelview);
                    GL.GetFloat(GetPName.ProjectionMatrix, projection);
                    GL.GetInteger(GetPName.Viewport, viewport);

                    Vector3 handleOrigin =new  Vector3();
                    Vector3 handleProjected ;
                    if (telvoVia.GeometryMath.Project(ref handleOrigin, ref modelview, ref projection, ref viewport, out handleProjected))
                    {
                        handlePoint.X = (int)handleProjected.X;
                        handlePoint.Y = (int)handleProjected.Y;
                        // X is taken as corner minus handle and Y as handle minus corner; with the
                        // corner at (100,200) and the handle at (120,180) this gives (-20,-20).
                        screenVectors[index].X = centerPoint.X - handlePoint.X;
                        screenVectors[index].Y = handlePoint.Y - centerPoint.Y;
                        if(index==0)
                        {
                            // Only corner 0's cone sets basePoint.
                            basePoint.X = (int)handleProjected.X;
                            basePoint.Y = (int)handleProjected.Y;
                        }
                    }
                }
                GL.PopMatrix();
                GL.PopMatrix();
            }
        }
    }
}
