/*
 * Names the Mantis project (name and id) that the application's log and crash reports go to.
 */
using System;

namespace Prilavex.Android.Helpers
{
	[AttributeUsage(AttributeTargets.Class)]
	public class MantisReporterAttribute : Attribute
	{
		public MantisReporterAttribute(string projectName, string projectId)
		{
			ProjectName = projectName;
			ProjectId = projectId;
		}

		public string ProjectName { get; private set; }

		public string ProjectId { get; private set; }
	}
}
