/*
 * Draws an OpenGL rotation manipulator around a model and supplies names for hit-testing it. The
 * manipulator has three coloured rings with arrows, one for each axis, three axis cubes, a reset
 * button that faces the camera, and up to three small cubes that choose where along the model's Z
 * axis the manipulator sits. Draw works out those three anchor points from ModelRotation and
 * LocationVector, then hands one of them to DrawFreeRot. In select mode each pickable part pushes
 * a name: 1-6 for rings and arrows, 7-9 for axis cubes, 10-12 for anchors and 13 for reset.
 * HotIndexValue and SubIndex choose the highlighting, which parts are visible and the Hint text.
 * DrawFreeRot also stores part positions in DrawLocations, and DrawLocation reads them.
 */
using System;
using System.Collections.Generic;
using OpenTK;
using OpenTK.Graphics;
using Point = System.Drawing.Point;
using OpenTK.Graphics.OpenGL;
using System.Windows;
using telvoVia;
using telvoVia.Properties;

namespace Manipulation
{
    internal class FreeRotationManipulator : MultiBoxModel
    {
        /// <summary>
        /// Chooses which of the three concentric sub-rings (1, 2 or 3) is highlighted on the hot
        /// ring. Any other value highlights none of them and gives an empty Hint.
        /// </summary>
        private int subIndex;

        public int SubIndex
        {
            get
            {
                return subIndex;
            }
            set
            {
                subIndex = value;
            }
        }

        /// <summary>
        /// 描画用の座標
        /// </summary>
        public Vector3 DrawLocation
        {
            get
            {
                // Modes 1 to 6 return slot 0, which DrawFreeRot sets to the centre it last drew
                // at. Every other mode, negative or 7 and above, falls back to the model location.
                if (OperationMode < 1)
                {
                    return LocationVector;
                }
                else if (OperationMode < 7)
                {
                    return DrawLocations[0];
                }
                else
                {
                    return LocationVector;
                }
            }
        }

