using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests
{
	[Fact]
	public void SplashShowsFirstThenTheMenuAfterThreeSeconds ()
	{
		Host.Register (0, () => {
			var go = new GameObject ("Menu");
			go.AddComponent<AudioSource> ();
			var menu = go.AddComponent<menu_all> ();
			menu.music = new GameObject ("Music").AddComponent<AudioSource> ();
			foreach (var f in typeof(menu_all).GetFields ().Where (f => f.FieldType == typeof(Texture)))
				f.SetValue (menu, new Texture { name = f.Name });
			menu.mySkin = new GUISkin { customStyles = Enumerable.Range (0, 31).Select (i => new GUIStyle { name = "style" + i }).ToArray () };
		});
		Host.Load (0);
		Host.Frame ();
		Assert.Contains ("texture BG1 0 0 1280 720", Host.Drawn);
		for (int i = 0; i < 200; i++)
			Host.Frame ();
		Assert.Contains ("texture BG 0 0 1280 720", Host.Drawn);
		Assert.DoesNotContain ("texture BG1 0 0 1280 720", Host.Drawn);
	}
}
