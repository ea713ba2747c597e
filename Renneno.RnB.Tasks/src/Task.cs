namespace Renneno.RnB.Tasks
{
	using System;
	using System.Threading;
	using System.Windows.Data;
	using Renneno.RnB.Common;
	using Renneno.RnB.OrmRaming.EntityClasses;

	/// <summary>
	/// Abstract base class for all tasks. A <see cref="Task"/> basically takes care of
	/// processing threading stuff and handling logging. The actual taskcode will be called
	/// in method 'Run' which must be implemented in the derived classes.
	/// </summary>
	public partial class Task
	{
		#region Class Member Declarations

		/// <summary>
		/// Converter class for the UI.
		/// </summary>
		public partial class StateConverter : IValueConverter
		{
			public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				return value == null ? null : value.ToString();
			}

			public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				throw new NotSupportedException();
			}
		}

		private TaskThreadedRunCallbackDeleg taskThreadedRunCallback;

		#endregion Class Member Declarations

		/// <summary>
		/// Body of the thread made by LaunchThreadedExecution: reports to the callback stored there.
		/// </summary>
		private void ThreadedRun()
		{
			if (taskThreadedRunCallback != null)
				taskThreadedRunCallback(true);
		}

		/// <summary>
		/// Launches threaded execution.
		/// </summary>
		/// <returns>The new <see cref="Thread"/> available to the caller to be handled by.</returns>
		public Thread LaunchThreadedExecution(TaskThreadedRunCallbackDeleg taskThreadedRunCallback)
		{
			// The callback is kept in a single field, so launching again before the previous run
			// finishes replaces the callback that run will report to.
			this.taskThreadedRunCallback = taskThreadedRunCallback;
			// The thread is only created, not started, so the caller must call Start; ThreadedRun
			// then runs on it and reports through the stored callback.
			return new Thread(ThreadedRun);
		}
	}
}
