/*
 * Extends the drawable model with a list of outline points, a second rotation, a multi-model flag
 * and two button counters. Each is set through a static helper in the nested MultiBoxImpl, which
 * casts its object argument back to MultiBoxModel. The DrawModelShape override draws the same grey
 * box as the base class while the point list is empty. Once the list has points, it joins eight of
 * them into the wireframe instead, still moved to LocationVector and turned by ModelRotation.
 */
namespace Manipulation {
using System.Collections.Generic;
using System.Drawing.Imaging;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using OpenTK.Graphics;
using telvoVia;

internal class MultiBoxModel : DrawableModel
{
	protected bool IsMultiModel = false;

	public bool ModelMulti
	{
	    set { MultiBoxImpl.SetMultiModel(this, value); }
	}

	/// <summary>
	/// Held apart from ModelRotation. The outline draw below uses ModelRotation, not this value.
	/// </summary>
	protected Quaternion ManipulatorRotation;

	public Quaternion QuatManipulator
	{
	    set { MultiBoxImpl.SetManipulatorRotation(this, value); }
	}

	/// <summary>
	/// ModelAABB hands out this same list, so callers fill it in place. Once it is non-empty, it
	/// must hold at least eight points (indices 0 to 7), or the draw throws
	/// ArgumentOutOfRangeException.
	/// </summary>
	protected List<Vector3> AABBCorners = new List<Vector3>();

	/// <summary>Get Model Axis-Aligned Bound Box (AABB)</summary>
	public List<Vector3> ModelAABB
	{
	    get
	    {
		return AABBCorners;
	    }
	}

	/// <summary>
	/// Stored and returned unchanged through ButtonAnimationIndex; no range is enforced.
	/// LastButtonIndex below works the same way.
	/// </summary>
	protected int ButtonIndex = 0;

	public int ButtonAnimationIndex
	{
	    get { return MultiBoxImpl.GetButtonIndex(this); }
	    set { MultiBoxImpl.SetButtonIndex(this, value); }
	}

	protected int LastButtonIndex = 0;

	public int ButtonAnimationLastIndex
	{
	    get { return MultiBoxImpl.GetLastButtonIndex(this); }
	    set { MultiBoxImpl.SetLastButtonIndex(this, value); }
	}

	public override void DrawModelShape()
	{
	    MultiBoxImpl.DrawMultiBoxOutline(this);
	}

	public MultiBoxModel()
	{
	}

	internal class MultiBoxImpl
	{
	    public MultiBoxImpl()
	    {
	    }

	    internal static void SetMultiModel(object model, bool value)
	    {
		((MultiBoxModel)model).IsMultiModel = value;
	    }

	    internal static void SetManipulatorRotation(object model, Quaternion value)
	    {
		((MultiBoxModel)model).ManipulatorRotation = value;
	    }

	    internal static void SetButtonIndex(object model, int value)
	    {
		((MultiBoxModel)model).ButtonIndex = value;
	    }

	    internal static int GetButtonIndex(object model)
	    {
		return ((MultiBoxModel)model).ButtonIndex;
	    }

	    internal static void SetLastButtonIndex(object model, int value)
	    {
		((MultiBoxModel)model).LastButtonIndex = value;
	    }

	    internal static int GetLastButtonIndex(object model)
	    {
		return ((MultiBoxModel)model).LastButtonIndex;
	    }

