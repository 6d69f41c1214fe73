/*
 * Stores the position, size, rotation and texture state of a model and draws it with
 * immediate-mode OpenGL, either as a camera-facing menu item or as a grey wireframe box. Each
 * public property and method on DrawableModel forwards to a static helper in the nested ModelImpl.
 * That helper casts its object argument back to DrawableModel and reads or writes the protected
 * fields directly, so those fields are the only shared state. Setters fill LocationVector,
 * SizeVector, ModelDimensions, ModelRotation and IsVisible before a draw call, and the draw
 * helpers read them then. Every PushMatrix in a draw helper is paired with a PopMatrix, so the
 * matrix stack is unchanged afterwards.
 */
namespace Manipulation {
using System.Drawing;
using System.Drawing.Imaging;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using OpenTK.Graphics;
using telvoVia;

internal class DrawableModel
{
	protected float InitialScale;

	protected float ScaleFactor;

	protected Vector3[] DrawLocations;

	protected _2xPrimitive ShapePrimitive;

	/// <summary>
	/// One OpenGL texture name per slot. LoadTextureCore treats a value above zero as a live
	/// texture and deletes it before replacing it.
	/// </summary>
	protected int[] TextureIds;

	/// <summary>
	/// HitInitial resets this to -1.
	/// </summary>
	protected int SelectedIndex;

	protected Vector3 SizeVector;

	protected Vector3 LocationVector;

	protected int OperationMode;

	/// <summary>
	/// Compared with picName in DrawStumpMenu to pick the highlighted material. Setting it to a
	/// non-negative value also overwrites OperationMode.
	/// </summary>
	protected int HotIndexValue;

	protected ModelType ModelKind;

	public Vector3 Size
	{
	    set { ModelImpl.SetSize(this, value); }
	}

	public Vector3 Location
	{
	    set { ModelImpl.SetLocation(this, value); }
	}

	public int Operation
	{
	    get { return ModelImpl.GetOperation(this); }
	    set { ModelImpl.SetOperation(this, value); }
	}

	public int HotIndex
	{
	    set { ModelImpl.SetHotIndex(this, value); }
	}

	public ModelType ModelType
	{
	    set { ModelImpl.SetModelType(this, value); }
	}

	/// <summary>
	/// Full extents of the outline box. The draw halves each axis, so the box is centred on the
	/// translated origin.
	/// </summary>
	protected Vector3 ModelDimensions;

	protected Quaternion ModelRotation;

	/// <summary>
	/// The outline draw returns at once while this is false, which is the default, so
	/// IsVisibled_AAB must be set true first.
	/// </summary>
	protected bool IsVisible = false;

	public Vector3 ModelSize
	{
	    get { return ModelImpl.GetModelSize(this); }
	    set { ModelImpl.SetModelSize(this, value); }
	}

	public Quaternion QuatModel
	{
	    set { ModelImpl.SetModelRotation(this, value); }
	}

	public bool IsVisibled_AAB
	{
	    set { ModelImpl.SetVisible(this, value); }
	}

	public DrawableModel()
	{
	}

	public void HitInitial()
	{
	    ModelImpl.ResetHitIndex(this);
	}

	public void DrawStumpMenuOpen(
	    SceneCamera camera, ModelDrawOperation operation, int pic_name, bool draw_out)
	{
	    ModelImpl.DrawStumpMenu(this, camera, operation, pic_name, draw_out);
	}

	public void LoadTexture(Bitmap file, int index)
	{
	    ModelImpl.LoadTextureCore(this, file, index);
	}

	public Vector3 GetDrawLocation(int index)
	{
	    return ModelImpl.ReadDrawLocation(this, index);
	}

	public virtual void DrawModelShape()
	{
	    ModelImpl.DrawModelOutline(this);
	}

	internal class ModelImpl
	{
	    public ModelImpl()
	    {
	    }

	    internal static void SetSize(object model, Vector3 value)
	    {
		((DrawableModel)model).SizeVector = value;
	    }

