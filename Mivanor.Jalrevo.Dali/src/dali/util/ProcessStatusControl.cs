/*
 * Lets long work report progress and messages and check for cancellation.
 */
namespace mivanor.jalrevo.dali.util;

using System;

public interface ProcessStatusControl
{
	void setPercentage(Double pert);
	void setMessage(String msg);
	bool isCancel();
	void appendStatusReport(String line);

	ref Boolean getCancelObject();
}