	    /// <summary>
	    /// The list is read as four pairs, (0,1), (2,3), (4,5) and (6,7), and each loop joins one
	    /// pair to the next. Together the loops trace the ring 0-2-4-6, the ring 1-3-5-7 and the
	    /// four pair edges, which is twelve edges when the points are box corners in that order.
	    /// </summary>
	    internal static void DrawMultiBoxOutline(object model)
	    {
		if (((MultiBoxModel)model).IsVisible == false)
		    return;
		Matrix4 rotation = default(Matrix4);
		Vector3[] corners = new Vector3[4];
		for (int index = 0; index < 4; ++index)
		{
		    // With no points, the box is built from ModelDimensions exactly as in the base class
		    // outline.
		    if (((MultiBoxModel)model).AABBCorners.Count == 0)
		    {
			float halfX = ((MultiBoxModel)model).ModelDimensions.X / 2f;
			float halfY = ((MultiBoxModel)model).ModelDimensions.Y / 2f;
			float halfZ = ((MultiBoxModel)model).ModelDimensions.Z / 2f;
			if (index == 0)
			{
			    corners[0] = new Vector3(halfX, halfY, halfZ);
			    corners[1] = new Vector3(-halfX, halfY, halfZ);
			    corners[2] = new Vector3(-halfX, -halfY, halfZ);
			    corners[3] = new Vector3(halfX, -halfY, halfZ);
			}
			if (index == 1)
			{
			    corners[0] = new Vector3(halfX, halfY, -halfZ);
			    corners[1] = new Vector3(-halfX, halfY, -halfZ);
			    corners[2] = new Vector3(-halfX, -halfY, -halfZ);
			    corners[3] = new Vector3(halfX, -halfY, -halfZ);
			}
			if (index == 2)
			{
			    corners[0] = new Vector3(halfX, halfY, halfZ);
			    corners[1] = new Vector3(halfX, -halfY, halfZ);
			    corners[2] = new Vector3(halfX, -halfY, -halfZ);
			    corners[3] = new Vector3(halfX, halfY, -halfZ);
			}
			if (index == 3)
			{
			    corners[0] = new Vector3(-halfX, halfY, halfZ);
			    corners[1] = new Vector3(-halfX, halfY, -halfZ);
			    corners[2] = new Vector3(-halfX, -halfY, -halfZ);
			    corners[3] = new Vector3(-halfX, -halfY, halfZ);
			}
		    }
		    else
		    {
			// Loop 0 runs 0→2→3→1 and closes back to 0, drawing edges 0-2, 2-3, 3-1 and 1-0. Pair
			// 2-3 is drawn again by loop 1.
			if (index == 0)
			{
			    corners[0] = ((MultiBoxModel)model).AABBCorners[0];
			    corners[1] = ((MultiBoxModel)model).AABBCorners[2];
			    corners[2] = ((MultiBoxModel)model).AABBCorners[3];
			    corners[3] = ((MultiBoxModel)model).AABBCorners[1];
			}
			if (index == 1)
			{
			    corners[0] = ((MultiBoxModel)model).AABBCorners[2];
			    corners[1] = ((MultiBoxModel)model).AABBCorners[4];
			    corners[2] = ((MultiBoxModel)model).AABBCorners[5];
			    corners[3] = ((MultiBoxModel)model).AABBCorners[3];
			}
			if (index == 2)
			{
			    corners[0] = ((MultiBoxModel)model).AABBCorners[4];
			    corners[1] = ((MultiBoxModel)model).AABBCorners[6];
			    corners[2] = ((MultiBoxModel)model).AABBCorners[7];
			    corners[3] = ((MultiBoxModel)model).AABBCorners[5];
			}
			if (index == 3)
			{
			    corners[0] = ((MultiBoxModel)model).AABBCorners[6];
			    corners[1] = ((MultiBoxModel)model).AABBCorners[0];
			    corners[2] = ((MultiBoxModel)model).AABBCorners[1];
			    corners[3] = ((MultiBoxModel)model).AABBCorners[7];
			}
		    }
		    // List points get the same translation and rotation as the computed box. They must
		    // therefore be given relative to the model's centre and in its unrotated frame.
		    GL.PushMatrix();
		    GL.Translate(((MultiBoxModel)model).LocationVector.X, ((MultiBoxModel)model).LocationVector.Y, ((MultiBoxModel)model).LocationVector.Z);
		    rotation = Matrix4.CreateFromQuaternion(((MultiBoxModel)model).ModelRotation);
		    GL.MultMatrix(ref rotation);
		    // The flat grey needs lighting off. Lighting is switched back on once each loop is
		    // drawn.
		    GL.Disable(EnableCap.Lighting);
		    GL.Color4(0.5f, 0.5f, 0.5f, 0.5f);
		    GL.LineWidth(1f);
		    GL.Begin(PrimitiveType.LineLoop);
		    GL.Vertex3(corners[0]);
		    GL.Vertex3(corners[1]);
		    GL.Vertex3(corners[2]);
		    GL.Vertex3(corners[3]);
		    GL.End();
		    GL.Enable(EnableCap.Lighting);
		    GL.PopMatrix();
		}
	    }
	}
    }

}
