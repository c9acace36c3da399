/*
 * Drives the launcher through whole frames. Each test wakes it with Example.Wake and advances
 * frames with Tick, then checks the clone names under it, IsInit, how many times the static launch
 * event fired, and the static Instance.
 */
using UnityEngine;
using Xunit;

namespace BelmeZa
{
	public class ManagerLauncherTests
	{
		int m_Launches;

		public ManagerLauncherTests()
		{
			// xUnit builds a new instance for every test, so each count starts at zero, while the
			// handler stays on the static event.
			ManagerLauncher.OnManagersLaunched += Launched;
		}

		void Launched()
		{
			m_Launches++;
		}

		static void Tick(int aFrames)
		{
			for(int i = 0; i < aFrames; i++)
				MonoBehaviour.Tick();
		}

		static string Children(ManagerLauncher aLauncher)
		{
			string names = "";
			foreach(Transform child in aLauncher.transform)
				names += child.gameObject.name + ";";
			return names;
		}

		[Fact]
		public void LaunchInstantiatesManagersInListOrder()
		{
			ManagerLauncher launcher = Example.Wake(new[] { "B", "A" });
			Tick(20);
			// Clones follow list order, not name order, so B comes before A.
			Assert.Equal("B(Clone);A(Clone);", Children(launcher));
			Assert.True(launcher.IsInit);
			Assert.Equal(1, m_Launches);
			// After the launch, every RData target is expected to have been cleared again.
			Assert.All(launcher.m_ManagerList, data => Assert.Null(data.target));
		}

		[Fact]
		public void EmptyListStillLaunches()
		{
			ManagerLauncher launcher = Example.Wake(new string[0]);
			Tick(3);
			Assert.True(launcher.IsInit);
			Assert.Equal(1, m_Launches);
		}

		[Fact]
		public void DestroyStopsTheLaunch()
		{
			ManagerLauncher launcher = Example.Wake(new[] { "A" });
			MonoBehaviour.Tick();
			// The launcher is destroyed after one frame, before the launch can finish. Destroy
			// here only invokes OnDestroy.
			Object.Destroy(launcher);
			Tick(20);
			Assert.Equal("", Children(launcher));
			Assert.False(launcher.IsInit);
			Assert.Equal(0, m_Launches);
			Assert.Null(ManagerLauncher.Instance);
		}
	}
}
