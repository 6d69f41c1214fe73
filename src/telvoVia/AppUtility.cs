/*
 * Static helpers for text measurement, model-type checks, DPI scaling, event pumping and folder
 * paths. Each public method forwards to a static method in UtilityImpl. The only shared state is
 * the dispatcher callback that FrameContinueCallback caches on first use by the event pump.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.IO;
using System.Globalization;
using Application = System.Windows.Forms.Application;

namespace telvoVia
{

  public static class AppUtility
  {
    public static Typeface GetTypeface(System.Windows.Controls.TextBlock tb)
    {
      return UtilityImpl.CreateTypeface(tb);
    }

    public static Size MeasureString(string text, double fontSize, Typeface typeFace)
    {
      return UtilityImpl.MeasureText(text, fontSize, typeFace);
    }

    public static bool IsMaterialModel(ModelObject model)
    {
      return UtilityImpl.IsMaterial(model);
    }

    public static bool IsCutListBoolean(ModelObject model)
    {
      return UtilityImpl.IsCutListCandidate(model);
    }

    public static void DoEvents()
    {
      UtilityImpl.PumpEvents();
    }

    public static System.Windows.Point GetDpiScaleFactor(this System.Windows.Media.Visual visual)
    {
      return UtilityImpl.GetDpiScale(visual);
    }

    public static string getSoftRootFolder()
    {
      return UtilityImpl.GetSoftRootFolderPath();
    }

    public static string GetSettingPath()
    {
      return UtilityImpl.BuildSettingPath();
    }

    [Serializable]
    private sealed class FrameContinueCallback
    {
      public static System.Windows.Threading.DispatcherOperationCallback CachedCallback;
      public static readonly FrameContinueCallback Instance = new FrameContinueCallback();

      public FrameContinueCallback()
      { }

      /// <summary>
      /// Clearing Continue makes the Dispatcher.PushFrame call waiting on this frame return.
      /// </summary>
      internal object StopFrame(object frame)
      {
        ((System.Windows.Threading.DispatcherFrame)frame).Continue = false;
        return null;
      }
    }

    internal class UtilityImpl
    {
      public UtilityImpl()
      { }

      internal static Typeface CreateTypeface(TextBlock textBlock)
      {
        return new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch);
      }

      internal static Size MeasureText(string text, double fontSize, Typeface typeFace)
      {
        // The brush is only needed by the constructor and does not change the size. Width excludes
        // trailing whitespace, so "a " measures as wide as "a".
        var formatted = new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, typeFace, fontSize, System.Windows.Media.Brushes.Black);
        var size = new Size(formatted.Width, formatted.Height);
        return size;
      }

      internal static bool IsMaterial(ModelObject model)
      {
        // Dimension, protractor, comment, screw and picture models are not material; every other
        // type returns true.
        if (model.ModelType == ModelType.eModelTypeDimension || model.ModelType == ModelType.eModelTypeProtractor || model.ModelType == ModelType.eModelTypeComment || model.ModelType == ModelType.eModelTypeScrew || model.ModelType == ModelType.eModelTypePicture)
          return false;
        return true;
      }

      internal static bool IsCutListCandidate(ModelObject model)
      {
        // Anything that is not a BooleanObject, null included, passes. A boolean result fails only
        // when its original type was a DIY material or a polygon.
        var booleanModel = model as BooleanObject;
        if (booleanModel != null)
        {
          if (booleanModel.OriginalModelType == ModelType.eModelTypeDiyMaterial || booleanModel.OriginalModelType == ModelType.eModelTypePolygon)
            return false;
        }
        return true;
      }

      internal static void PumpEvents()
      {
        System.Windows.Threading.DispatcherFrame frame = new System.Windows.Threading.DispatcherFrame();
        System.Windows.Threading.DispatcherOperationCallback callback = AppUtility.FrameContinueCallback.CachedCallback ?? (AppUtility.FrameContinueCallback.CachedCallback = new System.Windows.Threading.DispatcherOperationCallback(AppUtility.FrameContinueCallback.Instance.StopFrame));
        // Background priority ranks below input and rendering, so the nested loop from PushFrame
        // handles that pending work before this callback ends it.
        System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, callback, frame);

        System.Windows.Threading.Dispatcher.PushFrame(frame);
      }

      internal static System.Windows.Point GetDpiScale(System.Windows.Media.Visual visual)
      {
        if (visual == null)
        {
          return new System.Windows.Point(1, 1);
        }
        PresentationSource presentationSource = PresentationSource.FromVisual(visual);
        if (presentationSource != null && presentationSource.CompositionTarget != null)
        {
          // M11 and M22 of the device transform are the horizontal and vertical scale; at 144 DPI
          // both are 1.5. A visual not attached to a presentation source gets (1, 1).
          return new System.Windows.Point(presentationSource.CompositionTarget.TransformToDevice.M11, presentationSource.CompositionTarget.TransformToDevice.M22);
        }
        return new System.Windows.Point(1, 1);
      }

      internal static string GetSoftRootFolderPath()
      {
        return Path.GetDirectoryName(Application.ExecutablePath);
      }

      internal static string BuildSettingPath()
      {
        string programName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        // UserAppDataPath ends in a version folder, and taking its parent drops that level. The
        // file is named after the executable plus a fixed suffix.
        return Path.Combine(Path.GetDirectoryName(Application.UserAppDataPath), programName + (string)Manipulation.EmbeddedStrings.DecodeText241());
      }

    }



  }
}
