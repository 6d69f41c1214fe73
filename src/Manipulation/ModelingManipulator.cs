/*
 * Wraps five sub-manipulators (move, free rotation, size, cut and corner rounding) behind one
 * object, and the Mode value decides which one receives each forwarded property write, draw call
 * and hit test. Draw sets up two extra lights at the camera position, hands the location and a
 * camera-scaled size to the active manipulator, then projects the manipulator origin to window
 * coordinates for CenterPoint. HotSelection redraws the active manipulator in OpenGL selection
 * mode around the mouse, keeps the nearest hit as hotIndex, raises the enter, leave and changed
 * events, and pushes the index down to that manipulator. Switching Mode resets every manipulator's
 * Operation to 0. Some forwarded properties reach only some modes, and in the other modes they are
 * ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using telvoVia;
using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace Manipulation
{
	/// <summary>
	/// Creates one instance of each sub-manipulator in the constructor and keeps it for its
	/// lifetime. The private hotIndex is written only by HotSelection and ClearHot, and each of
	/// them copies it into the active manipulator's HotIndex.
	/// </summary>
	class ModelingManipulator
	{
		#region event
		/// <summary>
		/// Raised at the end of HotSelection whenever hotIndex differs from its value on entry,
		/// after any enter or leave event.
		/// </summary>
		public event EventHandler<EventArgs> HotChanged;
		protected virtual void OnHotChanged(EventArgs e)
		{
			HotChanged?.Invoke(this, e);
		}
		/// <summary>
		/// Raised by HotSelection when selection records came back and the hot index changed, even
		/// if the new index is -1 because every record had no names.
		/// </summary>
		public event EventHandler<EventArgs> HotMouseEnter;
		protected virtual void OnHotMouseEnter(EventArgs e)
		{
			HotMouseEnter?.Invoke(this, e);
		}
		/// <summary>
		/// HotSelection raises this when a non-negative previous index changes, or when no records
		/// come back and the previous index was not -1. ClearHot raises it every time.
		/// </summary>
		public event EventHandler<EventArgs> HotMouseLeave;
		protected virtual void OnHotMouseLeave(EventArgs e)
		{
			HotMouseLeave?.Invoke(this, e);
		}
		#endregion

		#region fields
		private ModelManipulator modelManipulator;
		#endregion

		#region proparty
		/// <summary>
		/// Passed to the move and rotation manipulators' Draw. The setter replaces any value
		/// outside 0..2 with 1, not with the nearest bound, so both 3 and -1 become 1.
		/// </summary>
		int maniLocate = 1;
		public int ManiLocate
		{
			set
			{
				maniLocate = value;
				if (maniLocate < 0 || maniLocate > 2) { maniLocate = 1; }
			}
			get
			{
				return maniLocate;
			}
		}
		/// <summary>
		/// Holds the location given to the most recent Draw call. It is a zero vector until Draw
		/// runs.
		/// </summary>
		public Vector3 Location
		{
			get { return currentLocation; }
		}

		/// <summary>
		/// This value and the start and end locations are copied into the move manipulator only
		/// inside Draw, so a change shows up on the next Draw made in move mode.
		/// </summary>
		public Vector3 Location2nd
		{
			set
			{
				location2nd = value;
			}
			get { return location2nd; }
		}
		public Vector3 StartLocation
		{
			set
			{
				startLocation = value;
			}
			get { return startLocation; }
		}
		public Vector3 EndLocation
		{
			set
			{
				endLocation = value;
			}
			get { return endLocation; }
		}
		/// <summary>
		/// The constructor never sets this, so it starts false and HotSelection returns false
		/// without picking until Visible is set to true.
		/// </summary>
		public bool Visible
		{
			set
			{
				visible = value; ;
			}
			get { return visible; }
		}
		/// <summary>
		/// Stores the flag and forwards it only to the manipulator that is active now. A later Mode
		/// change does not re-send it, so set this after switching modes. While it is false, the
		/// ModelSize getter returns a zero vector.
		/// </summary>
		public bool IsVisible_AABB
		{
			set
			{
				aabbVisible = value;
				switch (modelingMode)
				{
					case ModelingMode.eModelingMove:
						modelManipulator.IsVisibled_AAB = value;
						break;
					case ModelingMode.eModelingRotFree:
						freeRotationManipulator.IsVisibled_AAB = value;
						break;
					case ModelingMode.eModelingSize:
						sizeManipulator.IsVisibled_AAB = value;
						break;
					case ModelingMode.eModelingCut:
						cuttingManipulator.IsVisibled_AAB = value;
						break;
					case ModelingMode.eModelingRound:
						cornerManipulator.IsVisibled_AAB = value;
						break;
				}
			}
		}
		/// <summary>
		/// Only indices above zero count as hot, so both -1 (nothing hit) and 0 read as not hot.
		/// </summary>
		public bool IsHot
		{
			get { return hotIndex > 0; }
		}
		/// <summary>
		/// Reaches only the size and corner manipulators. In every other mode the getter returns 0
		/// and the setter does nothing. HotSelection writes each new hot index here.
		/// </summary>
		public int LastHotIndex
		{
			get
			{
				int index = 0;
				if (modelingMode == ModelingMode.eModelingSize)
				{
					index = sizeManipulator.LastHotIndex;
				}
				else if (modelingMode == ModelingMode.eModelingRound)
				{
					index = cornerManipulator.LastHotIndex;
				}
				return index;
			}
			set
			{
				if (modelingMode == ModelingMode.eModelingSize)
				{
					sizeManipulator.LastHotIndex = value;
				} else if (modelingMode == ModelingMode.eModelingRound)
				{
					cornerManipulator.LastHotIndex = value;
				}
			}
		}
		/// <summary>
		/// GL.SelectBuffer receives this capacity in ints. Each hit record takes three ints plus
		/// one per name on the name stack.
		/// </summary>
		private const int SelectBufferSize = 4096;
		private int[] selectBuffer;
		/// <summary>
		/// -1 means nothing is hot. The constructor starts it at -1.
		/// </summary>
		private int hotIndex;
		private OpenTK.Vector3 currentLocation;
		private OpenTK.Vector3 location2nd;
		private OpenTK.Vector3 startLocation;
		private OpenTK.Vector3 endLocation;
		private bool visible;
		private bool aabbVisible;
		#endregion

		private FreeRotationManipulator freeRotationManipulator;
		private SizeManipulator sizeManipulator;
		private CuttingManipulator cuttingManipulator;
		private CornerManipulator cornerManipulator;
		private telvoVia.ModelingMode modelingMode;
		public telvoVia.ModelingMode Mode
		{
			// When the mode really changes, all five Operation values are set to 0, not only the
			// outgoing one, so no manipulator keeps a nonzero operation across the switch. Setting
			// the current mode again leaves the operations untouched.
			set
			{
				if (value != modelingMode)
				{
					modelManipulator.Operation = 0;
					freeRotationManipulator.Operation = 0;
					sizeManipulator.Operation = 0;
					cuttingManipulator.Operation = 0;
					cornerManipulator.Operation = 0;
				}
				modelingMode = value;
			}
			get { return modelingMode; }
		}
		public OpenTK.Vector3 ModelSize
		{
			// In move and rotation modes this also empties that manipulator's AABB list, so call
			// ModelAABB after ModelSize to supply the box points again.
			set
			{
				if (modelingMode == telvoVia.ModelingMode.eModelingMove)
				{
					modelManipulator.ModelSize = value;
					modelManipulator.ModelAABB.Clear();
				}
				else if (modelingMode == telvoVia.ModelingMode.eModelingRotFree)
				{
					freeRotationManipulator.ModelSize = value;
					freeRotationManipulator.ModelAABB.Clear();
				}
				else if (modelingMode == telvoVia.ModelingMode.eModelingSize)
				{
					sizeManipulator.ModelSize = value;
				}
				else if (modelingMode == telvoVia.ModelingMode.eModelingCut)
				{
					cuttingManipulator.ModelSize = value;
				}
				else if (modelingMode == telvoVia.ModelingMode.eModelingRound)
				{
					cornerManipulator.ModelSize = value;
				}
			}
			get
			{
				if (!aabbVisible)
				{
					return new Vector3();
				} else if (modelingMode == telvoVia.ModelingMode.eModelingMove)
				{
					return modelManipulator.ModelSize;
				}
				else if (modelingMode == telvoVia.ModelingMode.eModelingRotFree)
				{
					return freeRotationManipulator.ModelSize;
				}
				else if (modelingMode == telvoVia.ModelingMode.eModelingSize)
				{
					return sizeManipulator.ModelSize;
				}
				else if (modelingMode == telvoVia.ModelingMode.eModelingCut)
				{
					return cuttingManipulator.ModelSize;
				}
				else if (modelingMode == telvoVia.ModelingMode.eModelingRound)
				{
					return cornerManipulator.ModelSize;
				}
				else
				{
					return new Vector3();
				}
			}
		}
		/// <summary>
		/// Copies the points into the existing list held by the move or rotation manipulator, so
		/// later changes to the caller's list have no effect. A null argument just leaves that list
		/// empty. In the other modes the call does nothing.
		/// </summary>
		public void ModelAABB(List<OpenTK.Vector3> aabb)
		{
			if (modelingMode == ModelingMode.eModelingMove)
			{
				List<OpenTK.Vector3> calAab = modelManipulator.ModelAABB;
				calAab.Clear();
				if (aabb != null)
				{
					foreach (OpenTK.Vector3 element in aabb)
					{
						calAab.Add(element);
					}
				}
			}
			else if (modelingMode == ModelingMode.eModelingRotFree)
			{
				List<OpenTK.Vector3> calAabRot = freeRotationManipulator.ModelAABB;
				calAabRot.Clear();
				if (aabb != null)
				{
					foreach (OpenTK.Vector3 element in aabb)
					{
						calAabRot.Add(element);
					}
				}
			}
		}
		public OpenTK.Vector2 ScreenVector
		{
			// Only the move, size and corner modes supply a vector. The other modes return a zero
			// vector.
			get
			{
				OpenTK.Vector2 r = new OpenTK.Vector2();
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingMove:
						r = this.modelManipulator.ScreenVector;
						break;
					case telvoVia.ModelingMode.eModelingSize:
						r = this.sizeManipulator.ScreenVector;
						break;
					case telvoVia.ModelingMode.eModelingRound:
						r = this.cornerManipulator.ScreenVector;
						break;
				}
				return r;
			}
		}
		/// <summary>
		/// Draw updates this only when projecting the manipulator origin succeeds. Otherwise it
		/// keeps the last projected point, or (0,0) before any success.
		/// </summary>
		private System.Drawing.Point centerPoint;
		public System.Drawing.Point CenterPoint
		{
			get
			{
				return centerPoint;
			}
		}
		/// <summary>
		/// This property, Angle and Edited always go to the size manipulator, whatever the current
		/// mode.
		/// </summary>
		public System.Drawing.Point BasePoint
		{
			get
			{
				return sizeManipulator.BasePoint;
			}
		}
		public double Angle
		{
			set { this.sizeManipulator.Angle = value; }
		}
		public Vector3 Edited
		{
			set
			{
				this.sizeManipulator.Edited = value;
			}
		}
		public int Operation
		{
			// Returns -1 when the mode matches none of the five cases. The setter ignores such a
			// mode. HotSelection reads and clears this value when nothing is hit.
			get
			{
				int result = -1;
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingMove:
						result =  this.modelManipulator.Operation;
						break;
					case telvoVia.ModelingMode.eModelingSize:
						result = this.sizeManipulator.Operation;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						result = this.freeRotationManipulator.Operation;
						break;
					case telvoVia.ModelingMode.eModelingCut:
						result = this.cuttingManipulator.Operation;
						break;
					case telvoVia.ModelingMode.eModelingRound:
						result = this.cornerManipulator.Operation;
						break;
				}
				return result;
			}
			set
			{
				switch (this.Mode)
				{
					default:
						break;
					case telvoVia.ModelingMode.eModelingMove:
						this.modelManipulator.Operation = value;
						break;
					case telvoVia.ModelingMode.eModelingSize:
						this.sizeManipulator.Operation = value;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						this.freeRotationManipulator.Operation = value;
						break;
					case telvoVia.ModelingMode.eModelingCut:
						this.cuttingManipulator.Operation = value;
						break;
					case telvoVia.ModelingMode.eModelingRound:
						this.cornerManipulator.Operation = value;
						break;
				}
			}
		}
		public string Hint
		{
			get
			{
				// While nothing is hot (hotIndex below zero), the active manipulator is not asked
				// and an empty string is returned.
				string result = "";
				if (hotIndex < 0)
				{ return result; }
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingMove:
						result = this.modelManipulator.Hint;
						break;
					case telvoVia.ModelingMode.eModelingSize:
						result = this.sizeManipulator.Hint;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						result = this.freeRotationManipulator.Hint;
						break;
					case telvoVia.ModelingMode.eModelingCut:
						result = this.cuttingManipulator.Hint;
						break;
					case telvoVia.ModelingMode.eModelingRound:
						result = this.cornerManipulator.Hint;
						break;
				}
				return result;
			}
		}
		public int SubIndex
		{
			// Only the rotation and cut manipulators keep a sub-index. HotSelection fills it from
			// the second name of the nearest hit record.
			get
			{
				int result = 0 ;
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingRotFree:
						result = this.freeRotationManipulator.SubIndex;
						break;
					case telvoVia.ModelingMode.eModelingCut:
						result = this.cuttingManipulator.SubIndex;
						break;
				}
				return result;
			}
		}
		private string information;
		public string Infomation
		{
			set
			{
				information = value;
			}
			get
			{
				return information;
			}
		}
		/// <summary>
		/// Write-only, and it reaches only the manipulator active at the time of the write.
		/// </summary>
		public OpenTK.Quaternion ModelQuate
		{
			set
			{
				switch (this.Mode)
				{
					default:
						break;
					case telvoVia.ModelingMode.eModelingMove:
						this.modelManipulator.QuatModel = value;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						this.freeRotationManipulator.QuatModel = value;
						break;
					case telvoVia.ModelingMode.eModelingSize:
						this.sizeManipulator.QuatModel = value;
						break;
					case telvoVia.ModelingMode.eModelingCut:
						this.cuttingManipulator.QuatModel = value;
						break;
					case telvoVia.ModelingMode.eModelingRound:
						this.cornerManipulator.QuatModel = value;
						break;
				}
			}
		}
		private telvoVia.ModelType modelType;
		public telvoVia.ModelType ModelType
		{
			// The field keeps the last value, but only the manipulator active at that moment gets
			// it. Changing Mode afterwards does not pass the stored type to the new manipulator.
			set
			{
				modelType = value;
				switch (this.Mode)
				{
					default:
						break;
					case telvoVia.ModelingMode.eModelingMove:
						this.modelManipulator.ModelType = value;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						this.freeRotationManipulator.ModelType = value;
						break;
					case telvoVia.ModelingMode.eModelingSize:
						this.sizeManipulator.ModelType = value;
						break;
					case telvoVia.ModelingMode.eModelingCut:
						this.cuttingManipulator.ModelType = value;
						break;
					case telvoVia.ModelingMode.eModelingRound:
						this.cornerManipulator.ModelType = value;
						break;
				}
			}
			get { return modelType; }
		}
		private OpenTK.Quaternion manipulatorQuate;
		/// <summary>
		/// Forwarded to the move and rotation manipulators. Draw also rotates by this value before
		/// projecting CenterPoint, in every mode. The constructor starts it at the identity
		/// quaternion (0,0,0,1).
		/// </summary>
		public OpenTK.Quaternion ManipulatorQuate
		{
			set
			{
				manipulatorQuate = value;
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingMove:
						this.modelManipulator.QuatManipulator = value;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						this.freeRotationManipulator.QuatManipulator = value;
						break;
				}
			}
			get
			{
				return manipulatorQuate;
			}
		}
		/// <summary>
		/// Always goes to the move manipulator, whatever the current mode.
		/// </summary>
		public bool IsWorldCrd
		{
			set
			{
				this.modelManipulator.IsWorldCrd = value;
			}
		}
		public int ButtonAnimationIndex
		{
			// Only the move and rotation manipulators take part. In the other modes the setter
			// does nothing and the getter returns 0, and the same holds for
			// ButtonAnimationLastIndex.
			set
			{
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingMove:
						this.modelManipulator.ButtonAnimationIndex = value;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						this.freeRotationManipulator.ButtonAnimationIndex = value;
						break;
				}
			}
			get
			{
				int result = 0;
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingMove:
						result = this.modelManipulator.ButtonAnimationIndex;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						result = this.freeRotationManipulator.ButtonAnimationIndex;
						break;
				}
				return result;
			}
		}
		public int ButtonAnimationLastIndex
		{
			set
			{
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingMove:
						this.modelManipulator.ButtonAnimationLastIndex = value;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						this.freeRotationManipulator.ButtonAnimationLastIndex = value;
						break;
				}
			}
			get
			{
				int result = 0;
				switch (this.Mode)
				{
					case telvoVia.ModelingMode.eModelingMove:
						result = this.modelManipulator.ButtonAnimationLastIndex;
						break;
					case telvoVia.ModelingMode.eModelingRotFree:
						result = this.freeRotationManipulator.ButtonAnimationLastIndex;
						break;
				}
				return result;
			}
		}
		/// <summary>
		/// Applied only in corner mode, while SetRoundType and GetRoundType reach the corner
		/// manipulator in any mode.
		/// </summary>
		public void SetRound(int pos, float size )
		{
			if(this.Mode == telvoVia.ModelingMode.eModelingRound)
			{
				cornerManipulator.SetRoundSize(pos, size);
			}
		}
		public void SetRoundType(int pos, int type)
		{
			this.cornerManipulator.SetRoundType(pos, type);
		}
		public int GetRoundType(int pos)
		{
			return this.cornerManipulator.GetRoundType(pos);
		}
		/// <summary>
		/// Always reads and writes the cutting manipulator, whatever the current mode.
		/// </summary>
		public float[] CutAngles
		{
			set
			{
				this.cuttingManipulator.CutAngles = value;
			}
			get
			{
				return this.cuttingManipulator.CutAngles;
			}
		}

		#region draw
		/// <summary>
		/// Returns the active manipulator's draw location, or a zero vector if the mode matches no
		/// case.
		/// </summary>
		public Vector3 DrawLocation()
		{
			Vector3 result = new Vector3();
			switch (this.Mode)
			{
				case telvoVia.ModelingMode.eModelingMove:
					result = modelManipulator.DrawLocation;
					break;
				case telvoVia.ModelingMode.eModelingRotFree:
					result = freeRotationManipulator.DrawLocation;
					break;
				case telvoVia.ModelingMode.eModelingSize:
					result = sizeManipulator.DrawLocation;
					break;
				case telvoVia.ModelingMode.eModelingCut:
					result = cuttingManipulator.DrawLocation;
					break;
				case telvoVia.ModelingMode.eModelingRound:
					result = cornerManipulator.DrawLocation;
					break;
			}
			return result;
		}
		/// <summary>
		/// Always reads the cutting manipulator, whatever the current mode.
		/// </summary>
		public Vector3 OrgLocation()
		{
			return cuttingManipulator.OrgLocation;
		}
		#endregion

		/// <summary>
		/// The sub-manipulators have to exist before Mode is set, because the Mode setter may write
		/// Operation on all five. LastHotIndex is set after Mode, and in move mode that write does
		/// nothing. aabbVisible starts true so that the ModelSize getter returns real sizes.
		/// </summary>
		public ModelingManipulator()
		{
			this.modelManipulator = new ModelManipulator();

			this.freeRotationManipulator = new FreeRotationManipulator();
			this.sizeManipulator = new SizeManipulator();
			this.cuttingManipulator = new CuttingManipulator();
			this.cornerManipulator = new CornerManipulator();
			this.Mode = telvoVia.ModelingMode.eModelingMove;
			this.hotIndex = -1;


			this.LastHotIndex = 0;
			this.information = "";
			this.manipulatorQuate = new OpenTK.Quaternion(0, 0, 0, 1);
			this.selectBuffer = new int[SelectBufferSize];
			aabbVisible = true;
		}

		#region modeling common function
		/// <summary>
		/// Loads three images from the resources: one into slot 0 of the rotation manipulator, and
		/// two into slots 0 and 1 of the move manipulator.
		/// </summary>
		public void LoadTexture()
		{
			System.Drawing.Bitmap img;
			img = new System.Drawing.Bitmap(telvoVia.ResourceImage.RotateReset);
			this.freeRotationManipulator.LoadTexture(img, 0);
			img = new System.Drawing.Bitmap(telvoVia.ResourceImage.MovePut);
			this.modelManipulator.LoadTexture(img, 0);
			img = new System.Drawing.Bitmap(telvoVia.ResourceImage.MoveDrop);
			this.modelManipulator.LoadTexture(img, 1);
		}
		/// <summary>
		/// Sets the cutting manipulator's mode only while in cut mode. Otherwise the call does
		/// nothing.
		/// </summary>
		public void Type(telvoVia.CuttingMode mode)
		{
			if (modelingMode == ModelingMode.eModelingCut)
			{
				cuttingManipulator.CuttingMode = mode;
			}
		}
		public void Draw(SceneCamera Camera, OpenTK.Vector3 location, bool multi ,bool shift_key)
		{
			// The handle size grows with camera distance so the manipulator keeps about the same
			// size on screen. For example, perspective with dist 100 and fov 45 gives 100*45*0.003
			// = 13.5, and orthographic with dist 100 gives 100*0.06 = 6.
			float manipuratorSize;
			if (Camera.viewMode == telvoVia.ViewMode.eViewPerspective)
			{
				manipuratorSize = (float)(Camera.dist * Camera.fov * 0.003);
			}
			else {
				manipuratorSize = (float)(Camera.dist * 0.06);
			}
			OpenTK.Vector3 objSize= new OpenTK.Vector3(manipuratorSize, manipuratorSize, manipuratorSize);


			#region init lignt
			// Lights 3 and 4 are placed at the camera position with w = 1, which makes them
			// positional lights. Lights 0 and 1 are switched off while the manipulator draws. At
			// the end the two extra lights are disabled, lights 0 and 1 are enabled, and lighting
			// is turned off, whatever their state was before the call.
			float[] gray = { 0.5f, 0.5f, 0.5f, 1.0f };
			float[] darkgray = { 0.3f, 0.3f, 0.3f, 1.0f };
			float[] lightgray = { 0.1f, 0.1f, 0.1f, 1.0f };
			float[] position = { (float)Camera.vPosition.X, (float)Camera.vPosition.Y, (float)Camera.vPosition.Z, 1.0f };
			GL.Enable(EnableCap.Lighting);
			GL.Light(LightName.Light3, LightParameter.Diffuse, gray);
			GL.Light(LightName.Light3, LightParameter.Specular, darkgray);
			GL.Light(LightName.Light3, LightParameter.Ambient, lightgray);
			GL.Light(LightName.Light3, LightParameter.Position, position);
			GL.Light(LightName.Light4, LightParameter.Diffuse, gray);
			GL.Light(LightName.Light4, LightParameter.Specular, darkgray);
			GL.Light(LightName.Light4, LightParameter.Ambient, lightgray);
			GL.Light(LightName.Light4, LightParameter.Position, position);
			GL.Disable(EnableCap.Light0);
			GL.Disable(EnableCap.Light1);
			GL.Enable(EnableCap.Light3);
			GL.Enable(EnableCap.Light4);
	    #endregion

			// CenterPoint below is projected from this passed-in location. The DrawLocation read
			// back in the size, cut and round cases does not feed into it.
			currentLocation = location;
			switch (this.Mode)
			{
				case telvoVia.ModelingMode.eModelingMove:
					this.modelManipulator.ModelMulti = multi;
					this.modelManipulator.Location = location;
					this.modelManipulator.Location2nd = location2nd;
					this.modelManipulator.StartLocation = startLocation;
					this.modelManipulator.EndLocation = endLocation;
					this.modelManipulator.Size = objSize;
					this.modelManipulator.Draw(telvoVia.ModelDrawOperation.eOperationDraw, maniLocate, multi, Camera,shift_key);
					break;
				case telvoVia.ModelingMode.eModelingRotFree:
					this.freeRotationManipulator.ModelMulti = multi;
					this.freeRotationManipulator.Location = location;
					this.freeRotationManipulator.Size = objSize;
					this.freeRotationManipulator.Draw(telvoVia.ModelDrawOperation.eOperationDraw, maniLocate, multi, Camera,shift_key);
					break;
				case telvoVia.ModelingMode.eModelingSize:
					this.sizeManipulator.Location = location;
					this.sizeManipulator.Size = objSize;
					this.sizeManipulator.Draw(telvoVia.ModelDrawOperation.eOperationDraw);
					location = this.sizeManipulator.DrawLocation;
					break;
				case telvoVia.ModelingMode.eModelingCut:
					this.cuttingManipulator.Location = location;
					this.cuttingManipulator.Size = objSize;
					this.cuttingManipulator.Draw(telvoVia.ModelDrawOperation.eOperationDraw);
					location = this.cuttingManipulator.DrawLocation;
					break;
				case telvoVia.ModelingMode.eModelingRound:
					this.cornerManipulator.Location = location;
					this.cornerManipulator.Size = objSize;
					this.cornerManipulator.Draw(telvoVia.ModelDrawOperation.eOperationDraw);
					location = this.cornerManipulator.DrawLocation;
					break;
			}
			#region mainpurator
			// The matrix push and pop keep the translation and the quaternion rotation out of the
			// caller's modelview. The modelview, projection and viewport read inside are what
			// Project uses to map the local origin to window coordinates.
			GL.PushMatrix();
			float[] modelview = new float[16];
			float[] projection = new float[16];
			int[] viewport = new int[4];
			OpenTK.Matrix4 mat = default(Matrix4);

			GL.Translate(this.currentLocation.X, this.currentLocation.Y, this.currentLocation.Z);
			mat = OpenTK.Matrix4.CreateFromQuaternion(this.manipulatorQuate);
			GL.MultMatrix(ref mat);

			GL.GetFloat(GetPName.ModelviewMatrix, modelview);
			GL.GetFloat(GetPName.ProjectionMatrix, projection);
			GL.GetInteger(GetPName.Viewport, viewport);
			OpenTK.Vector3 center = new OpenTK.Vector3();
			OpenTK.Vector3 point;
			// centerPoint changes only when the projection reports success. The float window
			// coordinates are truncated to int.
			if (telvoVia.GeometryMath.Project(ref center, ref modelview, ref projection, ref viewport, out point))
			{
				this.centerPoint.X = (int)point.X;
				this.centerPoint.Y = (int)point.Y;
			}
			GL.PopMatrix();
			GL.Disable(EnableCap.Light3);
			GL.Disable(EnableCap.Light4);
			GL.Enable(EnableCap.Light0);
			GL.Enable(EnableCap.Light1);
			GL.Disable(EnableCap.Lighting);
			#endregion
		}
		/// <summary>
		/// Returns true when a handle is hot, or when nothing is hit but a nonzero Operation had to
		/// be reset to 0. Otherwise it returns false. The projection is built as a pick matrix over
		/// a 10 by 10 pixel region centred on MousePoint, in the same form as gluPickMatrix with a
		/// width and height of 10.
		/// </summary>
		public bool HotSelection(SceneCamera Camera, System.Drawing.Point MousePoint,bool multi, bool shift_key)
		{
			if (this.visible == false)
			{
				return false;
			}

			int before = this.hotIndex;

			int length;
			float aspectRatio;
			int[] viewport=new int[4];
			GL.GetInteger(GetPName.Viewport, viewport);
			// OpenGL needs the selection buffer registered before RenderMode switches to Select.
			// Hit records fill this.selectBuffer when the mode later returns to Render.
			GL.SelectBuffer(SelectBufferSize, this.selectBuffer);
			GL.RenderMode(RenderingMode.Select);
			GL.InitNames();
			GL.MatrixMode(MatrixMode.Projection);
			GL.Enable(EnableCap.DepthTest);
			GL.PushMatrix();
			GL.LoadIdentity();
			GL.Translate((viewport[2]-2*(MousePoint.X-viewport[0])) / 10.0, (viewport[3] - 2 * (MousePoint.Y - viewport[1])) / 10.0, 0d);
			GL.Scale(viewport[2] / 10.0, viewport[3] / 10.0, 1);

			aspectRatio = (float)viewport[2] / (float)viewport[3];
			// The orthographic box is used in orthographic views and in RealPrintFrameMode. The
			// half-height is dist / (10 - 90 / fov). For example, fov 45 gives 10 - 2 = 8, and
			// dist 80 then gives half-height 10 with left and right at ±aspect*10.
			if (Camera.viewMode != telvoVia.ViewMode.eViewPerspective || Camera.RealPrintFrameMode)
			{
				float calDist = (float)(Camera.dist / (10.0-90.0/Camera.fov));
				float left = -aspectRatio * (float)(calDist);
				float right = +aspectRatio * (float)(calDist);
				float top = 1f* (float)(calDist);
				float bottom = -1f* (float)(calDist);
				GL.Ortho(left, right, bottom, top, Camera.nearZ, Camera.farZ);
			}
			else
			{
				Matrix4 perspective = Matrix4.CreatePerspectiveFieldOfView(MathHelper.DegreesToRadians((float)Camera.fov), aspectRatio, (float)Camera.nearZ, (float)Camera.farZ);
				GL.MultMatrix(ref perspective);
			}
			// The manipulators draw their selection names under the current modelview, with only
			// the projection replaced by the pick version.
			GL.MatrixMode(MatrixMode.Modelview);
			// The move, rotation and cut manipulators call HitInitial after their select pass. The
			// size and corner manipulators do not.
			switch (this.Mode)
			{
				case telvoVia.ModelingMode.eModelingMove:
					this.modelManipulator.Draw(telvoVia.ModelDrawOperation.eOperationSelect, maniLocate, multi, Camera, shift_key);
					this.modelManipulator.HitInitial();
					break;
				case telvoVia.ModelingMode.eModelingRotFree:
					this.freeRotationManipulator.Draw(telvoVia.ModelDrawOperation.eOperationSelect, maniLocate, multi, Camera, shift_key);
					this.freeRotationManipulator.HitInitial();
					break;
				case telvoVia.ModelingMode.eModelingSize:
					this.sizeManipulator.Draw(telvoVia.ModelDrawOperation.eOperationSelect);
					break;
				case telvoVia.ModelingMode.eModelingCut:
					this.cuttingManipulator.Draw(telvoVia.ModelDrawOperation.eOperationSelect);
					this.cuttingManipulator.HitInitial();
					break;
				case telvoVia.ModelingMode.eModelingRound:
					this.cornerManipulator.Draw(telvoVia.ModelDrawOperation.eOperationSelect);
					break;
			}
			// Popping restores the caller's projection. Switching back to Render returns the
			// number of hit records, or a negative value when the buffer overflowed, and the code
			// below treats a negative value like no hits.
			GL.MatrixMode(MatrixMode.Projection);
			GL.PopMatrix();
			length =GL.RenderMode(RenderingMode.Render);
			if (length > 0)
			{
				int count;
				int offset = 0;
				// Normalized depths lie in 0..1, so the starting value of 99999.9 lets the first
				// record with names always win.
				double Min = 99999.9, Min1;
				int ClickHitIndex = 0;
				int lastIndex = 0;
				this.hotIndex = -1;
				// Each record holds a name count, a minimum depth, a maximum depth and then the
				// names, so the offset moves by 3 + count. Records with no names are skipped.
				// Because the test uses <=, a later record with the same depth replaces an earlier
				// one.
				for (int i = 0; i < length; i++, offset += 3 + count)
				{
					count = this.selectBuffer[offset];
					if (0 < count)
					{
						// The stored depth is an unsigned value scaled to 0..0xFFFFFFFF, and
						// dividing maps it to about 0..1. The value is read back as unsigned, so
						// deep hits stay positive.
						Min1 = ((double)unchecked((uint)this.selectBuffer[offset + 1])) / (double)0xFFFFFFFF;
						if (Min1 <= Min)
						{
							Min = Min1;
							// The first name picks the handle and the second name is kept as the
							// sub-index.
							ClickHitIndex = this.selectBuffer[offset + 3];
							lastIndex = this.selectBuffer[offset + 4];
							// The move, rotation and cut modes map the raw name through JudgeHit,
							// while the size and corner modes use the raw name as the hot index.
							switch (this.Mode)
							{
								case telvoVia.ModelingMode.eModelingMove:
									this.hotIndex = this.modelManipulator.JudgeHit(ClickHitIndex);
									break;
								case telvoVia.ModelingMode.eModelingRotFree:
									this.hotIndex = this.freeRotationManipulator.JudgeHit(ClickHitIndex);
									this.freeRotationManipulator.SubIndex = lastIndex;
									break;
								case telvoVia.ModelingMode.eModelingCut:
									this.hotIndex = this.cuttingManipulator.JudgeHit(ClickHitIndex);
									this.cuttingManipulator.SubIndex = lastIndex;
									break;
								default:
									this.hotIndex = ClickHitIndex;
									break;
							}
						}
					}
				}
				// A leave event fires only when something was hot before (index ≥ 0). An enter
				// event always follows a change, even when the new index is -1.
				if (this.hotIndex != before)
				{
					if (0 <= before) { this.OnHotMouseLeave(EventArgs.Empty); }
					this.OnHotMouseEnter(EventArgs.Empty);
				}
			}
			else
			{
				// With no records, hotIndex becomes -1, and a leave event fires unless it was
				// already -1.
				this.hotIndex= -1;
				if (this.hotIndex != before)
				{
					this.OnHotMouseLeave(EventArgs.Empty);
				}
			}
			if (hotIndex != before)
			{
				this.OnHotChanged(EventArgs.Empty);
			}
			// The active manipulator sees the new index even when it has not changed.
			switch (this.Mode)
			{
				case telvoVia.ModelingMode.eModelingMove:
					this.modelManipulator.HotIndex = this.hotIndex;
					break;
				case telvoVia.ModelingMode.eModelingRotFree:
					this.freeRotationManipulator.HotIndex = this.hotIndex;
					break;
				case telvoVia.ModelingMode.eModelingSize:
					this.sizeManipulator.HotIndex = this.hotIndex;
					break;
				case telvoVia.ModelingMode.eModelingCut:
					this.cuttingManipulator.HotIndex = this.hotIndex;
					break;
				case telvoVia.ModelingMode.eModelingRound:
					this.cornerManipulator.HotIndex = this.hotIndex;
					break;
			}
			// Leaves OpenGL in modelview mode for the caller.
			GL.MatrixMode(MatrixMode.Modelview);
			// A miss that clears a running operation still returns true. A hit also records the
			// index in LastHotIndex, which takes effect only in size and corner modes.
			if (length == 0 || this.hotIndex == -1)
			{
				if (this.Operation != 0)
				{
					this.Operation = 0;
					return true;
				}
				return false;
			}
			else
			{
				this.LastHotIndex = this.hotIndex;
				return true;
			}
		}
		/// <summary>
		/// Raises HotMouseLeave even when nothing was hot, and never raises HotChanged.
		/// </summary>
		public void ClearHot()
		{
			this.hotIndex = -1;
			this.OnHotMouseLeave(EventArgs.Empty);
			switch (this.Mode)
			{
				case telvoVia.ModelingMode.eModelingMove:
					this.modelManipulator.HotIndex = this.hotIndex;
					break;
				case telvoVia.ModelingMode.eModelingRotFree:
					this.freeRotationManipulator.HotIndex = this.hotIndex;
					break;
				case telvoVia.ModelingMode.eModelingSize:
					this.sizeManipulator.HotIndex = this.hotIndex;
					break;
				case telvoVia.ModelingMode.eModelingCut:
					this.cuttingManipulator.HotIndex = this.hotIndex;
					break;
				case telvoVia.ModelingMode.eModelingRound:
					this.cornerManipulator.HotIndex = this.hotIndex;
					break;
			}
		}

		/// <summary>
		/// Returns a zero vector when the mode matches none of the five cases.
		/// </summary>
		public OpenTK.Vector3 GetDrawLocation(int index)
		{
			OpenTK.Vector3 result = new Vector3();
			switch (this.Mode)
			{
				case telvoVia.ModelingMode.eModelingMove:
					result = this.modelManipulator.GetDrawLocation(index);
					break;
				case telvoVia.ModelingMode.eModelingRotFree:
					result = this.freeRotationManipulator.GetDrawLocation(index);
					break;
				case telvoVia.ModelingMode.eModelingSize:
					result = this.sizeManipulator.GetDrawLocation(index);
					break;
				case telvoVia.ModelingMode.eModelingCut:
					result = this.cuttingManipulator.GetDrawLocation(index);
					break;
				case telvoVia.ModelingMode.eModelingRound:
					result = this.cornerManipulator.GetDrawLocation(index);
					break;
			}
			return result;
		}
		#endregion
	}
}
