using System;

namespace Diy3D.Commanding {
	public class RelayCommand<T> : RelayCommand {
		private readonly Action<T> typedExecute;
		private readonly Func<T, bool> typedCanExecute;

		protected RelayCommand() { }

		/// <summary>
		/// Creates new command.
		/// </summary>
		/// <param name="action"> The execution logic. </param>
		public RelayCommand(Action<T> action) : this(action, null) { }

		/// <summary>
		/// Creates new command.
		/// </summary>
		/// <param name="action"> The execution logic. </param>
		/// <param name="canExecute"> The execution status logic. </param>
		public RelayCommand(Action<T> action, Func<T, bool> canExecute) {
			typedExecute = action;
			typedCanExecute = canExecute;
		}

		/// <summary>
		/// Returns true when no execution status logic is set, otherwise its result for the parameter.
		/// </summary>
		/// <param name="parameter"> Passed to the execution status logic. </param>
		public override bool CanExecute(object parameter) => typedCanExecute == null || typedCanExecute((T)parameter);

		/// <summary>
		/// Invokes action with parameter.
		/// </summary>
		/// <param name="parameter">Passed to the action that the Relaycommand contains.</param>
		protected override void InvokeAction(object parameter) => typedExecute((T)parameter);
	}
}
