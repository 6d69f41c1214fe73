/*
 * Extends ICommand with events raised just before and just after a command executes.
 */
using System;
using System.Windows.Input;

namespace telvoVia.Commanding
{
	public interface IRelayCommand : ICommand
	{
		// Summary:
		//     コマンド実行(executing)直前に発生するイベント
		event EventHandler Executing;

		// Summary:
		//     コマンド実行(executing)完了時に発生するイベント
		event EventHandler Executed;
	}
}
