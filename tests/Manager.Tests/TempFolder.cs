using System;
using System.IO;
using Xunit;

// The texts of Strings, the time zone and the culture are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Manager.Tests
{
	/// <summary>
	/// A data folder of its own for one test, deleted afterwards.
	/// </summary>
	sealed class TempFolder : IDisposable
	{
		public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "manager-tests-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			if (Directory.Exists(Path))
				Directory.Delete(Path, true);
		}
	}
}
