namespace Diy3D.ViewModels {
	/// <summary>
	/// The main window's DataContext; its colours live in ColorViewModel.
	/// </summary>
	public class MainViewModel : ViewModel {
		public ColorViewModel ColorViewModel { get; } = new ColorViewModel();
	}
}
