using System;
using System.Diagnostics;
using System.Windows.Input;
using telvoVia.Commanding;

namespace Diy3D.Commanding {
	public class RelayCommand : IRelayCommand, ICommand {
		private readonly Action executeAction;
		private readonly Func<bool> canExecuteFunc;

		/// <summary>
		/// Leaves both delegates null, so a subclass using this must supply its own InvokeAction.
		/// </summary>
		protected RelayCommand() { }

		/// <summary>
		/// Creates new command.
		/// </summary>
		/// <param name="execute">Delegate to execute when Execute is called on the command.</param>
		public RelayCommand(Action execute) {
			executeAction = execute;
		}

		/// <summary>
		/// Creates new command.
		/// </summary>
		/// <param name="execute">The execution logic.</param>
		/// <param name="canExecute">The execution status logic.</param>
		public RelayCommand(Action execute, Func<bool> canExecute) : this(execute) {
			canExecuteFunc = canExecute;
		}

		/// <summary>
		/// Returns true when no execution status logic is set, otherwise its result.
		/// </summary>
		/// <param name="parameter"> Ignored. </param>
		[DebuggerStepThrough]
		public virtual bool CanExecute(Object parameter) => canExecuteFunc == null || canExecuteFunc();

		/// <summary>
		/// Raised when the command manager requeries the command state.
		/// </summary>
		public event EventHandler CanExecuteChanged {
			// The enabled state is re-queried only when WPF's CommandManager suggests it, not when
			// canExecuteFunc's inputs change.
			add => CommandManager.RequerySuggested += value;
			remove => CommandManager.RequerySuggested -= value;
		}

		/// <summary>
		/// Both events are raised with null EventArgs.
		/// </summary>
		public event EventHandler Executed;
		public event EventHandler Executing;

		protected void OnExecuted() => Executed?.Invoke(this, null);

		protected void OnExecuting() => Executing?.Invoke(this, null);

		/// <summary>
		/// Called when a command is executing.
		/// </summary>
		/// <param name="parameter">Passed on to the action invocation.</param>
		public void Execute(object parameter) {
			// Executing is raised before the action and Executed after it. If the action throws,
			// Executed is not raised.
			OnExecuting();
			InvokeAction(parameter);
			OnExecuted();
		}

		/// <summary>
		/// Invokes action.
		/// </summary>
		protected virtual void InvokeAction(object parameter) => executeAction();
	}
}
