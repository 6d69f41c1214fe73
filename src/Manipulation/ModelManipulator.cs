/*
 * Draws and hit-tests a 3D move gizmo for a model using immediate-mode OpenGL. Draw chooses anchor
 * points (the two ends and midpoint for comment models, otherwise three points along the model's
 * rotated Z axis), may draw small position cubes at them, then calls DrawMove at the anchor chosen
 * by Locate. In select passes DrawMove and its helpers push GL names: 1–3 for the axis arrows, 4–9
 * for free-move squares, 10–12 for position cubes and 13–14 for the two buttons. JudgeHit stores a
 * picked name in SelectedIndex. DrawMove also records arrow tip positions and a screen drag
 * vector, which DrawLocation and ScreenVector expose afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using telvoVia;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
	internal class ModelManipulator : MultiBoxModel
	{
		public enum ManipuratorMoveMode
		{
			eManiMove1st,
			eManiMove2nd,
			eManiMoveFront,
			eManiMoveBack
		}

		/// <summary>
		/// Screen positions used as the origin of the drag vector; DrawMove fills element 0 with
		/// the projected gizmo origin on every call.
		/// </summary>
		private Point[] screenPoints;

		/// <summary>
		/// Set by Draw only when position cubes were drawn this frame; JudgeHit reads it to decide
		/// which picked names may replace the selection.
		/// </summary>
		private bool showPositionCubes;

		/// <summary>
		/// Second endpoint of a comment model; Draw places cubes at LocationVector, at the
		/// midpoint, and here.
		/// </summary>
		private Vector3 location2nd;

		private Vector3 startLocation;

		private Vector3 endLocation;

		/// <summary>
		/// Pixel offset from the gizmo origin to the hovered arrow, updated only during a
		/// non-select DrawMove pass.
		/// </summary>
		private Vector2 screenVector;

		/// <summary>
		/// When true, arrows seen along the current orthographic view axis become yellow cubes, and
		/// the free-move squares appear in perspective view.
		/// </summary>
		private bool isWorldCrd;

		public Vector3 Location2nd
		{
			set
			{
				location2nd = value;
			}
		}

		public Vector3 StartLocation
		{
			set
			{
				startLocation = value;
			}
		}

		public Vector3 EndLocation
		{
			set
			{
				endLocation = value;
			}
		}

		public Vector2 ScreenVector => screenVector;

		public bool IsWorldCrd
		{
			set
			{
				isWorldCrd = value;
			}
		}

		/// <summary>
		/// OperationMode 1–3 returns the matching arrow tip recorded by the last DrawMove. For
		/// example, 2 gives DrawLocations[1], the Y arrow. Any other mode gives LocationVector.
		/// </summary>
		public Vector3 DrawLocation
		{
			get
			{
				if (OperationMode < 1)
				{
					return LocationVector;
				}
				if (OperationMode < 4)
				{
					return DrawLocations[OperationMode - 1];
				}
				return LocationVector;
			}
		}

		/// <summary>
		/// Modes 13 and 14 match the names pushed for the two camera-facing buttons; every other
		/// mode gets the generic move hint.
		/// </summary>
		public string Hint
		{
			get
			{
				string result = "";
				switch (OperationMode)
				{
				case 13:
					result = global::telvoVia.Properties.Resources.manipulatorPuttoFloorhint;
					break;
				case 14:
					result = global::telvoVia.Properties.Resources.manipulatorDroptoFloorhint;
					break;
				default:
					result = global::telvoVia.Properties.Resources.manipulatorMovehint;
					break;
				}
				return result;
			}
		}

		/// <summary>
		/// -1 in HotIndexValue and SelectedIndex means nothing is hovered or picked. DrawLocations
		/// holds one slot per arrow and TextureIds one per button. ButtonIndex 0 against
		/// LastButtonIndex 10 sets the hover enlargement of the buttons to zero.
		/// </summary>
		public ModelManipulator()
		{
			LocationVector = default(Vector3);
			SizeVector = new Vector3(0.4f, 0.4f, 0.4f);
			InitialScale = 0.4f;
			ScaleFactor = 0.1f;
			screenPoints = new Point[2];
			screenVector = default(Vector2);
			ModelRotation = new Quaternion(0f, 0f, 0f, 1f);
			ManipulatorRotation = new Quaternion(0f, 0f, 0f, 1f);
			ShapePrimitive = new _2xPrimitive();
			HotIndexValue = -1;
			SelectedIndex = -1;
			showPositionCubes = false;
			DrawLocations = new Vector3[3];
			AABBCorners = new List<Vector3>();
			IsVisible = true;
			TextureIds = new int[2];
			ButtonIndex = 0;
			LastButtonIndex = 10;
		}

		/// <summary>
		/// With no selection any name is accepted. While position cubes are shown, only names below
		/// 10 (arrows and free-move squares) can replace an existing selection, so cube and button
		/// names are then ignored. Otherwise any name replaces it.
		/// </summary>
		public int JudgeHit(int Index)
		{
			if (SelectedIndex < 0)
			{
				SelectedIndex = Index;
			}
			else if (showPositionCubes)
			{
				if (Index < 10)
				{
					SelectedIndex = Index;
				}
			}
			else
			{
				SelectedIndex = Index;
			}
			return SelectedIndex;
		}

		/// <summary>
		/// Locate selects which anchor receives the gizmo. Dimension, protractor and comment models
		/// draw their own shape only when they are part of a multi-model.
		/// </summary>
		public void Draw(ModelDrawOperation Operation, int Locate, bool multi, SceneCamera Camera, bool shift_key)
		{
			Matrix4 matrix = default(Matrix4);
			Vector3[] array = new Vector3[3];
			showPositionCubes = false;
			if (ModelKind != ModelType.eModelTypeDimension && ModelKind != ModelType.eModelTypeProtractor && ModelKind != ModelType.eModelTypeComment)
			{
				DrawModelShape();
			}
			else if (IsMultiModel)
			{
				DrawModelShape();
			}
			if (ModelKind == ModelType.eModelTypeComment)
			{
				// Locate indexes this three-point array directly, so it must be 0, 1 or 2.
				array[0] = LocationVector;
				array[1] = (LocationVector + location2nd) / 2f;
				array[2] = location2nd;
				showPositionCubes = true;
				for (int i = 0; i < 3; i++)
				{
					DrawMovePositionCube(Operation, i, array[i], Locate);
				}
				DrawMove(Operation, array[Locate], Camera, shift_key);
				return;
			}
			// Anchor 0 sits half the model depth along +Z, anchor 1 at the centre and anchor 2
			// along -Z, all rotated by ModelRotation. Example: depth 2, no rotation, location at
			// the origin gives (0,0,1), (0,0,0) and (0,0,-1).
			for (int j = 0; j < 3; j++)
			{
				Vector3 vector = new Vector3(0f, 0f, 0f);
				if (j == 0)
				{
					vector.Z = ModelDimensions.Z / 2f;
				}
				if (j == 2)
				{
					vector.Z = (0f - ModelDimensions.Z) / 2f;
				}
				matrix = Matrix4.CreateFromQuaternion(ModelRotation);
				array[j] = Vector3.TransformPosition(vector, matrix);
				array[j] += LocationVector;
			}
			if (ModelKind != ModelType.eModelTypeDimension && ModelKind != ModelType.eModelTypePolygon && ModelKind != ModelType.eModelTypeProtractor && ModelKind != ModelType.eModelTypeScrew && !IsMultiModel)
			{
				showPositionCubes = true;
				for (int k = 0; k < 3; k++)
				{
					DrawMovePositionCube(Operation, k, array[k], Locate);
				}
			}
			else
			{
				// Kinds without position cubes, and multi-models, always put the gizmo at the
				// centre anchor.
				Locate = 1;
			}
			DrawMove(Operation, array[Locate], Camera, shift_key);
		}

		/// <summary>
		/// Every part is drawn at pos and scaled by SizeVector, so the local lengths below are
		/// multiplied by it in world space.
		/// </summary>
		public void DrawMove(ModelDrawOperation Operation, Vector3 pos, SceneCamera Camera, bool shift_key)
		{
			Color4 white = new Color4(0.2f, 1f, 0.2f, 0.7f);
			Color4 white2 = new Color4(0.2f, 0.2f, 1f, 0.7f);
			Color4 white3 = new Color4(1f, 0.2f, 0.2f, 0.7f);
			Color4 white4 = new Color4(1f, 1f, 0.2f, 0.7f);
			Color4 white5 = new Color4(0.8f, 0.8f, 1f, 0.7f);
			Color4 white6 = new Color4(0.8f, 0.8f, 0.8f, 1f);
			float[] array = new float[16];
			float[] projection = new float[16];
			int[] viewport = new int[4];
			int hotIndex = HotIndexValue;
			float axisLength = 0.4f;
			Color4 ambientColor = new Color4(InitialScale, InitialScale, InitialScale, 1f);
			Color4 specularColor = new Color4(ScaleFactor, ScaleFactor, ScaleFactor, 1f);
			Matrix4 m = default(Matrix4);
			GL.PushMatrix();
			GL.Translate(pos.X, pos.Y, pos.Z);
			GL.Scale(SizeVector.X, SizeVector.Y, SizeVector.Z);
			// Holding shift hides the buttons. They are rotated by the camera's theta and pitch so
			// they face the viewer, and moved one local unit below the gizmo.
			if (!shift_key)
			{
				GL.PushMatrix();
				GL.Rotate(Camera.theta, new Vector3d(0.0, 1.0, 0.0));
				GL.Rotate(Camera.Pitch, new Vector3d(-1.0, 0.0, 0.0));
				GL.Translate(0f, -1f, 0f);
				for (int i = 0; i < 2; i++)
				{
					Color4 color = new Color4(1f, 1f, 1f, 0.5f);
					Color4 backColor = new Color4(1f, 0.5f, 0f, 0.5f);
					float buttonSpacing = 0.4f;
					float hotAlpha = 0.8f;
					GL.PushMatrix();
					// Offsets the buttons side by side: i = 0 goes to -0.2 and i = 1 to +0.2.
					GL.Translate(buttonSpacing * Math.Pow(-1.0, i + 1) * 0.5, 0.0, 0.0);
					if (HotIndexValue == 13 + i)
					{
						if (ButtonIndex != 0)
						{
							// Example: ButtonIndex 5 with LastButtonIndex 10 scales the hovered
							// button by 1 + 0.3 * 5 / 10 = 1.15.
							float hoverScale = 1f + 0.3f * ButtonIndex / (float)LastButtonIndex;
							GL.Scale(hoverScale, hoverScale, hoverScale);
						}
						color.A = hotAlpha;
						backColor.A = hotAlpha;
					}
					if (Operation == ModelDrawOperation.eOperationSelect)
					{
						GL.PushName(13 + i);
					}
					ShapePrimitive.DrawModelTextureBoard(0.25f, 0.25f, TextureIds[i], color, backColor);
					if (Operation == ModelDrawOperation.eOperationSelect)
					{
						GL.PopName();
					}
					GL.PopMatrix();
				}
				GL.PopMatrix();
			}
			// ManipulatorRotation is applied only after the buttons have been drawn, so it turns
			// the arrows but not the buttons. The projected origin becomes screenPoints[0].
			m = Matrix4.CreateFromQuaternion(ManipulatorRotation);
			GL.MultMatrix(ref m);
			GL.GetFloat(GetPName.Modelview0MatrixExt, array);
			GL.GetFloat(GetPName.ProjectionMatrix, projection);
			GL.GetInteger(GetPName.Viewport, viewport);
			Vector3 v = default(Vector3);
			if (GeometryMath.Project(ref v, ref array, ref projection, ref viewport, out var screen))
			{
				screenPoints[0].X = (int)screen.X;
				screenPoints[0].Y = (int)screen.Y;
			}
			GL.Material(MaterialFace.Front, MaterialParameter.Ambient, ambientColor);
			GL.Material(MaterialFace.Front, MaterialParameter.Specular, specularColor);
			GL.Disable(EnableCap.Lighting);
			GL.LineWidth(1.5f);
			// Three unlit guide lines run from the origin along Z, Y and X, fading from alpha 0.8
			// to 0.1.
			GL.Begin(PrimitiveType.Lines);
			Vector3[] axisLines = new Vector3[4]
			{
				new Vector3(0f, 0f, 0f),
				new Vector3(0f, 0f, axisLength),
				new Vector3(0f, axisLength, 0f),
				new Vector3(axisLength, 0f, 0f)
			};
			for (int j = 0; j < 3; j++)
			{
				GL.Color4(0.4f, 0.4f, 0.4f, 0.8f);
				GL.Vertex3(axisLines[0]);
				GL.Color4(0.4f, 0.4f, 0.4f, 0.1f);
				GL.Vertex3(axisLines[j + 1]);
			}
			GL.End();
			GL.Enable(EnableCap.Lighting);
			bool flag = false;
			// k = 0 is the Z arrow, k = 1 Y and k = 2 X. Example: axisLength 0.4 with SizeVector
			// 0.4 puts the stored world tip 0.16 from pos before rotation.
			for (int k = 0; k < 3; k++)
			{
				Vector3 add = new Vector3(0f, 0f, 0f);
				if (k == 0)
				{
					add.Z = axisLength * SizeVector.Z;
				}
				if (k == 1)
				{
					add.Y = axisLength * SizeVector.Y;
				}
				if (k == 2)
				{
					add.X = axisLength * SizeVector.X;
				}
				m = Matrix4.CreateFromQuaternion(ManipulatorRotation);
				add = Vector3.TransformPosition(add, m);
				add += pos;
				DrawLocations[k] = add;
				GL.PushMatrix();
				flag = false;
				// The Z arrow is checked in front and back views, Y in top and bottom, and X in
				// left and right.
				if (isWorldCrd)
				{
					if (k == 0 && (Camera.viewMode == ViewMode.eViewFront || Camera.viewMode == ViewMode.eViewBack))
					{
						flag = true;
					}
					if (k == 1 && (Camera.viewMode == ViewMode.eViewTop || Camera.viewMode == ViewMode.eViewBottom))
					{
						flag = true;
					}
					if (k == 2 && (Camera.viewMode == ViewMode.eViewLeft || Camera.viewMode == ViewMode.eViewRight))
					{
						flag = true;
					}
				}
				// Z is drawn red, Y green and X blue. The rotations turn the cone, which is
				// modelled along Z, onto its axis.
				switch (k)
				{
				case 0:
					GL.Translate(0f, 0f, axisLength);
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, white3);
					break;
				case 1:
					GL.Translate(0f, axisLength, 0f);
					GL.Rotate(-90f, 1f, 0f, 0f);
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, white);
					break;
				case 2:
					GL.Translate(axisLength, 0f, 0f);
					GL.Rotate(90f, 0f, 1f, 0f);
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, white2);
					break;
				}
				if (flag)
				{
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, white4);
				}
				// An arrow lights up when it is hovered itself. It also lights up when a free-move
				// square is hovered and the arrow is not along that square's axis: names 4 and 7
				// leave out Z, 5 and 8 leave out Y, and 6 and 9 leave out X.
				if (hotIndex == k + 1 || (hotIndex == 5 && k + 1 != 2) || (hotIndex == 8 && k + 1 != 2) || (hotIndex == 6 && k + 1 != 3) || (hotIndex == 9 && k + 1 != 3) || (hotIndex == 4 && k + 1 != 1) || (hotIndex == 7 && k + 1 != 1))
				{
					GL.Material(MaterialFace.Front, MaterialParameter.Ambient, white6);
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, white5);
				}
				else
				{
					GL.Material(MaterialFace.Front, MaterialParameter.Ambient, ambientColor);
				}
				if (Operation == ModelDrawOperation.eOperationSelect)
				{
					GL.PushName(k + 1);
				}
				if (!flag)
				{
					ShapePrimitive.DrawModelConeMani(0.07f, 0.2f);
				}
				else
				{
					ShapePrimitive.DrawModelCube();
				}
				if (Operation == ModelDrawOperation.eOperationSelect)
				{
					GL.PopName();
				}
				// Projection is skipped during select passes, so ScreenVector changes only while
				// the render pass has an arrow hovered.
				if (Operation != ModelDrawOperation.eOperationSelect && hotIndex == k + 1)
				{
					GL.GetFloat(GetPName.Modelview0MatrixExt, array);
					GL.GetFloat(GetPName.ProjectionMatrix, projection);
					GL.GetInteger(GetPName.Viewport, viewport);
					Vector3 v2 = default(Vector3);
					if (GeometryMath.Project(ref v2, ref array, ref projection, ref viewport, out var screen2))
					{
						// Drag direction for a hovered arrow is the arrow tip's screen position
						// minus the handle origin's. Y is flipped so that down on screen is
						// positive, as in window coordinates, because the viewport origin is at
						// the bottom.
						if (HotIndexValue <= 3)
						{
							screenVector.X = (int)screen2.X - screenPoints[0].X;
							screenVector.Y = screenPoints[0].Y - (int)screen2.Y;
						}
						else
						{
							screenVector.X = (int)screen2.X - screenPoints[1].X;
							screenVector.Y = screenPoints[1].Y - (int)screen2.Y;
						}
					}
				}
				GL.PopMatrix();
			}
			// The free-move squares are drawn inside the same pushed matrix, so they share pos,
			// scale and ManipulatorRotation.
			if (isWorldCrd && Camera.viewMode == ViewMode.eViewPerspective)
			{
				DrawFreeMoveCube(Operation, Camera);
			}
			GL.PopMatrix();
		}

		/// <summary>
		/// Draws up to six small squares, one per case, each placed about 0.7 local units out and
		/// carrying a direction in vect. A square is drawn, and so can be picked, only when the dot
		/// product of vect with Camera.LookVect() is zero or less. Hovered squares (HotIndexValue i
		/// + 4) use the light highlight material.
		/// </summary>
		public void DrawFreeMoveCube(ModelDrawOperation Operation, SceneCamera Camera)
		{
			float[] array = new float[4] { 1f, 1f, 0f, 0.1f };
			float[] array2 = new float[4] { 0f, 0f, 0f, 0.4f };
			float[] array3 = new float[4] { 0.8f, 0.8f, 1f, 0.5f };
			float[] array4 = new float[4] { 0.8f, 0.8f, 0.8f, 1f };
			float[] array5 = new float[4] { InitialScale, InitialScale, InitialScale, 1f };
			for (int i = 0; i < 6; i++)
			{
				if (HotIndexValue == i + 4)
				{
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, array3);
					GL.Material(MaterialFace.Front, MaterialParameter.Ambient, array4);
				}
				else
				{
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, array);
					GL.Material(MaterialFace.Front, MaterialParameter.Ambient, array5);
				}
				GL.PushMatrix();
				// The quad spans x -0.1 to 0.1 and y 0.1 to -0.1, a 0.2 square centred on the
				// local origin.
				float num = -0.1f;
				float num2 = 0.1f;
				float num3 = 0.2f;
				float num4 = 0.2f;
				Vector3 normal = new Vector3(0f, 0f, 1f);
				Vector3 vect = default(Vector3);
				switch (i)
				{
				case 0:
					GL.Translate(0f, 0f, 0.7f);
					vect.Z = 1f;
					break;
				case 1:
					GL.Translate(0f, 0.7f, 0f);
					GL.Rotate(-90f, 1f, 0f, 0f);
					vect.Y = 1f;
					break;
				case 2:
					GL.Translate(0.7f, 0f, 0f);
					GL.Rotate(90f, 0f, 1f, 0f);
					vect.X = 1f;
					break;
				case 3:
					GL.Translate(0f, 0f, 0.7f);
					GL.Rotate(180f, 0f, 1f, 0f);
					vect.Z = -1f;
					break;
				case 4:
					GL.Translate(0f, 0.7f, 0f);
					GL.Rotate(90f, 1f, 0f, 0f);
					vect.Y = -1f;
					break;
				case 5:
					GL.Translate(0.7f, 0f, 0f);
					GL.Rotate(-90f, 0f, 1f, 0f);
					vect.X = -1f;
					break;
				}
				Vector3 @lookVect = Camera.LookVect();
				Vector3.Dot(ref vect, ref lookVect, out var result);
				if (result <= 0f)
				{
					if (Operation == ModelDrawOperation.eOperationSelect)
					{
						GL.PushName(i + 4);
					}
					GL.Begin(PrimitiveType.Quads);
					GL.Normal3(normal);
					GL.Vertex3(num, num2, 0f);
					GL.Normal3(normal);
					GL.Vertex3(num, num2 - num4, 0f);
					GL.Normal3(normal);
					GL.Vertex3(num + num3, num2 - num4, 0f);
					GL.Normal3(normal);
					GL.Vertex3(num + num3, num2, 0f);
					GL.End();
					if (Operation == ModelDrawOperation.eOperationSelect)
					{
						GL.PopName();
					}
					// After the fill, a thin translucent dark outline traces the same four corners
					// without a pick name.
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, array2);
					GL.LineWidth(1f);
					GL.Begin(PrimitiveType.LineLoop);
					GL.Vertex3(num, num2, 0f);
					GL.Vertex3(num, num2 - num4, 0f);
					GL.Vertex3(num + num3, num2 - num4, 0f);
					GL.Vertex3(num + num3, num2, 0f);
					GL.End();
				}
				GL.PopMatrix();
			}
		}

		/// <summary>
		/// In select passes the cube at the current anchor is skipped, so it cannot be picked
		/// again. Each cube is a quarter of SizeVector, rotated with the gizmo, and highlighted
		/// when hovered (name index + 10) or when it marks the current anchor.
		/// </summary>
		public void DrawMovePositionCube(ModelDrawOperation Operation, int index, Vector3 pos, int Locate)
		{
			if (index != Locate || Operation != ModelDrawOperation.eOperationSelect)
			{
				Color4 white = new Color4(0.2f, 0.2f, 1f, 0.8f);
				Color4 white2 = new Color4(0.8f, 0.8f, 1f, 0.6f);
				Color4 white3 = new Color4(0.8f, 0.8f, 0.8f, 1f);
				int num = HotIndexValue;
				Color4 ambientColor = new Color4(InitialScale, InitialScale, InitialScale, 1f);
				Matrix4 m = default(Matrix4);
				GL.PushMatrix();
				GL.Translate(pos.X, pos.Y, pos.Z);
				m = Matrix4.CreateFromQuaternion(ManipulatorRotation);
				GL.MultMatrix(ref m);
				GL.Scale((double)SizeVector.X * 0.25, (double)SizeVector.Y * 0.25, (double)SizeVector.Z * 0.25);
				GL.PushMatrix();
				GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, white);
				if (num == index + 10 || index == Locate)
				{
					GL.Material(MaterialFace.Front, MaterialParameter.Ambient, white3);
					GL.Material(MaterialFace.Front, MaterialParameter.Diffuse, white2);
				}
				else
				{
					GL.Material(MaterialFace.Front, MaterialParameter.Ambient, ambientColor);
				}
				if (Operation == ModelDrawOperation.eOperationSelect)
				{
					GL.PushName(index + 10);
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
}
