/*
 * Draws the resize handles around a model and records where they are, so a drag can be turned into
 * a size change. DrawSize puts up to four cone handles on the model's +X, -X, +Z and -Z edges, and
 * DrawSizeProtractor adds one cube handle on a circle around protractor models. Each pass writes
 * the handles' world positions into DrawLocations and their screen directions into screenVectors,
 * which DrawLocation and ScreenVector then read back for the handle picked by OperationMode. In
 * select mode each handle is drawn under its own GL name (1 to 4 for cones, 7 for the cube), and
 * HotIndexValue uses the same numbers to highlight one.
 */
using OpenTK;
using System;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using telvoVia;

namespace Manipulation
{
    internal class SizeManipulator : DrawableModel
    {
        /// <summary>
        /// Angle is in degrees: DrawSizeProtractor passes it to GL.Rotate as is and converts it
        /// with PI/180 for the cosine and sine.
        /// </summary>
        public double Angle
        {
            set
            {
                angle = value;
            }
        }

        /// <summary>
        /// Mode 1 to 4 returns the matching cone's edge point, mode 5 and above returns the
        /// protractor cube, and mode 0 or below returns the model centre. The stored points are
        /// from the last draw pass, so a handle skipped in that pass keeps an older value, or a
        /// zero vector if it was never drawn.
        /// </summary>
        public Vector3 DrawLocation
        {
            get
            {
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

        /// <summary>
        /// Returns a zero vector for any mode outside 1 to 4, so the protractor handle (mode 5 and
        /// up) has no screen direction.
        /// </summary>
        public Vector2 ScreenVector
        {
            get
            {
                Vector2 cRes = new Vector2();

                if ((OperationMode > 0) && (OperationMode <= 4))
                {
                    cRes = screenVectors[OperationMode - 1];
                }

                return cRes;
            }
        }

        /// <summary>
        /// Screen position of the +X cone's base from the last non-select draw. It stays (0,0)
        /// until then, and also while that handle is skipped.
        /// </summary>
        public System.Drawing.Point BasePoint
        {
            get
            {
                return basePoint;
            }
        }

        /// <summary>
        /// Only X and Z are read. For DIY material models, a zero X hides the two X handles and a
        /// zero Z hides the two Z handles.
        /// </summary>
        public Vector3 Edited
        {
            set
            {
                edited = value;
            }
        }

        public string Hint
        {
            get
            {
                return telvoVia.Properties.Resources.manipulatorSizehint;
            }
        }

        /// <summary>
        /// Rotation of the protractor handle around the model, in degrees.
        /// </summary>
        private double angle;
        /// <summary>
        /// One screen-space drag direction per cone handle, indexed by loop index 0 to 3.
        /// </summary>
        private Vector2[] screenVectors;
        private System.Drawing.Point basePoint;
        private Vector3 edited;

        public int LastHotIndex = 0;

        /// <summary>
        /// HotIndexValue -1 matches no handle, because handle names are 1 to 4 and 7. DrawLocations
        /// has five slots: four cones plus the protractor cube.
        /// </summary>
        public SizeManipulator()
        {
            LocationVector = new Vector3();
            SizeVector = new Vector3(0.5f, 0.5f, 0.5f);
            ModelDimensions = new Vector3();
            InitialScale = 0.4f;
            ScaleFactor = 0.1f;
            screenVectors = new Vector2[4];
            DrawLocations = new Vector3[5];
            ModelRotation = new Quaternion(0, 0, 0, 1);
            ShapePrimitive = new _2xPrimitive();
            HotIndexValue = -1;
            ModelKind = ModelType.eModelTypeLumber;
            angle = 45;
            basePoint = new System.Drawing.Point(0, 0);
            IsVisible = true;
            LastHotIndex = 0;
            TextureIds = new int[1];
            SelectedIndex = -1;
        }

        /// <summary>
        /// Comment, dimension and protractor models get no model shape, only their handles.
        /// Protractors draw the cube handle before the cones.
        /// </summary>
        public void Draw(ModelDrawOperation Operation)
        {
            if ((ModelKind != ModelType.eModelTypeDimension) && (ModelKind != ModelType.eModelTypeProtractor) && (ModelKind != ModelType.eModelTypeComment))
            {
                DrawModelShape();
            }

            if (ModelKind == ModelType.eModelTypeProtractor)
            {
                DrawSizeProtractor(Operation);
                DrawSize(Operation);
            }
            else
            {
                DrawSize(Operation);
            }
        }

        /// <summary>
        /// Each iteration handles one edge: it skips the handles that this model kind doesn't use,
        /// stores the world position, then builds a GL matrix stack out to that edge. There it
        /// draws a guide line and a cone, and projects both ends to the screen.
        /// </summary>
        public void DrawSize(ModelDrawOperation Operation)
        {
            Color4 cMarkerBlue = new Color4(0.2f, 0.2f, 1.0f, 0.7f);
            Color4 cMarkerGreen = new Color4(0.2f, 1.0f, 0.2f, 0.7f);
            Color4 cMarkerRed = new Color4(1.0f, 0.2f, 0.2f, 0.7f);
            Color4 cMarkerYellow = new Color4(1.0f, 1.0f, 0.2f, 0.7f);
            Color4 cMarkerSelect = new Color4(0.8f, 0.8f, 1.0f, 0.7f);
            Color4 cMarkerHot = new Color4(0.8f, 0.8f, 0.8f, 1.0f);

            float[] cModelViewMatrix = new float[16];
            float[] cProjectionMatrix = new float[16];
            int[] cViewPort = new int[4];
            Vector3[] cLineVertices = new Vector3[2];

            // InitialScale doubles as the grey level of the unlit handles' ambient colour, 0.4 by
            // default.
            Color4 cAmbient = new Color4(InitialScale, InitialScale, InitialScale, 1.0f);
            Color4 cSpecular = new Color4(ScaleFactor, ScaleFactor, ScaleFactor, 1.0f);

            Matrix4 cRotationMatrix = new Matrix4();
            Vector3 vMovement = new Vector3();
            // Declared outside the loop, so if Project fails on an iteration these keep the
            // previous handle's screen points.
            System.Drawing.Point oldScreenLocation = new System.Drawing.Point();
            System.Drawing.Point newScreenLocation = new System.Drawing.Point();

            // Loop index i maps to handle name i+1: 0 is +X, 1 is -X, 2 is +Z, 3 is -Z.
            for (int i = 0; i < 4; i++)
            {

                // Dimension models have no -X handle, and protractors have no -Z handle.
                if ((ModelKind == ModelType.eModelTypeDimension) && (i == 1))
                {
                    continue;
                }
                if ((ModelKind == ModelType.eModelTypeProtractor) && (i == 3))
                {
                    continue;
                }
                if ((ModelKind == ModelType.eModelTypeDiyMaterial) && (edited.X == 0.0f)  && (i < 2))
                {
                    continue;
                }
                if ((ModelKind == ModelType.eModelTypeDiyMaterial) && (edited.Z == 0.0f) && (i >= 2))
                {
                    continue;
                }


                // Determine the manipulator's translation...  
                Vector3 vTranslation = new Vector3(0.0f, 0.0f, 0.0f);
                // For dimensions, i == 1 never reaches here, so handles 0, 2 and 3 all sit at
                // +X/2, and 2 and 3 are further offset by ±Z/2 to corners. For example, with
                // dimensions X=2 and Z=1, handle 2 is at (1, 0, 0.5).
                if (ModelKind == ModelType.eModelTypeDimension)
                {
                    if (i != 1)
                    {
                        vTranslation.X = ModelDimensions.X / 2;
                    }


                    if (i == 1)
                    {
                        vTranslation.X = -ModelDimensions.X / 2;
                    }


                    if (i == 2)
                    {
                        vTranslation.Z = ModelDimensions.Z / 2;
                    }


                    if (i == 3)
                    {
                        vTranslation.Z = -ModelDimensions.Z / 2;
                    }
                }
                else
                {

                    if (i == 0)
                    {
                        vTranslation.X = ModelDimensions.X / 2;
                    }


                    if (i == 1)
                    {
                        vTranslation.X = -ModelDimensions.X / 2;
                    }


                    if (i == 2)
                    {
                        vTranslation.Z = ModelDimensions.Z / 2;
                    }


                    if (i == 3)
                    {
                        vTranslation.Z = -ModelDimensions.Z / 2;
                    }
                }
                // Use the model's rotation to know how to attach the manipulator...  
                cRotationMatrix = Matrix4.CreateFromQuaternion(ModelRotation);
                // Rotates the edge offset into world space. With identity rotation, location
                // (0,0,0) and X=2, handle 0 lands at (1,0,0).
                vMovement = Vector3.TransformPosition(vTranslation, cRotationMatrix);
                // Save the vector to draw the manipulator...  
                vMovement += LocationVector;
                // Saved for DrawLocation: this is the edge point, not the cone tip, which sits
                // 0.20 further out in scaled units.
                DrawLocations[i] = vMovement;
                // Outer matrix: it holds the model transform plus the edge translation and scale,
                // and is popped at the end of the iteration.
                GL.PushMatrix();
                // Draw all manipulators at the model's center.  Later we'll translate them out...  
                GL.Translate(LocationVector.X, LocationVector.Y, LocationVector.Z);
                // Use the model's rotation to properly attach each manipulator...  
                cRotationMatrix = Matrix4.CreateFromQuaternion(ModelRotation);
                GL.MultMatrix(ref cRotationMatrix);
                // Translate toward the edges of our model.  The widthwise manipulators are from -Z to +Z.  The height manipulator goes from -X to +X...  
                if (i == 0)
                {
                    GL.Translate(ModelDimensions.X / 2, 0.0f, 0.0f);
                }
                if (i == 1)
                {
                    GL.Translate(-ModelDimensions.X / 2, 0.0f, 0.0f);
                }
                if (ModelKind != ModelType.eModelTypeDimension)
                {
                    if (i == 2)
                    {
                        GL.Translate(0.0f, 0.0f, ModelDimensions.Z / 2);
                    }
                    if (i == 3)
                    {
                        GL.Translate(0.0f, 0.0f, -ModelDimensions.Z / 2);
                    }
                }
                else
                {
                    // Dimension corner handles are drawn 0.01 in from the +X edge.
                    if (i == 2)
                    {
                        GL.Translate(ModelDimensions.X / 2 - 0.01f, 0.0f, ModelDimensions.Z / 2);
                    }
                    if (i == 3)
                    {
                        GL.Translate(ModelDimensions.X / 2 - 0.01f, 0.0f, -ModelDimensions.Z / 2);
                    }
                }
                // Now we're out on the edge of our model, so scale the manipulator down...  
                GL.Scale(SizeVector.X, SizeVector.Y, SizeVector.Z);

                // Projects the local origin (the scaled edge point) to get the handle's base on
                // screen. In select mode no projection is made and screenVectors keep their old
                // values.
                if (Operation != ModelDrawOperation.eOperationSelect)
                {
                    // Find where the center of this model is on the screen...  
                    GL.GetFloat(GetPName.ModelviewMatrix, cModelViewMatrix);
                    GL.GetFloat(GetPName.ProjectionMatrix, cProjectionMatrix);
                    GL.GetInteger(GetPName.Viewport, cViewPort);
                    Vector3 cWindowPos = new Vector3();
                    Vector3 cScreenPos;
                    if (GeometryMath.Project(ref cWindowPos, ref cModelViewMatrix, ref cProjectionMatrix, ref cViewPort, out cScreenPos))
                    {
                        oldScreenLocation.X = (int)cScreenPos.X;
                        oldScreenLocation.Y = (int)cScreenPos.Y;
                    }
                }

                // Draw a line from the center of the model out to the manipulator...  
                GL.Disable(EnableCap.Lighting);
                // The line runs 0.20 outward along this handle's axis. Its alpha rises from 0 at
                // the edge to 0.8 at the cone.
                GL.LineWidth(1.5f);
                GL.Begin(PrimitiveType.Lines);
                cLineVertices[0] = Vector3.Zero;
                cLineVertices[1] = Vector3.Zero;
                if (i == 0)
                {
                    cLineVertices[1].X = 0.20f;
                }
                if (i == 1)
                {
                    cLineVertices[1].X = -0.20f;
                }
                if (i == 2)
                {
                    cLineVertices[1].Z = 0.20f;
                }
                if (i == 3)
                {
                    cLineVertices[1].Z = -0.20f;
                }

                GL.Color4(0.4f, 0.4f, 0.4f, 0.0f);
                GL.Vertex3(cLineVertices[0]);
                GL.Color4(0.4f, 0.4f, 0.4f, 0.8f);
                GL.Vertex3(cLineVertices[1]);
                GL.End();
                GL.Enable(EnableCap.Lighting);

                // Inner matrix: moves to the line's far end and turns each cone for its axis. The
                // +Z cone needs no rotation.
                GL.PushMatrix();
                if (i == 0)
                {
                    GL.Translate(0.20f , 0.0f, 0.0f);
                    GL.Rotate(90, 0, 1, 0);
                }
                if (i == 1)
                {
                    GL.Translate(-0.20f, 0.0f, 0.0f);
                    GL.Rotate(-90, 0, 1, 0);
                }
                if (i == 2)
                {
                    GL.Translate(0.0f, 0.0f, 0.2f);
                }
                if (i == 3)
                {
                    GL.Translate(0.0f, 0.0f, -0.2f);
                    GL.Rotate(-180, 0, 1, 0);
                }

                // The hot handle gets a light ambient and select specular; the others share the
                // grey ambient and get one specular colour each (blue, green, red, yellow).
                if (HotIndexValue == i + 1)
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, cMarkerHot);
                    GL.Material(MaterialFace.Front, MaterialParameter.Specular, cMarkerSelect);
                }
                else
                {
                    GL.Material(MaterialFace.Front, MaterialParameter.Ambient, cAmbient);
                    if (i == 0)
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, cMarkerBlue);
                    if (i == 1)
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, cMarkerGreen);
                    if (i == 2)
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, cMarkerRed);
                    if (i == 3)
                        GL.Material(MaterialFace.Front, MaterialParameter.Specular, cMarkerYellow);
                }