        public string Hint
        {
            get
            {
                string strRet = "";
                // This also covers -1 (nothing hot) and 0. In those cases, and when SubIndex is
                // outside 1-3, strRet stays empty.
                if (HotIndexValue <= 6)
                {
                    if (SubIndex == 1)
                    {
                        strRet = Resources.manipulatorRothint1;
                    }
                    else if (SubIndex == 2)
                    {
                        strRet = Resources.manipulatorRothint2;
                    }
                    else if (SubIndex == 3)
                    {
                        strRet = Resources.manipulatorRothint3;
                    }
                }
                else if (HotIndexValue == 13)
                {
                    strRet = Resources.manipulatorRotationResethint;
                }
                else
                {
                    // Covers the axis cubes (7-9), the anchor cubes (10-12) and any value above
                    // 13.
                    strRet = Resources.manipulatorRothint4;
                }

                return strRet;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FreeRotationManipulator()
        {
            LocationVector = Vector3.Zero;
            // The default size of 0.4 is also the GL scale for the manipulator. The hard-coded
            // offsets in DrawFreeRot assume it is uniform, e.g. 0.8 * 0.4 = 0.32.
            SizeVector = new Vector3(0.4f, 0.4f, 0.4f);

            // DrawFreeRot and DrawFreeRotPositionCube also use InitialScale as the grey level of
            // the ambient colour for parts that are not hot.
            InitialScale = 0.4f;
            ScaleFactor = 0.1f;
            ModelRotation = new Quaternion(0, 0, 0, 1);
            ManipulatorRotation = new Quaternion(0, 0, 0, 1);

            ShapePrimitive = new _2xPrimitive();

            // There is one slot per RotModeIndex name. DrawFreeRot writes slots 0, 6-8 and 12, so
            // the enum must have at least 13 names or those writes throw.
            DrawLocations = new Vector3[Enum.GetNames(typeof(RotModeIndex)).Length];
            // -1 means no part is hot and nothing is selected. JudgeHit relies on the negative
            // SelectedIndex to accept its first hit.
            HotIndexValue = -1;
            SelectedIndex = -1;
            AABBCorners = new List<Vector3>();
            IsVisible = true;

            // Only TextureIds[0] is read, as the texture of the reset button.
            TextureIds = new int[1];
            // ButtonIndex over LastButtonIndex gives the growth of the reset button while it is
            // hot. With 0 it is drawn at normal size, and with 10 out of 10 it is drawn 1.3 times
            // larger.
            ButtonIndex = 0;
            LastButtonIndex = 10;
        }

        /// <summary>
        /// 回転対象モデルのインデックスの判定
        /// </summary>
        /// <param name="Index"></param>
        public int JudgeHit(int Index)
        {
            // The first hit is always taken. After that, only names below 10 (rings, arrows and
            // axis cubes) replace the selection. Anchor cubes (10-12) and the reset button (13)
            // return the current selection unchanged.
            if (SelectedIndex < 0)
            {
                SelectedIndex = Index;
            }
            else if (Index < 10)
            {
                SelectedIndex = Index;
            }
            return SelectedIndex;
        }


        #region "描画関連処理"

        /// <summary>
        /// 描画
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="Locate"></param>
        /// <param name="multi"></param>
        /// <param name="camera"></param>
        /// <param name="shift_key"></param>
        public void Draw(ModelDrawOperation Operation, int Locate, bool multi, SceneCamera camera, bool shift_key)
        {
            // && binds tighter than ||, so multi-models always draw their shape. Single models
            // draw it unless they are a dimension, protractor or comment.
            if (ModelKind != ModelType.eModelTypeDimension && ModelKind != ModelType.eModelTypeProtractor && ModelKind != ModelType.eModelTypeComment || IsMultiModel)
            { 
                DrawModelShape();
            }

            // 表示用の描画
            Matrix4 m;
            m = new Matrix4();

            // These are the three anchor points along the model's local Z axis: 0 is +Z/2, 1 is
            // the centre and 2 is -Z/2. For example, with Z = 2, no rotation and LocationVector
            // (1,0,0), they are (1,0,1), (1,0,0) and (1,0,-1).
            Vector3[] P = new Vector3[3];
            for (int i = 0; i < 3; i++)
            {
                Vector3 vz = new Vector3(0, 0, 0);
                if (i == 0)
                {
                    vz.Z = ModelDimensions.Z / 2;
                }
                if (i == 2)
                {
                    vz.Z = -ModelDimensions.Z / 2;
                }
                //ベクトルを回転させる回転行列を求める
                m = Matrix4.CreateFromQuaternion(ModelRotation);
                //ベクトルを回転させ、平行移動を加える
                P[i] = Vector3.TransformPosition(vz, m);
                P[i] += LocationVector;
            }

            // Only ordinary single models offer the three anchor cubes. Every other kind is pinned
            // to the centre anchor.
            if (ModelKind != ModelType.eModelTypeDimension
                && ModelKind != ModelType.eModelTypeProtractor
                && ModelKind != ModelType.eModelTypeScrew
                && ModelKind != ModelType.eModelTypeComment
                && ModelKind != ModelType.eModelTypePolygon
                && !IsMultiModel)
            {
                for (int i = 0; i < 3; i++)
                {
                    DrawFreeRotPositionCube(Operation, i, P[i], Locate);
                }
            }
            else
            {
                // Forcing the centre anchor here means the caller's Locate is ignored for these
                // kinds. Elsewhere, Locate must be 0-2 or P[Locate] throws.
                Locate = 1;
            }

            // The manipulator is drawn at the chosen anchor after the anchor cubes, so its matrix
            // state is independent of theirs.
            DrawFreeRot(Operation, P[Locate], multi, camera, shift_key);
            return;
        }

        /// <summary>
        /// 自由回転描画
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="pos"></param>
        /// <param name="multi"></param>
        /// <param name="camera"></param>
        /// <param name="shift_key"></param>
        public void DrawFreeRot(ModelDrawOperation Operation, Vector3 pos, bool multi, SceneCamera camera, bool shift_key)
        {
            // These colours are translucent. cOnHow marks a hot ring, cCGray marks the highlighted
            // sub-ring or hot axis cube, and ConWhite is the ambient colour for hot parts.
            Color4 cOnHow = new Color4(0.8f, 0.8f, 1f, 0.1f);
            Color4 ConWhite = new Color4(0.8f, 0.8f, 0.8f, 0.7f);
            Color4 cCGray = new Color4(0.8f, 0.8f, 1f, 0.5f);
            Color4 cLinetype = new Color4(InitialScale, InitialScale, InitialScale, 1.0f);

            Matrix4 m;
            m = new Matrix4();

            // Everything drawn until the final PopMatrix is centred on pos and scaled by
            // SizeVector. Unit offsets below are therefore multiplied by SizeVector in the scene.
            GL.PushMatrix();
            {
                GL.Translate(pos.X, pos.Y, pos.Z);
                GL.Scale(SizeVector.X, SizeVector.Y, SizeVector.Z);

                Vector3 vecA;
                vecA = new Vector3(0, 0, 0);
                // Each axis: 0.4 * 0.4 * 2 = 0.32 from the centre. It is then turned by the
                // camera pitch and then by theta, matching the GL.Rotate calls below, so slot 12
                // follows the screen-facing reset button.
                vecA.Y = 0.4f * SizeVector.Y * 2;
                vecA.X = 0.4f * SizeVector.X * 2;
                Matrix4 mm;
                mm = new Matrix4();
                mm = Matrix4.CreateFromQuaternion(Quaternion.FromAxisAngle(new Vector3(-1, 0, 0), (float)(camera.Pitch * Math.PI / 180)));
                vecA = Vector3.TransformPosition(vecA, mm);
                mm = Matrix4.CreateFromQuaternion(Quaternion.FromAxisAngle(new Vector3(0, 1, 0), (float)(camera.theta * Math.PI / 180)));
                vecA = Vector3.TransformPosition(vecA, mm);
                vecA += pos;
                DrawLocations[12] = vecA;

                // The reset button is hidden while several models are manipulated or Shift is
                // held. It is also hidden while a ring or axis cube (1-9) is hot.
                if (!multi && !shift_key)
                {
                    if (HotIndexValue < 1 || HotIndexValue > 9)
                    {
                        GL.PushMatrix();

                        Color4 cRotHow1 = new Color4(1.0f, 1.0f, 1f, 0.5f);
                        Color4 cRotAcp1 = new Color4(1f, 0.5f, 0, 0.5f);
                        float fonTx = 0.8f;
                        // Applying theta and then pitch undoes the camera orientation, so the
                        // button board faces the viewer. The same angles turn vecA, which keeps
                        // DrawLocations[12] on the button.
                        GL.Rotate(camera.theta, new Vector3d(0, 1, 0));
                        GL.Rotate(camera.Pitch, new Vector3d(-1, 0, 0));

                        // This offset is in the scaled frame: 0.8 * 0.4 = 0.32, the same as the
                        // 0.32 used for vecA with the default size.
                        GL.Translate(fonTx, fonTx, 0);
                        if (HotIndexValue == 13)
                        {
                            if (ButtonIndex != 0)
                            {
                                // ButtonIndex is cast to float, so the division is not integer
                                // division. For example, 5 out of 10 gives 1 + 0.15 = 1.15.
                                float timex = 1 + (0.3f * (float)ButtonIndex / LastButtonIndex);
                                GL.Scale(timex, timex, timex);
                            }

                            // When hot, both colours become more opaque, going from alpha 0.5 to
                            // 0.8.
                            cRotHow1.A = fonTx;
                            cRotAcp1.A = fonTx;
                        }
                        if (Operation == ModelDrawOperation.eOperationSelect)
                        {
                            GL.PushName(13);
                        }
                        ShapePrimitive.DrawModelTextureBoard(0.25f, 0.25f, TextureIds[0], cRotHow1, cRotAcp1);
                        if (Operation == ModelDrawOperation.eOperationSelect)
                        {
                            GL.PopName();
                        }
                        // The button gets its own push/pop, so its camera rotation and scale do
                        // not reach the rings. It is also drawn before ManipulatorRotation is
                        // applied, so that rotation does not turn it.
                        GL.PopMatrix();
                    }
                }

                // From here on, rings, arrows, axis lines and axis cubes all turn with
                // ManipulatorRotation.
                m = Matrix4.Rotate(ManipulatorRotation);
                GL.MultMatrix(ref m);

                Color4 cOnCGreen = new Color4(0.2f, 1.0f, 0.2f, 0.7f);
                Color4 cOnCBlue = new Color4(0.2f, 0.2f, 1.0f, 0.7f);
                Color4 cOnCRed = new Color4(1.0f, 0.2f, 0.2f, 0.7f);

                Vector3 vec;
                vec = new Vector3(0, 0, 0);
                m = Matrix4.CreateFromQuaternion(ManipulatorRotation);
                // Rotating the origin leaves it at the origin, so slot 0 ends up equal to pos.
                vec = Vector3.TransformPosition(vec, m);
                vec += pos;
                DrawLocations[0] = vec;

                // Each pass draws half of a ring. Passes 0 and 3 are the red halves, 1 and 4
                // green, and 2 and 5 blue. Passes 0-2 also draw the arrows for their axis.
                for (int i = 0; i < 6; i++)
                {
                    GL.PushMatrix();

                    bool digonalDISPLAY = false;

                    switch (i)
                    {
                        case 0:
                            GL.Rotate(90f, 1.0f, 0.0f, 0.0f);
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCRed);
                            // A ring is active when either of its two names (1 or 4 for red) is
                            // hot. Both halves then switch to the protractor display.
                            if (HotIndexValue == 1 || HotIndexValue == 4)
                            {
                                digonalDISPLAY = true;
                            }
                            break;
                        case 1:
                            GL.Rotate(90f, 0.0f, 1.0f, 0.0f);
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCGreen);
                            if (HotIndexValue == 2 || HotIndexValue == 5)
                            {
                                digonalDISPLAY = true;
                            }
                            break;
                        case 2:
                            GL.Rotate(-90f, 0.0f, 0.0f, 1.0f);
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCBlue);
                            if (HotIndexValue == 3 || HotIndexValue == 6)
                            {
                                digonalDISPLAY = true;
                            }
                            break;
                        case 3:
                            GL.Rotate(-90f, 1.0f, 0.0f, 0.0f);
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCRed);
                            if (HotIndexValue == 1 || HotIndexValue == 4)
                            {
                                digonalDISPLAY = true;
                            }
                            break;
                        case 4:
                            GL.Rotate(180f, 1.0f, 0.0f, 0.0f);
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCGreen);
                            if (HotIndexValue == 2 || HotIndexValue == 5)
                            {
                                digonalDISPLAY = true;
                            }
                            break;
                        case 5:
                            GL.Rotate(90f, 0.0f, 0.0f, 1.0f);
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCBlue);
                            if (HotIndexValue == 3 || HotIndexValue == 6)
                            {
                                digonalDISPLAY = true;
                            }
                            break;
                    }

