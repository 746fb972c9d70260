#pragma warning disable 1591

namespace GalbeVan.Droid {
	
	
	/// <summary>
	///  Object that externalizes references made in code to resources packaged into the APK.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.1.0.5")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
