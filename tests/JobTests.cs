using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The engine stand-in is static, so the tests run one at a time.
public class JobTests
{
	[Fact]
	public void FirstRunWritesDefaultsAndKeepsSavedValues()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetFloat("Cash", 100);
		new GameObject("Defaults").AddComponent<VariableIntilize>();
		Engine.Frame();
		Assert.Equal(100f, PlayerPrefs.GetFloat("Cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("currentLevel"));
		Assert.Equal(1, PlayerPrefs.GetInt("completed"));
		Assert.Equal(1, PlayerPrefs.GetInt("Weapon"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnLockW1"));
		Assert.True(PlayerPrefs.HasKey("UnLockW5"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnLockW2", -1) + PlayerPrefs.GetInt("UnLockW3", -1) + PlayerPrefs.GetInt("UnLockW4", -1) + PlayerPrefs.GetInt("UnLockW5", -1));
		Assert.Equal("no", PlayerPrefs.GetString("RateUs"));
	}
}