                    // 回転操作立体の描画
                    if (digonalDISPLAY)
                    {
                        // For the active ring, the three protractor circles are drawn at radii
                        // 0.5, 0.6 and 0.7. In select mode the name stack holds the half's name (i
                        // + 1) with the circle number beneath it, so a hit reports both ring and
                        // sub-ring.
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, ConWhite);  // 環境光
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnHow);      // 拡散色

                        if (Operation == ModelDrawOperation.eOperationSelect)
                        {
                            GL.PushName(i + 1);
                        }
                        for (int cubenum = 1; cubenum <= 3; cubenum++)
                        {
                            GL.PushName(cubenum);
                            // Only the circle matching SubIndex gets the grey highlight. The
                            // others keep the pale hot colour.
                            if(SubIndex == cubenum)
                            {
                                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cCGray);
                            }
                            else
                            {
                                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnHow);
                            }
                            if (cubenum == 1)
                            {
                                ShapePrimitive.DrawProtoractorCircle(0.5f, 0.1f, 72, 3, 0);
                            }
                            if (cubenum == 2)
                            {
                                ShapePrimitive.DrawProtoractorCircle(0.6f, 0.1f, 72, 1, 3);
                            }
                            if (cubenum == 3)
                            {
                                ShapePrimitive.DrawProtoractorCircle(0.7f, 0.1f, 360, 1, 5);
                            }
                            GL.PopName();
                        }
                        if (Operation == ModelDrawOperation.eOperationSelect)
                        {
                            GL.PopName();
                        }
                    }
                    else
                    {
                        // When the ring is not active, only passes 0-2 draw anything: a plain
                        // gradation circle of radius 0.6. Passes 3-5 leave their half empty.
                        GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, cLinetype); // 環境光
                        bool double_directional = false;
                        if (i == 0)
                        {
                            // The red ring is hidden while the green or blue axis cube (8 or 9) is
                            // hot. Hovering an axis cube therefore leaves only its own ring.
                            if (HotIndexValue != 8 && HotIndexValue != 9)
                            {
                                GL.Rotate(45, 0, 1, 0);
                                // The circle is drawn single-directional while a ring of another
                                // axis is hot, and double-directional otherwise.
                                double_directional = !(HotIndexValue == 2 || HotIndexValue == 3 || HotIndexValue == 5 || HotIndexValue == 6);
                                ShapePrimitive.DrawGradationCircle(0.6f, 72, double_directional);
                            }
                        }
                        if (i == 1)
                        {
                            if (HotIndexValue != 7 && HotIndexValue != 9)
                            {
                                GL.Rotate(-135, 0, 1, 0);
                                double_directional = !(HotIndexValue == 1 || HotIndexValue == 3 || HotIndexValue == 4 || HotIndexValue == 6);
                                ShapePrimitive.DrawGradationCircle(0.6f, 72, double_directional);
                            }
                        }
                        if (i == 2)
                        {
                            if (HotIndexValue != 7 && HotIndexValue != 8)
                            {
                                GL.Rotate(-135, 0, 1, 0);
                                double_directional = !(HotIndexValue == 1 || HotIndexValue == 2 || HotIndexValue == 4 || HotIndexValue == 5);
                                ShapePrimitive.DrawGradationCircle(0.6f, 72, double_directional);
                            }
                        }
                    }

                    GL.PopMatrix();

                    // The arrows get their own matrix push, so the ring rotations above do not add
                    // to theirs.
                    GL.PushMatrix();
                    if (i < 3)
                    {
                        bool DISPLAY_FLAG = true;
                        switch (i)
                        {
                            case 0:
                                // Red arrows are hidden while any part of the green or blue axis
                                // is hot.
                                if (HotIndexValue == 8 || HotIndexValue == 9 || HotIndexValue == 2 || HotIndexValue == 3 || HotIndexValue == 5 || HotIndexValue == 6)
                                {
                                    DISPLAY_FLAG = false;
                                }
                                GL.Rotate(90f, 1.0f, 0.0f, 0.0f);
                                GL.Rotate(45f, 0f, 1f, 0f);
                                // When red's own cube or ring is hot, the two highlighted arrows
                                // replace the plain ones. These replacement arrows are drawn
                                // without a selection name.
                                if (HotIndexValue == 7 || HotIndexValue == 1 || HotIndexValue == 4)
                                {
                                    DISPLAY_FLAG = false;
                                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCRed);
                                    ShapePrimitive.DrawModelRotArrow2(0.6f, true);
                                    GL.Rotate(180f, 1f, 0.0f, 0.0f);
                                    ShapePrimitive.DrawModelRotArrow2(0.6f, false);
                                }
                                else
                                {
                                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCRed);
                                }
                                break;
                            case 1:
                                if (HotIndexValue == 7 || HotIndexValue == 9 || HotIndexValue == 1 || HotIndexValue == 3 || HotIndexValue == 4 || HotIndexValue == 6)
                                {
                                    DISPLAY_FLAG = false;
                                }
                                GL.Rotate(-90f, 0.0f, 1.0f, 0.0f);
                                GL.Rotate(45f, 0f, 1f, 0f);
                                if (HotIndexValue == 8 || HotIndexValue == 2 || HotIndexValue == 5)
                                {
                                    DISPLAY_FLAG = false;
                                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCGreen);
                                    ShapePrimitive.DrawModelRotArrow2(0.6f, true);
                                    GL.Rotate(180f, 1f, 0.0f, 0.0f);
                                    ShapePrimitive.DrawModelRotArrow2(0.6f, false);
                                }
                                else
                                {
                                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCGreen);
                                }
                                break;
                            case 2:
                                if (HotIndexValue == 7 || HotIndexValue == 8 || HotIndexValue == 1 || HotIndexValue == 2 || HotIndexValue == 4 || HotIndexValue == 5)
                                {
                                    DISPLAY_FLAG = false;
                                }
                                GL.Rotate(90f, 0.0f, 0.0f, 1.0f);
                                GL.Rotate(-45f, 0f, 1f, 0f);
                                // The true/false order is swapped compared with red and green, so
                                // that the highlighted arrow heads match the blue ring's
                                // orientation.
                                if (HotIndexValue == 9 || HotIndexValue == 3 || HotIndexValue == 6)
                                {
                                    DISPLAY_FLAG = false;
                                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCBlue);
                                    ShapePrimitive.DrawModelRotArrow2(0.6f, false);
                                    GL.Rotate(180f, 1f, 0.0f, 0.0f);
                                    ShapePrimitive.DrawModelRotArrow2(0.6f, true);
                                }
                                else
                                {
                                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCBlue);
                                }
                                break;
                        }

                        // 回転矢印の描画
                        if (DISPLAY_FLAG)
                        {
                            // Plain arrows take the names 1-3, the same names as the first ring
                            // halves. A click on either part selects the same axis.
                            if (Operation == ModelDrawOperation.eOperationSelect)
                            {
                                GL.PushName(i + 1);
                            }
                            ShapePrimitive.DrawModelRotArrow(0.6f);
                            GL.Rotate(180f, 1f, 0.0f, 0.0f);
                            ShapePrimitive.DrawModelRotArrow(0.6f);
                            if (Operation == ModelDrawOperation.eOperationSelect)
                            {
                                GL.PopName();
                            }
                        }
                    }
                    GL.PopMatrix();
                }
                // 移動コネクタの描画
                if (HotIndexValue < 0 || HotIndexValue > 6)
                {
                    // Axis lines and cubes are drawn only while no ring (1-6) is hot. Slots 6-8 of
                    // DrawLocations are therefore refreshed only then.
                    GL.LineWidth(1f);
                    // Lighting is switched off so the per-vertex colours show. Each line fades
                    // from alpha 0.8 at the centre to 0.1 at its tip. Lighting is switched back on
                    // before the cubes.
                    GL.Disable(EnableCap.Lighting); // 光
                    GL.Begin(PrimitiveType.Lines);
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.8f);
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.1f);
                    GL.Vertex3(new Vector3(0.77500004f, 0, 0));
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.8f);
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.1f);
                    GL.Vertex3(new Vector3(0, 0.77500004f, 0));
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.8f);
                    GL.Vertex3(new Vector3(0, 0, 0));
                    GL.Color4(0.4f, 0.4f, 0.4f, 0.1f);
                    GL.Vertex3(new Vector3(0, 0, 0.77500004f));
                    GL.End();
                    GL.Enable(EnableCap.Lighting);  // 光
                    for (int i = 0; i < 3; i++)
                    {
                        Vector3 mvz = new Vector3(0, 0, 0);
                        switch (i)
                        {
                            case 0:
                                // Every axis uses SizeVector.X. With the default size this gives
                                // 0.4 * 0.4 * 2 = 0.32, the same as the 0.8 GL offset times the
                                // 0.4 scale.
                                mvz.Z = 0.4f * SizeVector.X * 2;
                                break;
                            case 1:
                                mvz.Y = 0.4f * SizeVector.X * 2;
                                break;
                            case 2:
                                mvz.X = 0.4f * SizeVector.X * 2;
                                break;
                        }
                        //ベクトルを回転させる回転行列を求める
                        m = Matrix4.CreateFromQuaternion(ManipulatorRotation);
                        //ベクトルを回転させ、平行移動を加える
                        mvz = Vector3.TransformPosition(mvz, m);
                        mvz += pos;
                        // The red, green and blue cubes land in slots 6, 7 and 8. Their pick names
                        // are i + 7, which is 7, 8 and 9.
                        DrawLocations[7 + i - 1] = mvz;

                        GL.PushMatrix();
                        switch (i)
                        {
                            // The red cube sits on Z, green on Y and blue on X. Green and blue are
                            // turned so that each cube is oriented outward along its own axis.
                            case 0:
                                GL.Translate(0.0, 0.0, 0.8f);
                                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCRed);
                                break;
                            case 1:
                                GL.Translate(0.0, 0.8f, 0.0);
                                GL.Rotate(-90f, 1.0f, 0.0f, 0.0f);
                                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCGreen);
                                break;
                            case 2:
                                GL.Translate(0.8f, 0.0, 0.0);
                                GL.Rotate(90f, 0.0f, 1.0f, 0.0f);
                                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCBlue);
                                break;
                        }
                        // A hot cube gets white ambient and grey diffuse. Otherwise it keeps its
                        // axis colour with the grey ambient colour.
                        if (HotIndexValue == i + 7)
                        {
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, ConWhite);
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cCGray);
                        }
                        else
                        {
                            GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, cLinetype);
                        }
                        if (Operation == ModelDrawOperation.eOperationSelect)
                        {
                            GL.PushName(i + 7);
                        }
                        ShapePrimitive.DrawModelCubeEdge(0.1f);
                        if (Operation == ModelDrawOperation.eOperationSelect)
                        {
                            GL.PopName();
                        }
                        GL.PopMatrix();
                    }

                }

            }
            GL.PopMatrix();
        }
        /// <summary>
        /// 自由回転描画
        /// </summary>
        /// <param name="Operation"></param>
        /// <param name="index"></param>
        /// <param name="pos"></param>
        /// <param name="Locate"></param>
        public void DrawFreeRotPositionCube(ModelDrawOperation Operation, int index, Vector3 pos, int Locate)
        {
            // In select mode the anchor the manipulator already sits on is skipped, so it cannot
            // be picked again. It is still drawn in normal passes.
            if(Locate == index && Operation == ModelDrawOperation.eOperationSelect)
            {
                return;
            }

            Color4 cOnCBlue = new Color4(0.2f, 0.2f, 1.0f, 0.8f);
            Color4 cOnHOW = new Color4(0.8f, 0.8f, 1f, 0.6f);
            Color4 cOnHOW2 = new Color4(0.8f, 0.8f, 0.8f, 1f);

            int Sel_Target = HotIndexValue;

            Color4 cLinetype = new Color4(InitialScale, InitialScale, InitialScale, 1.0f);

            Matrix4 m;
            m = new Matrix4();

            GL.PushMatrix();
            GL.Translate(pos.X, pos.Y, pos.Z);
            // The anchor cube is turned with the manipulator and shrunk to a quarter of
            // SizeVector, which is 0.1 for the default size.
            m = Matrix4.CreateFromQuaternion(ManipulatorRotation);
            GL.MultMatrix(ref m);
            GL.Scale(SizeVector.X * 0.25, SizeVector.Y * 0.25, SizeVector.Z * 0.25);
            {
                GL.PushMatrix();
                GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnCBlue);    //拡散色
                // The cube is highlighted while it is hot (name index + 10) or while it is the
                // current anchor.
                if (Sel_Target == (index + 10) 
                    || Locate == index)
                {
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, cOnHOW2);// 環境光
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Diffuse, cOnHOW);  //拡散色
                }
                else
                {
                    GL.Material(MaterialFace.FrontAndBack, MaterialParameter.Ambient, cLinetype);// 環境光
                }
                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    // Anchors take the names 10-12. JudgeHit does not let these names replace an
                    // existing selection.
                    GL.PushName(index + 10);
                }
                ShapePrimitive.DrawModelCube();
                if (Operation == ModelDrawOperation.eOperationSelect)
                {
                    GL.PopName();
                }
                GL.PopMatrix();
            }
            GL.PopMatrix();
        }
        #endregion
    }
}