	    internal static void SetLocation(object model, Vector3 value)
	    {
		((DrawableModel)model).LocationVector = value;
	    }

	    internal static int GetOperation(object model)
	    {
		return ((DrawableModel)model).OperationMode;
	    }

	    internal static void SetOperation(object model, int value)
	    {
		((DrawableModel)model).OperationMode = value;
	    }

	    /// <summary>
	    /// A non-negative hot index also becomes the operation: HotIndex = 3 gives Operation 3,
	    /// while HotIndex = -1 leaves Operation unchanged.
	    /// </summary>
	    internal static void SetHotIndex(object model, int value)
	    {
		((DrawableModel)model).HotIndexValue = value;
		if (((DrawableModel)model).HotIndexValue >= 0)
		    ((DrawableModel)model).OperationMode = ((DrawableModel)model).HotIndexValue;
	    }

	    internal static void SetModelType(object model, ModelType value)
	    {
		((DrawableModel)model).ModelKind = value;
	    }

	    internal static void SetModelSize(object model, Vector3 value)
	    {
		((DrawableModel)model).ModelDimensions = value;
	    }

	    internal static Vector3 GetModelSize(object model)
	    {
		return ((DrawableModel)model).ModelDimensions;
	    }

	    internal static void SetModelRotation(object model, Quaternion value)
	    {
		((DrawableModel)model).ModelRotation = value;
	    }

	    internal static void SetVisible(object model, bool value)
	    {
		((DrawableModel)model).IsVisible = value;
	    }

	    internal static void ResetHitIndex(object model)
	    {
		((DrawableModel)model).SelectedIndex = -1;
	    }

	    /// <summary>
	    /// GL applies these calls to vertices in reverse order. The item is first shifted by (-0.8,
	    /// 0.8, 0), then turned by Pitch about negative X and theta about Y so that it follows the
	    /// camera, then scaled by SizeVector and moved to LocationVector.
	    /// </summary>
	    internal static void DrawStumpMenu(
		object model, SceneCamera camera, ModelDrawOperation operation, int picName, bool drawOut)
	    {
		Color4 normalAmbient = new Color4(0.4f, 0.4f, 0.4f, 1f);
		Color4 normalDiffuse = new Color4(1f, 1f, 1f, 0.8f);
		Color4 hotAmbient = new Color4(0.8f, 0.8f, 0.8f, 1f);
		Color4 hotDiffuse = new Color4(0.8f, 0.8f, 1f, 0.5f);
		GL.PushMatrix();
		GL.Translate(((DrawableModel)model).LocationVector.X, ((DrawableModel)model).LocationVector.Y, ((DrawableModel)model).LocationVector.Z);
		GL.Rotate(0f, 1f, 1f, 1f);
		GL.Scale(((DrawableModel)model).SizeVector.X, ((DrawableModel)model).SizeVector.Y, ((DrawableModel)model).SizeVector.Z);
		GL.Rotate(camera.theta, new Vector3d(0.0, 1.0, 0.0));
		GL.Rotate(camera.Pitch, new Vector3d(-1.0, 0.0, 0.0));
		GL.Translate(-0.8f, 0.8f, 0f);
		// The hot material pair applies only when HotIndexValue equals picName exactly. Both pairs
		// set front faces only.
		if (((DrawableModel)model).HotIndexValue == picName)
		{
		    GL.Material(
			MaterialFace.Front, MaterialParameter.Ambient, hotAmbient);
		    GL.Material(
			MaterialFace.Front, MaterialParameter.Diffuse, hotDiffuse);
		}
		else
		{
		    GL.Material(
			MaterialFace.Front, MaterialParameter.Ambient, normalAmbient);
		    GL.Material(
			MaterialFace.Front, MaterialParameter.Diffuse, normalDiffuse);
		}
		// In selection mode the name is pushed and popped as a pair, so the name stack depth is
		// the same on return.
		if (operation == ModelDrawOperation.eOperationSelect)
		    GL.PushName(picName);
		if (operation == ModelDrawOperation.eOperationSelect)
		    GL.PopName();
		GL.PopMatrix();
	    }

