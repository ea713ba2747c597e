/*
 * Reporting contract: named tasks get start, end and extra-message calls, plus progress, exception
 * handling, a close-button switch and new-tab requests.
 */
using System;
namespace Renneno.RnB.Common.Interfaces
{
	public interface IUserInformer
	{
		void StartTask(string TaskName);
		void SetExtraMessage(string TaskName, int errorCode);
		void EndTask(string TaskName);
		void HandleException(System.Exception ex);
		void EnableCloseButton();
		void SetProgress(int progress);
		void CreateNewTabInvocation(string tabHeaderText);
	}
}