                // Selection names must match HotIndexValue's numbering, i+1.
                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PushName(i + 1);
                }
                ShapePrimitive.DrawModelConeMani(0.07f, 0.2f);
                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PopName();
                }

                // Projects the cone's base after the inner translation, so the difference from
                // oldScreenLocation is this handle's 0.20 outward step on screen.
                if ((i < 4) && (Operation != ModelDrawOperation.eOperationSelect))
                {
                    GL.GetFloat(GetPName.ModelviewMatrix, cModelViewMatrix);
                    GL.GetFloat(GetPName.ProjectionMatrix, cProjectionMatrix);
                    GL.GetInteger(GetPName.Viewport, cViewPort);
                    Vector3 cWindowPos = new Vector3();
                    Vector3 cScreenPos;
                    if (GeometryMath.Project(ref cWindowPos, ref cModelViewMatrix, ref cProjectionMatrix, ref cViewPort, out cScreenPos))
                    {
                        newScreenLocation.X = (int)cScreenPos.X;
                        newScreenLocation.Y = (int)cScreenPos.Y;

                        // X is old minus new but Y is new minus old. For example, old (100,200)
                        // and new (130,180) give (-30,-20).
                        screenVectors[i].X = oldScreenLocation.X - newScreenLocation.X;
                        screenVectors[i].Y = newScreenLocation.Y - oldScreenLocation.Y;

                        // Only the +X handle sets basePoint, using its cone position.
                        if (i == 0)
                        {
                            basePoint.X = (int)cScreenPos.X;
                            basePoint.Y = (int)cScreenPos.Y;
                        }
                    }
                }
                // Pops both the inner and the outer matrix, leaving the stack as it was before
                // this handle.
                GL.PopMatrix();
                GL.PopMatrix();
            }
        }

        /// <summary>
        /// Draws the single cube handle for protractor models at radius 1.1 times half the model's
        /// X size, turned by angle around the model's Y axis. It stores the handle's world position
        /// in DrawLocations[4].
        /// </summary>
        public void DrawSizeProtractor(ModelDrawOperation Operation)
        {
            Color4 cMarkerBlue = new Color4(0.2f, 0.2f, 1.0f, 0.8f);
            Color4 cMarkerSelect = new Color4(0.8f, 0.8f, 1.0f, 0.5f);
            Color4 cMarkerHot = new Color4(0.8f, 0.8f, 0.8f, 1.0f);

            double[] cModelViewMatrix = new double[16];
            double[] cProjectionMatrix = new double[16];
            int[] cViewPort = new int[4];
            Vector3[] cLineVertices = new Vector3[2];

            Color4 cAmbient = new Color4(InitialScale, InitialScale, InitialScale, 1.0f);
            Color4 cSpecular = new Color4(ScaleFactor, ScaleFactor, ScaleFactor, 1.0f);

            Matrix4 cRotationMatrix = new Matrix4();
            Vector3 vMovement = new Vector3();

            // First set up the vector from the model center to the manipulator...  
            double radius = ModelDimensions.X / 2 * 1.1;
            // For example, X=2 and angle 45 give radius 1.1 and offset about (0.778, 0, 0.778).
            Vector3 offset = new Vector3((float)(radius * Math.Cos(angle * Math.PI / 180.0)), 0.0f, (float)(radius * Math.Sin(angle * Math.PI / 180.0)));

           cRotationMatrix = Matrix4.CreateFromQuaternion(ModelRotation);
           vMovement = Vector3.TransformPosition(offset, cRotationMatrix);
           vMovement += LocationVector;
           // Read by DrawLocation for OperationMode 5 and up.
           DrawLocations[4] = vMovement;

            GL.PushMatrix();
            // Then translate out from the center of the board...  
            GL.Translate(LocationVector.X, LocationVector.Y, LocationVector.Z);
            cRotationMatrix = Matrix4.CreateFromQuaternion(ModelRotation);
            GL.MultMatrix(ref cRotationMatrix);
            // Turning about -Y by angle maps the +X axis to (cos, 0, sin), so the drawn cube lines
            // up with the offset stored above.
            GL.Rotate(angle, 0, -1, 0);
            // The final translate matches the offset radius, using ModelDimensions.X...  
            GL.Translate(ModelDimensions.X / 2 * 1.1, 0, 0.0);
            // The cube is drawn at 0.4 of the size used for the cone handles.
            GL.Scale(SizeVector.X * 0.4, SizeVector.Y * 0.4, SizeVector.Z * 0.4);

            GL.PushMatrix();

            // 7 is this handle's selection name, matched both here and in PushName below.
            if (HotIndexValue == 7)
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Ambient, cMarkerHot);
                GL.Material(MaterialFace.Front, MaterialParameter.Specular, cMarkerSelect);
            }
            else
            {
                GL.Material(MaterialFace.Front, MaterialParameter.Ambient, cAmbient);
                GL.Material(MaterialFace.Front, MaterialParameter.Specular, cMarkerBlue);
            }

            if (Operation == ModelDrawOperation.eOperationSelect)
            {
                GL.PushName(7);
            }
            ShapePrimitive.DrawModelCube();
            if (Operation == ModelDrawOperation.eOperationSelect)
            {
                GL.PopName();
            }
            GL.PopMatrix();
            GL.PopMatrix();
        }
    }
}
