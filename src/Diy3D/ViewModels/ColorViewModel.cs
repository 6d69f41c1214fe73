/*
 * Holds the colors a view binds to: standard, highlight, theme and object colors. Every setter
 * raises PropertyChanged through the ViewModel base, even when the value is unchanged. Setting
 * ThemeColor also raises ThemeColorChanged, after the property notification.
 */
using System;
using System.Windows.Media;

namespace Diy3D.ViewModels {
	public class ColorViewModel : ViewModel {
		private Color _standardColor;
		private Color _highlightColor;
		private Color _themeColor;
		private Color _objectColor;

		public ColorViewModel() {
			StandardColor = Colors.Black;
			HighlightColor = Colors.Yellow;
			ThemeColor = Colors.Blue;

			// Assigned through the field, so construction raises no notification for it, unlike
			// the other three colors.
			_objectColor = Color.FromRgb(255, 255, 204);
		}

		public Color StandardColor {
			get => _standardColor;
			set {
				_standardColor = value;
				RaisePropertyChanged(nameof(StandardColor));
			}
		}

		public Color HighlightColor {
			get => _highlightColor;
			set {
				_highlightColor = value;
				RaisePropertyChanged(nameof(HighlightColor));
			}
		}

		/// <summary>
		/// A fixed ten-color palette; the ThemeColor setter does not check values against it.
		/// </summary>
		public Color[] ThemeColors { get; } = {
			Color.FromRgb(255, 255, 255), // FFFFFF
			Color.FromRgb(0, 0, 0), // 000000
			Color.FromRgb(238, 236, 225), // EEECE1
			Color.FromRgb(31, 73, 125), // 1F497D
			Color.FromRgb(79, 129, 189), // 4F81BD
			Color.FromRgb(192, 80, 77),// C0504D
			Color.FromRgb(155, 187, 89),// 9BBB59
			Color.FromRgb(128, 100, 162),// 8064A2
			Color.FromRgb(75, 172, 198),// 4BACC6
			Color.FromRgb(247, 150, 70)// F79646
		};

		public Color ThemeColor {
			get => _themeColor;
			set {
				_themeColor = value;
				RaisePropertyChanged(nameof(ThemeColor));
				// Runs after RaisePropertyChanged, so PropertyChanged subscribers are notified
				// before ThemeColorChanged handlers run.
				OnThemeColorChanged(EventArgs.Empty);
			}
		}

		public Color ObjectColor {
			get => _objectColor;
			set {
				_objectColor = value;
				RaisePropertyChanged(nameof(ObjectColor));
			}
		}

		public event EventHandler<EventArgs> ThemeColorChanged;

		protected virtual void OnThemeColorChanged(EventArgs e) {
			ThemeColorChanged?.Invoke(this, e);
		}
	}
}