	    /// <summary>
	    /// Slots out of range, or a null array, leave everything untouched. Otherwise the old
	    /// texture is deleted, and a new name is generated and left bound. A non-null bitmap is
	    /// then uploaded and disposed, so callers must not use it afterwards. A null bitmap still
	    /// gets a new, empty texture name.
	    /// </summary>
	    internal static void LoadTextureCore(object model, Bitmap file, int index)
	    {
		if (((DrawableModel)model).TextureIds == null)
		    return;
		// Only the upper bound is checked. A negative index fails on the array access below.
		if (((DrawableModel)model).TextureIds.Length <= index)
		    return;
		if (((DrawableModel)model).TextureIds[index] > 0)
		    GL.DeleteTexture(((DrawableModel)model).TextureIds[index]);
		((DrawableModel)model).TextureIds[index] = GL.GenTexture();
		GL.BindTexture(
		    TextureTarget.Texture2D, ((DrawableModel)model).TextureIds[index]);
		if (file != null)
		{
		    // Format32bppArgb lays bytes out as B, G, R, A in memory on little-endian machines,
		    // which matches the Bgra source format given to TexImage2D.
		    System.Drawing.Imaging.BitmapData bitmapData =
			file.LockBits(
			    new System.Drawing.Rectangle(0, 0, file.Width, file.Height),
			    ImageLockMode.ReadOnly,
			    System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		    GL.TexImage2D(TextureTarget.Texture2D, 0,
			PixelInternalFormat.Rgba,
			bitmapData.Width, bitmapData.Height, 0,
			OpenTK.Graphics.OpenGL.PixelFormat.Bgra,
			PixelType.UnsignedByte, bitmapData.Scan0);
		    // Only the minifying filter is set. Magnification keeps OpenGL's default filter.
		    GL.TexParameter(TextureTarget.Texture2D,
			TextureParameterName.TextureMinFilter, (int)TextureMinFilter.Linear);
		    file.Dispose();
		}
	    }

	    /// <summary>
	    /// The index is one-based: 1 reads DrawLocations[0], and 0 throws an out-of-range
	    /// exception.
	    /// </summary>
	    internal static Vector3 ReadDrawLocation(object model, int index)
	    {
		return ((DrawableModel)model).DrawLocations[index - 1];
	    }

	    internal static void DrawModelOutline(object model)
	    {
		if (((DrawableModel)model).IsVisible == false)
		    return;
		Matrix4 rotation = default(Matrix4);
		Vector3[] corners = new Vector3[4];
		// Four loops cover all twelve box edges. The front and back faces (z = ±halfZ) come first.
		// The right and left faces (x = ±halfX) redraw some edges but add the four edges that run
		// along Z.
		for (int index = 0; index < 4; ++index)
		{
		    float halfX = ((DrawableModel)model).ModelDimensions.X / 2f;
		    float halfY = ((DrawableModel)model).ModelDimensions.Y / 2f;
		    float halfZ = ((DrawableModel)model).ModelDimensions.Z / 2f;
		    // With ModelDimensions (2, 4, 6) the halves are (1, 2, 3), and the front loop runs
		    // (1,2,3), (-1,2,3), (-1,-2,3), (1,-2,3).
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
		    GL.PushMatrix();
		    GL.Translate(((DrawableModel)model).LocationVector.X, ((DrawableModel)model).LocationVector.Y, ((DrawableModel)model).LocationVector.Z);
		    // Because the translation is issued before the rotation, the box turns about its own
		    // centre and then sits at LocationVector. SizeVector is not applied here; only
		    // ModelDimensions sets the extent.
		    rotation = Matrix4.CreateFromQuaternion(((DrawableModel)model).ModelRotation);
		    GL.MultMatrix(ref rotation);
		    // Lighting is switched off so that the flat grey from Color4 shows instead of lit
		    // material, and it is turned back on after each loop.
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
